<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%--
    FindController.ListFields: the fields of a grid context (Find/GetFields), its default search rows checked
    (Find/GetDefaultRows). Search with hands the checked fields back to the find screen that opened it (app.pick);
    an administrator can store them as the context's default search rows (Find/SetDefaultRows).
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Fields</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="fields-title">Fields</h2>
    <div id="fields"></div>
    <script>
        Ext.onReady(function () {
            var context = '<%= HttpUtility.JavaScriptStringEncode((string)ViewBag.cContext) %>', root = app.root;
            var store = Ext.create('Ext.data.Store', { fields: ['cValue', 'cDefaultLabel', 'nContextElementUID'] });
            var grid = Ext.create('Ext.grid.Panel', {
                renderTo: 'fields', store: store, height: Math.max(300, Ext.Element.getViewportHeight() - (window.parent !== window ? 20 : 170)),
                selModel: { type: 'checkboxmodel', checkOnly: false },
                columns: [{ text: 'Field', dataIndex: 'cDefaultLabel', flex: 1 }],
                tbar: [
                    { text: 'Search with', itemId: 'use', handler: function () { if (window.parent !== window) window.parent.app.picked(grid.getSelection()); } },
                    { text: 'Save as default', itemId: 'save', hidden: <%= (!bravator.Models.NorbetraUser.CurrentUser.IsAdministrator).ToString().ToLower() %>, handler: function () {
                        Ext.Ajax.request({ url: root + 'Find/SetDefaultRows', params: { context: context, nContextElementUIDS: Ext.Array.map(grid.getSelection(), function (r) { return r.get('nContextElementUID'); }) },
                            success: function () { Ext.toast('Saved'); } });
                    } }
                ]
            });
            Ext.Ajax.request({ url: root + 'Find/GetFields', params: { context: context }, success: function (response) {
                store.loadData(Ext.decode(response.responseText).data);
                app.post(root + 'Find/GetDefaultRows', { context: context }, function (reply) {
                    grid.getSelectionModel().select(Ext.Array.filter(Ext.Array.map(reply.data, function (e) { return store.findRecord('nContextElementUID', e.nContextElementUID, 0, false, false, true); }), Ext.identityFn));
                });
            } });
        });
    </script>
</asp:Content>
