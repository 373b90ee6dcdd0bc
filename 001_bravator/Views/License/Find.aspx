<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- LicenseController.Find: the licences registered (ListData) and, without one, the trial's days left; from here a
     licence is requested (Register) or imported (Import), and the users signed in are listed. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Licences</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="license-title">Licences</h2>
    <%
        int days = Licensing.GetDemoDaysLeft();
        string trial = days > 0 ? string.Format("The trial licence runs {0} more day(s).", days) : days == -1 ? "The system date was set back: the trial licence does not run." : "The trial licence has expired.";
    %>
    <p id="trial-state"><%: trial %></p>
    <div id="licenses"></div>
    <script>
        Ext.onReady(function () {
            var store = Ext.create('Ext.data.Store', {
                fields: ['Module', 'ModuleCount', { name: 'ExpirationDate', type: 'date' }, 'Error'], autoLoad: true,
                proxy: { type: 'ajax', url: '<%= Url.Action("ListData") %>', actionMethods: { read: 'POST' }, reader: { type: 'json', rootProperty: 'licenses', totalProperty: 'totalCount' } }
            });
            Ext.create('Ext.grid.Panel', {
                renderTo: 'licenses', itemId: 'licenseGrid', store: store, height: 300, width: 700, emptyText: 'No licence is registered.',
                columns: [
                    { text: 'Module', dataIndex: 'Module', flex: 1 },
                    { text: 'Users', dataIndex: 'ModuleCount', width: 80 },
                    { text: 'Expires', dataIndex: 'ExpirationDate', width: 120, renderer: function (v) { return v ? Ext.Date.format(v, 'Y-m-d') : 'Never'; } },
                    { text: 'Valid', dataIndex: 'Error', width: 80, renderer: function (v) { return v ? 'No' : 'Yes'; } }
                ],
                tbar: [
                    { text: 'Request a licence', itemId: 'register', handler: function () { window.location = '<%= Url.Action("Register") %>'; } },
                    { text: 'Import a licence', itemId: 'import', handler: function () { window.location = '<%= Url.Action("Import") %>'; } },
                    { text: 'Users signed in', itemId: 'users', handler: function () { window.location = '<%= Url.Action("LoggedInUsers") %>'; } }
                ]
            });
        });
    </script>
</asp:Content>
