<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%-- The work order find screen (CallSheet/Find): several work orders can be chosen, to return them together
     (Returning/Edit) or to print their certificates as a batch (PrintCertBatch: a new batch session, the chosen
     work orders added, then Manage). Where the screen picks for another one (app.pick), only the choice of several is added. --%>
<script>
    (function () {
        var panel = Ext.getCmp(Ext.get('find').first().id), results = panel.items.getAt(1);
        var patch = function (grid) { grid.getSelectionModel().setSelectionMode('MULTI'); };
        if (results.down('grid')) patch(results.down('grid'));
        results.on('add', function (p, grid) { patch(grid); });
        if (window.parent !== window && window.parent.app && window.parent.app.onPicked) return;
        var chosen = function () {
            var grid = results.down('grid');
            return grid ? Ext.Array.map(grid.getSelectionModel().getSelection(), function (r) { return r.get('UID'); }) : [];
        };
        panel.getDockedItems('toolbar[dock="top"]')[0].add('-', { text: 'Return', itemId: 'return', handler: function () {
            var ids = chosen();
            if (ids.length) window.location = app.root + 'Returning/Edit?' + Ext.Array.map(ids, function (id) { return 'nCallSheetUID=' + id; }).join('&');
        } }, { text: 'Print Certificates', itemId: 'printCertificates', handler: function () {
            var ids = chosen();
            if (ids.length) app.post(app.root + 'PrintCertBatch/GenerateBatchSession', {}, function (reply) {
                Ext.Ajax.request({ url: app.root + 'PrintCertBatch/AddCallSheets', params: { sessionID: reply.message, callsheets: ids }, success: function () {
                    window.location = app.root + 'PrintCertBatch/Manage?sessionID=' + reply.message;
                } });
            });
        } });
    })();
</script>
