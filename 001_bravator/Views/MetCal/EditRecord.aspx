<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- A record the calibration software opens (ViewData["Type"], ViewData["UID"]), on its own edit screen. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Edit</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="metcal-title">Edit</h2>
<% ViewData["FrameUrl"] = Url.Content("~/" + ViewData["Type"] + "/Edit/" + ViewData["UID"]); Html.RenderPartial("Frame"); %>
</asp:Content>
