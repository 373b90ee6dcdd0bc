/*
 * Stands in for Ext JS 3, which the screen helpers (FormHelper, LayoutHelpers, ExtField, ExtMenu, HtmlGridHelper,
 * ExtUISupport) write their configuration for, and which no registry serves. Loaded after Ext JS 6.2's
 * ext-all.js (npm extjs-gpl): it maps the Ext 3 classes and config keys that the helpers' output uses onto
 * Ext 6, each only as far as that output needs. Script written for Ext 6 runs unchanged beside it.
 *
 *   new Ext.data.JsonStore({ url, root, totalProperty, baseParams, data, sortInfo })  -> ajax proxy and json reader
 *   new Ext.grid.EditorGridPanel({ store, colModel, selModel, bbar: { xtype: 'paging' }, autoExpandColumn })
 *   new Ext.grid.ColumnModel({ columns: [{ header, dataIndex, id, ... }] }), new Ext.grid.RowSelectionModel({ singleSelect })
 *   fields: a field's id is its submitted name; hidden fields stay hidden; xtypes numericfield, xcheckbox,
 *   compositefield; a combo's mode and list template;
 *   datefield values as JavaScript ticks (milliseconds since 1970 UTC), which the server reads and writes;
 *   label forID; LayoutHelpers' tab panels (activeItem, a column layout in a tab).
 */
