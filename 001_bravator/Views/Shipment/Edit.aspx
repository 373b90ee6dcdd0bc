<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Shipment>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    A shipment (Create and Edit): its fields in tabs, posted to Edit; a saved new shipment opens as itself. A stored
    shipment also shows its items (grid context FillgrdShipmentItems, refreshed through GetGridData): add one, open,
    delete, or add assets chosen on the asset find screen (BatchAddAssets); a shipped one can be unlocked (Unlock).
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Shipment") %> <%: Model.cRequisitionNumber %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%
    var s = Model;
    bool stored = s.nShipmentUID > 0;
%>
    <h2 id="shipment-title"><%: L.__("Shipment") %> <%: s.cRequisitionNumber %></h2>
    <div id="shipment"></div>
    <script>
        Ext.onReady(function () {
            var id = <%= Math.Max(0, s.nShipmentUID) %>, urls = { edit: '<%= Url.Content("~/Shipment/Edit/") %>', list: '<%= Url.Action("List") %>', item: '<%= Url.Content("~/ShipmentItem/Edit/") %>' };
            var tabs = Ext.create('Ext.tab.Panel', <%= Html.TabPanel(430,
                Html.Tab(L.__("General"),
                    Html.Field(m => m.nShipmentUID, new { XType = "hidden" }),
                    Html.Field(m => m.cRequisitionNumber),
                    Html.Field(m => m.cShipmentName),
                    Html.Field(m => m.cShipmentType),
                    Html.Field(m => m.cPriority),
                    Html.Lookup(m => m.nFromUID, "cFacilityName"),
                    Html.Lookup(m => m.nToUID, "cFacilityName"),
                    Html.Lookup(m => m.nMarkForUID, "cFacilityName"),
                    Html.Field(m => m.tRequisitionDate),
                    Html.Field(m => m.tRequiredDate),
                    Html.Field(m => m.tShippedDate),
                    Html.Field(m => m.tReceivedDate),
                    Html.Field(m => m.lShipped),
                    Html.Field(m => m.lActive)),
                Html.Tab(L.__("Shipping"),
                    Html.Field(m => m.cLocation),
                    Html.Field(m => m.cShipFromLocation),
                    Html.Field(m => m.cShipToLocation),
                    Html.Field(m => m.cShipMode),
                    Html.Field(m => m.cAuthority),
                    Html.Field(m => m.cAppropriationData),
                    Html.Field(m => m.cDesignator),
                    Html.Field(m => m.cIssuedBy),
                    Html.Field(m => m.cReceivedBy),
                    Html.Field(m => m.nSheets)),
                Html.Tab(L.__("Addresses and Notes"),
                    Html.Field(m => m.mFromAddress),
                    Html.Field(m => m.mToAddress),
                    Html.Field(m => m.mMarkFor),
                    Html.Field(m => m.mNotes)),
                Html.Tab(L.__("Containers"),
                    Html.Field(m => m.cTotalContainers1),
                    Html.Field(m => m.cTypeContainers1),
                    Html.Field(m => m.cContainerDesc1),
                    Html.Field(m => m.cTotalWeight1),
                    Html.Field(m => m.cTotalCube1),
                    Html.Field(m => m.cTotalContainers2),
                    Html.Field(m => m.cTypeContainers2),
                    Html.Field(m => m.cContainerDesc2),
                    Html.Field(m => m.cTotalWeight2),
                    Html.Field(m => m.cTotalCube2),
                    Html.Field(m => m.cTotalContainers3),
                    Html.Field(m => m.cTypeContainers3),
                    Html.Field(m => m.cContainerDesc3),
                    Html.Field(m => m.cTotalWeight3),
                    Html.Field(m => m.cTotalCube3),
                    Html.Field(m => m.cTotalContainers4),
                    Html.Field(m => m.cTypeContainers4),
                    Html.Field(m => m.cContainerDesc4),
                    Html.Field(m => m.cTotalWeight4),
                    Html.Field(m => m.cTotalCube4),
                    Html.Field(m => m.cTotalContainers5),
                    Html.Field(m => m.cTypeContainers5),
                    Html.Field(m => m.cContainerDesc5),
                    Html.Field(m => m.cTotalWeight5),
                    Html.Field(m => m.cTotalCube5))) %>);
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'shipment', itemId: 'shipmentForm', width: 760, bodyPadding: 6, items: [tabs],
                buttons: [
                    { text: 'Save', itemId: 'save', handler: function () {
                        app.submit(form, '<%= Url.Action("Edit", new { id = Math.Max(0, s.nShipmentUID) }) %>', function (reply) {
                            if (!id) window.location = urls.edit + reply.message;
                            else Ext.Msg.alert('Saved', reply.message, function () { window.location.reload(); });
                        });
                    } },
                    { text: 'Unlock', itemId: 'unlock', hidden: !id || !<%= s.lShipped.GetValueOrDefault() %>, handler: function () {
                        app.post('<%= Url.Action("Unlock") %>', { id: id }, function () { window.location.reload(); });
                    } },
                    { text: 'Delete', itemId: 'delete', hidden: !id, handler: function () {
                        Ext.Msg.confirm('Delete', 'Delete this shipment?', function (b) { if (b === 'yes') app.post('<%= Url.Action("Delete") %>/' + id, {}, function () { window.location = urls.list; }); });
                    } },
                    { text: 'Back to the list', itemId: 'back', handler: function () { window.location = urls.list; } }
                ]
            });
            app.required(form, ['Shipment']);
<% if (stored) { %>
            var items = <%= Html.RenderGrid("FillgrdShipmentItems", "", null, new[] { s.nShipmentUID.ToString() }) %>;
            var selected = function () { var r = items.getSelectionModel().getSelection()[0]; return r && r.get('UID'); };
            var open = function (item) { window.location = urls.item + item + '?nShipmentUID=' + id; };
            var refresh = function () {
                app.post('<%= Url.Action("GetGridData") %>', { id: id }, function (reply) { items.getStore().loadData(reply.records || []); });
            };
            tabs.add({ title: '<%= L.__("Items") %>', itemId: 'items', layout: 'fit', items: [items], tbar: [
                { text: 'Add', itemId: 'addItem', handler: function () { open(0); } },
                { text: 'Add Assets', itemId: 'addAssets', handler: function () {
                    app.pick(app.root + 'Asset/Find', 'Assets', function (records) {
                        app.post('<%= Url.Action("BatchAddAssets") %>', { nShipmentUID: id, assets: Ext.Array.map(records, function (r) { return r.get('UID'); }) }, refresh);
                    });
                } },
                { text: 'Open', itemId: 'openItem', handler: function () { if (selected()) open(selected()); } },
                { text: 'Delete', itemId: 'deleteItem', handler: function () {
                    if (selected()) app.post('<%= Url.Action("Delete", "ShipmentItem") %>/' + selected(), {}, refresh);
                } }
            ] });
            items.on('rowdblclick', function (view, record) { open(record.get('UID')); });
<% } %>
        });
    </script>
</asp:Content>
