<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- Choosing a quick note for a field (opened by app.pick with ?field=): the notes for every field and for that one,
     as QuickNote/ListData gives them, rather than all notes (the find screen's context). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="select-title"><% Html.RenderPartial("Title"); %></h2>
    <% ViewData["Select"] = true; ViewData["ListData"] = "ListData"; Html.RenderPartial("ListGrid"); %>
</asp:Content>