(function () {
    var copy = function (o) { return Ext.apply({}, o); };

    // Stores --------------------------------------------------------------------------------------------------
    // Ext 3 paged with start/limit and sorted with sort/dir, posting baseParams; an inline data object went
    // through the reader like a reply.
    Ext.define(null, {
        override: 'Ext.data.JsonStore',
        constructor: function (config) {
            var c = copy(config), raw = c.data && !Ext.isArray(c.data) ? c.data : null;
            var reader = { type: 'json', rootProperty: c.root || 'rows', totalProperty: c.totalProperty || 'total' };
            if (c.url || !c.proxy) {
                c.proxy = {
                    type: c.url ? 'ajax' : 'memory', url: c.url, reader: reader, extraParams: c.baseParams || {},
                    actionMethods: { read: 'POST' }, pageParam: false, sortParam: 'sort', directionParam: 'dir', simpleSortMode: true
                };
            }
            if (c.sortInfo) c.sorters = [{ property: c.sortInfo.field, direction: c.sortInfo.direction || 'ASC' }];
            if (raw) { delete c.data; c.autoLoad = false; }
            Ext.each(['url', 'root', 'totalProperty', 'baseParams', 'sortInfo', 'idProperty', 'xtype', 'tag'], function (k) { delete c[k]; });
            this.callParent([c]);
            if (raw) this.loadRawData(raw);
        }
    });

    // Grids ---------------------------------------------------------------------------------------------------
    Ext.define('Ext.grid.ColumnModel', {
        constructor: function (config) {
            this.columnModelConfig = Ext.isArray(config) ? { columns: config } : (config || {});
        }
    });

    Ext.define('Ext.grid.RowSelectionModel', {
        constructor: function (config) {
            var c = config || {};
            this.selModelConfig = { type: 'rowmodel', mode: c.singleSelect === false ? 'MULTI' : 'SINGLE', listeners: c.listeners };
        }
    });

    function column(c, cm, plugins) {
        if (c && Ext.isFunction(c.init)) {                                     // a plugin given as a column (row expander)
            if (plugins.indexOf(c) < 0) plugins.push(c);
            return null;
        }
        var col = Ext.apply(copy(cm.defaults), c);
        if ('header' in col) { col.text = col.header; delete col.header; }
        if (col.id) { col.itemId = col.id; delete col.id; }                    // Ext 6 ids are page-wide
        if (col.css) { col.tdCls = col.css; delete col.css; }
        if (col.fixed) { col.resizable = false; delete col.fixed; }
        if (col.sortable === undefined && cm.defaultSortable !== undefined) col.sortable = cm.defaultSortable;
        if (!col.xtype) col.xtype = 'gridcolumn';
        return col;
    }

    Ext.define('Ext.grid.EditorGridPanel', {
        extend: 'Ext.grid.Panel',
        alias: 'widget.editorgrid',
        constructor: function (config) {
            var c = copy(config), plugins = [].concat(c.plugins || []), editing = false;
            if (c.colModel) {
                var cm = c.colModel.columnModelConfig || c.colModel;
                c.columns = Ext.Array.filter(Ext.Array.map(cm.columns || [], function (col) { return column(col, cm, plugins); }), Ext.identityFn);
                delete c.colModel;
            }
            Ext.each(c.columns, function (col) {
                if (c.autoExpandColumn && col.itemId === c.autoExpandColumn) col.flex = 1;
                if (c.enableHdMenu === false) col.menuDisabled = true;
                if (col.editor) editing = true;
            });
            if (c.selModel && c.selModel.selModelConfig) c.selModel = c.selModel.selModelConfig;
            if (editing) plugins.push({ ptype: 'cellediting', clicksToEdit: c.clicksToEdit || 2 });
            c.plugins = plugins;
            Ext.each(['autoExpandColumn', 'enableHdMenu', 'autoHeight', 'trackMouseOver', 'clicksToEdit'], function (k) { delete c[k]; });
            this.callParent([c]);
        }
    });

    // Ext 3's paging toolbar carried the page size; Ext 6 keeps it on the store.
    Ext.define('Ext.ux.Ext3PagingToolbar', {
        extend: 'Ext.toolbar.Paging',
        alias: 'widget.paging',
        constructor: function (config) {
            if (config.store && config.pageSize) config.store.setPageSize(config.pageSize);
            this.callParent([config]);
        }
    });

    // Fields --------------------------------------------------------------------------------------------------
    // An Ext 3 field without a name was submitted under its id.
    Ext.define(null, {
        override: 'Ext.form.field.Base',
        initComponent: function () {
            if (!this.name && this.id && !this.autoGenId) this.name = this.id;
            this.callParent(arguments);
        }
    });

    // An Ext 3 hidden field stayed out of sight (and without its label) whatever its hidden flag said.
    Ext.define(null, {
        override: 'Ext.form.field.Hidden',
        initComponent: function () {
            this.hidden = true;
            this.callParent(arguments);
        }
    });

    Ext.define('Ext.ux.form.NumericField', {
        extend: 'Ext.form.field.Number',
        alias: 'widget.numericfield',
        decimalPrecision: 10,
        hideTrigger: true
    });

    // The models' flags are ints: -1 set, 0 clear; any other value but empty counts as set (1 in seeded rows).
    Ext.define('Ext.ux.form.XCheckbox', {
        extend: 'Ext.form.field.Checkbox',
        alias: 'widget.xcheckbox',
        inputValue: '-1',
        uncheckedValue: '0',
        isChecked: function (value) {
            return value != null && value !== '' && value !== false && String(value) !== '0' && String(value) !== 'false';
        }
    });

    // Ext 3.3's CompositeField: fields side by side under its one label; a hidden member's Name and Value (its ID is
    // the composite's own).
    Ext.define('Ext.ux.form.CompositeField', {
        extend: 'Ext.form.FieldContainer',
        alias: 'widget.compositefield',
        layout: 'hbox',
        constructor: function (config) {
            var c = copy(config);
            c.items = Ext.Array.map(c.items || [], function (item) {
                item = Ext.apply(copy(item), { hideLabel: true });
                Ext.each(['Name', 'Value'], function (k) { if (k in item) { item[k.toLowerCase()] = item[k]; delete item[k]; } });
                delete item.ID;
                return item;
            });
            this.callParent([c]);
        }
    });

    Ext.define(null, {
        override: 'Ext.form.field.ComboBox',
        constructor: function (config) {
            var c = copy(config);
            if (c.mode) { c.queryMode = c.mode; delete c.mode; }
            if (c.itemSelector) { delete c.tpl; delete c.itemSelector; }       // Ext 3's list template: Ext 6 lists the displayField
            this.callParent([c]);
        }
    });

    Ext.define(null, {
        override: 'Ext.form.field.Date',
        setValue: function (v) {
            if (typeof v === 'number' || (typeof v === 'string' && /^-?\d+(\.\d+)?$/.test(v))) v = new Date(+v);
            return this.callParent([v]);
        },
        getSubmitValue: function () {
            var d = this.getValue();
            return Ext.isDate(d) ? String(d.getTime()) : '';
        }
    });

    Ext.define(null, {
        override: 'Ext.form.Label',
        constructor: function (config) {
            var c = copy(config);
            if (c.forID) { c.forId = c.forID; delete c.forID; }
            this.callParent([c]);
        }
    });

    // LayoutHelpers' tabs make textfield their default type; a column layout in a tab (a config with items and no
    // xtype) is a container all the same.
    Ext.define(null, {
        override: 'Ext.container.Container',
        lookupComponent: function (comp) {
            var type = this.defaultType && Ext.ClassManager.getByAlias('widget.' + this.defaultType);
            if (comp && typeof comp === 'object' && !comp.isComponent && !comp.xtype && !comp.xclass && comp.items && type && !type.prototype.isContainer)
                comp = Ext.apply({ xtype: 'container' }, comp);
            return this.callParent([comp]);
        }
    });

    Ext.define(null, {
        override: 'Ext.tab.Panel',
        constructor: function (config) {
            var c = copy(config);
            if (c.activeItem !== undefined && c.activeTab === undefined) c.activeTab = c.activeItem;
            this.callParent([c]);
        }
    });
})();
