<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Invoice>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    An invoice (InvoiceController.Edit, Create): its fields and its line items (description, quantity, cost, taxable; a
    part's line is picked on the part find screen), edited in place. Save posts the form with the items as InvoiceItems
    (JSON); a work order's line, picked on the work order find screen, costs the total of its cost details
    (Invoice/PopulateDetailsGrid). Then Invoice/CalcAmounts gives the tax and VAT of the stored items and Invoice/updateAmount stores the
    invoice's amount (items + tax + VAT + shipping + handling - discount) and balance (less the paid amount). A stored
    item is removed with InvoiceItem/Delete; a work order's line shows its cost details. Tax Rate takes the customer's rate (Invoice/GetFacilityTaxRate).
    Below, the invoices (grid context FindInvoices) open with a double-click.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Invoice") %> <%: Model.cInvoiceNo %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%
    var items = Model.nInvoiceUID > 0 ? bravator.Models.InvoiceItem.GetList(w => w.nInvoiceUID == Model.nInvoiceUID).Select(i => new {
        i.nInvoiceItemUID, i.nInvoiceUID, i.nCallSheetUID, i.nPartUID, i.nLaborUID, i.nJobNumberUID, i.cDescription, i.nQuantity, i.nCost,
        i.nTaxRate, i.lTaxable, i.nExtendedAmount, i.cTransActionType, i.lActive }).ToList<object>() : new List<object>();
%>
    <h2 id="invoice-title"><%: L.__("Invoice") %> <%: Model.cInvoiceNo %></h2>
    <div id="invoice"></div>
    <script>
        Ext.onReady(function () {
            var urls = { edit: '<%= Url.Content("~/Invoice/Edit/") %>', remove: '<%= Url.Action("Delete", "InvoiceItem") %>/' };
            var store = Ext.create('Ext.data.Store', {
                fields: ['nInvoiceItemUID', 'nInvoiceUID', 'nCallSheetUID', 'nPartUID', 'nLaborUID', 'nJobNumberUID', 'cDescription', 'nQuantity', 'nCost',
                    'nTaxRate', 'lTaxable', 'nExtendedAmount', 'cTransActionType', 'lActive'],
                data: <%= Newtonsoft.Json.JsonConvert.SerializeObject(items) %>
            });
            var grid = Ext.create('Ext.grid.Panel', {
                itemId: 'items', title: '<%= L.__("Line Items") %>', store: store, height: 220, plugins: [{ ptype: 'cellediting', clicksToEdit: 1 }],
                columns: [
                    { text: 'Description', dataIndex: 'cDescription', flex: 1, editor: 'textfield' },
                    { text: 'Quantity', dataIndex: 'nQuantity', width: 80, editor: 'numberfield' },
                    { text: 'Cost', dataIndex: 'nCost', width: 90, editor: 'numberfield' },
                    { xtype: 'checkcolumn', text: 'Taxable', dataIndex: 'lTaxable', width: 70, renderer: function (v) { return v ? '&#10003;' : ''; } },
                    { text: 'Amount', dataIndex: 'nExtendedAmount', width: 90 }
                ],
                tbar: [
                    { text: 'Add Item', itemId: 'addItem', handler: function () { store.add({ nInvoiceItemUID: 0, nInvoiceUID: 0, cDescription: '', nQuantity: 1, nCost: 0, lTaxable: 0, lActive: 1 }); } },
                    { text: 'Add Part', itemId: 'addPart', handler: function () {
                        app.pick(app.root + 'Part/Find', 'Find', function (records) {
                            var p = records[0];
                            store.add({ nInvoiceItemUID: 0, nInvoiceUID: 0, nPartUID: p.get('UID'), cDescription: p.get('cDescription'), nQuantity: 1, nCost: p.get('nItemPrice') || 0, lTaxable: 0, lActive: 1, cTransActionType: 'Part' });
                            totals();
                        });
                    } },
                    { text: 'Add Work Order', itemId: 'addWorkOrder', handler: function () {
                        // A work order's line costs the total of its cost details (Invoice/PopulateDetailsGrid).
                        app.pick(app.root + 'CallSheet/Find', 'Find', function (records) {
                            var w = records[0];
                            app.post('<%= Url.Action("PopulateDetailsGrid") %>', { nInvoiceUID: <%= Model.nInvoiceUID %>, nCallSheetUID: w.get('UID') }, function (details) {
                                var cost = 0;
                                Ext.each(details, function (d) { cost += d.nExtendedAmount || 0; });
                                store.add({ nInvoiceItemUID: 0, nInvoiceUID: 0, nCallSheetUID: w.get('UID'), cDescription: w.get('cCallSheetNumber'), nQuantity: 1, nCost: cost, lTaxable: 0, lActive: 1, cTransActionType: 'Work order' });
                                totals();
                            });
                        });
                    } },
                    { text: 'Details', itemId: 'details', handler: function () {
                        // A work order's line: its cost details (Invoice/PopulateDetailsGrid); a stored detail's amount is
                        // changed in place (Invoice/UpdateLineItem), which sets the line to the details' total.
                        var r = grid.getSelectionModel().getSelection()[0];
                        if (!r || !r.get('nCallSheetUID')) return;
                        app.post('<%= Url.Action("PopulateDetailsGrid") %>', { nInvoiceUID: <%= Model.nInvoiceUID %>, nCallSheetUID: r.get('nCallSheetUID') }, function (details) {
                            var detailGrid = Ext.create('Ext.grid.Panel', {
                                store: Ext.create('Ext.data.Store', { fields: ['nInvoiceItemDetailUID', 'cDescription', 'nQuantity', 'nCost', 'nExtendedAmount'], data: details }),
                                plugins: [{ ptype: 'cellediting', clicksToEdit: 1, listeners: {
                                    beforeedit: function (ed, e) { return e.record.get('nInvoiceItemDetailUID') > 0; },
                                    edit: function (ed, e) {
                                        app.post('<%= Url.Action("UpdateLineItem") %>', { nInvoiceItemDetailsUID: e.record.get('nInvoiceItemDetailUID'), nExtendedAmount: e.value }, function (total) {
                                            r.set({ nCost: total, nQuantity: 1 });
                                        });
                                    } } }],
                                columns: [{ text: 'Description', dataIndex: 'cDescription', flex: 1 }, { text: 'Quantity', dataIndex: 'nQuantity', width: 80 },
                                    { text: 'Cost', dataIndex: 'nCost', width: 80 }, { text: 'Amount', dataIndex: 'nExtendedAmount', width: 90, editor: 'numberfield' }]
                            });
                            Ext.create('Ext.window.Window', { title: 'Details', itemId: 'detailsWindow', width: 600, height: 300, layout: 'fit', modal: true, items: [detailGrid] }).show();
                        });
                    } },
                    { text: 'Delete Item', itemId: 'deleteItem', handler: function () {
                        var r = grid.getSelectionModel().getSelection()[0];
                        if (!r) return;
                        if (r.get('nInvoiceItemUID') > 0) app.post(urls.remove + r.get('nInvoiceItemUID'), {}, function () { store.remove(r); totals(); save(); });
                        else { store.remove(r); totals(); }
                    } }
                ]
            });
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'invoice', itemId: 'invoiceForm', width: 760, bodyPadding: 10, defaults: { anchor: '100%', labelWidth: 160 },
                items: [
                    <%= Html.Field(m => m.nInvoiceUID, new { XType = "hidden" }) %>,
                    <%= Html.Field(m => m.cInvoiceNo) %>,
                    <%= Html.Field(m => m.tInvoiceDate) %>,
                    <%= Html.Lookup(m => m.nFacilityUID, "cFacilityName") %>,
                    <%= Html.Lookup(m => m.nShipToUID, "cFacilityName") %>,
                    <%= Html.Lookup(m => m.nJobNumberUID, "cJobOrderNumber") %>,
                    <%= Html.Field(m => m.cStatus) %>,
                    <%= Html.Field(m => m.cAccountType) %>,
                    <%= Html.Field(m => m.cFOB) %>,
                    grid,
                    <%= Html.Field(m => m.nTaxRate) %>,
                    <%= Html.Field(m => m.nVATRate) %>,
                    <%= Html.Field(m => m.nShippingCost) %>,
                    <%= Html.Field(m => m.nHandlingCost) %>,
                    <%= Html.Field(m => m.nDiscountAmount) %>,
                    <%= Html.Field(m => m.nPaidAmount) %>,
                    <%= Html.Field(m => m.nTaxAmount, new { ReadOnly = true }) %>,
                    <%= Html.Field(m => m.nVATAmount, new { ReadOnly = true }) %>,
                    <%= Html.Field(m => m.nInvoiceAmount, new { ReadOnly = true }) %>,
                    <%= Html.Field(m => m.nBalance, new { ReadOnly = true }) %>,
                    <%= Html.Field(m => m.lBilled) %>,
                    <%= Html.Field(m => m.lClosed) %>,
                    <%= Html.Field(m => m.mNotes) %>
                ],
                buttons: [
                    { text: 'Tax Rate', itemId: 'taxRate', handler: function () {
                        var v = form.getForm().getValues();
                        app.post('<%= Url.Action("GetFacilityTaxRate") %>', { nServiceFacilityUID: v.nFacilityUID || '', nBillToUID: v.nFacilityUID || '', nShipToUID: v.nShipToUID || '' }, function (reply) {
                            form.getForm().findField('nTaxRate').setValue(reply.message);
                            totals();
                        });
                    } },
                    { text: 'Save', itemId: 'save', handler: function () { save(); } },
                    { text: 'Delete', itemId: 'delete', hidden: <%= (Model.nInvoiceUID <= 0).ToString().ToLower() %>, handler: function () {
                        Ext.Msg.confirm('Delete', 'Delete this invoice?', function (b) { if (b === 'yes') app.post('<%= Url.Action("Delete", new { id = Model.nInvoiceUID }) %>', {}, function () { window.location = '<%= Url.Action("Create") %>'; }); });
                    } }
                ]
            });
            var f = form.getForm(), num = function (name) { return parseFloat(f.findField(name).getValue()) || 0; };
            // The amounts as the stored items will give them: each line is quantity times cost; tax on the taxable lines.
            var totals = function () {
                var sum = 0, taxable = 0;
                store.each(function (r) {
                    var amount = Math.round((parseFloat(r.get('nQuantity')) || 0) * (parseFloat(r.get('nCost')) || 0) * 100) / 100;
                    r.set('nExtendedAmount', amount);
                    sum += amount;
                    if (r.get('lTaxable')) taxable += amount;
                });
                var tax = taxable * num('nTaxRate') / 100, vat = sum * num('nVATRate') / 100;
                return amounts(sum, tax, vat);
            };
            var amounts = function (sum, tax, vat) {
                var total = Math.round((sum + tax + vat + num('nShippingCost') + num('nHandlingCost') - num('nDiscountAmount')) * 100) / 100;
                f.findField('nTaxAmount').setValue(Math.round(tax * 100) / 100);
                f.findField('nVATAmount').setValue(Math.round(vat * 100) / 100);
                f.findField('nInvoiceAmount').setValue(total);
                f.findField('nBalance').setValue(Math.round((total - num('nPaidAmount')) * 100) / 100);
                return sum;
            };
            store.on('update', function (s, r, op, fields) { if (fields && fields.indexOf('nExtendedAmount') < 0) totals(); });
            var save = function () {
                var sum = totals();
                var lines = [];
                store.each(function (r) {
                    var d = Ext.apply({}, r.getData()); delete d.id;
                    d.lTaxable = d.lTaxable ? 1 : 0;
                    lines.push(d);
                });
                f.findField('nTaxRate').setValue(num('nTaxRate'));
                var done = function (reply) {
                    var id = reply.message;
                    // The stored invoice's tax and VAT ("tax)::(vat"), then its amount and balance.
                    app.post('<%= Url.Action("CalcAmounts") %>', { nInvoiceUID: id }, function (calc) {
                        var parts = calc.response.split(')::(');
                        amounts(sum, parseFloat(parts[0]) || 0, parseFloat(parts[1]) || 0);
                        app.post('<%= Url.Action("updateAmount") %>', { nInovoiceID: id, nTaxAmount: num('nTaxAmount'), nVATAmount: num('nVATAmount'),
                            nInvoiceAmount: num('nInvoiceAmount'), nBalance: num('nBalance') }, function () { window.location = urls.edit + id; });
                    });
                };
                if (!f.isValid()) return app.submit(form, '', done);
                form.down('#invoiceItems') || form.add({ xtype: 'hidden', itemId: 'invoiceItems', name: 'InvoiceItems' });
                form.down('#invoiceItems').setValue(Ext.encode(lines));
                app.submit(form, urls.edit + '<%= Model.nInvoiceUID > 0 ? Model.nInvoiceUID.ToString() : "" %>', done);
            };
            app.required(form, ['Invoice']);
            // The invoices (grid context FindInvoices), one opened with a double-click.
            var invoices = <%= Html.RenderGrid("FindInvoices") %>;
            invoices.on('rowdblclick', function (view, record) { window.location = urls.edit + record.get('UID'); });
            Ext.create('Ext.panel.Panel', { renderTo: 'invoices', itemId: 'invoicesPanel', title: '<%= L.__("Invoices") %>', width: 760, height: 260, layout: 'fit', items: [invoices] });
        });
    </script>
    <div id="invoices" style="margin-top: 10px"></div>
</asp:Content>
