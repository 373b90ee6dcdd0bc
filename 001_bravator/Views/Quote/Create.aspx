<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- A new quote (the action gives no model): the shared edit form over a new estimate with the next estimate number. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="create-title"><% Html.RenderPartial("Title"); %></h2>
    <% Html.RenderPartial("EditForm", new bravator.Models.Estimate { cEstimateNumber = bravator.Models.Estimate.GenerateNumber(), tEstimateDate = DateTime.Today, lActive = 1 }); %>
</asp:Content>
