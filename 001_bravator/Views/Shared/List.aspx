<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- The list screen of any controller: see ListGrid. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="list-title"><% Html.RenderPartial("Title"); %></h2>
    <% Html.RenderPartial("ListGrid"); %>
</asp:Content>
