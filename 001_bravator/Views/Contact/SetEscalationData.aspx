<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.FacilityContactLink>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    ContactController.SetEscalationData: a contact's escalation values at a facility (the link's start and end offsets,
    group and recall flag), as stored when the two are linked, saved with FacilityContactLink/CreateOrSave. Opened over
    the facility's screen (app.pick), it closes on save.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Escalation</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <%
        var model = Model;
        var link = bravator.Models.FacilityContactLink.GetList(true).FirstOrDefault(l => l.nFacilityUID == model.nFacilityUID && l.nContactUID == model.nContactUID);
        // The page's Html helper holds its own copy of the view data, so the stored link is handed to both.
        if (link != null) ViewData.Model = Html.ViewData.Model = link;
    %>
    <h2 id="escalation-title">Escalation</h2>
    <div id="escalation"></div>
    <script>
        Ext.onReady(function () {
            var root = app.root;
            var done = function () { if (window.parent !== window && window.parent.app) window.parent.app.picked([]); else history.back(); };
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'escalation', itemId: 'escalationForm', width: 480, bodyPadding: 10, defaults: { anchor: '100%', labelWidth: 160 },
                items: [
                    { xtype: 'hidden', name: 'nFacilityUID', value: <%= Model.nFacilityUID %> },
                    { xtype: 'hidden', name: 'nContactUID', value: <%= Model.nContactUID %> },
                    <%= Html.Field(m => m.nStartOffset) %>,
                    <%= Html.Field(m => m.nEndOffset) %>,
                    <%= Html.Field(m => m.cGroup) %>,
                    <%= Html.Field(m => m.lEnableRecall) %>
                ],
                buttons: [
                    { text: 'Save', itemId: 'save', handler: function () { app.submit(form, root + 'FacilityContactLink/CreateOrSave', done); } },
                    { text: 'Cancel', itemId: 'cancel', handler: done }
                ]
            });
        });
    </script>
</asp:Content>
