<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- DataToolController.Edit: the data clean-up. Each tab finds its work again (Refresh): the groups of duplicate records
     of the configured tables (DupsWIP-Band0, a table's groups under it through UpdateContext and RenderGridPlugin; a
     group's winner is chosen on RecordSelection), the records marked deleted up to a date (DataToolDelWIP) and the logs
     of earlier runs since a date (DataToolLogs, ViewLogFile). Processing merges the duplicates into their winners
     (ProcessDuplicates) or removes the deleted records for good (ProcessDeleted) in the background, followed by
     GetCurrentState; the duplicates are exported (ExportRecordSelectionData, RetrieveFile). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Data Tool</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="datatool-title">Data Tool</h2>
    <div id="datatool"></div>
    <script>
        Ext.onReady(function () {
            var root = '<%= Url.Content("~/DataTool/") %>';
            var delDate = Ext.create('Ext.form.field.Date', { itemId: 'delEndDate', fieldLabel: 'Deleted up to', value: new Date(), format: 'Y-m-d' });
            var logDate = Ext.create('Ext.form.field.Date', { itemId: 'logStartDate', fieldLabel: 'Since', value: Ext.Date.add(new Date(), Ext.Date.MONTH, -1), format: 'Y-m-d' });
            var dups = <%= Html.RenderGrid("DupsWIP-Band0") %>, deleted = <%= Html.RenderGrid("DataToolDelWIP") %>, logs = <%= Html.RenderGrid("DataToolLogs") %>;
            var refresh = function (tab, grid) {
                Ext.Ajax.request({ url: root + 'Refresh', method: 'POST', params: { tab: tab, tDelEndDate: Ext.Date.format(Ext.Date.add(delDate.getValue() || new Date(), Ext.Date.DAY, 1), 'Y-m-d'),
                    tLogStartDate: Ext.Date.format(logDate.getValue() || new Date(0), 'Y-m-d') }, success: function () { grid.getStore().reload(); } });
            };
            // A background run: its progress until it has finished, then the tab again.
            var process = function (action, tab, grid) {
                var bar = Ext.ComponentQuery.query('#progress')[0];
                Ext.Ajax.request({ url: root + action, method: 'POST', success: function () {
                    var poll = function () {
                        Ext.Ajax.request({ url: root + 'GetCurrentState', method: 'POST', success: function (response) {
                            var s = Ext.decode(response.responseText);
                            bar.updateProgress(s.percentage / 100, s.finished ? (s.failed ? 'Finished with errors' : 'Finished') : s.message || s.percentage + '%');
                            if (s.finished) refresh(tab, grid); else Ext.defer(poll, 1000);
                        } });
                    };
                    poll();
                } });
            };
            // A table's duplicate groups: its compared columns set the groups grid (UpdateContext), whose rows open under the table's row.
            var groups = Ext.create('Ext.panel.Panel', { itemId: 'groupsPanel', flex: 1, layout: 'fit', title: 'Groups' });
            window.dupesListener = function (nested, record) {
                // The group's records open over this screen, which keeps the work found.
                nested.on('rowdblclick', function (view, group) {
                    Ext.create('Ext.window.Window', { title: 'Duplicate records', itemId: 'selectionWindow', width: 1050, height: 560, modal: true, layout: 'fit',
                        html: '<iframe src="' + root + 'RecordSelection?tableName=' + encodeURIComponent(record.get('TableName')) + '&md5=' + group.get('MD5') + '" style="border: 0; width: 100%; height: 100%"></iframe>',
                        listeners: { close: function () { nested.getStore().reload(); } } }).show();
                });
            };
            dups.on('select', function (sm, record) {
                var table = record.get('TableName');
                app.post(root + 'UpdateContext', { tableName: table }, function () {
                    Ext.Ajax.request({ url: root + 'RenderGridPlugin', method: 'POST', success: function (response) {
                        eval(response.responseText);
                        var grid = Ext.create('Ext.grid.Panel', { itemId: 'groupsGrid', store: { fields: ['TableName', 'TableNameDisplay', 'nGroups'], data: [record.getData()] },
                            columns: [{ text: 'Table', dataIndex: 'TableNameDisplay', flex: 1 }, { text: 'Groups', dataIndex: 'nGroups' }], plugins: [window.nestedDupsWip] });
                        groups.removeAll(); groups.add(grid);
                        grid.getView().on('refresh', function () { window.nestedDupsWip.toggleRow(0, grid.getStore().getAt(0)); }, null, { single: true, delay: 10 });
                        grid.getView().refresh();
                    } });
                });
            });
            var tabs = Ext.create('Ext.tab.Panel', { itemId: 'toolTabs', height: 560, width: 1000, items: [
                { title: 'Duplicates', itemId: 'dupTab', layout: { type: 'vbox', align: 'stretch' }, items: [Ext.apply(dups, { flex: 1 }), groups],
                  tbar: [{ text: 'Find duplicates', itemId: 'refreshDups', handler: function () { refresh('dup', dups); } },
                      { text: 'Merge into the winners', itemId: 'processDups', handler: function () { process('ProcessDuplicates', 'dup', dups); } },
                      { text: 'Export', itemId: 'export', handler: function () { app.post(root + 'ExportRecordSelectionData', {}, function (reply) { window.location = reply.message; }); } }] },
                { title: 'Deleted records', itemId: 'delTab', layout: 'fit', items: [deleted],
                  tbar: [delDate, { text: 'Find', itemId: 'refreshDeleted', handler: function () { refresh('del', deleted); } },
                      { text: 'Remove for good', itemId: 'processDeleted', handler: function () {
                          Ext.Msg.confirm('Remove', 'Remove the listed deleted records for good?', function (b) { if (b === 'yes') process('ProcessDeleted', 'del', deleted); });
                      } }] },
                { title: 'Logs', itemId: 'logTab', layout: 'fit', items: [logs],
                  tbar: [logDate, { text: 'Find', itemId: 'refreshLogs', handler: function () { refresh('log', logs); } },
                      { text: 'Download', itemId: 'viewLog', handler: function () {
                          var r = logs.getSelectionModel().getSelection()[0]; if (r) window.location = root + 'ViewLogFile/' + r.get('UID');
                      } }] }
            ], bbar: [{ xtype: 'progressbar', itemId: 'progress', width: 400 }, '-', { text: 'Configuration', itemId: 'config', handler: function () { window.location = root + 'Config'; } }] });
            tabs.render('datatool');
        });
    </script>
</asp:Content>
