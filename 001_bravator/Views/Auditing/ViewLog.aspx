<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.AuditModel>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- AuditingController.ViewLog: the audit trail of a record (Model.Table, Model.RowKey "<key column>=<key>"): each logged
     change of its columns, when and by whom and why (AuditHistory-Band0), and whether the database audits
     (AuditingEnabled); Print downloads it (DoPrint). Screens open it with their record's table and key. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">History</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="history-title">History of <%: Model.Table %> <%: Model.RowKey %></h2>
    <p id="auditing-state"></p>
    <div id="history"></div>
    <script>
        Ext.onReady(function () {
            var root = '<%= Url.Content("~/Auditing/") %>';
            Ext.Ajax.request({ url: root + 'AuditingEnabled', method: 'POST', success: function (response) {
                Ext.get('auditing-state').setHtml(Ext.decode(response.responseText).success ? 'Changes to this table are audited.' : 'The database audits no table: changes are not logged.');
            } });
            var grid = <%= Html.RenderGrid("AuditHistory-Band0", null, null, new[] { Model.Table ?? "", Model.RowKey ?? "" }) %>;
            grid.addDocked({ xtype: 'toolbar', dock: 'top', items: [{ text: 'Print', itemId: 'print', handler: function () {
                window.location = root + 'DoPrint?' + Ext.Object.toQueryString({ table: <%= (Model.Table ?? "").ToJSON() %>, rowkey: <%= (Model.RowKey ?? "").ToJSON() %>,
                    timeZoneId: Intl.DateTimeFormat().resolvedOptions().timeZone || 'UTC' });
            } }] });
            Ext.create('Ext.panel.Panel', { renderTo: 'history', itemId: 'historyPanel', width: 1000, height: 450, layout: 'fit', items: [grid] });
        });
    </script>
</asp:Content>
