<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- The alerts (grid context FindAlerts): the shared list, opening an alert with Edit. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="list-title"><% Html.RenderPartial("Title"); %></h2>
    <% ViewData["Context"] = "FindAlerts"; Html.RenderPartial("ListGrid"); %>
</asp:Content>
