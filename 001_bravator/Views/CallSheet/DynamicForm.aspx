<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<List<bravator.Models.DynamicField>>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- The fields a caller asks for by query string (model.X=uid names a record, X.field=value a field of it, readonly.X=f1,f2
     fields shown only), read-only ones first; Save posts them back with the same query string. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Edit") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <div id="dynamic"></div>
    <script>
        Ext.onReady(function () {
            var fields = <%= Model.Select(f => new { f.Model, f.Key, f.Label, f.Value, f.ReadOnly }).ToJSON() %>;
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'dynamic', itemId: 'dynamicForm', width: 640, bodyPadding: 10, defaults: { anchor: '100%', labelWidth: 160 },
                items: Ext.Array.map(fields, function (f) {
                    return { xtype: 'textfield', name: f.Model + '.' + f.Key, fieldLabel: f.Label || f.Key, value: f.Value, readOnly: f.ReadOnly, submitValue: !f.ReadOnly };
                }),
                buttons: [
                    { text: 'Save', itemId: 'save', handler: function () { app.submit(form, '<%= Request.Url.PathAndQuery %>', function () { history.back(); }); } },
                    { text: 'Cancel', itemId: 'cancel', handler: function () { history.back(); } }
                ]
            });
        });
    </script>
</asp:Content>
