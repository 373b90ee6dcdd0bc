<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- The asset the calibration software calibrates (ViewData["AssetUID"]), on its edit screen. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Edit asset</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="metcal-title">Edit asset</h2>
<% ViewData["FrameUrl"] = Url.Content("~/Asset/Edit/" + ViewData["AssetUID"]); Html.RenderPartial("Frame"); %>
</asp:Content>
