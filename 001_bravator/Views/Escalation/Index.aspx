<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- Recall escalation: the contacts that receive it (grid context FillgrdRecipients-Band0; under each row the recalled
     services due at that facility, ReloadPlugin) and the run: once the mail settings are there (CheckSystemDefaults),
     Process mails each recipient of the group what falls due around the date. A recipient opens with ViewDetails. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="escalation-title"><% Html.RenderPartial("Title"); %></h2>
    <div id="escalation"></div>
    <script>
        Ext.onReady(function () {
            var grid = <%= Html.RenderGrid("FillgrdRecipients-Band0", new { PageSize = 1500000 }) %>;
            var date = Ext.create('Ext.form.field.Date', { itemId: 'date', name: 'date', fieldLabel: 'Date', labelWidth: 40, format: 'Y-m-d', value: new Date() });
            var group = Ext.create('Ext.form.field.Text', { itemId: 'emailGroup', name: 'emailGroup', fieldLabel: 'Group', labelWidth: 40, value: 'ALL' });
            var notes = Ext.create('Ext.form.field.Text', { itemId: 'notes', name: 'notes', fieldLabel: 'Notes', labelWidth: 40, width: 300 });
            var show = function () {
                var g = Ext.String.trim(group.getValue() || '');
                grid.getStore().getProxy().setExtraParam('Filter', g && g.toUpperCase() !== 'ALL' ? Ext.encode([{ Column: 'ec.cGroup', Operation: '=', Value: g }]) : '');
                grid.getStore().loadPage(1);
            };
            grid.on('rowdblclick', function (view, record) { window.location = '<%= Url.Action("ViewDetails") %>/' + record.get('nFacilityUID'); });
            grid.addDocked({ xtype: 'toolbar', dock: 'top', items: [date, group, { text: 'Show', itemId: 'show', handler: show }, notes,
                { text: 'Send', itemId: 'process', handler: function () {
                    app.post('<%= Url.Action("CheckSystemDefaults") %>', {}, function () {
                        Ext.Ajax.request({ url: '<%= Url.Action("Process") %>', method: 'POST',
                            params: { date: Ext.Date.format(date.getValue() || new Date(), 'Y-m-d'), emailGroup: group.getValue() || '', notes: notes.getValue() || '' },
                            success: function () { Ext.Msg.alert('Escalation', 'The escalation mails were sent.'); },
                            failure: function (r) { Ext.Msg.alert('Error', r.statusText || 'The escalation did not run.'); } });
                    });
                } }] });
            Ext.create('Ext.panel.Panel', { renderTo: 'escalation', layout: 'fit', height: Math.max(300, Ext.Element.getViewportHeight() - 170), items: [grid] });
            // The services due under each recipient (ReloadPlugin answers with the nested grid's script).
            Ext.Ajax.request({ url: '<%= Url.Action("ReloadPlugin") %>', method: 'POST', success: function (r) { Ext.globalEval(r.responseText); } });
        });
    </script>
</asp:Content>
