<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.vw_CallSheet>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- The customer's view of a work order (the portal's Edit and CustomerCallSheetView): what it is, for which asset and
     where it stands, read only. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Work Order") %> <%: Model.cCallSheetNumber %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="customer-title"><%: L.__("Work Order") %> <%: Model.cCallSheetNumber %></h2>
    <div id="customer"></div>
    <script>
        Ext.onReady(function () {
            Ext.create('Ext.form.Panel', {
                renderTo: 'customer', itemId: 'customerForm', width: 640, bodyPadding: 10, defaults: { anchor: '100%', labelWidth: 160, readOnly: true },
                items: [
                    <%= Html.Field(m => m.cCallSheetNumber) %>,
                    <%= Html.Field(m => m.cBarcode) %>,
                    <%= Html.Field(m => m.cDescription) %>,
                    <%= Html.Field(m => m.cSerialNumber) %>,
                    <%= Html.Field(m => m.cFacilityName) %>,
                    <%= Html.Field(m => m.cCallSheetType) %>,
                    <%= Html.Field(m => m.cCallSheetStatus) %>,
                    <%= Html.Field(m => m.tOpenDate) %>,
                    <%= Html.Field(m => m.tRequiredDate) %>,
                    <%= Html.Field(m => m.tMaintDate) %>,
                    <%= Html.Field(m => m.tMaintNextDate) %>,
                    <%= Html.Field(m => m.cWorkOrderResults) %>,
                    <%= Html.Field(m => m.cCertificationNumber) %>
                ],
                buttons: [{ text: 'Back', itemId: 'back', handler: function () { history.back(); } }]
            });
        });
    </script>
</asp:Content>
