<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.CallSheetLog>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- One log entry of a work order (Create and Edit): date, status, type, location, user and note, posted to the action
     that showed it; once saved, the work order's screen opens again. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Work Order Log") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="log-title"><%: L.__("Work Order Log") %></h2>
    <div id="log"></div>
    <script>
        Ext.onReady(function () {
            var back = '<%= Url.Action("Edit", "CallSheet", new { id = Model.nCallSheetUID }) %>';
            var unlocked = <%= (ViewData["unlocked"] != null).ToJSON() %>;
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'log', itemId: 'logForm', width: 640, bodyPadding: 10, defaults: { anchor: '100%', labelWidth: 160 },
                items: [
                    <%= Html.Field(m => m.nCallSheetLogUID, new { XType = "hidden" }) %>,
                    <%= Html.Field(m => m.tDate) %>,
                    <%= Html.Field(m => m.cStatus) %>,
                    <%= Html.Field(m => m.cType) %>,
                    <%= Html.Field(m => m.cLocation) %>,
                    <%= Html.Lookup(m => m.nUserUID, "cUsername") %>,
                    <%= Html.Field(m => m.mLogNote) %>,
                    { xtype: 'hidden', name: 'isUnlockedFlag', value: unlocked ? 'true' : 'false' }
                ],
                buttons: [
                    { text: 'Save', itemId: 'save', hidden: <%= (ViewData["locked"] != null).ToJSON() %>, handler: function () { app.submit(form, '<%= Request.Url.PathAndQuery %>', function () { window.location = back; }); } },
                    { text: 'Cancel', itemId: 'cancel', handler: function () { window.location = back; } }
                ]
            });
            app.required(form, ['CallSheetLog']);
        });
    </script>
</asp:Content>
