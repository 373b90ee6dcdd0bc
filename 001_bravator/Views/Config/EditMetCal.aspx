<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%--
    The calibration software's settings (Config/EditMetCal): its screens and controls (the METCAL… models of the screen
    configuration, Config/GetMETCALNodes), and for a control the security groups that may see and use it
    (SecurityGroup/GetFieldSecurityConfig), saved with SecurityGroup/SaveControlSecurity. A control no group is given
    is open to all; the software reads the result with Remote/GetControlSecurity.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Calibration Software Settings</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="metcal-title">Calibration Software Settings</h2>
    <div id="metcal"></div>
    <script>
        Ext.onReady(function () {
            var root = app.root, control = null;
            // A node's screen (nodeval) and control (id): ids repeat across screens, so the tree keys its own.
            var nodes = function (list) {
                return Ext.Array.map(list, function (n) {
                    return { text: n.text, screen: n.nodeval, control: n.leaf ? n.id : null, leaf: n.leaf, expanded: n.expanded, children: n.leaf ? undefined : nodes(n.children) };
                });
            };
            var groups = Ext.create('Ext.data.Store', { fields: ['nSecurityGroupUID', 'cGroupName', { name: 'lVisible', type: 'bool' }, { name: 'lEnabled', type: 'bool' }] });
            var tree = Ext.create('Ext.tree.Panel', { id: 'metcal-controls', title: 'Screens and Controls', width: 320, rootVisible: false,
                store: Ext.create('Ext.data.TreeStore', { fields: ['text', 'screen', 'control'], root: { expanded: true, children: [] } }),
                listeners: { select: function (m, r) {
                    if (!r.get('leaf')) return;
                    control = { Screen: r.get('screen'), Control: r.get('control') };
                    security.setTitle('Security: ' + Ext.String.htmlEncode(r.get('text')));
                    app.post(root + 'SecurityGroup/GetFieldSecurityConfig', { Screen: control.Screen, FieldName: control.Control }, function (reply) { groups.loadData(reply.records); });
                } } });
            var ids = function (flag) {
                var list = [];
                groups.each(function (g) { if (g.get(flag)) list.push(g.get('nSecurityGroupUID')); });
                return list.length ? list.join(',') : '-1';
            };
            var security = Ext.create('Ext.grid.Panel', { id: 'metcal-security', title: 'Security', flex: 1, store: groups,
                columns: [
                    { text: 'Security Group', dataIndex: 'cGroupName', flex: 1 },
                    { xtype: 'checkcolumn', text: 'Visible', dataIndex: 'lVisible', width: 80 },
                    { xtype: 'checkcolumn', text: 'Enabled', dataIndex: 'lEnabled', width: 80 }
                ],
                buttons: [{ text: 'Save', itemId: 'save', handler: function () {
                    if (control) app.post(root + 'SecurityGroup/SaveControlSecurity', Ext.apply({ EnabledGroups: ids('lEnabled'), VisibleGroups: ids('lVisible') }, control), function () {
                        groups.commitChanges();
                        Ext.Msg.alert('Saved', 'The control\'s security is saved.');
                    });
                } }]
            });
            Ext.create('Ext.panel.Panel', { renderTo: 'metcal', height: 460, width: 900, layout: { type: 'hbox', align: 'stretch' }, border: false,
                items: [tree, { xtype: 'splitter' }, security] });
            app.post(root + 'Config/GetMETCALNodes', {}, function (list) {
                if (!list.length) tree.getView().emptyText = 'No screens of the calibration software are configured.';
                tree.getRootNode().appendChild(nodes(list));
                tree.getView().refresh();
            });
        });
    </script>
</asp:Content>
