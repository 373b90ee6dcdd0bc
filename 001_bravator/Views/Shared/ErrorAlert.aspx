<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- SharedController.ErrorAlert: an error told to the user, with the message the page is given (?message=). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Error</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="error-title">Error</h2>
    <p id="error-message"><%: string.IsNullOrEmpty(Request["message"]) ? bravator.Helpers.L.__("AN_ERROR_OCCURED_MSG") : Request["message"] %></p>
</asp:Content>
