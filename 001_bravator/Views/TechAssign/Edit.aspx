<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.CallSheet>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- Technician assignment: the technicians (LoadTechGrid), the open work orders of the one chosen (LoadAssignedTechGrid)
     and those no one has (grid context UnassignedCallSheets). Assign gives the chosen technician the chosen unassigned
     work orders (AssignWorkOrder); Unassign keeps the technician's other work orders (AssignCallSheets). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="techassign-title"><% Html.RenderPartial("Title"); %></h2>
    <div id="techassign"></div>
    <script>
        Ext.onReady(function () {
            var techs = <%= Html.RenderGrid("FillgrdTechs", new { PageSize = 1500000 }) %>;
            var assigned = <%= Html.RenderGrid("FillTechCallsheets", new { SelectionModel = new ExtRowSelectionModel { SingleSelect = false }, PageSize = 1500000 }, Model.nAssignedTechUID ?? 0) %>;
            var unassigned = <%= Html.RenderGrid("UnassignedCallSheets", new { SelectionModel = new ExtRowSelectionModel { SingleSelect = false }, PageSize = 1500000 }) %>;
            var tech = <%= (Model.nAssignedTechUID ?? 0).ToJSON() %>;
            var ids = function (grid) { return Ext.Array.map(grid.getSelectionModel().getSelection(), function (r) { return r.get('UID'); }); };
            var reload = function () {
                app.post('<%= Url.Action("LoadTechGrid") %>', {}, function (reply) { techs.getStore().loadData(reply.records || []); });
                app.post('<%= Url.Action("LoadAssignedTechGrid") %>', { nUserUID: tech }, function (reply) { assigned.getStore().loadData(reply.records || []); });
                unassigned.getStore().reload();
            };
            techs.on('select', function (sm, record) { tech = record.get('UID'); reload(); });
            Ext.create('Ext.panel.Panel', {
                renderTo: 'techassign', height: Math.max(420, Ext.Element.getViewportHeight() - 170), layout: { type: 'vbox', align: 'stretch' },
                items: [
                    { xtype: 'panel', flex: 1, layout: { type: 'hbox', align: 'stretch' }, items: [
                        { xtype: 'panel', title: 'Technicians', layout: 'fit', flex: 1, items: [techs] },
                        { xtype: 'panel', title: 'Assigned work orders', layout: 'fit', flex: 2, items: [assigned], tbar: [
                            { text: 'Unassign', itemId: 'unassign', handler: function () {
                                var keep = Ext.Array.difference(Ext.Array.map(assigned.getStore().getRange(), function (r) { return r.get('UID'); }), ids(assigned));
                                app.post('<%= Url.Action("AssignCallSheets") %>', { ids: keep, nUseruID: tech }, reload);
                            } }] }
                    ] },
                    { xtype: 'panel', title: 'Unassigned work orders', layout: 'fit', flex: 1, items: [unassigned], tbar: [
                        { text: 'Assign to the chosen technician', itemId: 'assign', handler: function () {
                            var todo = ids(unassigned);
                            if (!tech || !todo.length) { Ext.Msg.alert('Assign', 'Choose a technician and one or more work orders.'); return; }
                            var next = function () { if (!todo.length) { reload(); return; } app.post('<%= Url.Action("AssignWorkOrder") %>', { nCallSheetUID: todo.shift(), nUseruID: tech }, next); };
                            next();
                        } }] }
                ]
            });
        });
    </script>
</asp:Content>
