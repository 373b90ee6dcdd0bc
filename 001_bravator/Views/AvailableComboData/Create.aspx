<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- A new drop-down entry (the action gives no model): the shared edit form over a new record; the saved entry
     opens in its edit screen. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="create-title"><% Html.RenderPartial("Title"); %></h2>
    <% Html.RenderPartial("EditForm", new bravator.Models.AvailableComboData { lActive = -1 }); %>
</asp:Content>
