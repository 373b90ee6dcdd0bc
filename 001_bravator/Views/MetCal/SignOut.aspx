<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- The calibration software has signed out: its licence is released and its session ended. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Signed out</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="metcal-title">Signed out</h2>
    <p id="signed-out">You have been signed out of the calibration session.</p>
</asp:Content>
