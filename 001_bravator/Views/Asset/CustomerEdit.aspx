<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.AssetEditModel>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- The customer portal's asset (the screen is locked): what the lab holds of it, with its services; the customer keeps its
     location and notes, posted to CustomerEdit. A work order opens (double-click) in the portal's view of it. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Asset") %> <%: Model.Asset.cBarcode %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var a = Model.Asset; %>
    <h2 id="asset-title"><%: L.__("Asset") %> <%: a.cBarcode %></h2>
    <div id="asset"></div>
    <script>
        Ext.onReady(function () {
            var list = '<%= Url.Action("List") %>';
            var services = <%= Html.RenderGrid("AssetServicesOfAsset", "", null, new[] { a.nAssetUID.ToString() }) %>;
            var workOrders = <%= Html.RenderGrid("AssetWorkOrders", "", null, new[] { a.nAssetUID.ToString() }) %>;
            workOrders.on('rowdblclick', function (view, record) { window.location = '<%= Url.Action("Edit", "CallSheet") %>/' + record.get('UID'); });
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'asset', itemId: 'assetForm', width: 760, bodyPadding: 10, defaults: { anchor: '100%', labelWidth: 160 },
                items: [
                    <%= Html.Field(m => m.Asset.nAssetUID, new { XType = "hidden" }) %>,
                    <%= Html.Field(m => m.Asset.cBarcode) %>,
                    <%= Html.Field(m => m.Asset.cID) %>,
                    <%= Html.Lookup(m => m.Asset.nFacilityUID, "cFacilityName", new { ShowSearchButton = false }) %>,
                    <%= Html.Lookup(m => m.Asset.nTypeUID, "cDescription", new { ShowSearchButton = false }) %>,
                    <%= Html.Field(m => m.Asset.cDescription) %>,
                    <%= Html.Field(m => m.Asset.cSerialNumber) %>,
                    <%= Html.Field(m => m.Asset.cModelNumber) %>,
                    <%= Html.Field(m => m.Asset.cStatus) %>,
                    <%= Html.Field(m => m.Asset.cPhysicalLocation, new { ReadOnly = false }) %>,
                    <%= Html.Field(m => m.Asset.mNotes, new { ReadOnly = false }) %>,
                    { xtype: 'panel', title: '<%= L.__("Services") %>', layout: 'fit', height: 200, items: [services] },
                    { xtype: 'panel', title: '<%= L.__("Work Orders") %>', layout: 'fit', height: 200, items: [workOrders] }
                ],
                buttons: [
                    { text: 'Save', itemId: 'save', handler: function () { app.submit(form, '<%= Request.Path %>', function (reply) { Ext.Msg.alert('Saved', reply.message); }); } },
                    { text: 'Back to the list', itemId: 'back', handler: function () { window.location = list; } }
                ]
            });
        });
    </script>
</asp:Content>
