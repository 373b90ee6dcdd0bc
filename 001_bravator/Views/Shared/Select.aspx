<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- The select screen of any controller (opened by app.pick), choosing records for the screen that opened it: see ListGrid. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="select-title"><% Html.RenderPartial("Title"); %></h2>
    <% ViewData["Select"] = true; Html.RenderPartial("ListGrid"); %>
</asp:Content>
