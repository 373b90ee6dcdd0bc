<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.QuotePartModel>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    A part on a quote (EstimateItemController.EditQuotePart): the part's number, description and price, and the item's
    reference, description (the part's, for a new item), quantity and cost; the total is cost times quantity. Saved
    through EstimateItem/Edit, then the quote opens again.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Quote Part") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%
    var item = Model.QuoteDefault;
    if (item.nEstimateItemUID <= 0 && string.IsNullOrEmpty(item.cDescription)) item.cDescription = Model.Part.cDescription;
%>
    <h2 id="part-title"><%: L.__("Quote Part") %> <%: Model.Part.cPartNumber %></h2>
    <div id="part"></div>
    <script>
        Ext.onReady(function () {
            var quote = '<%= Url.Action("Edit", "Quote", new { id = item.nEstimateUID }) %>';
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'part', itemId: 'partForm', width: 640, bodyPadding: 10, defaults: { anchor: '100%', labelWidth: 160 },
                items: [
                    { xtype: 'displayfield', fieldLabel: '<%= L.__("Part Number") %>', value: <%= (Model.Part.cPartNumber ?? "").ToJSON() %> },
                    { xtype: 'displayfield', fieldLabel: '<%= L.__("Part") %>', value: <%= (Model.Part.cDescription ?? "").ToJSON() %> },
                    { xtype: 'displayfield', fieldLabel: '<%= L.__("Item Price") %>', value: <%= (Model.Part.nItemPrice ?? 0).ToJSON() %> },
                    <%= Html.Field(m => m.QuoteDefault.nEstimateItemUID, new { XType = "hidden" }) %>,
                    <%= Html.Field(m => m.QuoteDefault.nEstimateUID, new { XType = "hidden" }) %>,
                    <%= Html.Field(m => m.QuoteDefault.nPartUID, new { XType = "hidden" }) %>,
                    <%= Html.Field(m => m.QuoteDefault.cReference) %>,
                    <%= Html.Field(m => m.QuoteDefault.cDescription) %>,
                    <%= Html.Field(m => m.QuoteDefault.nQuantity) %>,
                    <%= Html.Field(m => m.QuoteDefault.nCost) %>,
                    <%= Html.Field(m => m.QuoteDefault.nTotal, new { XType = "hidden" }) %>,
                    <%= Html.Field(m => m.QuoteDefault.mNotes) %>,
                    <%= Html.Field(m => m.QuoteDefault.lActive, new { XType = "hidden" }) %>
                ],
                buttons: [
                    { text: 'Save', itemId: 'save', handler: function () {
                        var f = form.getForm();
                        f.findField('nTotal').setValue((f.findField('nCost').getValue() || 0) * (f.findField('nQuantity').getValue() || 0));
                        app.submit(form, '<%= Url.Action("Edit", new { id = item.nEstimateItemUID }) %>', function () { window.location = quote; });
                    } },
                    { text: 'Cancel', itemId: 'cancel', handler: function () { window.location = quote; } }
                ]
            });
            app.required(form, ['EstimateItem']);
        });
    </script>
</asp:Content>
