<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.File>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- FileController.Create and Edit: a stored file's description and content, uploaded with the form (iFile) to the
     action that showed it, or its path (a local path or an address) when the content is kept elsewhere. Opened from
     another screen (app.pick), a saved new file is handed back to it. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="edit-title"><% Html.RenderPartial("Title"); %></h2>
    <div id="edit"></div>
    <script>
        Ext.onReady(function () {
            var id = <%= Model.nFileUID.ToEnString() %>, framed = window.parent !== window && window.parent.app;
            var done = function (savedId) {
                if (framed && savedId) window.parent.app.picked([{ get: function (f) { return f === 'UID' ? savedId : undefined; } }]);
                else window.location = '<%= Url.Action("Find") %>';
            };
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'edit', itemId: 'editForm', width: 640, bodyPadding: 10, defaults: { anchor: '100%', labelWidth: 160 },
                items: [
                    <%= Html.Field(m => m.nFileUID, new { XType = "hidden" }) %>,
                    <%= Html.Field(m => m.cFileName) %>,
                    <%= Html.Field(m => m.cFileType) %>,
                    <%= Html.Field(m => m.cAuthority) %>,
                    <%= Html.Field(m => m.cFilePath) %>,
                    <%= Html.Field(m => m.mNotes) %>,
                    { xtype: 'filefield', name: 'iFile', fieldLabel: 'Content', buttonText: 'Choose…' },
                    { xtype: 'displayfield', fieldLabel: 'Stored', value: <%= (Model.iFile == null ? "none" : Model.iFile.Length + " bytes").ToJSON() %> },
                    <%= Html.Field(m => m.lActive) %>
                ],
                buttons: [
                    { text: 'Open', itemId: 'open', hidden: id <= 0, handler: function () { window.location = '<%= Url.Action("Open") %>/' + id; } },
                    { text: 'Save', itemId: 'save', handler: function () {
                        var basic = form.getForm();
                        if (!basic.isValid()) return app.submit(form, '');
                        basic.submit({ url: '<%= HttpUtility.JavaScriptStringEncode(Request.Path) %>',
                            success: function (f, action) { done(id > 0 ? id : null); },
                            failure: function (f, action) {
                                var reply = action.result || {};
                                if (reply.Success) return done(reply.nWorkOrderFileBlobUID);
                                if (reply.errors && reply.errors.length) { basic.markInvalid(reply.errors); app.showErrors(reply.errors, reply.msg); }
                                else Ext.Msg.alert('Error', reply.message || reply.msg || 'Not saved.');
                            } });
                    } },
                    { text: 'Cancel', itemId: 'cancel', handler: function () { done(null); } }
                ]
            });
            app.required(form, ['File']);
        });
    </script>
</asp:Content>
