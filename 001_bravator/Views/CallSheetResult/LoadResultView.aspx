<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.CallSheetResult>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- One result of a work order: what ran, and its points (LoadResultViewContext with grid context GetGeneralResults);
     when editing is allowed, a point can be cloned or deleted; a double-click opens its readings (Point/PointReadingsViewer). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Work Order Result") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="result-title"><%: L.__("Work Order Result") %> <%: Model.cDescription %></h2>
    <div id="result"></div>
    <div id="points"></div>
    <script>
        Ext.onReady(function () {
            var id = <%= Model.nCallSheetResultUID %>, editing = <%= ((bool)ViewBag.allowEditing).ToJSON() %>;
            var back = '<%= Url.Action("Edit", "CallSheet", new { id = Model.nCallSheetUID }) %>';
            Ext.create('Ext.form.Panel', {
                renderTo: 'result', itemId: 'resultForm', width: 640, bodyPadding: 10, defaults: { anchor: '100%', labelWidth: 160, readOnly: true },
                items: [
                    <%= Html.Field(m => m.cDescription) %>,
                    <%= Html.Field(m => m.cStatus) %>,
                    <%= Html.Field(m => m.cDataOrigin) %>,
                    <%= Html.Field(m => m.tStartTime) %>,
                    <%= Html.Field(m => m.tEndTime) %>
                ],
                buttons: [{ text: 'Back to the work order', itemId: 'back', handler: function () { window.location = back; } }]
            });
            var load = function () {
                Ext.Ajax.request({ url: '<%= Url.Action("LoadResultViewContext") %>', method: 'POST', params: { cContext: 'GetGeneralResults', nCallSheetResultUID: id },
                    success: function (response) {
                        var old = Ext.ComponentQuery.query('#pointGrid')[0];
                        if (old) old.destroy();
                        if (!response.responseText) return;
                        var grid = eval('new Ext.grid.EditorGridPanel(' + response.responseText + ')');
                        var selected = function () { var r = grid.getSelectionModel().getSelection()[0]; return r; };
                        grid.on('rowdblclick', function (view, r) { window.location = '<%= Url.Action("PointReadingsViewer", "Point") %>?nPointUID=' + r.get('UID') + '&allowEditing=' + editing; });
                        Ext.create('Ext.panel.Panel', { renderTo: 'points', itemId: 'pointGrid', width: 900, height: 360, layout: 'fit', items: [grid],
                            tbar: [
                                { text: 'Clone', itemId: 'clonePoint', disabled: !editing, handler: function () {
                                    var r = selected(); if (!r) return;
                                    app.post('<%= Url.Action("ClonePoint") %>', { nCallSheetResultUID: id, nPointToCloneUID: r.get('UID'), nPointOrdinal: grid.getStore().indexOf(r) + 1 }, load);
                                } },
                                { text: 'Delete', itemId: 'deletePoint', disabled: !editing, handler: function () {
                                    var r = selected(); if (r) app.post('<%= Url.Action("DeletePoint") %>', { nPointUID: r.get('UID') }, load);
                                } }
                            ] });
                    } });
            };
            load();
        });
    </script>
</asp:Content>
