<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- The find screen of a controller (SharedController.Find, or a controller's own Find action): see FindScreen. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Find <% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="find-title">Find <% Html.RenderPartial("Title"); %></h2>
    <% Html.RenderPartial("FindScreen"); %>
</asp:Content>
