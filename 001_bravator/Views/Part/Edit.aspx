<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Part>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    A part (PartController.Edit, Create): its fields in the shared edit form and, once stored, its files (grid context
    PartFilesOfPart): a file picked on the file find screen is attached (Part/AttachFile), one removed (Part/RemovePartFile,
    which deletes the file too), one opened on the file's screen.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="edit-title"><% Html.RenderPartial("Title"); %> <%: Model.cPartNumber %></h2>
    <% Html.RenderPartial("EditForm"); %>
<% if (Model.nPartUID > 0) { %>
    <div id="files" style="margin-top: 10px"></div>
    <script>
        Ext.onReady(function () {
            var id = <%= Model.nPartUID %>;
            var files = <%= Html.RenderGrid("PartFilesOfPart", "", null, new[] { Model.nPartUID.ToString() }) %>;
            var selected = function () { return files.getSelectionModel().getSelection()[0]; };
            Ext.create('Ext.panel.Panel', {
                renderTo: 'files', itemId: 'filesPanel', title: '<%= L.__("Files") %>', width: 640, height: 220, layout: 'fit', items: [files], tbar: [
                    { text: 'Attach', itemId: 'attachFile', handler: function () {
                        app.pick(app.root + 'File/Find', 'Find', function (records) {
                            app.post('<%= Url.Action("AttachFile") %>', { PartID: id, FileID: records[0].get('UID') }, function () { files.getStore().reload(); });
                        });
                    } },
                    { text: 'Open', itemId: 'openFile', handler: function () { var r = selected(); if (r) window.location = app.root + 'File/Edit/' + r.get('nFileUID'); } },
                    { text: 'Remove', itemId: 'removeFile', handler: function () {
                        var r = selected();
                        if (r) Ext.Msg.confirm('Remove', 'Remove the file from the part and delete it?', function (b) {
                            if (b === 'yes') app.post('<%= Url.Action("RemovePartFile") %>', { partFileID: r.get('UID') }, function () { files.getStore().reload(); });
                        });
                    } }
                ]
            });
        });
    </script>
<% } %>
</asp:Content>
