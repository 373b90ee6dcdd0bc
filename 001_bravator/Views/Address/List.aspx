<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    AddressController.List: the addresses (grid context FindAddress). An address opens with Edit, which takes the UID of
    its facility too (nFacilityUID); Add opens Create, Delete deletes the chosen address.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="list-title"><% Html.RenderPartial("Title"); %></h2>
    <div id="list"></div>
    <script>
        Ext.onReady(function () {
            var root = app.root, grid = <%= Html.RenderGrid("FindAddress") %>, store = grid.getStore();
            var selected = function () { return grid.getSelectionModel().getSelection()[0]; };
            var open = function (r) { if (r) window.location = root + 'Address/Edit/' + r.get('UID') + '?nFacilityUID=' + (r.get('nFacilityUID') || 0); };
            grid.addDocked({ xtype: 'toolbar', dock: 'top', items: [
                { text: 'Add', itemId: 'add', handler: function () { window.location = root + 'Address/Create'; } },
                { text: 'Open', itemId: 'open', handler: function () { open(selected()); } },
                { text: 'Delete', itemId: 'delete', handler: function () {
                    var r = selected();
                    if (r) Ext.Msg.confirm('Delete', 'Delete the selected record?', function (b) { if (b === 'yes') app.post(root + 'Address/Delete/' + r.get('UID'), {}, function () { store.reload(); }); });
                } }
            ] });
            grid.on('rowdblclick', function (view, record) { open(record); });
            Ext.create('Ext.panel.Panel', { renderTo: 'list', layout: 'fit', height: Math.max(300, Ext.Element.getViewportHeight() - 170), items: [grid] });
        });
    </script>
</asp:Content>
