<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- The find screen choosing several records at once (SharedController.MultiFind): see FindScreen. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Find <% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="find-title">Find <% Html.RenderPartial("Title"); %></h2>
    <% ViewData["Multi"] = true; Html.RenderPartial("FindScreen"); %>
</asp:Content>
