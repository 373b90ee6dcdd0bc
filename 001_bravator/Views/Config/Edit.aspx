<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="bravator.Helpers" %>
<%@ Import Namespace="System.Data.Linq.Mapping" %>
<%--
    Screen configuration (Config/Edit): the fields of a screen (a model mapped to a table, as the edit screens name
    their fields' model, or another screen by its name, as the calibration software's METCAL… screens), each field's
    label, tooltip, visibility, enabling and control as the screen configuration has them (Label/List), saved with
    Config/UpdateFieldConfig; a field named anew is added to its screen.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Field Configuration</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="config-title">Field Configuration</h2>
    <div id="config"></div>
    <%
        // Each screen's model and its mapped columns.
        var screens = typeof(bravator.Models.MetTrackModel).Assembly.GetTypes()
            .Where(t => t.Namespace == "bravator.Models" && Attribute.IsDefined(t, typeof(TableAttribute)))
            .OrderBy(t => t.Name)
            .ToDictionary(t => t.Name, t => t.GetProperties().Where(p => Attribute.IsDefined(p, typeof(ColumnAttribute))).Select(p => p.Name).ToList());
    %>
    <script>
        Ext.onReady(function () {
            var root = app.root, screens = <%= screens.ToJSON() %>, model = null;
            var controls = ['TextBox', 'Number', 'DatePicker', 'Combo', 'Lookup', 'Checkbox', 'Memo'];
            var fields = Ext.create('Ext.data.Store', { fields: ['fieldName', 'fieldLabel', 'fieldTooltip', 'isVisible', 'isEnabled', 'renderType'] });

            // The model's columns, with the configuration of those that have one.
            var load = function (select) {
                Ext.Ajax.request({ url: root + 'Label/List', params: { Table: model }, success: function (response) {
                    var config = {};
                    Ext.each(Ext.decode(response.responseText).configList, function (c) { config[c.fieldName] = c; });
                    var names = Ext.Array.merge(screens[model] || [], Ext.Object.getKeys(config));
                    fields.loadData(Ext.Array.map(names, function (name) {
                        var c = config[name] || {};
                        return { fieldName: name, fieldLabel: c.fieldLabel, fieldTooltip: c.fieldTooltip, isVisible: c.isVisible !== false, isEnabled: c.isEnabled !== false, renderType: c.renderType };
                    }));
                    if (select) grid.getSelectionModel().select(fields.findRecord('fieldName', select, 0, false, false, true) || []);
                } });
            };

            var form = Ext.create('Ext.form.Panel', {
                id: 'field-config', title: 'Field', width: 380, bodyPadding: 10, defaults: { anchor: '100%', labelWidth: 90 }, disabled: true,
                items: [
                    { xtype: 'textfield', name: 'Field', fieldLabel: 'Field', allowBlank: false },
                    { xtype: 'textfield', name: 'Label', fieldLabel: 'Label' },
                    { xtype: 'textfield', name: 'Tooltip', fieldLabel: 'Tooltip' },
                    { xtype: 'combo', name: 'Type', fieldLabel: 'Control', store: controls, queryMode: 'local', editable: false, value: 'TextBox' },
                    { xtype: 'checkbox', name: 'Hidden', fieldLabel: 'Hidden', inputValue: 'true', uncheckedValue: 'false' },
                    { xtype: 'checkbox', name: 'Disabled', fieldLabel: 'Disabled', inputValue: 'true', uncheckedValue: 'false' }
                ],
                buttons: [{ text: 'Save', itemId: 'save', handler: function () {
                    var values = form.getForm().getValues(), field = values.Field;
                    if (form.getForm().isValid()) app.post(root + 'Config/UpdateFieldConfig', Ext.apply(values, { Model: model }), function () { load(field); });
                } }]
            });

            var grid = Ext.create('Ext.grid.Panel', {
                id: 'config-fields', title: 'Fields', flex: 1, store: fields,
                columns: [
                    { text: 'Field', dataIndex: 'fieldName', width: 150 }, { text: 'Label', dataIndex: 'fieldLabel', flex: 1 },
                    { text: 'Control', dataIndex: 'renderType', width: 90 },
                    { text: 'Visible', dataIndex: 'isVisible', width: 60, renderer: function (v) { return v ? 'Yes' : 'No'; } },
                    { text: 'Enabled', dataIndex: 'isEnabled', width: 60, renderer: function (v) { return v ? 'Yes' : 'No'; } }
                ],
                tbar: [{ xtype: 'combo', itemId: 'screen', fieldLabel: 'Screen', labelWidth: 50, width: 320, store: Ext.Object.getKeys(screens), queryMode: 'local',
                    anyMatch: true, listeners: { change: { buffer: 500, fn: function (c, v) { model = v; form.reset(); form.setDisabled(!v); if (v) load(); } } } },
                    { text: 'New field', itemId: 'newField', handler: function () { grid.getSelectionModel().deselectAll(); form.reset(); } }],
                listeners: { select: function (m, r) {
                    form.getForm().setValues({ Field: r.get('fieldName'), Label: r.get('fieldLabel'), Tooltip: r.get('fieldTooltip'), Type: r.get('renderType') || 'TextBox',
                        Hidden: !r.get('isVisible'), Disabled: !r.get('isEnabled') });
                } }
            });
            Ext.create('Ext.panel.Panel', { renderTo: 'config', height: 460, width: 1000, layout: { type: 'hbox', align: 'stretch' }, border: false,
                items: [grid, { xtype: 'splitter' }, form] });
        });
    </script>
</asp:Content>
