<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- LicenseController.ShowGeneratedRequest: the licence request GenerateRequest made (its line breaks written as \r\n),
     to send to the registration address. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Licence request</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="request-title">Licence request</h2>
    <% var request = ((ViewData["request"] as string) ?? "").Replace("\\r", "\r").Replace("\\n", "\n"); %>
    <p>Send this request to <a id="request-email" href="mailto:<%: ViewData["email"] %>"><%: ViewData["email"] %></a>; the licence you receive is imported on the <%: Html.ActionLink("Import", "Import") %> screen.</p>
    <% if (request.Length == 0) { %><p id="request-missing">No request was generated in this session: <%: Html.ActionLink("request a licence", "Register") %>.</p><% } %>
    <textarea id="request" readonly="readonly" rows="20" cols="100"><%: request %></textarea>
</asp:Content>
