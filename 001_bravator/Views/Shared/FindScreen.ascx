<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    The find screen (Find and MultiFind): search rows over the fields of a grid context, and the matching records in
    that context's grid (Grid/AjaxContextGrid). The context and controller are ViewData["Context"] and
    ViewData["Controller"] (a controller's Find action passes them through TempData to Shared/Find), else the
    controller's own and its "Find" + [Table] or "Find" + controller context. The search rows and the inactive switch
    are the user's (Find/GetSearchCriteria, Find/GetFindSettings), saved at each search (Find/UpdateUserPreferences).
    Opening a record goes to its controller's Edit (else its Create, given the id); in a window opened by app.pick the choice goes back to the opener.
--%>
<%
    var controllerName = ViewData["Controller"] as string ?? ViewContext.RouteData.GetRequiredString("controller");
    var controller = ViewContext.Controller.GetType().Assembly.GetType("bravator.Controllers." + controllerName + "Controller");
    var own = controller == null ? null : (System.Data.Linq.Mapping.TableAttribute)Attribute.GetCustomAttribute(controller, typeof(System.Data.Linq.Mapping.TableAttribute));
    var context = ViewData["Context"] as string ?? new[] { own != null ? "Find" + own.Name : null, "Find" + controllerName }
        .FirstOrDefault(c => c != null && GridHelper.GetUCIGridByContext(c).Any(r => "Field".Equals(r.cProperty, StringComparison.OrdinalIgnoreCase)));
    bool multi = ViewData["Multi"] != null, canAdd = ViewData["DisableAddButton"] == null && controller != null && controller.GetMethods().Any(m => m.Name == "Create" && m.GetParameters().All(p => p.IsOptional));
    var editAction = controller != null && !controller.GetMethods().Any(m => m.Name == "Edit") ? "Create" : "Edit";
%>
    <div id="find"></div>
    <div id="find-custom"></div>
    <script>
        Ext.onReady(function () {
            var context = '<%= HttpUtility.JavaScriptStringEncode(context) %>', root = app.root, controller = '<%= HttpUtility.JavaScriptStringEncode(controllerName) %>';
            var picking = window.parent !== window && window.parent.app && window.parent.app.onPicked;
            var fields = Ext.create('Ext.data.Store', { fields: ['cValue', 'cDefaultLabel', 'nContextElementUID'] });
            var matches = [['Contains', 'Contains'], ['StartsWith', 'Starts with'], ['=', 'Exact'], ['Between', 'Between']];
            var rows = Ext.create('Ext.container.Container', { itemId: 'criteria' });
            var inactive = Ext.create('Ext.form.field.Checkbox', { boxLabel: 'Show inactive', itemId: 'showInactive' });
            var results = Ext.create('Ext.panel.Panel', { layout: 'fit', flex: 1, border: false });

            // One search row: a field of the context, how it matches, and the text (two for a range).
            var addRow = function (c) {
                c = c || {};
                var match = c.between ? 'Between' : c.exact ? '=' : c.starts ? 'StartsWith' : 'Contains';
                rows.add({
                    xtype: 'container', layout: 'hbox', margin: '0 0 4 0', defaults: { margin: '0 4 0 0' }, items: [
                        { xtype: 'combo', itemId: 'field', store: fields, queryMode: 'local', displayField: 'cDefaultLabel', valueField: 'nContextElementUID',
                          editable: false, width: 180, value: c.contextElementUID || (fields.first() && fields.first().get('nContextElementUID')) },
                        { xtype: 'combo', itemId: 'match', store: matches, queryMode: 'local', editable: false, width: 110, value: match,
                          listeners: { change: function (f, v) { f.up().down('#value2').setVisible(v === 'Between'); } } },
                        { xtype: 'textfield', itemId: 'value', width: 200, value: c.value || '', enableKeyEvents: true,
                          listeners: { specialkey: function (f, e) { if (e.getKey() === e.ENTER) search(); } } },
                        { xtype: 'textfield', itemId: 'value2', width: 200, hidden: match !== 'Between' },
                        { xtype: 'button', text: '-', tooltip: 'Remove', handler: function (b) { rows.remove(b.up()); } }
                    ]
                });
            };

            // The rows as DataFilters on the fields' SQL, and as the user's saved search rows.
            var criteria = function () {
                var filters = [], preferences = [];
                rows.items.each(function (row, i) {
                    var field = fields.findRecord('nContextElementUID', row.down('#field').getValue(), 0, false, false, true);
                    var match = row.down('#match').getValue(), value = row.down('#value').getValue(), value2 = row.down('#value2').getValue();
                    if (!field) return;
                    var flags = match === '=' ? 1 : match === 'Between' ? 2 : match === 'StartsWith' ? 4 : 0;
                    preferences.push({ cForm: 'frmFind', cControl: 'ID_Criteria' + i, cProperty: 'Search', cValue: value, cValue2: value2,
                        nContextElementUID: field.get('nContextElementUID'), nOrder: i, lBitMask: flags, nValue1: flags });
                    if (value === '' && value2 === '') return;
                    if (match === 'Between') {
                        if (value !== '') filters.push({ Column: field.get('cValue'), Operation: '>=', Value: value });
                        if (value2 !== '') filters.push({ Column: field.get('cValue'), Operation: '<=', Value: value2 });
                    } else filters.push({ Column: field.get('cValue'), Operation: match, Value: value });
                });
                preferences.push({ cForm: 'frmFind', cControl: 'ID_ShowInactive', cProperty: 'Toolbar', cValue: inactive.getValue() ? '1' : '0' });
                return { filters: filters, preferences: preferences };
            };

            var selected = function () { var grid = results.down('grid'); return grid ? grid.getSelectionModel().getSelection() : []; };
            var choose = function (records) {
                if (!records.length) return;
                if (picking) window.parent.app.picked(records);
                else window.location = root + controller + '/<%= editAction %>/' + records[0].get('UID');
            };

            var search = function () {
                var c = criteria();
                Ext.Ajax.request({
                    url: root + 'Grid/AjaxContextGrid', jsonData: { context: context, filters: c.filters, showInactive: inactive.getValue() },
                    success: function (response) {
                        var grid = new Function('return ' + response.responseText)();
                        <% if (multi) { %>grid.getSelectionModel().setSelectionMode('MULTI');<% } %>
                        grid.on('rowdblclick', function (view, record) { choose([record]); });
                        results.removeAll();
                        results.add(grid);
                    }
                });
                Ext.Ajax.request({ url: root + 'Find/UpdateUserPreferences', jsonData: { context: context, preferences: c.preferences } });
            };

            Ext.create('Ext.panel.Panel', {
                renderTo: 'find', height: Math.max(360, Ext.Element.getViewportHeight() - (picking ? 20 : 170)), layout: { type: 'vbox', align: 'stretch' },
                bodyPadding: 6,
                tbar: [
                    { text: 'Search', itemId: 'search', handler: search },
                    { text: 'Add row', handler: function () { addRow(); } },
                    inactive, '-',
                    { text: <%= multi ? "'Select'" : "'Open'" %>, itemId: 'open', handler: function () { choose(selected()); } },
                    { text: 'Add', itemId: 'add', hidden: <%= (!canAdd).ToString().ToLower() %>, handler: function () { window.location = root + controller + '/Create'; } },
                    { text: 'Fields', itemId: 'fields', handler: function () {
                        app.pick(root + 'Find/ListFields?context=' + encodeURIComponent(context), 'Fields', function (picked) {
                            rows.removeAll();
                            Ext.each(picked, function (f) { addRow({ contextElementUID: f.get('nContextElementUID') }); });
                        });
                    } }
                ],
                items: [rows, results]
            });

            if (!context) { results.update('No search is configured for this screen.'); return; }
            Ext.Ajax.request({ url: root + 'Find/GetFields', params: { context: context }, success: function (response) {
                fields.loadData(Ext.decode(response.responseText).data);
                app.post(root + 'Find/GetFindSettings', { Context: context }, function (settings) { inactive.setValue(settings.showInactive); });
                app.post(root + 'Find/GetSearchCriteria', { cContext: context }, function (saved) {
                    Ext.each(saved, function (c) { addRow(c); });
                    if (!saved.length) addRow();
                    search();
                });
            } });
            Ext.Ajax.request({ url: root + 'Find/GetFindCustomization', params: { context: context }, success: function (response) {
                if (response.responseText) Ext.get('find-custom').setHtml(response.responseText, true);
            } });
        });
    </script>
