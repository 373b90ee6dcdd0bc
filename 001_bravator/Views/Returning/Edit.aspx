<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<List<bravator.Models.vw_CallSheet>>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    Returning (Edit, given the work orders): the work orders to hand back, each with its cost; choosing one shows it as
    stored (Retrieve). Process closes and returns them as one group (Process), whose paperwork (the "Returning" system
    defaults' reports, as PDF or as Excel in a zip) PrintData gives, with the lab address entered here.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Returning") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="returning-title"><%: L.__("Returning") %></h2>
    <div id="returning"></div>
    <script>
        Ext.onReady(function () {
            var root = '<%= Url.Content("~/Returning/") %>';
            var store = Ext.create('Ext.data.Store', {
                fields: ['nCallSheetUID', 'cCallSheetNumber', 'cBarcode', 'cDescription', 'cCallSheetType', 'cCallSheetStatus', 'cFacilityName', 'nCost'],
                data: <%= Model.Select(c => new { c.nCallSheetUID, c.cCallSheetNumber, c.cBarcode, c.cDescription, c.cCallSheetType, c.cCallSheetStatus, c.cFacilityName, c.nCost }).ToList().ToJSON() %>
            });
            var uids = function () { return store.collect('nCallSheetUID'); };
            var detail = Ext.create('Ext.form.Panel', {
                itemId: 'detail', title: '<%= L.__("Work Order") %>', region: 'center', bodyPadding: 10, autoScroll: true,
                defaults: { xtype: 'displayfield', labelWidth: 140 },
                items: [
                    { name: 'cCallSheetNumber', fieldLabel: 'Work Order' }, { name: 'cBarcode', fieldLabel: 'Barcode' },
                    { name: 'cDescription', fieldLabel: 'Description' }, { name: 'cCallSheetType', fieldLabel: 'Service' },
                    { name: 'cCallSheetStatus', fieldLabel: 'Status' }, { name: 'cFacilityName', fieldLabel: 'Facility' },
                    { name: 'cTechnician', fieldLabel: 'Technician' }, { name: 'nCost', fieldLabel: 'Cost' }
                ]
            });
            var grid = Ext.create('Ext.grid.Panel', {
                itemId: 'workOrders', title: '<%= L.__("Work Orders") %>', region: 'west', width: 620, split: true, store: store,
                columns: [
                    { text: 'Work Order', dataIndex: 'cCallSheetNumber', width: 100 }, { text: 'Barcode', dataIndex: 'cBarcode', width: 100 },
                    { text: 'Description', dataIndex: 'cDescription', flex: 1 }, { text: 'Status', dataIndex: 'cCallSheetStatus', width: 90 },
                    { text: 'Cost', dataIndex: 'nCost', width: 70 }
                ],
                listeners: { select: function (sm, record) {
                    Ext.Ajax.request({ url: root + 'Retrieve', params: { id: record.get('nCallSheetUID') }, success: function (response) {
                        detail.getForm().setValues(Ext.decode(response.responseText, true) || {});
                    } });
                } }
            });
            var lab = Ext.create('Ext.form.field.Text', { itemId: 'labAddress', fieldLabel: 'Lab address', labelWidth: 90, width: 420 });
            var print = function (group, type) {
                window.open(root + 'PrintData?' + Ext.Array.map(uids(), function (u) { return 'nCallSheetUID=' + u; }).join('&') +
                    '&groupUID=' + encodeURIComponent(group) + '&labAddress=' + encodeURIComponent(lab.getValue()) + (type ? '&reportType=' + type : ''));
            };
            Ext.create('Ext.panel.Panel', {
                renderTo: 'returning', layout: 'border', height: Math.max(420, Ext.Element.getViewportHeight() - 170), items: [grid, detail],
                buttons: [lab, { text: 'Process', itemId: 'process', handler: function () {
                    if (!store.getCount()) return;
                    app.post(root + 'Process', { uids: uids() }, function (reply) {
                        Ext.Msg.show({ title: 'Returning', msg: Ext.String.htmlEncode(reply.message), buttons: Ext.Msg.YESNOCANCEL,
                            buttonText: { yes: 'Print', no: 'Export', cancel: 'Close' }, fn: function (b) {
                                if (b === 'yes') print(reply.filename);
                                if (b === 'no') print(reply.filename, 'Export');
                                window.location = app.root + 'CallSheet/Find';
                            } });
                    });
                } }]
            });
        });
    </script>
</asp:Content>
