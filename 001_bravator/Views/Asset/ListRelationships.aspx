<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Asset>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- The family tree the asset belongs to (GetRelationshipTree), from its top ancestor down; a node opens its asset. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Relationships") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="relationships-title"><%: L.__("Relationships") %> <%: Model.cBarcode %></h2>
    <div id="relationships"></div>
    <script>
        Ext.onReady(function () {
            var edit = '<%= Url.Action("Edit") %>/';
            Ext.Ajax.request({
                url: '<%= Url.Action("GetRelationshipTree", new { id = Model.nAssetUID }) %>',
                success: function (response) {
                    var tree = Ext.create('Ext.tree.Panel', {
                        renderTo: 'relationships', itemId: 'tree', width: 500, height: Math.max(300, Ext.Element.getViewportHeight() - 170), rootVisible: false,
                        store: Ext.create('Ext.data.TreeStore', { fields: ['text', 'UID'], root: { expanded: true, children: Ext.decode(response.responseText) } }),
                        listeners: { itemdblclick: function (view, node) { window.location = edit + node.get('UID'); } },
                        buttons: [{ text: 'Back to the asset', itemId: 'back', handler: function () { window.location = edit + '<%= Model.nAssetUID %>'; } }]
                    });
                    var self = tree.getStore().getNodeById('node<%= Model.nAssetUID %>');
                    if (self) tree.getSelectionModel().select(self);
                }
            });
        });
    </script>
</asp:Content>
