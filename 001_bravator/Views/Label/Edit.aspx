<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Label>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    A screen label (Edit, given a Label row, whose Category is the model and Key the field; without one, both are
    entered): the label the screen configuration gives the field (GetLabel), saved as its "Label" property (SetLabel),
    beside the model's configured fields (List).
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Label") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="label-title"><%: L.__("Label") %></h2>
    <div id="label"></div>
    <script>
        Ext.onReady(function () {
            var root = '<%= Url.Content("~/Label/") %>';
            var fields = Ext.create('Ext.data.Store', { fields: ['fieldName', 'fieldLabel', 'fieldTooltip'] });
            var form = Ext.create('Ext.form.Panel', {
                itemId: 'labelForm', bodyPadding: 10, width: 520, defaults: { anchor: '100%', labelWidth: 120 },
                items: [
                    { xtype: 'textfield', name: 'Table', fieldLabel: 'Model', allowBlank: false, value: <%= (Model == null ? "" : Model.Category).ToJSON() %> },
                    { xtype: 'textfield', name: 'Column', fieldLabel: 'Field', allowBlank: false, value: <%= (Model == null ? "" : Model.Key).ToJSON() %> },
                    { xtype: 'textfield', name: 'Text', fieldLabel: 'Label', value: <%= (Model == null ? "" : Model.Text).ToJSON() %> }
                ],
                buttons: [
                    { text: 'Show', itemId: 'show', handler: function () { load(); } },
                    { text: 'Save', itemId: 'save', handler: function () {
                        app.submit(form, root + 'SetLabel', function () { load(); Ext.Msg.alert('Saved', 'The label is saved.'); });
                    } }
                ]
            });
            var load = function () {
                var v = form.getForm().getValues();
                if (!v.Table) return;
                if (v.Column) app.post(root + 'GetLabel', { Table: v.Table, Column: v.Column }, function (reply) { form.getForm().findField('Text').setValue(reply.Text); });
                app.post(root + 'List', { Table: v.Table }, function (reply) { fields.loadData(reply.configList || []); });
            };
            var grid = Ext.create('Ext.grid.Panel', {
                itemId: 'fields', store: fields, height: 320, width: 520, title: 'Configured fields',
                columns: [{ text: 'Field', dataIndex: 'fieldName', width: 160 }, { text: 'Label', dataIndex: 'fieldLabel', flex: 1 }],
                listeners: { select: function (sm, r) { form.getForm().findField('Column').setValue(r.get('fieldName')); form.getForm().findField('Text').setValue(r.get('fieldLabel')); } }
            });
            Ext.create('Ext.container.Container', { renderTo: 'label', items: [form, grid] });
            load();
        });
    </script>
</asp:Content>
