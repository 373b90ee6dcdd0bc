<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.ShipmentItem>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- One item of a shipment (Edit, given the item and its shipment): posted to Edit; once saved, the shipment opens again. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Shipment Item") %> <%: Model.cBarcode %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="item-title"><%: L.__("Shipment Item") %> <%: Model.cBarcode %></h2>
    <div id="item"></div>
    <script>
        Ext.onReady(function () {
            var shipment = '<%= Url.Action("Edit", "Shipment", new { id = Model.nShipmentUID }) %>';
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'item', itemId: 'itemForm', width: 640, bodyPadding: 10, defaults: { anchor: '100%', labelWidth: 160 },
                items: [
                    <%= Html.Field(m => m.nShipmentItemUID, new { XType = "hidden" }) %>,
                    <%= Html.Lookup(m => m.nShipmentUID, "cRequisitionNumber") %>,
                    <%= Html.Field(m => m.nAssetUID, new { XType = "hidden" }) %>,
                    <%= Html.Field(m => m.cNomenclature) %>,
                    <%= Html.Field(m => m.cBarcode) %>,
                    <%= Html.Field(m => m.cModelNumber) %>,
                    <%= Html.Field(m => m.cSerialNumber) %>,
                    <%= Html.Field(m => m.cNSN) %>,
                    <%= Html.Field(m => m.cUnitofIssue) %>,
                    <%= Html.Field(m => m.cSupplyAction) %>,
                    <%= Html.Field(m => m.cTypeContainer) %>,
                    <%= Html.Field(m => m.cContainerNumber) %>,
                    <%= Html.Field(m => m.nQuantity) %>,
                    <%= Html.Field(m => m.nUnitPrice) %>,
                    <%= Html.Field(m => m.nTotalCost) %>,
                    <%= Html.Field(m => m.lActive) %>
                ],
                buttons: [
                    { text: 'Save', itemId: 'save', handler: function () { app.submit(form, '<%= Url.Action("Edit", new { id = Math.Max(0, Model.nShipmentItemUID) }) %>', function () { window.location = shipment; }); } },
                    { text: 'Cancel', itemId: 'cancel', handler: function () { window.location = shipment; } }
                ]
            });
            app.required(form, ['ShipmentItem']);
        });
    </script>
</asp:Content>
