<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- ReportController.ReportBrowser: the report browser (Browser) over the custom and system reports. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Reports</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="reports-title">Reports</h2>
    <% Html.RenderPartial("Browser"); %>
</asp:Content>
