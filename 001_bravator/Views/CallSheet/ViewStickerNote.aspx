<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.CallSheet>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- The work order's sticker note and sticker type, saved by the POST of this action; then the work order opens again. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Sticker Note") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="sticker-title"><%: L.__("Sticker Note") %> <%: Model.cCallSheetNumber %></h2>
    <div id="sticker"></div>
    <script>
        Ext.onReady(function () {
            var back = '<%= Url.Action("Edit", new { id = Model.nCallSheetUID }) %>';
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'sticker', itemId: 'stickerForm', width: 640, bodyPadding: 10, defaults: { anchor: '100%', labelWidth: 160 },
                items: [
                    <%= Html.Field(m => m.cStickerType) %>,
                    <%= Html.Field(m => m.mStickerNotes) %>
                ],
                buttons: [
                    { text: 'Save', itemId: 'save', handler: function () { app.submit(form, '<%= Request.Path %>', function () { window.location = back; }); } },
                    { text: 'Cancel', itemId: 'cancel', handler: function () { window.location = back; } }
                ]
            });
        });
    </script>
</asp:Content>
