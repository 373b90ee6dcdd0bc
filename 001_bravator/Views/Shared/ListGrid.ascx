<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    The grid of a controller's records (the List and Select views render it). Rows come from Grid/LoadData with the
    controller's grid context when one is configured: ViewData["Context"], else the Find screen's context when named
    "Find" + the controller's [Table] or "Find" + the controller (FindUnits, FindAsset). Else they come from the
    controller's ListData action (or the action ViewData["ListData"] names) with the columns of the model's table;
    the page's query string goes along (ListData's own parameters, as Category's type).
    On a list, a record opens (double-click or Open) with the controller's Edit action (else its Create, given the id);
    Add and Delete show when the controller has Create (with no argument it must be given) and Delete. On a select
    screen (ViewData["Select"]), the chosen records go back to the
    screen that opened it (app.pick).
--%>
<%
    // The table: the one the model named after the controller maps, else the controller's [Table].
    var controller = ViewContext.Controller.GetType();
    var name = ViewContext.RouteData.GetRequiredString("controller");
    var model = controller.Assembly.GetType("bravator.Models." + name);
    var own = (System.Data.Linq.Mapping.TableAttribute)Attribute.GetCustomAttribute(controller, typeof(System.Data.Linq.Mapping.TableAttribute));
    var mapped = model == null ? own : (System.Data.Linq.Mapping.TableAttribute)Attribute.GetCustomAttribute(model, typeof(System.Data.Linq.Mapping.TableAttribute)) ?? own;
    var table = mapped != null ? mapped.Name.Replace("dbo.", "") : name;
    var listData = ViewData["ListData"] as string;
    var context = listData != null ? null : new[] { ViewData["Context"] as string, own != null ? "Find" + own.Name : null, "Find" + name }
        .FirstOrDefault(c => c != null && GridHelper.GetUCIGridByContext(c).Any(r => "Field".Equals(r.cProperty, StringComparison.OrdinalIgnoreCase)));
    bool contextGrid = context != null, select = ViewData["Select"] != null;
    var query = Request.QueryString.AllKeys.Where(k => k != null).ToDictionary(k => k, k => Request.QueryString[k] ?? "");
    // The data action is read the way it accepts (a few take GET only).
    var dataAction = controller.GetMethods().FirstOrDefault(m => m.Name == (listData ?? "ListData"));
    var verbs = dataAction == null ? null : (AcceptVerbsAttribute)Attribute.GetCustomAttribute(dataAction, typeof(AcceptVerbsAttribute));
    bool readByGet = dataAction != null && (Attribute.IsDefined(dataAction, typeof(HttpGetAttribute)) || verbs != null && !verbs.Verbs.Contains("POST"));
    if (!contextGrid && dataAction == null) {
%>
    <p id="list">No list is configured for this screen.</p>
<%  return; } %>
    <div id="list"></div>
    <script>
        Ext.onReady(function () {
            var urls = { edit: '<%= Url.Action(controller.GetMethods().Any(m => m.Name == "Edit") ? "Edit" : "Create") %>/', create: '<%= Url.Action("Create") %>', remove: '<%= Url.Action("Delete") %>/' };
            var grid, idField, store, filterColumns;
<% if (contextGrid) { %>
            grid = <%= Html.RenderGrid(context) %>;
            store = grid.getStore();
            idField = 'UID';
            // A filter on a context grid is a DataFilter on the column's own (unaliased) SQL.
            filterColumns = Ext.Array.map(Ext.Array.filter(grid.getColumns(), function (c) { return !c.hidden && c.dataIndex; }), function (c) {
                return [c.Unaliased || c.dataIndex, c.text];
            });
            var filter = function (column, value) {
                store.getProxy().setExtraParam('Filter', value ? Ext.encode([{ Column: column, Operation: 'Contains', Value: value }]) : '');
            };
<% } else { %>
            // The table's columns (GetGridColumns) over the rows of the controller's ListData, which answers with
            // a count and an array of records, under whatever names.
            idField = <%= Html.GetTableIdField(table) %>;
            var columns = Ext.Array.map(<%= Html.GetGridColumns(table) %>, function (c) {
                var col = Ext.apply({ text: c.header }, c);
                delete col.header;
                // A date column: ListData writes dates as "\/Date(ms)\/".
                if (c.renderer === Ext.util.Format.date) { col.renderer = Ext.util.Format.dateRenderer(Ext.Date.defaultFormat); col.date = true; }
                return col;
            });
            store = Ext.create('Ext.data.Store', {
                fields: [idField].concat(Ext.Array.map(columns, function (c) {
                    return c.date ? { name: c.dataIndex, type: 'date', dateFormat: 'MS' } : c.dataIndex;
                })),
                remoteSort: true, pageSize: 25, autoLoad: true,
                proxy: {
                    type: 'ajax', url: '<%= Url.Action(listData ?? "ListData") %>', actionMethods: { read: '<%= readByGet ? "GET" : "POST" %>' }, extraParams: Ext.apply({ includeInactive: false }, { <%= string.Join(", ", query.Select(q => "'" + HttpUtility.JavaScriptStringEncode(q.Key) + "': '" + HttpUtility.JavaScriptStringEncode(q.Value) + "'")) %> }),
                    startParam: 'recordStart', limitParam: 'recordCount', pageParam: false,
                    sortParam: 'sortColumn', directionParam: 'sortDirection', simpleSortMode: true,
                    reader: {
                        type: 'json', rootProperty: 'rows', totalProperty: 'total',
                        transform: function (reply) {
                            var rows = [], total;
                            Ext.Object.each(reply, function (k, v) { if (Ext.isArray(v) && !rows.length) rows = v; else if (typeof v === 'number' && total === undefined) total = v; });
                            return { rows: rows, total: total === undefined ? rows.length : total };
                        }
                    }
                }
            });
            grid = Ext.create('Ext.grid.Panel', { store: store, columns: columns, bbar: { xtype: 'pagingtoolbar', store: store, displayInfo: true } });
            filterColumns = Ext.Array.map(Ext.Array.filter(columns, function (c) { return !c.hidden; }), function (c) { return [c.dataIndex, c.text]; });
            var filter = function (column, value) {
                store.getProxy().setExtraParam('filterColumn', value ? column : '');
                store.getProxy().setExtraParam('filterValue', value || '');
            };
<% } %>
            var selected = function () { var r = grid.getSelectionModel().getSelection()[0]; return r && r.get(idField); };
            var open = function (id) { if (id != null) window.location = urls.edit + id; };
            var choose = function (records) { if (records.length) window.parent.app.picked(records); };
            var filterColumn = Ext.create('Ext.form.field.ComboBox', { itemId: 'filterColumn', store: filterColumns, value: filterColumns.length ? filterColumns[0][0] : null, queryMode: 'local', editable: false, width: 160 });
            var filterValue = Ext.create('Ext.form.field.Text', { itemId: 'filterValue', emptyText: 'Contains', width: 160 });
            var search = function () { filter(filterColumn.getValue(), filterValue.getValue()); store.loadPage(1); };
            filterValue.on('specialkey', function (f, e) { if (e.getKey() === e.ENTER) search(); });
            grid.addDocked({
                xtype: 'toolbar', dock: 'top', items: <% if (select) { %>[
                    { text: 'Select', itemId: 'select', handler: function () { choose(grid.getSelectionModel().getSelection()); } },
                    '-', filterColumn, filterValue, { text: 'Search', handler: search }
                ]<% } else { %>[
                    { text: 'Add', itemId: 'add', hidden: <%= (!controller.GetMethods().Any(m => m.Name == "Create" && m.GetParameters().All(p => p.IsOptional))).ToString().ToLower() %>, handler: function () { window.location = urls.create; } },
                    { text: 'Open', itemId: 'open', handler: function () { open(selected()); } },
                    { text: 'Delete', itemId: 'delete', hidden: <%= (controller.GetMethods().All(m => m.Name != "Delete")).ToString().ToLower() %>, handler: function () {
                        var id = selected();
                        if (id != null) Ext.Msg.confirm('Delete', 'Delete the selected record?', function (b) { if (b === 'yes') app.post(urls.remove + id, {}, function () { store.reload(); }); });
                    } },
                    '-', filterColumn, filterValue, { text: 'Search', handler: search }
                ]<% } %>
            });
            grid.on('rowdblclick', function (view, record) { <%= select ? "choose([record]);" : "open(record.get(idField));" %> });
            Ext.create('Ext.panel.Panel', { renderTo: 'list', layout: 'fit', height: Math.max(300, Ext.Element.getViewportHeight() - (window.parent !== window ? 20 : 170)), items: [grid] });
        });
    </script>
