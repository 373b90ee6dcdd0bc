<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.BulkChangeModel>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%@ Import Namespace="System.Data.Linq.Mapping" %>
<%-- A bulk change of assets: the fields ticked are copied from the master asset (RetrieveAssetDetails shows it) onto the
     assets listed; Process notes each change (and the note given) in each asset's notes. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Bulk Change") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%
    var skip = new[] { "nAssetUID", "cBarcode", "cID", "cSerialNumber", "mNotes", "lDeleted", "lApproved", "lAdded", "nAddFacilityUID", "nAddUserUID",
        "tAddTime", "nUpdateFacilityUID", "nUpdateUserUID", "tUpdateTime", "tMobileTime", "tSystemUpdateTime", "nImportUID" };
    var fields = typeof(bravator.Models.Asset).GetProperties()
        .Where(p => Attribute.IsDefined(p, typeof(ColumnAttribute)) && !skip.Contains(p.Name))
        .Select(p => new { Field = p.Name, Label = new ExtLabel("Asset", p.Name, null).Text }).ToList();
%>
    <h2 id="bulk-title"><%: L.__("Bulk Change") %></h2>
    <div id="bulk"></div>
    <script>
        Ext.onReady(function () {
            var master = <%= Model.MasterAssetUID %>, assets = <%= Model.ChildrenAssets.Select(a => a.nAssetUID).ToJSON() %>;
            var fields = <%= fields.ToJSON() %>;
            var children = Ext.create('Ext.grid.Panel', { itemId: 'children', title: 'Assets to change', height: 160,
                store: { fields: ['cBarcode', 'cDescription', 'cFacilityName'], data: <%= Model.ChildrenAssets.Select(a => new { a.cBarcode, a.cDescription, a.cFacilityName }).ToJSON() %> },
                columns: [{ text: 'Barcode', dataIndex: 'cBarcode', width: 120 }, { text: 'Description', dataIndex: 'cDescription', flex: 1 }, { text: 'Facility', dataIndex: 'cFacilityName', width: 160 }] });
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'bulk', itemId: 'bulkForm', width: 820, bodyPadding: 8, items: [
                    { xtype: 'displayfield', itemId: 'master', fieldLabel: 'Master asset' },
                    children,
                    { xtype: 'checkboxgroup', itemId: 'fields', fieldLabel: 'Copy', columns: 3, items: Ext.Array.map(fields, function (f, i) { return { boxLabel: f.Label, name: 'copy' + i, inputValue: f.Field }; }) },
                    { xtype: 'textarea', name: 'additionalNote', fieldLabel: 'Note', anchor: '100%' }
                ],
                buttons: [
                    { text: 'Process', itemId: 'process', handler: function () {
                        var params = { masterAssetUID: master, assets: assets, additionalNote: form.getForm().findField('additionalNote').getValue() };
                        Ext.each(fields, function (f, i) {
                            params['contextElements[' + i + '].Field'] = f.Field;
                            params['contextElements[' + i + '].Label'] = f.Label;
                            params['contextElements[' + i + '].Copy'] = form.getForm().findField('copy' + i).getValue();
                        });
                        app.post('<%= Url.Action("Process") %>', params, function (reply) { Ext.Msg.alert('Bulk Change', reply.message); });
                    } },
                    { text: 'Back to the asset', itemId: 'back', handler: function () { window.location = '<%= Url.Action("Edit", "Asset", new { id = Model.MasterAssetUID }) %>'; } }
                ]
            });
            app.post('<%= Url.Action("RetrieveAssetDetails") %>', { nAssetUID: master }, function (a) {
                form.down('#master').setValue(Ext.String.htmlEncode((a.cBarcode || '') + ' ' + (a.cDescription || '')));
            });
        });
    </script>
</asp:Content>
