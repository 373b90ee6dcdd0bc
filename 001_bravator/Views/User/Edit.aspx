<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.User>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    UserController.Edit: the user's fields but the password, which Change password sets (User/ChangePassword); the
    user's facilities (grid FindFacilityUserLink for the user: Add picks a facility on Facility/Find and links it,
    FacilityUserLink/CreateLink; Default makes it the user's default, FacilityUserLink/SetFacilityLinkAsDefault; Remove deletes the link);
    Security groups opens the user's memberships (SecurityGroup/UserMembership).
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="edit-title"><% Html.RenderPartial("Title"); %></h2>
    <div id="edit"></div>
    <div id="user-facilities" style="margin-top: 8px"></div>
    <script>
        Ext.onReady(function () {
            var root = app.root, id = <%= Model.nUserUID %>;
            var back = function () { window.location = root + 'User/List'; };
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'edit', itemId: 'editForm', width: 640, bodyPadding: 10, defaults: { anchor: '100%', labelWidth: 160 },
                items: [
                    <%= Html.Field(m => m.nUserUID, new { XType = "hidden" }) %>,
                    <%= Html.Field(m => m.cUsername) %>,
                    <%= Html.Field(m => m.cFirstName) %>,
                    <%= Html.Field(m => m.cLastName) %>,
                    <%= Html.Field(m => m.cInitials) %>,
                    <%= Html.Lookup(m => m.nManagerUID, "cUsername") %>,
                    <%= Html.Field(m => m.cEmail1) %>,
                    <%= Html.Field(m => m.cEmail2) %>,
                    <%= Html.Field(m => m.cPhone1) %>,
                    <%= Html.Field(m => m.cPhone2) %>,
                    <%= Html.Field(m => m.cEmployeeNumber) %>,
                    <%= Html.Field(m => m.cTechStampNumber) %>,
                    <%= Html.Field(m => m.cPayGrade) %>,
                    <%= Html.Field(m => m.lInspectionRate) %>,
                    <%= Html.Field(m => m.lActive) %>
                ],
                buttons: [
                    { text: 'Change password', itemId: 'changePassword', handler: function () {
                        var win = Ext.create('Ext.window.Window', {
                            title: 'Change password', modal: true, width: 360, layout: 'fit', items: [{
                                xtype: 'form', bodyPadding: 10, defaults: { anchor: '100%', inputType: 'password', allowBlank: false },
                                items: [{ xtype: 'textfield', name: 'password', fieldLabel: 'Password' },
                                        { xtype: 'textfield', name: 'confirm', fieldLabel: 'Confirm', validator: function (v) { return v === this.up('form').getForm().findField('password').getValue() || 'The passwords differ.'; } }],
                                buttons: [{ text: 'Save', itemId: 'savePassword', handler: function () {
                                    var f = this.up('form').getForm();
                                    if (f.isValid()) app.post(root + 'User/ChangePassword', { password: f.findField('password').getValue(), userUID: id }, function (reply) { win.close(); Ext.Msg.alert('Password', reply.message); });
                                } }]
                            }]
                        }).show();
                    } },
                    { text: 'Security groups', itemId: 'groups', handler: function () { window.location = root + 'SecurityGroup/UserMembership/' + id; } },
                    '->',
                    { text: 'Save', itemId: 'save', handler: function () { app.submit(form, '<%= HttpUtility.JavaScriptStringEncode(Request.Path) %>', back); } },
                    { text: 'Cancel', itemId: 'cancel', handler: back }
                ]
            });
            app.required(form, ['User']);

            var grid = <%= Html.RenderGrid("FindFacilityUserLink", Newtonsoft.Json.JsonConvert.SerializeObject(new[] { new DataFilter { Column = "ful.nUserUID", Operation = "=", Value = Model.nUserUID.ToString() } })) %>;
            var store = grid.getStore();
            var selected = function () { return grid.getSelectionModel().getSelection()[0]; };
            Ext.create('Ext.panel.Panel', {
                renderTo: 'user-facilities', itemId: 'facilities', title: 'Facilities', width: 640, height: 240, layout: 'fit', items: [grid],
                tbar: [
                    { text: 'Add', itemId: 'addFacility', handler: function () {
                        app.pick(root + 'Facility/Find', 'Facilities', function (records) {
                            Ext.each(records, function (r) { app.post(root + 'FacilityUserLink/CreateLink', { nFacilityUID: r.get('UID'), nUserUID: id }, function () { store.reload(); }); });
                        });
                    } },
                    { text: 'Default', itemId: 'defaultFacility', handler: function () {
                        var r = selected();
                        if (r) Ext.Ajax.request({ url: root + 'FacilityUserLink/SetFacilityLinkAsDefault', params: { nUserUID: id, nFacilityUID: r.get('nFacilityUID') }, success: function () { store.reload(); } });
                    } },
                    { text: 'Remove', itemId: 'removeFacility', handler: function () {
                        var r = selected();
                        if (r) app.post(root + 'FacilityUserLink/Delete/' + r.get('UID'), {}, function () { store.reload(); });
                    } }
                ]
            });
        });
    </script>
</asp:Content>
