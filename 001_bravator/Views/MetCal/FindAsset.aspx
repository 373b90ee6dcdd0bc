<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- The asset to calibrate, chosen among the assets (grid context FindAsset). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Find asset</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="metcal-title">Find asset</h2>
<% ViewData["PickContext"] = "FindAsset"; Html.RenderPartial("Pick"); %>
</asp:Content>
