<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- ProblemReportFileController.Create: the shared edit form over a new problem report file (the action gives no
     model), posted to Create. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="create-title"><% Html.RenderPartial("Title"); %></h2>
    <% Html.RenderPartial("EditForm", ViewData.Model ?? new bravator.Models.ProblemReportFile()); %>
</asp:Content>
