<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- A new estimate item (the action gives no model): the shared edit form over a new item, of the quote ?nEstimateUID= names. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <%
        decimal estimate;
        decimal.TryParse(Request.QueryString["nEstimateUID"], out estimate);
    %>
    <h2 id="create-title"><% Html.RenderPartial("Title"); %></h2>
    <% Html.RenderPartial("EditForm", new bravator.Models.EstimateItem { nEstimateUID = estimate, nQuantity = 1, lActive = 1 }); %>
</asp:Content>
