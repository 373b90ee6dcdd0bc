<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.User>" %>
<%--
    SecurityGroupController.UserMembership: every security group, checked where the user is a member
    (SecurityGroup/ListSecurityGroups); Save hands the checked ones to SecurityGroup/AssignMemberRoles. New group and
    Edit group open the group's own screen (SecurityGroup/Create, SecurityGroup/Edit), Delete deletes a group.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Security Groups</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="membership-title">Security Groups: <%: Model.cUsername %></h2>
    <div id="membership"></div>
    <script>
        Ext.onReady(function () {
            var root = app.root, id = <%= Model.nUserUID %>;
            var store = Ext.create('Ext.data.Store', {
                fields: ['nSecurityGroupUID', 'cGroupName', { name: 'checked', type: 'boolean', convert: function (v) { return v === true || v == 1; } }], autoLoad: true,
                proxy: { type: 'ajax', url: root + 'SecurityGroup/ListSecurityGroups', actionMethods: { read: 'POST' }, extraParams: { User: id }, reader: { type: 'json', rootProperty: 'records', totalProperty: 'Total' } }
            });
            var selected = function () { return grid.getSelectionModel().getSelection()[0]; };
            var grid = Ext.create('Ext.grid.Panel', {
                renderTo: 'membership', itemId: 'groups', width: 480, height: 360, store: store,
                columns: [{ xtype: 'checkcolumn', text: 'Member', dataIndex: 'checked', width: 80 }, { text: 'Group', dataIndex: 'cGroupName', flex: 1 }],
                tbar: [
                    { text: 'New group', itemId: 'newGroup', handler: function () { window.location = root + 'SecurityGroup/Create'; } },
                    { text: 'Edit group', itemId: 'editGroup', handler: function () { var r = selected(); if (r) window.location = root + 'SecurityGroup/Edit/' + r.get('nSecurityGroupUID'); } },
                    { text: 'Delete group', itemId: 'deleteGroup', handler: function () {
                        var r = selected();
                        if (r) Ext.Msg.confirm('Delete', 'Delete the group ' + Ext.String.htmlEncode(r.get('cGroupName')) + '?', function (b) {
                            if (b === 'yes') app.post(root + 'SecurityGroup/Delete/' + r.get('nSecurityGroupUID'), {}, function () { store.reload(); });
                        });
                    } }
                ],
                buttons: [
                    { text: 'Save', itemId: 'save', handler: function () {
                        var roles = [];
                        store.each(function (r) { if (r.get('checked')) roles.push(r.get('nSecurityGroupUID')); });
                        app.post(root + 'SecurityGroup/AssignMemberRoles', { User: id, Roles: roles.join(',') }, function () { Ext.toast('Saved'); store.reload(); });
                    } },
                    { text: 'Back', itemId: 'back', handler: function () { window.location = root + 'User/Edit/' + id; } }
                ]
            });
        });
    </script>
</asp:Content>
