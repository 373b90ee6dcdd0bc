<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.ToolAssignmentModel>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- The customer portal's view of an asset's tool assignments, read only. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="manage-title"><% Html.RenderPartial("Title"); %></h2>
    <div id="manage"></div>
    <script>
        Ext.onReady(function () {
            var date = function (v) { return v == null ? null : new Date(v); };
            Ext.create('Ext.grid.Panel', {
                renderTo: 'manage', height: Math.max(300, Ext.Element.getViewportHeight() - 170),
                store: Ext.create('Ext.data.Store', {
                    fields: [{ name: 'tLoanDate', convert: date }, { name: 'tExpectedReturnDate', convert: date }, { name: 'tReturnDate', convert: date }],
                    data: <%= Model.ToolAssignmentGrid.Select(g => new { g.cAssignmentNumber, g.cBarcode, g.cDescription, cContact = (g.cFirstName + " " + g.cLastName).Trim(), g.cAssignedLocation, g.tLoanDate, g.tExpectedReturnDate, g.tReturnDate }).ToJSON() %>
                }),
                columns: [
                    { text: 'Assignment Number', dataIndex: 'cAssignmentNumber', width: 120 }, { text: 'Barcode', dataIndex: 'cBarcode', width: 100 },
                    { text: 'Asset', dataIndex: 'cDescription', width: 160 }, { text: 'Assigned To', dataIndex: 'cContact', width: 120 },
                    { text: 'Assigned Location', dataIndex: 'cAssignedLocation', width: 120 },
                    { text: 'Loan Date', dataIndex: 'tLoanDate', renderer: Ext.util.Format.dateRenderer('Y-m-d') },
                    { text: 'Expected Return', dataIndex: 'tExpectedReturnDate', renderer: Ext.util.Format.dateRenderer('Y-m-d') },
                    { text: 'Returned', dataIndex: 'tReturnDate', renderer: Ext.util.Format.dateRenderer('Y-m-d') }
                ]
            });
        });
    </script>
</asp:Content>
