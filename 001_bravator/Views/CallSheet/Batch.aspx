<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.BatchCallSheetModel>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- A batch of work orders (grid context FillgrdCallSheetBatch, the master first): Process copies the master's data,
     logs, labor, standards and accreditations (and, if asked, its attributes) onto the others. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Batch") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="batch-title"><%: L.__("Batch") %></h2>
    <div id="batch"></div>
    <script>
        Ext.onReady(function () {
            var master = <%= Model.nMasterCallSheetUID %>, ids = <%= Model.nCallSheetUIDS.ToJSON() %>;
            var grid = <%= Html.RenderGrid("FillgrdCallSheetBatch", "", null, new[] { string.Join(",", Model.nCallSheetUIDS) }) %>;
            Ext.create('Ext.panel.Panel', {
                renderTo: 'batch', itemId: 'batchPanel', layout: 'fit', height: 360, items: [grid],
                tbar: [{ xtype: 'checkbox', itemId: 'attributes', boxLabel: 'Copy the master\'s data sheet and readings' }],
                buttons: [
                    { text: 'Process', itemId: 'process', handler: function () {
                        var attributes = Ext.ComponentQuery.query('#attributes')[0].getValue();
                        app.post('<%= Url.Action("ProcessBatch") %>', { ids: ids, nMasterCallSheetUID: master, processAttributes: attributes }, function () {
                            Ext.Msg.alert('Batch', 'Processed.', function () { window.location = '<%= Url.Action("Edit") %>/' + master; });
                        });
                    } },
                    { text: 'Back', itemId: 'back', handler: function () { window.location = '<%= Url.Action("Edit") %>/' + master; } }
                ]
            });
        });
    </script>
</asp:Content>
