<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.BatchChangeViewModel>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- A change made to many work orders at once: the work orders (ViewData["CallSheetList"], kept in the session by
     AddWorkOrder and RemoveWorkOrder; grid context FillgrdCallSheetBatch) and, on the active tab, a new status with a
     log note, a subcontractor, a QC approval or the flags and dates; Save posts the tab's values with ActiveTab. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Batch Change") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%
    string list = ViewData["CallSheetList"] as string ?? "";
    var ids = list.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
%>
    <h2 id="batchchange-title"><%: L.__("Batch Change") %></h2>
    <div id="workorders"></div>
    <div id="batchchange"></div>
    <script>
        Ext.onReady(function () {
            var list = '<%= HttpUtility.JavaScriptStringEncode(list) %>';
            var reload = function () { window.location = '<%= Url.Action("Edit") %>'; };
<% if (ids.Length > 0) { %>
            var grid = <%= Html.RenderGrid("FillgrdCallSheetBatch", "", null, new[] { string.Join(",", ids) }) %>;
<% } else { %>
            var grid = Ext.create('Ext.grid.Panel', { store: { fields: ['UID'], data: [] }, columns: [{ text: 'Work Order', flex: 1 }] });
<% } %>
            Ext.create('Ext.panel.Panel', {
                renderTo: 'workorders', itemId: 'workOrders', title: 'Work Orders', width: 820, height: 240, layout: 'fit', items: [grid],
                tbar: [
                    { text: 'Add', itemId: 'addWorkOrder', handler: function () {
                        app.pick(app.root + 'CallSheet/Find', 'Find', function (records) {
                            var left = records.length;
                            Ext.each(records, function (r) { app.post('<%= Url.Action("AddWorkOrder") %>', { uid: r.get('UID') }, function () { if (--left === 0) reload(); }); });
                        });
                    } },
                    { text: 'Remove', itemId: 'removeWorkOrder', handler: function () {
                        var r = grid.getSelectionModel().getSelection()[0];
                        if (r) app.post('<%= Url.Action("RemoveWorkOrder") %>', { uid: r.get('UID') }, reload);
                    } },
                    { text: 'Clear', itemId: 'resetWorkOrders', handler: function () { app.post('<%= Url.Action("ResetWorkOrders") %>', {}, reload); } }
                ]
            });
            var tabs = Ext.create('Ext.tab.Panel', <%= Html.TabPanel(300,
                Html.Tab(L.__("Status"),
                    Html.Field(m => m.cStatus),
                    Html.Field(m => m.cLocation),
                    Html.Field(m => m.mLogNote)),
                Html.Tab(L.__("Subcontract"),
                    Html.Lookup(m => m.nSubContractorUID, "cFacilityName"),
                    Html.Field(m => m.lSubContracted),
                    Html.Field(m => m.tDelayDate),
                    Html.Field(m => m.mSubContractorNotes)),
                Html.Tab(L.__("QC Approval"),
                    Html.Lookup(m => m.nQCApprovedByUID, "cUsername"),
                    Html.Field(m => m.tQCApprovedDate)),
                Html.Tab(L.__("Flags"),
                    Html.Field(m => m.lCancelled),
                    Html.Field(m => m.lReturnNoMaint),
                    Html.Field(m => m.lDelayed),
                    Html.Field(m => m.lOnSite),
                    Html.Field(m => m.lExpedite),
                    Html.Field(m => m.lISOCert),
                    Html.Field(m => m.tRequiredDate),
                    Html.Field(m => m.nPriority))) %>);
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'batchchange', itemId: 'batchChangeForm', width: 820, bodyPadding: 6, items: [tabs,
                    { xtype: 'hidden', name: 'CallSheetList', value: list },
                    { xtype: 'hidden', name: 'ActiveTab', value: '0' }],
                buttons: [
                    { text: 'Save', itemId: 'save', handler: function () {
                        form.getForm().findField('ActiveTab').setValue(tabs.items.indexOf(tabs.getActiveTab()));
                        app.submit(form, '<%= Url.Action("Edit") %>', function () { Ext.Msg.alert('Batch Change', 'The work orders were changed.'); grid.getStore().reload(); });
                    } },
                    { text: 'Back to the list', itemId: 'back', handler: function () { window.location = '<%= Url.Action("List", "CallSheet") %>'; } }
                ]
            });
        });
    </script>
</asp:Content>
