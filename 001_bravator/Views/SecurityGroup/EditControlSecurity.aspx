<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    SecurityGroupController.EditControlSecurity: which security groups may see (Visible) and change (Enabled) a control of
    a screen (Model.Screen, Model.Control), from its field security (Model.Config) over the active groups (Model.Groups);
    a control without groups is open to all. Save hands them to SecurityGroup/SaveControlSecurity ("-1" for none);
    Required marks the field required (SecurityGroup/SetIsRequired).
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Control Security</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <%
        // The model is an ExpandoObject, read as its dictionary.
        var model = (IDictionary<string, object>)Model;
        string screen = (string)model["Screen"], control = (string)model["Control"];
        var config = (IEnumerable<bravator.Models.spl_GetFieldSecurityConfigResult>)model["Config"];
        var groups = ((IEnumerable<bravator.Models.SecurityGroup>)model["Groups"]).Select(g => new {
            g.nSecurityGroupUID, g.cGroupName,
            lEnabled = config.Any(c => c.nSecurityGroupUID == g.nSecurityGroupUID && c.lEnabled == true),
            lVisible = config.Any(c => c.nSecurityGroupUID == g.nSecurityGroupUID && c.lVisible == true)
        });
        bool required = SecurityHelper.GetBulkIsRequired(screen).Contains(control);
    %>
    <h2 id="security-title">Control Security: <%: screen %> - <%: control %></h2>
    <div id="security"></div>
    <script>
        Ext.onReady(function () {
            var root = app.root, screen = <%= screen.ToJSON() %>, control = <%= control.ToJSON() %>;
            var store = Ext.create('Ext.data.Store', { fields: ['nSecurityGroupUID', 'cGroupName', 'lEnabled', 'lVisible'], data: <%= groups.ToJSON() %> });
            var ids = function (flag) {
                var list = [];
                store.each(function (r) { if (r.get(flag)) list.push(r.get('nSecurityGroupUID')); });
                return list.length ? list.join(',') : '-1';
            };
            Ext.create('Ext.grid.Panel', {
                renderTo: 'security', itemId: 'groups', width: 480, height: 360, store: store,
                columns: [{ text: 'Group', dataIndex: 'cGroupName', flex: 1 },
                          { xtype: 'checkcolumn', text: 'Visible', dataIndex: 'lVisible', width: 80 },
                          { xtype: 'checkcolumn', text: 'Enabled', dataIndex: 'lEnabled', width: 80 }],
                tbar: [{ xtype: 'checkbox', itemId: 'required', boxLabel: 'Required', checked: <%= required.ToString().ToLower() %>, listeners: {
                    change: function (f, v) { app.post(root + 'SecurityGroup/SetIsRequired', { table: screen, field: control, required: v }); }
                } }],
                buttons: [
                    { text: 'Save', itemId: 'save', handler: function () {
                        app.post(root + 'SecurityGroup/SaveControlSecurity', { Screen: screen, Control: control, EnabledGroups: ids('lEnabled'), VisibleGroups: ids('lVisible') }, function () { Ext.toast('Saved'); });
                    } },
                    { text: 'Back', itemId: 'back', handler: function () { window.location = root + 'UCI/List?Screen=' + encodeURIComponent(screen) + '&Field=' + encodeURIComponent(control); } }
                ]
            });
        });
    </script>
</asp:Content>
