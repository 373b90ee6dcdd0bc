<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- ReportController.CustomerReportBrowser: the report browser over the customer portal's reports (GetCustomerReportList). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Reports</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="reports-title">Reports</h2>
    <% ViewData["ListAction"] = "GetCustomerReportList"; Html.RenderPartial("Browser"); %>
</asp:Content>
