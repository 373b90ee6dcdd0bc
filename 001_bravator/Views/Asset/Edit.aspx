<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.AssetEditModel>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    The asset's screen (Create, Clone and Edit): its fields in tabs, posted to the action that showed it; a saved
    new asset opens as itself. A stored asset also shows its services (grid context AssetServicesOfAsset) and leads
    to its relationships, its log, its work orders (open the latest, receive, combine), a bulk change of other assets
    after it, a clone of it and Delete.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Asset") %> <%: Model.Asset.cBarcode %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%
    var a = Model.Asset;
    bool stored = a.nAssetUID > 0;
%>
    <h2 id="asset-title"><%: L.__("Asset") %> <%: a.cBarcode %></h2>
    <div id="asset"></div>
    <script>
        Ext.onReady(function () {
            var id = <%= a.nAssetUID %>, urls = {
                edit: '<%= Url.Action("Edit") %>/', list: '<%= Url.Action("List") %>', service: '<%= Url.Action("Edit", "AssetService") %>/',
                workOrder: '<%= Url.Action("Edit", "CallSheet") %>/'
            };
            var tabs = Ext.create('Ext.tab.Panel', <%= Html.TabPanel(430,
                Html.Tab(L.__("General"),
                    Html.Field(m => m.Asset.nAssetUID, new { XType = "hidden" }),
                    Html.Field(m => m.Asset.cBarcode),
                    Html.Field(m => m.Asset.cID),
                    Html.Lookup(m => m.Asset.nFacilityUID, "cFacilityName"),
                    Html.Lookup(m => m.Asset.nTypeUID, "cDescription"),
                    Html.Field(m => m.Asset.cDescription),
                    Html.Field(m => m.Asset.cSerialNumber),
                    Html.Field(m => m.Asset.cModelNumber),
                    Html.Field(m => m.Asset.cPartNumber),
                    Html.Lookup(m => m.Asset.nParentUID, "cBarcode"),
                    Html.Field(m => m.Asset.cStatus),
                    Html.Field(m => m.Asset.cDisposition),
                    Html.Field(m => m.Asset.lActive)),
                Html.Tab(L.__("Location"),
                    Html.Field(m => m.Asset.cPhysicalLocation),
                    Html.Lookup(m => m.Asset.nDepartmentUID, "cFacilityName"),
                    Html.Lookup(m => m.Asset.nMaintenanceFacUID, "cFacilityName"),
                    Html.Lookup(m => m.Asset.nAssignedFacUID, "cFacilityName"),
                    Html.Lookup(m => m.Asset.nAuthorizedFacUID, "cFacilityName"),
                    Html.Field(m => m.Asset.cAssignedGroup),
                    Html.Field(m => m.Asset.lOnSite)),
                Html.Tab(L.__("Dates and Cost"),
                    Html.Field(m => m.Asset.tPurchaseDate),
                    Html.Field(m => m.Asset.tInServiceDate),
                    Html.Field(m => m.Asset.tInventoryDate),
                    Html.Field(m => m.Asset.tWarrantyDate),
                    Html.Field(m => m.Asset.nItemCost),
                    Html.Field(m => m.Asset.nReplacementCost),
                    Html.Field(m => m.Asset.nQuantity)),
                Html.Tab(L.__("Notes"),
                    Html.Field(m => m.Asset.mNotes),
                    Html.Field(m => m.Asset.mAccuracy),
                    Html.Field(m => m.Asset.mUncertaintyNotes),
                    Html.Field(m => m.Asset.mWarrantyInfo))) %>);
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'asset', itemId: 'assetForm', width: 760, bodyPadding: 6, items: [tabs,
                    { xtype: 'hidden', name: 'AssetServicesToClone', value: <%= Newtonsoft.Json.JsonConvert.SerializeObject(ViewData["AssetServicesToClone"] ?? "") %> },
                    { xtype: 'hidden', name: 'ExtendedData', value: '' }],
                buttons: [
                    { text: 'Save', itemId: 'save', handler: function () {
                        app.submit(form, '<%= Request.Path %>', function (reply) {
                            if (reply.mainkey) window.location = urls.edit + reply.mainkey;
                            else Ext.Msg.alert('Saved', reply.message, function () { window.location.reload(); });
                        });
                    } },
                    { text: 'Clone', itemId: 'clone', hidden: !id || id < 0, handler: function () { window.location = '<%= Url.Action("Clone") %>/' + id + '?utcOffset=' + new Date().getTimezoneOffset(); } },
                    { text: 'Delete', itemId: 'delete', hidden: !id || id < 0, handler: function () {
                        Ext.Msg.confirm('Delete', 'Delete this asset?', function (b) { if (b === 'yes') app.post('<%= Url.Action("Delete") %>/' + id, {}, function () { window.location = urls.list; }); });
                    } },
                    { text: 'Back to the list', itemId: 'back', handler: function () { window.location = urls.list; } }
                ]
            });
<% if (stored) { %>
            var services = <%= Html.RenderGrid("AssetServicesOfAsset", "", null, new[] { a.nAssetUID.ToString() }) %>;
            var selected = function () { var r = services.getSelectionModel().getSelection()[0]; return r && r.get('UID'); };
            tabs.add({ title: '<%= L.__("Services") %>', itemId: 'services', layout: 'fit', items: [services], tbar: [
                { text: 'Add', itemId: 'addService', handler: function () { window.location = '<%= Url.Action("Create", "AssetService", new { AssetUID = a.nAssetUID }) %>'; } },
                { text: 'Open', itemId: 'openService', handler: function () { if (selected()) window.location = urls.service + selected(); } },
                { text: 'Delete', itemId: 'deleteService', handler: function () {
                    if (selected()) app.post('<%= Url.Action("Delete", "AssetService") %>/' + selected(), {}, function () { services.getStore().reload(); });
                } }
            ] });
            services.on('rowdblclick', function (view, record) { window.location = urls.service + record.get('UID'); });
            form.addDocked({ xtype: 'toolbar', dock: 'top', items: [
                { text: 'Relationships', itemId: 'relationships', handler: function () { window.location = '<%= Url.Action("ListRelationships", new { id = a.nAssetUID }) %>'; } },
                { text: 'Log', itemId: 'log', handler: function () { window.location = '<%= Url.Action("ViewLog", "AssetLog", new { id = a.nAssetUID }) %>'; } },
                { text: 'Latest Work Order', itemId: 'openWorkOrder', handler: function () { window.location = '<%= Url.Action("OpenWorkOrder", new { nAssetUID = a.nAssetUID }) %>'; } },
                { text: 'Receive', itemId: 'receive', handler: function () {
                    app.post('<%= Url.Action("Receive") %>', { nAssetUID: id }, function (reply) { window.location = urls.workOrder + reply.CallSheetUID; });
                } },
                { text: 'Combine Work Orders', itemId: 'combine', handler: function () { window.location = '<%= Url.Action("CombineWorkOrders", new { id = a.nAssetUID }) %>'; } },
                { text: 'Bulk Change', itemId: 'bulkChange', handler: function () {
                    app.pick(app.root + 'Asset/Find', 'Find', function (records) {
                        window.location = '<%= Url.Action("Manage", "BulkChange", new { masterAssetUID = a.nAssetUID }) %>' + Ext.Array.map(records, function (r) { return '&childrenAssets=' + r.get('UID'); }).join('');
                    });
                } }
            ] });
<% } %>
        });
    </script>
</asp:Content>
