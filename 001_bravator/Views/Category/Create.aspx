<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- A new category (the action gives no model): the shared edit form over a new record, of the kind ?type= names. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="create-title"><% Html.RenderPartial("Title"); %></h2>
    <% Html.RenderPartial("EditForm", new bravator.Models.Category { cType = Request.QueryString["type"], lActive = -1 }); %>
</asp:Content>
