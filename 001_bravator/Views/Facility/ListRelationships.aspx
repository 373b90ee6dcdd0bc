<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Facility>" %>
<%--
    FacilityController.ListRelationships: the tree of parent and child facilities that holds the facility
    (Facility/GetRelationshipTree). Dragging a facility onto another makes it that one's child once CheckForCircles
    finds no circle; a facility opens on double-click.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Facility Relationships</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="relationships-title">Facility Relationships: <%: Model.cFacilityName %></h2>
    <div id="relationships"></div>
    <script>
        Ext.onReady(function () {
            var root = app.root, id = <%= Model.nFacilityUID %>;
            var store = Ext.create('Ext.data.TreeStore', {
                fields: ['text', 'UID'], root: { expanded: true, text: '' },
                proxy: { type: 'ajax', url: root + 'Facility/GetRelationshipTree/' + id, actionMethods: { read: 'POST' }, reader: { type: 'json' } }
            });
            var reload = function () { store.load(); };
            var tree = Ext.create('Ext.tree.Panel', {
                renderTo: 'relationships', itemId: 'tree', width: 640, height: 400, rootVisible: false, store: store,
                viewConfig: { plugins: { ptype: 'treeviewdragdrop' } },
                listeners: {
                    itemdblclick: function (view, record) { window.location = root + 'Facility/Edit/' + record.get('UID'); }
                },
                buttons: [{ text: 'Back', itemId: 'back', handler: function () { window.location = root + 'Facility/Edit/' + id; } }]
            });
            // A drop makes the dragged facility the child of the one dropped on, unless that closes a circle.
            tree.getView().on('beforedrop', function (node, data, overModel, position, dropHandlers) {
                var moved = data.records[0], target = position === 'append' ? overModel : overModel.parentNode;
                // The tree is read again once saved, so the drop itself is not played out.
                dropHandlers.cancelDrop();
                if (!target || !target.get('UID')) return;
                app.post(root + 'Facility/CheckForCircles', { nFacilityUID: moved.get('UID'), nTargetUID: target.get('UID') }, function (circle) {
                    if (circle === true) { Ext.Msg.alert('Relationships', 'That would make a circle.'); return; }
                    app.post(root + 'Facility/Edit/' + moved.get('UID'), { nParentFacilityUID: target.get('UID') }, reload);
                });
            });
        });
    </script>
</asp:Content>
