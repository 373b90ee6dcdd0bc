<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<List<bravator.Models.vw_Asset>>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%@ Import Namespace="bravator.Models" %>
<%--
    Receiving (Edit, given the assets): the assets being received, each with the draft work order the session keeps for
    it. Choosing an asset shows its work order (RetrieveMemoryCallsheet); Apply keeps the fields in the session
    (UpdateMemoryCallsheet), Apply to All sets them on every draft (SubmitCheckedFields); a priority gives the required
    date (ProcessPriority). Assets are added from the receiving find screen and removed here (RefactorIds). Process
    shows the receiving notes (GetReceivingNoteMessage), then opens the work orders as one group (Process), whose
    paperwork Print gives.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Receiving") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="receiving-title"><%: L.__("Receiving") %></h2>
    <div id="receiving"></div>
    <script>
        Ext.onReady(function () {
            var group = <%= Receiving.GenerateGroupGuid() %>, root = '<%= Url.Content("~/Receiving/") %>';
            var fields = ['nAssetUID', 'cBarcode', 'cID', 'cDescription', 'cSerialNumber', 'cTyDescription', 'cFacilityName'];
            var assets = Ext.create('Ext.data.Store', { fields: fields, data: <%= Model.Select(a => new { a.nAssetUID, a.cBarcode, a.cID, a.cDescription, a.cSerialNumber, a.cTyDescription, a.cFacilityName }).ToList().ToJSON() %> });
            var uids = function () { return assets.collect('nAssetUID'); };
            var current = null;
            var refactor = function (ids) {
                Ext.Ajax.request({ url: root + 'RefactorIds', method: 'POST', params: { nAssetUID: ids }, success: function (response) {
                    assets.loadData(Ext.decode(response.responseText) || []);
                } });
            };
            // The work order's dates come as milliseconds.
            var date = function (k, v) { return k.charAt(0) === 't' && typeof v === 'number' ? new Date(v) : v; };
            var form = Ext.create('Ext.form.Panel', {
                itemId: 'workOrder', title: '<%= L.__("Work Order") %>', region: 'center', bodyPadding: 10, autoScroll: true, disabled: true,
                defaults: { anchor: '100%', labelWidth: 160 },
                items: [
                    <%= Html.Field("CallSheet", "cCallSheetType") %>,
                    <%= Html.Field("CallSheet", "cCallSheetStatus") %>,
                    { xtype: 'numberfield', name: 'nPriority', fieldLabel: '<%= L.__("Priority") %>', allowDecimals: false, listeners: { change: function (f, v) {
                        var open = form.getForm().findField('tOpenDate').getValue() || new Date();
                        if (v != null) Ext.Ajax.request({ url: root + 'ProcessPriority', params: { priority: v, openDate: open.getTime() }, success: function (response) {
                            var reply = Ext.decode(response.responseText, true) || {};
                            if (reply.success) form.getForm().findField('tRequiredDate').setValue(new Date(reply.date));
                        } });
                    } } },
                    { xtype: 'datefield', name: 'tOpenDate', fieldLabel: '<%= L.__("Open Date") %>' },
                    { xtype: 'datefield', name: 'tRequiredDate', fieldLabel: '<%= L.__("Required Date") %>' },
                    <%= Html.Field("CallSheet", "cLocation") %>,
                    <%= Html.Field("CallSheet", "cServiceReason") %>,
                    <%= Html.Field("CallSheet", "cInitialCondition") %>,
                    <%= Html.Field("CallSheet", "cContactInfo") %>,
                    <%= Html.Field("CallSheet", "mCallSheetNotes") %>
                ],
                buttons: [
                    { text: 'Apply', itemId: 'apply', handler: function () {
                        var values = form.getForm().getValues();
                        values.nAssetUID = current;
                        app.post(root + 'UpdateMemoryCallsheet', values, function () { Ext.toast ? Ext.toast('Applied') : null; });
                    } },
                    { text: 'Apply to All', itemId: 'applyAll', handler: function () {
                        var values = form.getForm().getValues(), keys = [], vals = [];
                        Ext.Object.each(values, function (k, v) { if (v !== '' && v != null) { keys.push(k); vals.push(v); } });
                        app.post(root + 'SubmitCheckedFields', { keys: keys, vals: vals });
                    } }
                ]
            });
            var grid = Ext.create('Ext.grid.Panel', {
                itemId: 'assets', title: '<%= L.__("Assets") %>', region: 'west', width: 560, split: true, store: assets,
                columns: [
                    { text: 'Barcode', dataIndex: 'cBarcode', width: 100 }, { text: 'Asset ID', dataIndex: 'cID', width: 90 },
                    { text: 'Description', dataIndex: 'cDescription', flex: 1 }, { text: 'Serial Number', dataIndex: 'cSerialNumber', width: 100 },
                    { text: 'Facility', dataIndex: 'cFacilityName', width: 120 }
                ],
                tbar: [
                    { text: 'Add Assets', itemId: 'addAssets', handler: function () {
                        app.pick(app.root + 'Receiving/Find', 'Assets', function (records) { refactor(uids().concat(Ext.Array.map(records, function (r) { return r.get('UID'); }))); });
                    } },
                    { text: 'Remove', itemId: 'remove', handler: function () {
                        var r = grid.getSelectionModel().getSelection()[0];
                        if (r) { form.disable(); refactor(Ext.Array.remove(uids(), r.get('nAssetUID'))); }
                    } }
                ],
                listeners: { select: function (sm, record) {
                    current = record.get('nAssetUID');
                    Ext.Ajax.request({ url: root + 'RetrieveMemoryCallsheet', params: { nAssetUID: current }, success: function (response) {
                        var cs = Ext.decode(response.responseText, true) || {};
                        Ext.Object.each(cs, function (k, v) { cs[k] = date(k, v); });
                        form.getForm().reset();
                        form.getForm().setValues(cs);
                        form.enable();
                    } });
                } }
            });
            var process = function () {
                app.post(root + 'Process', { nGroupUID: group }, function (reply) {
                    Ext.Msg.show({ title: 'Receiving', msg: Ext.String.htmlEncode(reply.message), buttons: Ext.Msg.YESNO, buttonText: { yes: 'Print', no: 'Close' }, fn: function (b) {
                        if (b === 'yes') window.open(root + 'Print?nGroupUID=' + group);
                        window.location = app.root + 'Receiving/Find';
                    } });
                });
            };
            Ext.create('Ext.panel.Panel', {
                renderTo: 'receiving', layout: 'border', height: Math.max(420, Ext.Element.getViewportHeight() - 170), items: [grid, form],
                buttons: [{ text: 'Process', itemId: 'process', handler: function () {
                    if (!assets.getCount()) return;
                    Ext.Ajax.request({ url: root + 'GetReceivingNoteMessage', params: { uids: uids() }, success: function (response) {
                        var reply = Ext.decode(response.responseText, true) || {};
                        if (reply.success) Ext.Msg.confirm('Receiving Notes', reply.message, function (b) { if (b === 'yes') process(); });
                        else process();
                    } });
                } }]
            });
        });
    </script>
</asp:Content>
