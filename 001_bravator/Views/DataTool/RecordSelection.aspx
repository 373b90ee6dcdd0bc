<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- DataToolController.RecordSelection: one group of duplicate records (tableName, md5) field by field, a column per
     record (UpdateSelectContext, RenderRecordSelectionGridPlugin); a click in a record's column makes it the winner the
     others are merged into (SelectWinner). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Duplicate records</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="selection-title">Duplicate records</h2>
    <p>Click a value of the record to keep: the other records are merged into it.</p>
    <div id="selection"></div>
    <script>
        Ext.onReady(function () {
            var root = '<%= Url.Content("~/DataTool/") %>', table = <%= (Request.QueryString["tableName"] ?? "").ToJSON() %>, md5 = <%= (Request.QueryString["md5"] ?? "").ToJSON() %>;
            var group = Ext.create('Ext.data.Store', { fields: ['TableName', 'MD5'], data: [{ TableName: table, MD5: md5 }] });
            window.dupesListener = function (nested) {
                nested.on('cellclick', function (view, td, col, record) {
                    var dataIndex = view.getGridColumns()[col].dataIndex, keys = nested.getStore().findRecord('UID', 0, 0, false, false, true) || nested.getStore().getAt(0);
                    if (!/^cValue\d+$/.test(dataIndex) || !keys.get(dataIndex)) return;
                    app.post(root + 'SelectWinner', { tableName: table, md5: md5, uid: keys.get(dataIndex) }, function (reply) {
                        if (reply.success) Ext.ComponentQuery.query('#winner')[0].setHtml('Winner: ' + keys.get(dataIndex));
                    });
                });
            };
            app.post(root + 'UpdateSelectContext', { tableName: table, md5: md5 }, function () {
                Ext.Ajax.request({ url: root + 'RenderRecordSelectionGridPlugin', method: 'POST', params: { tableName: table, md5: md5 }, success: function (response) {
                    eval(response.responseText);
                    var grid = Ext.create('Ext.grid.Panel', { renderTo: 'selection', itemId: 'groupGrid', width: 1000, height: 400, store: group, plugins: [window.nestedDupsWip],
                        columns: [{ text: 'Table', dataIndex: 'TableName', flex: 1 }],
                        bbar: [{ text: 'Close', itemId: 'back', handler: function () { var w = window.parent !== window && window.parent.Ext.ComponentQuery.query('#selectionWindow')[0]; if (w) w.close(); else window.location = root + 'Edit'; } }, '-', { xtype: 'tbtext', itemId: 'winner', text: 'No winner chosen' }] });
                    grid.getView().on('refresh', function () { window.nestedDupsWip.toggleRow(0, group.getAt(0)); }, null, { single: true, delay: 10 });
                    grid.getView().refresh();
                } });
            });
        });
    </script>
</asp:Content>
