<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%--
    The system defaults in the user's language (SystemDefault/TestGrid): the grid of context FindSystemDefaults as
    SystemDefault/LocalizedAjaxContextGrid gives it, translated and filtered on a column; a row opens its edit screen.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">System Defaults Grid</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="grid-title">System Defaults Grid</h2>
    <div id="defaults"></div>
    <script>
        Ext.onReady(function () {
            var root = app.root, results = Ext.create('Ext.panel.Panel', { layout: 'fit', flex: 1, border: false });
            var column = Ext.create('Ext.form.field.ComboBox', { itemId: 'column', store: [['cProperty', 'Property'], ['cValue', 'Value'], ['mNotes', 'Notes']],
                value: 'cProperty', queryMode: 'local', editable: false, width: 130 });
            var value = Ext.create('Ext.form.field.Text', { itemId: 'value', emptyText: 'Contains', width: 200,
                listeners: { specialkey: function (f, e) { if (e.getKey() === e.ENTER) search(); } } });
            var inactive = Ext.create('Ext.form.field.Checkbox', { boxLabel: 'Show inactive', itemId: 'showInactive' });
            var search = function () {
                var filters = value.getValue() ? [{ Column: column.getValue(), Operation: 'Contains', Value: value.getValue() }] : [];
                Ext.Ajax.request({ url: root + 'SystemDefault/LocalizedAjaxContextGrid', jsonData: { context: 'FindSystemDefaults', filters: filters, showInactive: inactive.getValue() },
                    success: function (response) {
                        var grid = new Function('return ' + response.responseText)();
                        grid.on('rowdblclick', function (view, record) { window.location = root + 'SystemDefault/Edit/' + record.get('UID'); });
                        results.removeAll();
                        results.add(grid);
                    } });
            };
            Ext.create('Ext.panel.Panel', { renderTo: 'defaults', height: Math.max(360, Ext.Element.getViewportHeight() - 170), layout: { type: 'vbox', align: 'stretch' },
                tbar: [column, value, inactive, { text: 'Search', itemId: 'search', handler: search }], items: [results] });
            search();
        });
    </script>
</asp:Content>
