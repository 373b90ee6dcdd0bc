<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Facility>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    FacilityController.Edit: the facility's fields (the shared EditForm), then its contacts with their escalation values
    (grid FillGrdFacilityContactLink): Add picks contacts (Contact/Select) and links them (FacilityContactLink/CreateLink),
    Escalation opens Contact/SetEscalationData, Remove unlinks (FacilityContactLink/DeleteLink). Relationships opens the
    facility's tree (ListRelationships), Add address a new address of the facility (Address/Create).
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="edit-title"><% Html.RenderPartial("Title"); %></h2>
    <% Html.RenderPartial("EditForm"); %>
    <div id="facility-contacts" style="margin-top: 8px"></div>
    <script>
        Ext.onReady(function () {
            var id = <%= Model.nFacilityUID %>, root = app.root;
            var grid = <%= Html.RenderGrid("FillGrdFacilityContactLink", "", null, new[] { Model.nFacilityUID.ToString() }) %>;
            var store = grid.getStore();
            var selected = function () { return grid.getSelectionModel().getSelection()[0]; };
            Ext.create('Ext.panel.Panel', {
                renderTo: 'facility-contacts', itemId: 'contacts', title: 'Contacts', width: 640, height: 260, layout: 'fit', items: [grid],
                tbar: [
                    { text: 'Add', itemId: 'addContact', handler: function () {
                        app.pick(root + 'Contact/Select', 'Contacts', function (records) {
                            Ext.each(records, function (r) {
                                app.post(root + 'FacilityContactLink/CreateLink', { nContactUID: r.get('nContactUID') || r.get('UID'), nFacilityUID: id }, function () { store.reload(); });
                            });
                        });
                    } },
                    { text: 'Escalation', itemId: 'escalation', handler: function () {
                        var r = selected();
                        if (r) app.pick(root + 'Contact/SetEscalationData?nFacilityUID=' + id + '&nContactUID=' + r.get('nContactUID'), 'Escalation', function () { store.reload(); });
                    } },
                    { text: 'Remove', itemId: 'removeContact', handler: function () {
                        var r = selected();
                        if (r) app.post(root + 'FacilityContactLink/DeleteLink', { nContactUID: r.get('nContactUID'), nFacilityUID: id }, function () { store.reload(); });
                    } },
                    '->',
                    { text: 'Relationships', itemId: 'relationships', handler: function () { window.location = root + 'Facility/ListRelationships/' + id; } },
                    { text: 'Add address', itemId: 'addAddress', handler: function () { window.location = root + 'Address/Create?nFacilityUID=' + id; } }
                ]
            });
        });
    </script>
</asp:Content>
