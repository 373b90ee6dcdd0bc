<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.PricingModel>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    A contract price (PricingController.Edit, Create): the type's procedure default it prices, shown with its type,
    procedure and standard price (refreshed by Pricing/GetReadonlyData when another is picked), the customer and working
    facility, the price and the dates it holds between. Saved to the action that showed it, then the list opens again.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Pricing") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="pricing-title"><%: L.__("Pricing") %> <%: Model.typ.cTyDescription %></h2>
    <div id="pricing"></div>
    <script>
        Ext.onReady(function () {
            var list = '<%= Url.Action("List") %>';
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'pricing', itemId: 'pricingForm', width: 640, bodyPadding: 10, defaults: { anchor: '100%', labelWidth: 160 },
                items: [
                    <%= Html.Field(m => m.pri.nPricingUID, new { XType = "hidden" }) %>,
                    <%= Html.Lookup(m => m.pri.nTypeProcedureDefaultUID, "cProcedureName") %>,
                    { xtype: 'displayfield', itemId: 'cTyDescription', fieldLabel: '<%= L.__("Type") %>', value: <%= (Model.typ.cTyDescription ?? "").ToJSON() %> },
                    { xtype: 'displayfield', itemId: 'cTyModelNumber', fieldLabel: '<%= L.__("Model Number") %>', value: <%= (Model.typ.cTyModelNumber ?? "").ToJSON() %> },
                    { xtype: 'displayfield', itemId: 'cProcedureName', fieldLabel: '<%= L.__("Procedure") %>', value: <%= (Model.tpd.nTypeProcedureDefaultUID > 0 ? Model.tpd.cProcedureName ?? "" : "").ToJSON() %> },
                    { xtype: 'displayfield', itemId: 'nStandardPrice', fieldLabel: '<%= L.__("Standard Price") %>', value: <%= (Model.tpd.nStandardPrice ?? 0).ToJSON() %> },
                    <%= Html.Lookup(m => m.pri.nFacilityUID, "cFacilityName") %>,
                    <%= Html.Lookup(m => m.pri.nWorkingFacilityUID, "cFacilityName") %>,
                    <%= Html.Field(m => m.pri.nPrice) %>,
                    <%= Html.Field(m => m.pri.tEffectiveDate) %>,
                    <%= Html.Field(m => m.pri.tExpireDate) %>,
                    <%= Html.Field(m => m.pri.mNotes) %>,
                    <%= Html.Field(m => m.pri.lActive) %>
                ],
                buttons: [
                    { text: 'Save', itemId: 'save', handler: function () { app.submit(form, '<%= Url.Action("Edit", new { id = Model.pri.nPricingUID }) %>', function () { window.location = list; }); } },
                    { text: 'Cancel', itemId: 'cancel', handler: function () { window.location = list; } }
                ]
            });
            form.getForm().findField('nTypeProcedureDefaultUID').on('change', function (field, value) {
                if (!value) return;
                app.post('<%= Url.Action("GetReadonlyData") %>', { nTypeProcedureDefaultUID: value }, function (data) {
                    Ext.each(['cTyDescription', 'cTyModelNumber', 'cProcedureName', 'nStandardPrice'], function (k) { form.down('#' + k).setValue(data[k]); });
                });
            });
            app.required(form, ['Pricing']);
        });
    </script>
</asp:Content>
