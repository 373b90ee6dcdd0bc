<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    The extended fields of a kind of record (ExtendedData/Edit): the kind by its index (ExtendedData/GetTypeNameFromIndex),
    its defined fields in their order (GetDefinedFields, hidden ones too), and a field's definition: one of the kind's
    free fields (GetAvailableFields), its label, data type, application mode and visibility (UpdateFieldDefinition).
    Fields are removed with DeleteConfiguredField and moved with ChangeFieldOrder.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Extended Data</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="extended-title">Extended Data</h2>
    <div id="extended"></div>
    <script>
        Ext.onReady(function () {
            var root = app.root, typeIndex = 0, typeName = null;
            var kinds = [[0, 'Assets'], [1, 'Work Orders'], [2, 'Facilities'], [3, 'Parts'], [4, 'Types'], [5, 'Problem Reports'], [6, 'Procedures'], [7, 'Tool Assignments']];
            var dataTypes = [[1, 'Numeric'], [2, 'Text'], [3, 'Combo'], [4, 'Date'], [5, 'Time'], [6, 'Currency'], [7, 'Memo'], [8, 'Boolean']];
            var modes = <%= Enum.GetNames(typeof(ModuleType)).Where(m => m != "INVALID" && m != "METCal").ToJSON() %>;

            var defined = Ext.create('Ext.data.Store', { fields: ['nExDefUID', 'cExName', 'cDisplayName', 'cDataType', 'nDataType', 'cMode', 'lVisible', 'nOrder'] });
            var available = Ext.create('Ext.data.Store', { fields: ['name'] });
            var load = function (select) {
                Ext.Ajax.request({ url: root + 'ExtendedData/GetDefinedFields', params: { Type: typeName, IncludeHidden: true }, success: function (response) {
                    defined.loadData(Ext.decode(response.responseText).records);
                    if (select) grid.getSelectionModel().select(defined.findRecord('nExDefUID', select, 0, false, false, true) || []);
                } });
                Ext.Ajax.request({ url: root + 'ExtendedData/GetAvailableFields', params: { typeIndex: typeIndex }, success: function (response) {
                    available.loadData(Ext.Array.map(Ext.decode(response.responseText), function (n) { return { name: n }; }));
                } });
            };
            var choose = function (index) {
                typeIndex = index;
                app.post(root + 'ExtendedData/GetTypeNameFromIndex', { typeIndex: index }, function (reply) { typeName = reply.message; form.reset(); load(); });
            };

            var form = Ext.create('Ext.form.Panel', {
                id: 'definition', title: 'Field', width: 380, bodyPadding: 10, defaults: { anchor: '100%', labelWidth: 100 },
                items: [
                    { xtype: 'hiddenfield', name: 'ID', value: -1 },
                    { xtype: 'combo', name: 'FieldName', fieldLabel: 'Field', store: available, queryMode: 'local', displayField: 'name', valueField: 'name', allowBlank: false },
                    { xtype: 'textfield', name: 'DisplayName', fieldLabel: 'Label', allowBlank: false },
                    { xtype: 'combo', name: 'DataType', fieldLabel: 'Data Type', store: dataTypes, queryMode: 'local', editable: false, allowBlank: false, value: 2 },
                    { xtype: 'combo', name: 'Mode', fieldLabel: 'Mode', store: modes, queryMode: 'local', editable: false, allowBlank: false, value: 'ALL' },
                    { xtype: 'checkbox', name: 'Visible', fieldLabel: 'Visible', inputValue: 'true', uncheckedValue: 'false', checked: true }
                ],
                buttons: [
                    { text: 'New', itemId: 'new', handler: function () { grid.getSelectionModel().deselectAll(); form.reset(); } },
                    { text: 'Save', itemId: 'save', handler: function () {
                        var basic = form.getForm();
                        if (!basic.isValid()) return;
                        app.post(root + 'ExtendedData/UpdateFieldDefinition', Ext.apply(basic.getValues(), { typeIndex: typeIndex }), function (reply) { load(reply.ID); });
                    } }
                ]
            });

            var selected = function () { return grid.getSelectionModel().getSelection()[0]; };
            var move = function (by) {
                var r = selected();
                if (!r) return;
                var to = defined.indexOf(r) + by;
                if (to >= 0 && to < defined.getCount()) app.post(root + 'ExtendedData/ChangeFieldOrder', { typeIndex: typeIndex, ID: r.get('nExDefUID'), Order: to }, function () { load(r.get('nExDefUID')); });
            };
            var grid = Ext.create('Ext.grid.Panel', {
                id: 'fields', title: 'Defined Fields', flex: 1, store: defined,
                columns: [
                    { text: 'Field', dataIndex: 'cExName', width: 110 }, { text: 'Label', dataIndex: 'cDisplayName', flex: 1 },
                    { text: 'Data Type', dataIndex: 'cDataType', width: 90 }, { text: 'Mode', dataIndex: 'cMode', width: 100 },
                    { text: 'Visible', dataIndex: 'lVisible', width: 60, renderer: function (v) { return v ? 'Yes' : 'No'; } }
                ],
                tbar: [
                    { xtype: 'combo', itemId: 'kind', fieldLabel: 'Record', labelWidth: 50, store: kinds, queryMode: 'local', editable: false, value: 0,
                      listeners: { select: function (c) { choose(c.getValue()); } } },
                    '-', { text: 'Up', itemId: 'up', handler: function () { move(-1); } }, { text: 'Down', itemId: 'down', handler: function () { move(1); } },
                    { text: 'Delete', itemId: 'delete', handler: function () {
                        var r = selected();
                        if (r) Ext.Msg.confirm('Delete', 'Delete the field ' + Ext.String.htmlEncode(r.get('cDisplayName')) + '?', function (b) {
                            if (b === 'yes') app.post(root + 'ExtendedData/DeleteConfiguredField', { ID: r.get('nExDefUID') }, function () { form.reset(); load(); });
                        });
                    } }
                ],
                listeners: { select: function (m, r) {
                    available.add({ name: r.get('cExName') });
                    form.getForm().setValues({ ID: r.get('nExDefUID'), FieldName: r.get('cExName'), DisplayName: r.get('cDisplayName'), DataType: r.get('nDataType'),
                        Mode: r.get('cMode'), Visible: r.get('lVisible') !== 0 });
                } }
            });
            Ext.create('Ext.panel.Panel', { renderTo: 'extended', height: 420, width: 1000, layout: { type: 'hbox', align: 'stretch' }, border: false,
                items: [grid, { xtype: 'splitter' }, form] });
            choose(0);
        });
    </script>
</asp:Content>
