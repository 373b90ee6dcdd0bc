<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- What the calibration software records after calibrating (as left), on the work order's dynamic form with the same query. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">After calibration</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="metcal-title">After calibration</h2>
<% ViewData["FrameUrl"] = Url.Content("~/CallSheet/DynamicForm") + Request.Url.Query; Html.RenderPartial("Frame"); %>
</asp:Content>
