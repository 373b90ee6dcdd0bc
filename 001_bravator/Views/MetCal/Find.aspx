<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- A record of a type (ViewData["Type"], a controller) chosen on its find screen, titled ViewData["Title"]. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: ViewData["Title"] ?? "Find" %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="metcal-title"><%: ViewData["Title"] ?? "Find" %></h2>
<% ViewData["FrameUrl"] = Url.Content("~/" + ViewData["Type"] + "/Find"); ViewData["FramePick"] = true; Html.RenderPartial("Frame"); %>
</asp:Content>
