<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%--
    HelpController.EditHelp: the help tree (Help/ListHelpTree: the Help categories and their HelpNode entries, each
    naming a model and view) and the chosen entry's content (Help/GetHelpNodeContent). Opened with a Screen and Control
    (ViewBag.Screen, ViewBag.Control), it chooses the entry of that model and view. It saves nothing.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Help Topics</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="help-title">Help Topics</h2>
    <div id="help"></div>
    <script>
        Ext.onReady(function () {
            var root = app.root, screen = '<%= HttpUtility.JavaScriptStringEncode((string)ViewBag.Screen ?? "") %>'.toLowerCase(),
                control = '<%= HttpUtility.JavaScriptStringEncode((string)ViewBag.Control ?? "") %>'.toLowerCase();
            var content = Ext.create('Ext.panel.Panel', { region: 'center', itemId: 'content', title: '&nbsp;', scrollable: true, bodyPadding: 8 });
            var store = Ext.create('Ext.data.TreeStore', {
                fields: ['text', 'nHelpNodeUID', 'assetModel', 'view'], root: { expanded: true, text: '' },
                proxy: { type: 'ajax', url: root + 'Help/ListHelpTree', reader: { type: 'json' } }
            });
            var tree = Ext.create('Ext.tree.Panel', {
                region: 'west', itemId: 'tree', width: 300, split: true, rootVisible: false, store: store,
                listeners: {
                    select: function (model, record) {
                        if (!record.get('nHelpNodeUID')) return;
                        Ext.Ajax.request({ url: root + 'Help/GetHelpNodeContent', params: { HelpNodeUID: record.get('nHelpNodeUID') }, success: function (response) {
                            content.setTitle(Ext.String.htmlEncode(record.get('text')));
                            content.update(response.responseText);
                        } });
                    }
                }
            });
            Ext.create('Ext.panel.Panel', { renderTo: 'help', width: 960, height: 520, layout: 'border', items: [tree, content] });
            // The entry of the screen and control given, once the tree is read.
            store.on('load', function () {
                var node = screen && store.getRootNode().findChildBy(function (n) {
                    return (n.get('assetModel') || '').toLowerCase() === screen && (n.get('view') || '').toLowerCase() === control;
                }, null, true);
                if (node) tree.getSelectionModel().select(node);
            }, null, { single: true });
        });
    </script>
</asp:Content>
