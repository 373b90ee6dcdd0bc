<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%-- The receiving find screen (Receiving/Find): the chosen assets (several at once) are received together on
     Receiving/Edit. Where the screen picks for another one (app.pick), it is left as it is. --%>
<script>
    (function () {
        if (window.parent !== window && window.parent.app && window.parent.app.onPicked) return;
        var panel = Ext.getCmp(Ext.get('find').first().id), results = panel.items.getAt(1);
        var receive = function (records) {
            if (records.length) window.location = app.root + 'Receiving/Edit?' + Ext.Array.map(records, function (r) { return 'assets=' + r.get('UID'); }).join('&');
        };
        panel.down('#open').setText('Receive');
        panel.down('#open').setHandler(function () { var grid = results.down('grid'); if (grid) receive(grid.getSelectionModel().getSelection()); });
        var patch = function (grid) {
            grid.getSelectionModel().setSelectionMode('MULTI');
            grid.clearListeners();
            grid.on('rowdblclick', function (view, record) { receive([record]); });
        };
        if (results.down('grid')) patch(results.down('grid'));
        results.on('add', function (p, grid) { patch(grid); });
    })();
</script>
