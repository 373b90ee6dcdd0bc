<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Estimate>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    A quote (QuoteController.Edit): the estimate's fields in the shared edit form and, once stored, its items (grid context
    FillgrdEstimateItems, reloaded by Quote/RefreshEstimateItemGrid): a type's service (EstimateItem/EditQuoteDefault) or a
    part picked on the part find screen (EstimateItem/EditQuotePart) is added, an item opens in the screen of its kind,
    takes a contract price picked on the pricing find screen once confirmed (Quote/GetWarningMessageForContractConversion,
    UpdateContractPrice), and Calculate totals the items less the customer discount (Quote/CalculateValues) into the quote's total.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Quote") %> <%: Model.cEstimateNumber %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="edit-title"><%: L.__("Quote") %> <%: Model.cEstimateNumber %></h2>
    <% Html.RenderPartial("EditForm"); %>
<% if (Model.nEstimateUID > 0) { %>
    <div id="items" style="margin-top: 10px"></div>
    <script>
        Ext.onReady(function () {
            var id = <%= Model.nEstimateUID %>, facility = '<%= Model.nFacilityUID %>', urls = {
                quoteDefault: '<%= Url.Action("EditQuoteDefault", "EstimateItem") %>', quotePart: '<%= Url.Action("EditQuotePart", "EstimateItem") %>'
            };
            var items = <%= Html.RenderGrid("FillgrdEstimateItems", "", null, new[] { Model.nEstimateUID.ToString() }) %>;
            var form = Ext.ComponentQuery.query('#editForm')[0];
            var refresh = function () {
                app.post('<%= Url.Action("RefreshEstimateItemGrid") %>', { nEstimateUID: id }, function (data) { items.getStore().loadData(data.records); });
            };
            var open = function (r) {
                if (!r) return;
                window.location = r.get('nPartUID')
                    ? urls.quotePart + '/' + r.get('UID') + '?nEstimateUID=' + id + '&nPartUID=' + r.get('nPartUID')
                    : urls.quoteDefault + '/' + r.get('UID') + '?nEstimateUID=' + id + '&nFacilityUID=' + facility + '&nTypeUID=' + (r.get('nTypeUID') || 0);
            };
            var selected = function () { return items.getSelectionModel().getSelection()[0]; };
            Ext.create('Ext.panel.Panel', {
                renderTo: 'items', itemId: 'itemsPanel', title: '<%= L.__("Estimate Items") %>', width: 760, height: 300, layout: 'fit', items: [items], tbar: [
                    { text: 'Add Service', itemId: 'addService', handler: function () {
                        app.pick(app.root + 'Type/Find', 'Find', function (records) {
                            window.location = urls.quoteDefault + '?nEstimateUID=' + id + '&nFacilityUID=' + facility + '&nTypeUID=' + records[0].get('UID');
                        });
                    } },
                    { text: 'Add Part', itemId: 'addPart', handler: function () {
                        app.pick(app.root + 'Part/Find', 'Find', function (records) { window.location = urls.quotePart + '?nEstimateUID=' + id + '&nPartUID=' + records[0].get('UID'); });
                    } },
                    { text: 'Open', itemId: 'openItem', handler: function () { open(selected()); } },
                    { text: 'Delete', itemId: 'deleteItem', handler: function () {
                        var r = selected();
                        if (r) app.post('<%= Url.Action("Delete", "EstimateItem") %>/' + r.get('UID'), {}, refresh);
                    } },
                    { text: 'Contract Price', itemId: 'contractPrice', handler: function () {
                        var r = selected();
                        if (r) app.pick(app.root + 'Pricing/Find', 'Find', function (records) {
                            var pricing = records[0].get('UID');
                            app.post('<%= Url.Action("GetWarningMessageForContractConversion") %>', { id: pricing }, function (reply) {
                                Ext.Msg.confirm('<%= L.__("Contract Price") %>', reply.cMessage, function (b) {
                                    if (b === 'yes') app.post('<%= Url.Action("UpdateContractPrice") %>', { nEstimateItemUID: r.get('UID'), nContractPricingUID: pricing }, refresh);
                                });
                            });
                        });
                    } },
                    '-',
                    { text: 'Calculate', itemId: 'calculate', handler: function () {
                        var discount = form.getForm().findField('nCustomerDiscount');
                        app.post('<%= Url.Action("CalculateValues") %>', { nEstimateUID: id, nDiscount: (discount && discount.getValue()) || 0 }, function (reply) {
                            form.getForm().findField('nTotal').setValue(reply.nSubTotal);
                            Ext.Msg.alert('<%= L.__("Quote") %>', 'Items: ' + reply.nTotal + '<br/>Total less discount: ' + reply.nSubTotal);
                        });
                    } }
                ]
            });
            items.on('rowdblclick', function (view, record) { open(record); });
        });
    </script>
<% } %>
</asp:Content>
