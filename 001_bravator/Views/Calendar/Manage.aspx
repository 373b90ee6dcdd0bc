<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- The calendar by month: the tasks due in the month shown (GetTasks). New adds a task on the chosen day (New), a
     task opens with Edit, Delete removes it. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="calendar-title"><% Html.RenderPartial("Title"); %></h2>
    <div id="calendar"></div>
    <script>
        Ext.onReady(function () {
            var tasks = <%= Html.RenderGrid("FillGrdCalendarTasks", new { PageSize = 1500000 }, "1=0") %>;
            var month = Ext.create('Ext.form.field.Date', { itemId: 'month', fieldLabel: 'Day', labelWidth: 30, format: 'Y-m-d', value: new Date() });
            var load = function () {
                var d = month.getValue() || new Date();
                app.post('<%= Url.Action("GetTasks") %>', { month: d.getMonth() + 1, year: d.getFullYear() }, function (reply) { tasks.getStore().loadData(reply.records || []); });
            };
            var selected = function () { var r = tasks.getSelectionModel().getSelection()[0]; return r && r.get('UID'); };
            month.on('change', load);
            tasks.on('rowdblclick', function (view, record) { window.location = '<%= Url.Action("Edit") %>/' + record.get('UID'); });
            tasks.addDocked({ xtype: 'toolbar', dock: 'top', items: [month,
                { text: 'New', itemId: 'new', handler: function () {
                    var d = month.getValue() || new Date();
                    window.location = '<%= Url.Action("New") %>?year=' + d.getFullYear() + '&month=' + (d.getMonth() + 1) + '&day=' + d.getDate() + '&utcHour=' + d.getUTCHours() + '&utcMin=' + d.getUTCMinutes();
                } },
                { text: 'Open', itemId: 'open', handler: function () { var id = selected(); if (id != null) window.location = '<%= Url.Action("Edit") %>/' + id; } },
                { text: 'Delete', itemId: 'delete', handler: function () {
                    var id = selected();
                    if (id != null) Ext.Msg.confirm('Delete', 'Delete the selected task?', function (b) { if (b === 'yes') app.post('<%= Url.Action("Delete") %>/' + id, {}, load); });
                } },
                '-', { text: 'List', itemId: 'list', handler: function () { window.location = '<%= Url.Action("List") %>'; } }] });
            Ext.create('Ext.panel.Panel', { renderTo: 'calendar', layout: 'fit', height: Math.max(300, Ext.Element.getViewportHeight() - 170), items: [tasks] });
            load();
        });
    </script>
</asp:Content>
