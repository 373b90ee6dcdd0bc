<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- The tool assignments (grid context FindToolAssignments). Add chooses assets to lend (Manage), Open edits the chosen
     assignments (EditMode), Return edits them with today's return date (EditMode, receiving), Print prints them. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="list-title"><% Html.RenderPartial("Title"); %></h2>
    <div id="list"></div>
    <script>
        Ext.onReady(function () {
            var grid = <%= Html.RenderGrid("FindToolAssignments", new { SelectionModel = new ExtRowSelectionModel { SingleSelect = false } }) %>;
            var ids = function () { return Ext.Array.map(grid.getSelectionModel().getSelection(), function (r) { return 'id=' + r.get('UID'); }).join('&'); };
            var edit = function (receiving) { var q = ids(); if (q) window.location = '<%= Url.Action("EditMode") %>?' + q + (receiving ? '&isReceiving=true' : ''); };
            grid.on('rowdblclick', function (view, record) { window.location = '<%= Url.Action("EditMode") %>?id=' + record.get('UID'); });
            grid.addDocked({ xtype: 'toolbar', dock: 'top', items: [
                { text: 'Add', itemId: 'add', handler: function () { window.location = '<%= Url.Action("Manage") %>'; } },
                { text: 'Open', itemId: 'open', handler: function () { edit(false); } },
                { text: 'Return', itemId: 'return', handler: function () { edit(true); } },
                { text: 'Delete', itemId: 'delete', handler: function () {
                    var r = grid.getSelectionModel().getSelection()[0];
                    if (r) Ext.Msg.confirm('Delete', 'Delete the selected assignment?', function (b) { if (b === 'yes') app.post('<%= Url.Action("Delete") %>/' + r.get('UID'), {}, function () { grid.getStore().reload(); }); });
                } },
                { text: 'Print', itemId: 'print', handler: function () {
                    var q = Ext.Array.map(grid.getSelectionModel().getSelection(), function (r) { return 'nToolAssignmentUID=' + r.get('UID'); }).join('&');
                    if (q) window.open('<%= Url.Action("Print") %>?' + q);
                } }] });
            Ext.create('Ext.panel.Panel', { renderTo: 'list', layout: 'fit', height: Math.max(300, Ext.Element.getViewportHeight() - 170), items: [grid] });
        });
    </script>
</asp:Content>
