<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- The rows of a manual calibration template (the query's nManualTemplateUID; grid context GetManualTemplateRows). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Manual Template</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%
    decimal id;
    decimal.TryParse(Request.QueryString["nManualTemplateUID"], out id);
    var template = bravator.Models.ManualTemplate.Retrieve(id);
%>
    <h2 id="template-title">Manual Template<%: template != null ? ": " + template.cTemplateName : "" %></h2>
    <p><%: Html.ActionLink("All manual templates", "Test") %></p>
    <div id="template-rows"></div>
    <script>
        Ext.onReady(function () {
            var grid = <%= Html.RenderGrid("GetManualTemplateRows", "", null, new[] { id.ToString() }) %>;
            grid.itemId = 'rowGrid';
            Ext.create('Ext.panel.Panel', { renderTo: 'template-rows', layout: 'fit', height: 420, items: [grid] });
        });
    </script>
</asp:Content>
