<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- Choosing records for the screen that opened this one (app.pick): the categories of the kind ?type= names (Category/ListData), else
     all of them (the find screen's context). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="select-title"><% Html.RenderPartial("Title"); %></h2>
    <% ViewData["Select"] = true; if (Request.QueryString["type"] != null) ViewData["ListData"] = "ListData"; Html.RenderPartial("ListGrid"); %>
</asp:Content>
