<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- What the calibration software records before calibrating (as found), on the work order's dynamic form with the same query. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Before calibration</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="metcal-title">Before calibration</h2>
<% ViewData["FrameUrl"] = Url.Content("~/CallSheet/DynamicForm") + Request.Url.Query; Html.RenderPartial("Frame"); %>
</asp:Content>
