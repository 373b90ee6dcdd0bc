<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.ToolAssignmentModel>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- Tool assignments being edited (EditMode, AssetEdit; receiving: a return date is set) or, with none (Manage), the
     choice of assets to lend (AddMode). Save posts every record (Edit); on a return the assets leave their group. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%
    var fields = new[] { "nToolAssignmentUID", "nAssetUID", "nContactUID", "cAssignmentNumber", "cAssignedLocation", "tLoanDate", "tExpectedReturnDate", "tReturnDate", "nUseCount", "mNotes", "lActive" };
    var rows = Model.ToolAssignmentRecords.Select(r => {
        var g = Model.ToolAssignmentGrid.FirstOrDefault(v => v.nToolAssignmentUID == r.nToolAssignmentUID);
        return new { r.nToolAssignmentUID, r.nAssetUID, r.nContactUID, r.cAssignmentNumber, r.cAssignedLocation, r.tLoanDate, r.tExpectedReturnDate, r.tReturnDate, r.nUseCount, r.mNotes, r.lActive,
            cBarcode = g != null ? g.cBarcode : "", cDescription = g != null ? g.cDescription : "", cContact = g != null ? (g.cFirstName + " " + g.cLastName).Trim() : "" };
    }).ToList();
%>
    <h2 id="manage-title"><% Html.RenderPartial("Title"); %></h2>
    <div id="manage"></div>
    <script>
        Ext.onReady(function () {
            var receiving = <%= Model.IsReceiving.ToJSON() %>, fields = <%= fields.ToJSON() %>;
            var date = function (v) { return v == null || v === '' ? null : new Date(v); };
            var store = Ext.create('Ext.data.Store', {
                fields: [{ name: 'tLoanDate', convert: date }, { name: 'tExpectedReturnDate', convert: date }, { name: 'tReturnDate', convert: date }],
                data: <%= rows.ToJSON() %>
            });
            var dateColumn = function (text, name) { return { text: text, dataIndex: name, width: 110, renderer: Ext.util.Format.dateRenderer('Y-m-d'), editor: { xtype: 'datefield', format: 'Y-m-d' } }; };
            var grid = Ext.create('Ext.grid.Panel', {
                store: store, plugins: [{ ptype: 'cellediting', clicksToEdit: 1 }],
                columns: [
                    { text: 'Assignment Number', dataIndex: 'cAssignmentNumber', width: 120 },
                    { text: 'Barcode', dataIndex: 'cBarcode', width: 100 }, { text: 'Asset', dataIndex: 'cDescription', width: 160 },
                    { text: 'Assigned To', dataIndex: 'cContact', width: 120 },
                    { text: 'Assigned Location', dataIndex: 'cAssignedLocation', width: 120, editor: 'textfield' },
                    dateColumn('Loan Date', 'tLoanDate'), dateColumn('Expected Return', 'tExpectedReturnDate'), dateColumn('Returned', 'tReturnDate'),
                    { text: 'Use Count', dataIndex: 'nUseCount', width: 70, editor: 'numberfield' },
                    { text: 'Notes', dataIndex: 'mNotes', flex: 1, editor: 'textfield' }
                ],
                tbar: store.getCount() ? [] : [{ text: 'Choose assets to lend', itemId: 'choose', handler: function () {
                    app.pick('<%= Url.Action("Find", "Asset") %>', 'Assets', function (records) {
                        window.location = '<%= Url.Action("AddMode") %>?' + Ext.Array.map(records, function (r) { return 'id=' + r.get('UID'); }).join('&');
                    });
                } }]
            });
            var save = function () {
                var params = { updateAssets: receiving };
                store.each(function (r, i) {
                    Ext.each(fields, function (f) {
                        var v = r.get(f);
                        params['models[' + i + '].' + f] = Ext.isDate(v) ? Ext.Date.format(v, 'Y-m-d H:i:s') : (v == null ? '' : v);
                    });
                });
                app.post('<%= Url.Action("Edit") %>', params, function () { window.location = '<%= Url.Action("List") %>'; });
            };
            Ext.create('Ext.panel.Panel', {
                renderTo: 'manage', layout: 'fit', height: Math.max(300, Ext.Element.getViewportHeight() - 170), items: [grid],
                buttons: [{ text: receiving ? 'Return' : 'Save', itemId: 'save', disabled: !store.getCount(), handler: save },
                    { text: 'Cancel', itemId: 'cancel', handler: function () { window.location = '<%= Url.Action("List") %>'; } }]
            });
        });
    </script>
</asp:Content>
