<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.QuoteDefaultModel>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    A type's service on a quote (EstimateItemController.EditQuoteDefault): the type, its procedure default and procedure,
    a contract price, quantity and ISO certificate; Get Cost prices it for the quote's customer (EstimateItem/GetCost:
    the contract price, else the procedure's standard price or time) into cost and total. Saved through EstimateItem/Edit,
    then the quote opens again.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Quote Item") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var item = Model.QuoteDefault; %>
    <h2 id="default-title"><%: L.__("Quote Item") %> <%: Model.Type.cTyDescription %></h2>
    <div id="default"></div>
    <script>
        Ext.onReady(function () {
            var quote = '<%= Url.Action("Edit", "Quote", new { id = Model.nEstimateUID }) %>';
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'default', itemId: 'defaultForm', width: 640, bodyPadding: 10, defaults: { anchor: '100%', labelWidth: 160 },
                items: [
                    { xtype: 'displayfield', fieldLabel: '<%= L.__("Model Number") %>', value: <%= (Model.Type.cTyModelNumber ?? "").ToJSON() %> },
                    { xtype: 'displayfield', fieldLabel: '<%= L.__("Manufacturer") %>', value: <%= (Model.Type.cTyManufacturer ?? "").ToJSON() %> },
                    <%= Html.Field(m => m.QuoteDefault.nEstimateItemUID, new { XType = "hidden" }) %>,
                    <%= Html.Field(m => m.QuoteDefault.nEstimateUID, new { XType = "hidden" }) %>,
                    <%= Html.Lookup(m => m.QuoteDefault.nTypeUID, "cDescription") %>,
                    <%= Html.Field(m => m.QuoteDefault.nTypeProcedureDefaultUID, new { XType = "hidden" }) %>,
                    <%= Html.Lookup(m => m.QuoteDefault.nProcedureUID, "cProcedureName") %>,
                    <%= Html.Lookup(m => m.QuoteDefault.nContractUID, "cDescription") %>,
                    <%= Html.Field(m => m.QuoteDefault.cReference) %>,
                    <%= Html.Field(m => m.QuoteDefault.cDescription) %>,
                    <%= Html.Field(m => m.QuoteDefault.nQuantity) %>,
                    <%= Html.Field(m => m.QuoteDefault.lEstISOCert) %>,
                    <%= Html.Field(m => m.QuoteDefault.nCost) %>,
                    <%= Html.Field(m => m.QuoteDefault.nTotal) %>,
                    <%= Html.Field(m => m.QuoteDefault.mNotes) %>,
                    <%= Html.Field(m => m.QuoteDefault.lActive) %>
                ],
                buttons: [
                    { text: 'Get Cost', itemId: 'getCost', handler: function () {
                        var f = form.getForm(), v = f.getValues();
                        app.post('<%= Url.Action("GetCost") %>', {
                            nTypeUID: v.nTypeUID || 0, nTypeProcedureDefaultUID: v.nTypeProcedureDefaultUID || 0, nPricingUID: v.nContractUID || '',
                            nFacilityUID: <%= Model.nFacilityUID %>, nQuantity: v.nQuantity || 1, ISOCert: !!f.findField('lEstISOCert').getValue(), nEstimateUID: <%= Model.nEstimateUID %>
                        }, function (reply) {
                            f.findField('nCost').setValue(reply.nCost);
                            f.findField('nTotal').setValue(reply.nTotalCost);
                            if (reply.nPricingUID) f.findField('nContractUID').setValue(reply.nPricingUID);
                        });
                    } },
                    { text: 'Save', itemId: 'save', handler: function () {
                        app.submit(form, '<%= Url.Action("Edit", new { id = item.nEstimateItemUID }) %>', function () { window.location = quote; });
                    } },
                    { text: 'Cancel', itemId: 'cancel', handler: function () { window.location = quote; } }
                ]
            });
            app.required(form, ['EstimateItem']);
        });
    </script>
</asp:Content>
