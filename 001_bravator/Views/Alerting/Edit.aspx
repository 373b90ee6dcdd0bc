<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Alert>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- An alert: its edit form (saved by Edit, or by Clone for a copy), then its schedules (grid context AlertSchedules:
     CreateSchedule, EditSchedule, RemoveSchedule) and recipients (AlertRecipientsOfAlert: AddRecipient picks contacts,
     RemoveRecipient) and the values its report runs with (GetParameters). A copy (Clone, id -1) arrives as the source alert, its schedules, parameters and recipients in
     cEmailBody, joined by ")::(", and posts the last three back as the "…ToClone" fields. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Alert") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%
    var alert = Model;
    string[] clone = null;
    if (Model.nAlertUID == -1 && (Model.cEmailBody ?? "").Contains(")::("))
    {
        clone = Model.cEmailBody.Split(new[] { ")::(" }, StringSplitOptions.None);
        var serializer = new Newtonsoft.Json.JsonSerializer { NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore };
        serializer.Converters.Add(new bravator.Json.ExtJsonDateConverter());
        alert = serializer.Deserialize<bravator.Models.Alert>(new Newtonsoft.Json.JsonTextReader(new System.IO.StringReader(clone[0])));
        alert.nAlertUID = -1;
    }
%>
    <h2 id="edit-title"><%: L.__("Alert") %> <%: alert.cAlertName %></h2>
    <% Html.RenderPartial("EditForm", alert); %>
    <div id="children"></div>
    <script>
        Ext.onReady(function () {
            var form = Ext.ComponentQuery.query('#editForm')[0], id = <%= alert.nAlertUID.ToJSON() %>;
<% if (clone != null) { %>
            Ext.each([['AlertEventsToClone', <%= clone.ElementAtOrDefault(1).ToJSON() %>], ['AlertParametersToClone', <%= clone.ElementAtOrDefault(2).ToJSON() %>], ['AlertRecipientsToClone', <%= clone.ElementAtOrDefault(3).ToJSON() %>]],
                function (f) { form.add({ xtype: 'hiddenfield', name: f[0], value: f[1] || '' }); });
<% } %>
            // The type is the controller's to set (it stores an empty one).
            var type = form.getForm().findField('cAlertType');
            if (type) { type.allowBlank = true; type.hide(); }
            // A saved new alert opens again, now with its schedules and recipients.
            form.down('#save').setHandler(function () {
                app.submit(form, '<%= HttpUtility.JavaScriptStringEncode(Request.Path) %>', function (reply) { window.location = '<%= Url.Content("~/Alerting/Edit/") %>' + reply.message; });
            });
            if (id <= 0) return;
            var schedules = <%= Html.RenderGrid("AlertSchedules", new { PageSize = 1500000 }, alert.nAlertUID) %>;
            var recipients = <%= Html.RenderGrid("AlertRecipientsOfAlert", new { PageSize = 1500000 }, alert.nAlertUID) %>;
            var selected = function (grid) { var r = grid.getSelectionModel().getSelection()[0]; return r && r.get('UID'); };
            schedules.on('rowdblclick', function (view, record) { window.location = '<%= Url.Content("~/Alerting/EditSchedule/") %>' + record.get('UID'); });
            Ext.create('Ext.panel.Panel', {
                renderTo: 'children', width: 900, height: 450, layout: { type: 'vbox', align: 'stretch' },
                tbar: [{ text: 'Report parameters', itemId: 'parameters', hidden: <%= string.IsNullOrEmpty(alert.cReportName).ToJSON() %>, handler: function () {
                    window.location = '<%= Url.Content("~/Alerting/GetParameters/") %>' + encodeURIComponent(<%= (alert.cReportName ?? "").ToJSON() %>) + '?nAlertParameterSheetUID=' + <%= (alert.nAlertParameterSheetUID ?? 0).ToJSON() %>;
                } }],
                items: [
                    { xtype: 'panel', title: 'Schedules', layout: 'fit', flex: 1, items: [schedules], tbar: [
                        { text: 'Add', itemId: 'addSchedule', handler: function () { window.location = '<%= Url.Content("~/Alerting/CreateSchedule") %>?nAlertUID=' + id; } },
                        { text: 'Remove', itemId: 'removeSchedule', handler: function () { var s = selected(schedules); if (s != null) app.post('<%= Url.Action("RemoveSchedule") %>', { id: s }, function () { schedules.getStore().reload(); }); } }] },
                    { xtype: 'panel', title: 'Recipients', layout: 'fit', flex: 1, items: [recipients], tbar: [
                        { text: 'Add', itemId: 'addRecipient', handler: function () {
                            app.pick('<%= Url.Action("Find", "Contact") %>', 'Contacts', function (records) {
                                app.post('<%= Url.Action("AddRecipient") %>', { nAlertUID: id, nContactUID: Ext.Array.map(records, function (r) { return r.get('UID'); }) }, function () { recipients.getStore().reload(); });
                            });
                        } },
                        { text: 'Remove', itemId: 'removeRecipient', handler: function () { var r = selected(recipients); if (r != null) app.post('<%= Url.Action("RemoveRecipient") %>', { id: r }, function () { recipients.getStore().reload(); }); } }] }
                ]
            });
        });
    </script>
</asp:Content>
