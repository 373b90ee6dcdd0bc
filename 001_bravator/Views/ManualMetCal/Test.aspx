<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- The manual calibration templates (grid context FindManualTemplate); Open shows a template's rows (Test2). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Manual Templates</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="templates-title">Manual Templates</h2>
    <div id="templates"></div>
    <script>
        Ext.onReady(function () {
            var grid = <%= Html.RenderGrid("FindManualTemplate") %>;
            var open = function (record) { if (record) window.location = '<%= Url.Action("Test2") %>?nManualTemplateUID=' + record.get('UID'); };
            grid.itemId = 'templateGrid';
            grid.addDocked({ xtype: 'toolbar', dock: 'top', items: [{ text: 'Open', itemId: 'open', handler: function () { open(grid.getSelectionModel().getSelection()[0]); } }] });
            grid.on('rowdblclick', function (view, record) { open(record); });
            Ext.create('Ext.panel.Panel', { renderTo: 'templates', layout: 'fit', height: 420, items: [grid] });
        });
    </script>
</asp:Content>
