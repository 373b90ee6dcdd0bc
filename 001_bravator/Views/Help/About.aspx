<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- HelpController.About: the product, its program and database versions and the licence. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">About</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="about-title"><%: bravator.Helpers.Helper.GetVersionName() %></h2>
    <table id="about">
        <tr><td>Program version</td><td><%: ViewData["ProgramVersion"] %></td></tr>
        <tr><td>Database version</td><td><%: ViewData["DatabaseVersion"] %></td></tr>
        <tr><td>Licensed users</td><td><%: ViewData["LicenseCount"] %></td></tr>
        <tr><td>Mobile licences</td><td><%: ViewData["MobileLicenseCount"] %></td></tr>
        <tr><td>Registration expires</td><td><%: ViewData["RegistrationExpiration"] %></td></tr>
    </table>
</asp:Content>
