<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%--
    UCIController.ViewComboRelationships: the drop-down fields that take their list from this one (ViewBag.cModel,
    ViewBag.cField; UCI/GetUCIComboRelationship), and the field this one takes its list from (UCI/GetComboMetaData).
    Unlink ends the chosen field's link (UCI/RemoveComboLink).
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Combo Relationships</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="relationships-title">Combo Relationships: <%: ViewBag.cModel %> - <%: ViewBag.cField %></h2>
    <div id="combo-parent"></div>
    <div id="combo-relationships"></div>
    <script>
        Ext.onReady(function () {
            var root = app.root, model = '<%= HttpUtility.JavaScriptStringEncode((string)ViewBag.cModel) %>', field = '<%= HttpUtility.JavaScriptStringEncode((string)ViewBag.cField) %>';
            var store = Ext.create('Ext.data.TreeStore', {
                fields: ['id', 'text'], root: { expanded: true, text: model + ' - ' + field },
                proxy: { type: 'ajax', url: root + 'UCI/GetUCIComboRelationship', extraParams: { model: model, field: field }, reader: { type: 'json' } }
            });
            var tree = Ext.create('Ext.tree.Panel', {
                renderTo: 'combo-relationships', itemId: 'tree', width: 480, height: 300, store: store, title: 'Fields that take this list',
                buttons: [
                    { text: 'Unlink', itemId: 'unlink', handler: function () {
                        var r = tree.getSelectionModel().getSelection()[0], parts = r && !r.isRoot() ? r.get('text').split(' - ') : null;
                        if (parts) Ext.Ajax.request({ url: root + 'UCI/RemoveComboLink', params: { table: parts[0], column: parts[1] }, success: function () { store.load(); } });
                    } },
                    { text: 'Back', itemId: 'back', handler: function () { window.location = root + 'UCI/List?Screen=' + encodeURIComponent(model) + '&Field=' + encodeURIComponent(field); } }
                ]
            });
            Ext.Ajax.request({ url: root + 'UCI/GetComboMetaData', params: { table: model, column: field }, success: function (response) {
                var xml = new DOMParser().parseFromString(response.responseText, 'text/xml');
                var m = xml.getElementsByTagName('AModel')[0], f = xml.getElementsByTagName('AField')[0];
                Ext.get('combo-parent').setHtml(m ? 'Takes its list from ' + Ext.String.htmlEncode(m.textContent + ' - ' + f.textContent) : 'Has its own list.');
            } });
        });
    </script>
</asp:Content>
