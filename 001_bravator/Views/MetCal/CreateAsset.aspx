<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- A new asset for the calibration software, on the asset create screen. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">New asset</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="metcal-title">New asset</h2>
<% ViewData["FrameUrl"] = Url.Content("~/Asset/Create"); Html.RenderPartial("Frame"); %>
</asp:Content>
