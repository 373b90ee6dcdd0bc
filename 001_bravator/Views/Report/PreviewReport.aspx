<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- ReportController.PreviewReport: the report (ViewBag.ReportName) rendered as a PDF by Crystal/RenderReport with the
     parameters the browser gave (kept in the session). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: ViewBag.ReportName %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="preview-title"><%: ViewBag.ReportName %></h2>
    <%
        var session = Session["reportParameters" + ViewBag.ReportName] as Dictionary<string, string> ?? new Dictionary<string, string>();
        var query = "?id=" + Url.Encode((string)ViewBag.ReportName) + string.Concat(session.Select((p, i) => "&parameters[" + i + "].Key=" + Url.Encode(p.Key) + "&parameters[" + i + "].Value=" + Url.Encode(p.Value)));
    %>
    <iframe id="report" src="<%= Url.Content("~/Crystal/RenderReport") + query %>" style="border: 0; width: 100%; height: 800px"></iframe>
</asp:Content>
