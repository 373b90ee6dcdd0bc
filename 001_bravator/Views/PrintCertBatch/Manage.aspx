<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<List<bravator.Models.vw_CallSheet>>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    A certificate batch (Manage, given its session): the work orders in it, which can be taken out (RemoveCallSheets)
    or added from the work order find screen (AddCallSheets, then RetrieveCallSheets shows them); Print renders the
    chosen report of each (certificate, sticker or worksheet) into one PDF or a zip of files (PrintData), stored in the
    file manager and downloaded from there.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Certificate Batch") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="batch-title"><%: L.__("Certificate Batch") %></h2>
    <div id="batch"></div>
    <script>
        Ext.onReady(function () {
            var session = '<%= ViewBag.SessionID %>', root = '<%= Url.Content("~/PrintCertBatch/") %>';
            var store = Ext.create('Ext.data.Store', {
                fields: ['nCallSheetUID', 'cCallSheetNumber', 'cBarcode', 'cDescription', 'cCallSheetStatus', 'cFacilityName', 'cCertFormat', 'cStickerType'],
                data: <%= Model.Select(c => new { c.nCallSheetUID, c.cCallSheetNumber, c.cBarcode, c.cDescription, c.cCallSheetStatus, c.cFacilityName, c.cCertFormat, c.cStickerType }).ToList().ToJSON() %>
            });
            var grid = Ext.create('Ext.grid.Panel', {
                itemId: 'workOrders', store: store, flex: 1, selModel: { mode: 'MULTI' },
                columns: [
                    { text: 'Work Order', dataIndex: 'cCallSheetNumber', width: 110 }, { text: 'Barcode', dataIndex: 'cBarcode', width: 110 },
                    { text: 'Description', dataIndex: 'cDescription', flex: 1 }, { text: 'Status', dataIndex: 'cCallSheetStatus', width: 90 },
                    { text: 'Facility', dataIndex: 'cFacilityName', width: 140 }, { text: 'Certificate', dataIndex: 'cCertFormat', width: 110 }
                ],
                tbar: [
                    { text: 'Add Work Orders', itemId: 'add', handler: function () {
                        app.pick(app.root + 'CallSheet/Find', 'Work Orders', function (records) {
                            var ids = Ext.Array.map(records, function (r) { return r.get('UID'); });
                            Ext.Ajax.request({ url: root + 'AddCallSheets', params: { sessionID: session, callsheets: ids }, success: function () {
                                Ext.Ajax.request({ url: root + 'RetrieveCallSheets', params: { callsheets: Ext.Array.merge(store.collect('nCallSheetUID'), ids) }, success: function (response) {
                                    store.loadData((Ext.decode(response.responseText, true) || {}).data || []);
                                } });
                            } });
                        });
                    } },
                    { text: 'Remove', itemId: 'remove', handler: function () {
                        var ids = Ext.Array.map(grid.getSelectionModel().getSelection(), function (r) { return r.get('nCallSheetUID'); });
                        if (ids.length) Ext.Ajax.request({ url: root + 'RemoveCallSheets', params: { sessionID: session, callsheets: ids }, success: function () {
                            store.remove(grid.getSelectionModel().getSelection());
                        } });
                    } }
                ]
            });
            var options = Ext.create('Ext.form.Panel', {
                itemId: 'options', bodyPadding: 10, layout: 'hbox', defaults: { margin: '0 12 0 0', labelWidth: 60 },
                items: [
                    { xtype: 'combo', name: 'nReportType', fieldLabel: 'Report', editable: false, value: 1, width: 220,
                      store: [[1, 'Certificate'], [2, 'Sticker'], [3, 'Work order report']] },
                    { xtype: 'combo', name: 'nOutputType', fieldLabel: 'Output', editable: false, value: 1, width: 220,
                      store: [[1, 'One PDF'], [2, 'Zip of files']] },
                    { xtype: 'combo', name: 'printType', fieldLabel: 'As', editable: false, value: 'Print', width: 180,
                      store: [['Print', 'PDF'], ['Export', 'Excel']] }
                ]
            });
            Ext.create('Ext.panel.Panel', {
                renderTo: 'batch', layout: { type: 'vbox', align: 'stretch' }, height: Math.max(420, Ext.Element.getViewportHeight() - 170), items: [options, grid],
                buttons: [{ text: 'Print', itemId: 'print', handler: function () {
                    if (!store.getCount()) return;
                    app.post(root + 'PrintData', Ext.apply({ sessionID: session }, options.getForm().getValues()), function (reply) {
                        window.location = app.root + 'FileManager/DownloadFile/' + reply.message;
                    });
                } }]
            });
        });
    </script>
</asp:Content>
