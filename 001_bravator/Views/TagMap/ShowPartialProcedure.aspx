<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.TagMapModel>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- The sectioned procedures of a work order (their tag maps), each with whether portions of it are still to be run. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Sectioned procedures</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="tagmap-title">Sectioned procedures of work order <%: Model.nCallSheetUID %></h2>
    <div id="tagmaps"></div>
    <script>
        Ext.onReady(function () {
            Ext.create('Ext.grid.Panel', {
                renderTo: 'tagmaps', itemId: 'tagMaps', width: 640,
                store: { fields: ['procedure', 'status'], data: <%= Model.TagMaps.OrderBy(t => t.Key).Select(t => new { procedure = t.Key, status = t.Value.HasIncompleteTags ? "Portions missing" : "Complete" }).ToJSON() %> },
                columns: [{ text: 'Procedure', dataIndex: 'procedure', flex: 1 }, { text: 'Status', dataIndex: 'status', width: 160 }]
            });
        });
    </script>
</asp:Content>
