<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Error</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><h2>You are not authorized to view this page.</h2></asp:Content>
