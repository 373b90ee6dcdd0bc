<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- DataToolController.Config: the columns the data tool compares to find a table's duplicates. The tables and their
     compared columns (GetConfigData, GetTableFields); a table's other columns are added (AddConfigurationField) and
     compared ones taken off (RemoveConfigurationField). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Data Tool Configuration</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="config-title">Data Tool Configuration</h2>
    <% var available = bravator.Models.AvailableConfigTableColumn.GetList().ToList().Select(a => new { table = a.nConfigTableUID.ToEnString(), value = a.nAvailableConfigTableColumnUID.ToEnString(), name = a.cTableColumnName }).ToList(); %>
    <div id="config"></div>
    <script>
        Ext.onReady(function () {
            var root = '<%= Url.Content("~/DataTool/") %>', available = <%= available.ToJSON() %>, table = null;
            var tree = Ext.create('Ext.tree.Panel', { itemId: 'configTree', title: 'Tables', width: 300, rootVisible: false, store: Ext.create('Ext.data.TreeStore', { root: { expanded: true, children: [] } }),
                listeners: { select: function (t, node) { var n = node.isLeaf() && node.parentNode.parentNode ? node.parentNode : node; if (n.get('nodeval')) show(n); } } });
            var compared = Ext.create('Ext.grid.Panel', { itemId: 'comparedGrid', title: 'Compared columns', flex: 1, store: { fields: ['Display', 'Value'], data: [] },
                columns: [{ text: 'Column', dataIndex: 'Display', flex: 1 }] });
            var others = Ext.create('Ext.grid.Panel', { itemId: 'otherGrid', title: 'Other columns', flex: 1, store: { fields: ['value', 'name'], data: [] },
                columns: [{ text: 'Column', dataIndex: 'name', flex: 1 }] });
            var load = function () {
                Ext.Ajax.request({ url: root + 'GetConfigData', method: 'POST', success: function (response) {
                    tree.setRootNode({ expanded: true, children: Ext.decode(response.responseText) });
                    if (table) { var n = tree.getStore().getNodeById(table.get('id')); if (n) show(n); }
                } });
            };
            // A table's compared columns (GetTableFields) and the rest of its columns.
            var show = function (node) {
                table = node;
                Ext.Ajax.request({ url: root + 'GetTableFields', method: 'POST', params: { tableName: node.get('id') }, success: function (response) {
                    var fields = Ext.decode(response.responseText).data, taken = Ext.Array.map(fields, function (f) { return String(f.Value); });
                    compared.getStore().loadData(fields);
                    others.getStore().loadData(Ext.Array.filter(available, function (a) { return a.table == node.get('nodeval') && taken.indexOf(a.value) < 0; }));
                } });
            };
            Ext.create('Ext.panel.Panel', { renderTo: 'config', itemId: 'configPanel', width: 900, height: 450, layout: { type: 'hbox', align: 'stretch' }, items: [tree, compared, others],
                tbar: [
                    { text: 'Compare', itemId: 'addField', handler: function () {
                        var r = others.getSelectionModel().getSelection()[0];
                        if (r) app.post(root + 'AddConfigurationField', { nAvailableTableColumnUID: r.get('value') }, load);
                    } },
                    { text: 'Do not compare', itemId: 'removeField', handler: function () {
                        var r = compared.getSelectionModel().getSelection()[0], node = r && table && table.findChild('text', r.get('Display'));
                        if (node) app.post(root + 'RemoveConfigurationField', { nConfigTableColumnUID: node.get('nodeval') }, load);
                    } },
                    '-', { text: 'Data tool', itemId: 'dataTool', handler: function () { window.location = root + 'Edit'; } }
                ] });
            load();
        });
    </script>
</asp:Content>
