<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- The items of every shipment (grid context FindShipmentItems): an item opens with its shipment (Edit takes both);
     items are added on their shipment's screen. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="list-title"><% Html.RenderPartial("Title"); %></h2>
    <div id="list"></div>
    <script>
        Ext.onReady(function () {
            var grid = <%= Html.RenderGrid("FindShipmentItems") %>, store = grid.getStore();
            var selected = function () { return grid.getSelectionModel().getSelection()[0]; };
            var open = function (r) { if (r) window.location = '<%= Url.Content("~/ShipmentItem/Edit/") %>' + r.get('UID') + '?nShipmentUID=' + r.get('nShipmentUID'); };
            var filterValue = Ext.create('Ext.form.field.Text', { itemId: 'filterValue', emptyText: 'Barcode contains', width: 160 });
            var search = function () {
                var v = filterValue.getValue();
                store.getProxy().setExtraParam('Filter', v ? Ext.encode([{ Column: 'si.cBarcode', Operation: 'Contains', Value: v }]) : '');
                store.loadPage(1);
            };
            grid.addDocked({ xtype: 'toolbar', dock: 'top', items: [
                { text: 'Open', itemId: 'open', handler: function () { open(selected()); } },
                { text: 'Delete', itemId: 'delete', handler: function () {
                    var r = selected();
                    if (r) Ext.Msg.confirm('Delete', 'Delete the selected record?', function (b) { if (b === 'yes') app.post('<%= Url.Action("Delete") %>/' + r.get('UID'), {}, function () { store.reload(); }); });
                } },
                '-', filterValue, { text: 'Search', handler: search }
            ] });
            grid.on('rowdblclick', function (view, record) { open(record); });
            Ext.create('Ext.panel.Panel', { renderTo: 'list', layout: 'fit', height: Math.max(300, Ext.Element.getViewportHeight() - 170), items: [grid] });
        });
    </script>
</asp:Content>
