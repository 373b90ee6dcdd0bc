<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Controllers.AssetServiceViewModel>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- One service of an asset (Create and Edit): its service type, dates and interval, posted to the action that showed it;
     once saved, the asset's screen opens again. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Asset Service") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="service-title"><%: L.__("Asset Service") %> <%: Model.Asset.cBarcode %></h2>
    <div id="service"></div>
    <script>
        Ext.onReady(function () {
            var asset = '<%= Url.Action("Edit", "Asset", new { id = Model.Asset.nAssetUID }) %>';
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'service', itemId: 'serviceForm', width: 640, bodyPadding: 10, defaults: { anchor: '100%', labelWidth: 160 },
                items: [
                    <%= Html.Field(m => m.AssetService.nAssetServiceUID, new { XType = "hidden" }) %>,
                    <%= Html.Lookup(m => m.AssetService.nServiceTypeUID, "cServiceName") %>,
                    <%= Html.Field(m => m.AssetService.tMaintDate) %>,
                    <%= Html.Field(m => m.AssetService.tNextMaintDate) %>,
                    <%= Html.Field(m => m.AssetService.cInterval) %>,
                    <%= Html.Field(m => m.AssetService.cIntervalUOM) %>,
                    <%= Html.Field(m => m.AssetService.lActive) %>
                ],
                buttons: [
                    { text: 'Save', itemId: 'save', handler: function () { app.submit(form, '<%= Request.Url.PathAndQuery %>', function () { window.location = asset; }); } },
                    { text: 'Cancel', itemId: 'cancel', handler: function () { window.location = asset; } }
                ]
            });
        });
    </script>
</asp:Content>
