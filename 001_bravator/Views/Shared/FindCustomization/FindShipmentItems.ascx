<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%-- The shipment item find screen (ShipmentItem/Find): an item opens with its shipment (ShipmentItem/Edit takes both);
     items are added on their shipment's screen. Where the screen picks for another one (app.pick), it is left as it is. --%>
<script>
    (function () {
        if (window.parent !== window && window.parent.app && window.parent.app.onPicked) return;
        var panel = Ext.getCmp(Ext.get('find').first().id), results = panel.items.getAt(1);
        var open = function (r) { if (r) window.location = app.root + 'ShipmentItem/Edit/' + r.get('UID') + '?nShipmentUID=' + r.get('nShipmentUID'); };
        panel.down('#add').hide();
        panel.down('#open').setHandler(function () { var grid = results.down('grid'); if (grid) open(grid.getSelectionModel().getSelection()[0]); });
        var patch = function (grid) {
            grid.clearListeners();
            grid.on('rowdblclick', function (view, record) { open(record); });
        };
        if (results.down('grid')) patch(results.down('grid'));
        results.on('add', function (p, grid) { patch(grid); });
    })();
</script>
