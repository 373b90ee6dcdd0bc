<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Point>" %>
<%--
    The readings of one calibration point: the GetPointReadings grid (PointReadingsViewerContext). With editing allowed
    (ViewBag.allowEditing) a cell is changed in place: its column's table column comes from GetSqlMap, the value is
    checked (ValidatePointReadingData) and stored (UpdatePointReadingData); Clone puts a copy of the selected reading
    after it (ClonePointReading) and Delete removes it (DeletePointReading).
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Point readings</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="point-title">Point readings</h2>
    <div id="readings"></div>
    <script>
        Ext.onReady(function () {
            var root = app.root + 'Point/', context = 'GetPointReadings', nPointUID = <%= Model.nPointUID %>;
            var allowEditing = <%= ((bool)ViewBag.allowEditing).ToString().ToLower() %>;
            var panel = Ext.create('Ext.panel.Panel', { renderTo: 'readings', layout: 'fit', height: 420, width: 760 });
            // The point's description heads the screen.
            Ext.Ajax.request({ url: root + 'GetPointDescription', params: { nPointUID: nPointUID }, success: function (r) {
                var description = Ext.decode(r.responseText, true);
                if (description) Ext.get('point-title').setHtml(Ext.String.htmlEncode('Point readings: ' + description));
            } });
            var columnOf = {};
            var load = function () {
                Ext.Ajax.request({ url: root + 'PointReadingsViewerContext', params: { cContext: context, nPointUID: nPointUID, orderBy: '' }, success: function (r) {
                    var config = new Function('return ' + r.responseText)();
                    if (!config) { panel.setHtml('No readings are configured for this screen.'); return; }
                    Ext.each(config.colModel.columnModelConfig.columns, function (c) {
                        if (allowEditing && columnOf[c.dataIndex.toLowerCase()]) c.editor = 'textfield';
                    });
                    config.itemId = 'readingsGrid';
                    var grid = new Ext.grid.EditorGridPanel(config);
                    var selected = function () { return grid.getSelectionModel().getSelection()[0]; };
                    grid.addDocked({ xtype: 'toolbar', dock: 'top', hidden: !allowEditing, items: [
                        { text: 'Clone', itemId: 'cloneReading', handler: function () {
                            var r = selected();
                            if (r) app.post(root + 'ClonePointReading', { nPointUID: nPointUID, nPointReadingToCloneUID: r.get('UID'), nReadingOrdinal: (r.get('nReadingOrdinal') || 0) + 1 }, load);
                        } },
                        { text: 'Delete', itemId: 'deleteReading', handler: function () {
                            var r = selected();
                            if (r) Ext.Msg.confirm('Delete', 'Delete the selected reading?', function (b) {
                                if (b === 'yes') app.post(root + 'DeletePointReading', { nPointReadingUID: r.get('UID') }, load);
                            });
                        } }
                    ] });
                    grid.on('edit', function (editor, e) {
                        var columnInfo = columnOf[e.field.toLowerCase()], value = e.value === null || e.value === undefined ? '' : String(e.value);
                        // A value the column does not take goes back to what it was, with the reason.
                        Ext.Ajax.request({ url: root + 'ValidatePointReadingData', params: { ColumnInfo: columnInfo, NewVal: value }, success: function (r) {
                            var reply = Ext.decode(r.responseText, true) || {};
                            if (!reply.success) { e.record.reject(); Ext.Msg.alert('Error', reply.message || 'Not a valid value.'); return; }
                            app.post(root + 'UpdatePointReadingData', { nPointUID: nPointUID, ColumnInfo: columnInfo, NewVal: value, nPointReadingUID: e.record.get('UID') }, function () {
                                e.record.commit();
                            });
                        } });
                    });
                    panel.removeAll();
                    panel.add(grid);
                } });
            };
            // Each grid column's table column, by the column's name (GetSqlMap).
            Ext.Ajax.request({ url: root + 'GetSqlMap', params: { cContext: context }, success: function (r) {
                Ext.each(Ext.decode(r.responseText, true) || [], function (entry) { if (entry.value) columnOf[entry.key] = entry.value; });
                load();
            } });
        });
    </script>
</asp:Content>
