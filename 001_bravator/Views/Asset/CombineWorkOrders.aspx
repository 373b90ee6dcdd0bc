<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Asset>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- The asset's work orders (grid context AssetWorkOrders): the ones chosen are combined into a new work order, which opens. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Combine Work Orders") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="combine-title"><%: L.__("Combine Work Orders") %> <%: Model.cBarcode %></h2>
    <div id="combine"></div>
    <script>
        Ext.onReady(function () {
            var grid = <%= Html.RenderGrid("AssetWorkOrders", new { SelectionModel = new ExtRowSelectionModel { SingleSelect = false } }, Model.nAssetUID) %>;
            Ext.create('Ext.panel.Panel', {
                renderTo: 'combine', layout: 'fit', height: Math.max(300, Ext.Element.getViewportHeight() - 170), items: [grid],
                buttons: [
                    { text: 'Combine', itemId: 'combine', handler: function () {
                        var ids = Ext.Array.map(grid.getSelectionModel().getSelection(), function (r) { return r.get('UID'); });
                        if (ids.length < 2) { Ext.Msg.alert('Combine', 'Choose two or more work orders.'); return; }
                        app.post('<%= Url.Action("CombineWorkOrders") %>', { id: ids }, function (reply) {
                            window.location = '<%= Url.Action("Edit", "CallSheet") %>/' + reply.message;
                        });
                    } },
                    { text: 'Back to the asset', itemId: 'back', handler: function () { window.location = '<%= Url.Action("Edit", new { id = Model.nAssetUID }) %>'; } }
                ]
            });
        });
    </script>
</asp:Content>
