<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- LicenseController.LoggedInUsers: the users holding a licence seat now (LoggedInUserList); an administrator sees
     each seat's token and can free it (BootUser). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Users signed in</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="users-title">Users signed in</h2>
    <div id="users"></div>
    <script>
        Ext.onReady(function () {
            var modules = { 'MET/TEAM': 'METTeam', 'MET/CAL': 'METCal', 'MET/TEAM Express': 'METTeamExpress', 'MET/TEAM Mobile': 'METTeamMobile',
                'MET/TEAM Customer Portal': 'METTeamCustomerPortal', 'MET/TEAM Commerce': 'METTeamCommerce' };
            var store = Ext.create('Ext.data.Store', {
                fields: ['LoginName', 'LoginType', 'LogInTime', 'LastActivity', 'SecurityToken'], autoLoad: true,
                proxy: { type: 'ajax', url: '<%= Url.Action("LoggedInUserList") %>', actionMethods: { read: 'POST' }, reader: { type: 'json', rootProperty: 'userList', totalProperty: 'totalCount' } }
            });
            var grid = Ext.create('Ext.grid.Panel', {
                renderTo: 'users', itemId: 'usersGrid', store: store, height: 400, width: 800,
                columns: [
                    { text: 'User', dataIndex: 'LoginName', flex: 1 },
                    { text: 'Licence', dataIndex: 'LoginType', width: 160 },
                    { text: 'Signed in', dataIndex: 'LogInTime', width: 150 },
                    { text: 'Last activity', dataIndex: 'LastActivity', width: 150 }
                ],
                tbar: [
                    { text: 'Refresh', itemId: 'refresh', handler: function () { store.reload(); } },
                    { text: 'Sign out', itemId: 'boot', handler: function () {
                        var r = grid.getSelectionModel().getSelection()[0];
                        if (!r || !r.get('SecurityToken')) return;
                        Ext.Ajax.request({ url: '<%= Url.Action("BootUser") %>', method: 'POST', params: { module: modules[r.get('LoginType')], securityToken: r.get('SecurityToken') },
                            success: function () { store.reload(); } });
                    } }
                ]
            });
        });
    </script>
</asp:Content>
