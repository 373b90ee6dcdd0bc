<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- The work order to record the calibration in, among those of the asset (ViewData["nAssetUID"]). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Find work order</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="metcal-title">Find work order</h2>
<% ViewData["PickContext"] = "GetAssetCallSheets"; ViewData["PickTokens"] = new[] { string.IsNullOrEmpty((string)ViewData["nAssetUID"]) ? "0" : (string)ViewData["nAssetUID"] }; Html.RenderPartial("Pick"); %>
</asp:Content>
