<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- AuthenticationController.LogOffRedirect: what a new session shows, under Windows authentication (the system default
     "Login - Use Windows Authentication"), after the user's last session has ended (Global.asax Session_Start). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Logged Off</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="logoff-title">You have been logged off.</h2>
    <p><%: Html.ActionLink("Log on again", "LogOn", "Authentication", null, new { id = "logon-again" }) %></p>
</asp:Content>
