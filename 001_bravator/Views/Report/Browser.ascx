<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%-- The report browser (ReportBrowser, CustomerReportBrowser): the report files of the report folders as a tree (the
     action ViewData["ListAction"] names, else GetReportList); a chosen report is checked (Crystal/DoesReportExist), its
     parameters asked for (Crystal/GetMissingParameters) and it is previewed (PreviewReport) beside the tree or exported
     (Crystal/RenderReport as Excel). --%>
    <div id="reports"></div>
    <script>
        Ext.onReady(function () {
            var crystal = app.root + 'Crystal/', report = null;
            var params = Ext.create('Ext.form.Panel', { region: 'north', itemId: 'parameters', height: 150, bodyPadding: 6, autoScroll: true, title: 'Parameters',
                defaults: { anchor: '100%', labelWidth: 160 },
                buttons: [{ text: 'Preview', itemId: 'preview', disabled: true, handler: function () {
                    Ext.get('report-frame').dom.src = '<%= Url.Action("PreviewReport") %>?' + query();
                } }, { text: 'Export', itemId: 'export', disabled: true, handler: function () {
                    window.location = crystal + 'RenderReport?reportType=Export&' + query();
                } }]
            });
            var query = function () {
                var q = ['id=' + encodeURIComponent(report)], i = 0;
                Ext.Object.each(params.getForm().getValues(), function (k, v) {
                    if (v instanceof Date) v = Ext.Date.format(v, 'm/d/Y');
                    q.push('parameters[' + i + '].Key=' + encodeURIComponent(k), 'parameters[' + (i++) + '].Value=' + encodeURIComponent(v));
                });
                return q.join('&');
            };
            var choose = function (name) {
                app.post(crystal + 'DoesReportExist', { id: name }, function () {
                    report = name;
                    params.removeAll();
                    Ext.Ajax.request({ url: crystal + 'GetMissingParameters', method: 'POST', params: { reportName: name }, success: function (response) {
                        Ext.each(Ext.decode(response.responseText).data, function (p) {
                            params.add(p.cDataType === 'combo' ? { xtype: 'combo', name: p.cDataIndex, fieldLabel: p.cDisplayName, store: p.defaultValues, queryMode: 'local' }
                                : { xtype: p.cDataType, name: p.cDataIndex, fieldLabel: p.cDisplayName });
                        });
                        params.setTitle('Parameters of ' + Ext.String.htmlEncode(name));
                        params.down('#preview').enable();
                        params.down('#export').enable();
                    } });
                });
            };
            var tree = Ext.create('Ext.tree.Panel', { region: 'west', itemId: 'reportTree', width: 300, split: true, rootVisible: false, title: 'Reports',
                store: Ext.create('Ext.data.TreeStore', { root: { expanded: true, children: [] } }),
                listeners: { itemclick: function (view, node) { if (node.isLeaf()) choose(node.get('text')); } }
            });
            Ext.Ajax.request({ url: '<%= Url.Action((string)ViewData["ListAction"] ?? "GetReportList") %>', method: 'POST', params: { includeSystemReports: true }, success: function (response) {
                tree.setRootNode({ expanded: true, children: Ext.decode(response.responseText) });
            } });
            Ext.create('Ext.panel.Panel', { renderTo: 'reports', layout: 'border', height: Math.max(500, Ext.Element.getViewportHeight() - 170), items: [tree,
                { region: 'center', layout: 'border', items: [params, { region: 'center', html: '<iframe id="report-frame" name="report-frame" style="border: 0; width: 100%; height: 100%"></iframe>' }] }] });
        });
    </script>
