<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- The work order fields the calibration software asks for, on the work order's dynamic form, with the same query (model.*, readonly.*, model.field values). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Work order fields</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="metcal-title">Work order fields</h2>
<% ViewData["FrameUrl"] = Url.Content("~/CallSheet/DynamicForm") + Request.Url.Query; Html.RenderPartial("Frame"); %>
</asp:Content>
