<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.ProblemReport>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- ProblemReportController.Create and Edit: the problem report's fields (the shared edit form, posted to the action
     that showed it) and, once saved, its files: attached from the files (File/Find) or a new one (File/Create), opened
     (OpenFile), marked private or public (MarkFilePrivate) and taken off (RemoveProblemReportFile); its history (Auditing/ViewLog). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="edit-title"><% Html.RenderPartial("Title"); %></h2>
    <% Html.RenderPartial("EditForm"); %>
    <% if (Model != null && Model.nProblemReportsUID > 0) { %>
    <p><%: Html.ActionLink("History", "ViewLog", "Auditing", new { table = "ProblemReports", uid = Model.nProblemReportsUID }, new { id = "history-link" }) %></p>
    <h3>Files</h3>
    <div id="files"></div>
    <script>
        Ext.onReady(function () {
            var id = <%= Model.nProblemReportsUID.ToEnString() %>;
            var grid = <%= Html.RenderGrid("ProblemReportFileList", null, null, new[] { Model.nProblemReportsUID.ToEnString() }) %>;
            var store = grid.getStore();
            var selected = function () { return grid.getSelectionModel().getSelection()[0]; };
            var attach = function (fileId) {
                app.post('<%= Url.Action("AttachFile") %>', { ProblemReportID: id, FileID: fileId }, function () { store.reload(); });
            };
            grid.addDocked({ xtype: 'toolbar', dock: 'top', items: [
                { text: 'Attach a file', itemId: 'attach', handler: function () {
                    app.pick(app.root + 'File/Find', 'Files', function (records) { attach(records[0].get('UID')); });
                } },
                { text: 'New file', itemId: 'newFile', handler: function () {
                    app.pick(app.root + 'File/Create', 'New file', function (records) { attach(records[0].get('UID')); });
                } },
                { text: 'Open', itemId: 'openFile', handler: function () { var r = selected(); if (r) window.location = '<%= Url.Action("OpenFile") %>?FileID=' + r.get('UID'); } },
                { text: 'Private', itemId: 'private', handler: function () {
                    var r = selected(); if (r) app.post('<%= Url.Action("MarkFilePrivate") %>', { FileID: r.get('UID'), Private: r.get('lPrivate') == 0 }, function () { store.reload(); });
                } },
                { text: 'Remove', itemId: 'removeFile', handler: function () {
                    var r = selected(); if (r) app.post('<%= Url.Action("RemoveProblemReportFile") %>', { problemReportFileID: r.get('UID') }, function () { store.reload(); });
                } }
            ] });
            Ext.create('Ext.panel.Panel', { renderTo: 'files', itemId: 'filesPanel', width: 640, height: 240, layout: 'fit', items: [grid] });
        });
    </script>
    <% } %>
</asp:Content>
