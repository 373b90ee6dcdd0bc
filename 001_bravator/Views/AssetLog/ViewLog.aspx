<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<System.Decimal>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- An asset's log (the asset's id is the model): its AssetLog rows, newest first, through the grid context AssetLog. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Asset Log") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var asset = bravator.Models.Asset.Retrieve(Model); %>
    <h2 id="log-title"><%: L.__("Asset Log") %> <%: asset != null ? asset.cBarcode : "" %></h2>
    <div id="log"></div>
    <script>
        Ext.onReady(function () {
            var grid = <%= Html.RenderGrid("AssetLog", "", null, new[] { Model.ToString() }) %>;
            Ext.create('Ext.panel.Panel', { renderTo: 'log', layout: 'fit', height: Math.max(300, Ext.Element.getViewportHeight() - 170), items: [grid],
                buttons: [{ text: 'Back to the asset', itemId: 'back', handler: function () { window.location = '<%= Url.Action("Edit", "Asset", new { id = Model }) %>'; } }] });
        });
    </script>
</asp:Content>
