<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="bravator.Helpers" %>
<%@ Import Namespace="bravator.Models" %>
<%--
    UCIController.List, the screen configuration: a screen (a model, as its edit screen names its fields) and one of its
    fields, then the field's settings as UCIData keeps them: shown (ChangeControlVisibility), editable
    (ChangeControlDisability), required (SecurityGroup/SetIsRequired) and its control (ChangeControlType); the groups
    its security names (UCI/GetFieldSecurity), edited on SecurityGroup/EditControlSecurity; and, for a drop-down, its
    list: the entries in order (UCI/GetControlComboData) chosen from all entries (UCI/GetAvailableComboData), saved with
    UCI/SubmitComboDataChanges; new entries (AddNewAvailableComboData), deleted ones (DeleteAvailableComboData), and the
    field whose list it takes instead (AddComboLink, UCI/ViewComboRelationships). The query may name Screen and Field.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <%
        // The screens: the models mapped to a table, each with its mapped columns.
        var screens = typeof(MetTrackModel).Assembly.GetTypes()
            .Where(t => t.Namespace == "bravator.Models" && typeof(MetTrackModel).IsAssignableFrom(t) && !t.IsAbstract && Attribute.IsDefined(t, typeof(System.Data.Linq.Mapping.TableAttribute)))
            .OrderBy(t => t.Name)
            .ToDictionary(t => t.Name, t => t.GetProperties().Where(p => Attribute.IsDefined(p, typeof(System.Data.Linq.Mapping.ColumnAttribute))).Select(p => p.Name).OrderBy(n => n).ToList());
        // The settings as stored: model → field → property → value.
        var settings = UCIData.GetList().Where(u => u.cModel != null && u.cField != null && new[] { "Visible", "Enabled", "Required", "ControlType" }.Contains(u.cProperty))
            .GroupBy(u => u.cModel).ToDictionary(m => m.Key, m => m.GroupBy(u => u.cField).ToDictionary(f => f.Key, f => f.GroupBy(u => u.cProperty).ToDictionary(p => p.Key, p => p.Last().cValue)));
    %>
    <h2 id="list-title"><% Html.RenderPartial("Title"); %></h2>
    <div id="uci"></div>
    <script>
        Ext.onReady(function () {
            var root = app.root, screens = <%= screens.ToJSON() %>, settings = <%= settings.ToJSON() %>;
            var yes = function (v, fallback) { return v == null ? fallback : /^(1|-1|true)$/i.test(String(v)); };
            var screen = function () { return form.down('#screen').getValue(); }, field = function () { return form.down('#field').getValue(); };
            var setting = function (property) { var m = settings[screen()] || {}, f = m[field()] || {}; return f[property]; };
            var remember = function (property, value) {
                var m = settings[screen()] = settings[screen()] || {}, f = m[field()] = m[field()] || {};
                f[property] = String(value);
            };
            var xml = function (text) {
                return Ext.Array.map(Ext.Array.from(new DOMParser().parseFromString(text, 'text/xml').getElementsByTagName('A')), function (a) {
                    var row = {};
                    Ext.each(Ext.Array.from(a.childNodes), function (n) { row[n.nodeName] = n.textContent; });
                    return row;
                });
            };
            var listed = Ext.create('Ext.data.Store', { fields: ['nAvailableComboDataUID', 'cText'] });
            var available = Ext.create('Ext.data.Store', { fields: ['nAvailableComboDataUID', 'cText'] });
            var groups = Ext.create('Ext.data.Store', { fields: ['cGroupName', 'lVisible', 'lEnabled'] });
            var loading = false;

            // The chosen field's settings, security and list.
            var load = function () {
                if (!screen() || !field()) return;
                loading = true;
                form.down('#visible').setValue(yes(setting('Visible'), true));
                form.down('#enabled').setValue(yes(setting('Enabled'), true));
                form.down('#required').setValue(yes(setting('Required'), false));
                form.down('#controlType').setValue((setting('ControlType') || '').toLowerCase() || null);
                loading = false;
                form.down('#fieldPanel').setDisabled(false);
                Ext.Ajax.request({ url: root + 'UCI/GetFieldSecurity', params: { Screen: screen(), FieldName: field() }, success: function (response) {
                    groups.loadData(Ext.Array.filter(Ext.decode(response.responseText).Value, function (g) { return g.lVisible || g.lEnabled; }));
                } });
                Ext.Ajax.request({ url: root + 'UCI/GetControlComboData', params: { table: screen(), column: field() }, success: function (response) { listed.loadData(xml(response.responseText)); } });
                Ext.Ajax.request({ url: root + 'UCI/GetAvailableComboData', success: function (response) { available.loadData(xml(response.responseText)); } });
                Ext.Ajax.request({ url: root + 'UCI/GetComboMetaData', params: { table: screen(), column: field() }, success: function (response) {
                    var link = xml(response.responseText)[0];
                    form.down('#linked').setValue(link && link.AModel ? link.AModel + ' - ' + link.AField : '');
                } });
            };
            var change = function (url, params, property, value) {
                if (loading) return;
                Ext.Ajax.request({ url: root + url, params: Ext.apply({ table: screen(), field: field() }, params), success: function () { remember(property, value); } });
            };
            var saveList = function () {
                var uids = [];
                listed.each(function (r) { uids.push(r.get('nAvailableComboDataUID')); });
                Ext.Ajax.request({ url: root + 'UCI/SubmitComboDataChanges', params: { table: screen(), column: field(), UIDs: uids.length ? uids : [0] }, success: function () { Ext.toast('List saved'); } });
            };
            var selectedIn = function (grid) { return grid.getSelectionModel().getSelection()[0]; };

            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'uci', itemId: 'uciForm', width: 900, bodyPadding: 10,
                items: [{
                    xtype: 'container', layout: 'hbox', defaults: { margin: '0 10 10 0' }, items: [
                        { xtype: 'combo', itemId: 'screen', fieldLabel: 'Screen', labelWidth: 60, width: 320, queryMode: 'local', forceSelection: true, anyMatch: true,
                          store: Ext.Object.getKeys(screens), listeners: { select: function (c, r) {
                              form.down('#field').getStore().loadData(Ext.Array.map(screens[c.getValue()], function (f) { return [f]; }));
                              form.down('#field').clearValue();
                              form.down('#fieldPanel').setDisabled(true);
                          } } },
                        { xtype: 'combo', itemId: 'field', fieldLabel: 'Field', labelWidth: 50, width: 320, queryMode: 'local', forceSelection: true, anyMatch: true,
                          store: Ext.create('Ext.data.ArrayStore', { fields: ['field1'] }), displayField: 'field1', valueField: 'field1', listeners: { select: load } }
                    ]
                }, {
                    xtype: 'panel', itemId: 'fieldPanel', disabled: true, border: false, layout: 'hbox', defaults: { margin: '0 10 0 0' }, items: [{
                        xtype: 'fieldset', title: 'Settings', width: 280, items: [
                            { xtype: 'checkbox', itemId: 'visible', boxLabel: 'Visible', listeners: { change: function (f, v) { change('UCI/ChangeControlVisibility', { visible: v }, 'Visible', v); } } },
                            { xtype: 'checkbox', itemId: 'enabled', boxLabel: 'Enabled', listeners: { change: function (f, v) { change('UCI/ChangeControlDisability', { enabled: v }, 'Enabled', v); } } },
                            { xtype: 'checkbox', itemId: 'required', boxLabel: 'Required', listeners: { change: function (f, v) { change('SecurityGroup/SetIsRequired', { required: v }, 'Required', v); } } },
                            { xtype: 'combo', itemId: 'controlType', fieldLabel: 'Control', labelWidth: 60, queryMode: 'local', editable: false,
                              store: ['textbox', 'memo', 'number', 'datepicker', 'checkbox', 'combo', 'lookup'],
                              listeners: { select: function (c) { change('UCI/ChangeControlType', { xtype: c.getValue() }, 'ControlType', c.getValue()); } } },
                            { xtype: 'grid', itemId: 'security', title: 'Field security', height: 160, store: groups,
                              columns: [{ text: 'Group', dataIndex: 'cGroupName', flex: 1 }, { xtype: 'booleancolumn', text: 'Visible', dataIndex: 'lVisible', width: 60 }, { xtype: 'booleancolumn', text: 'Enabled', dataIndex: 'lEnabled', width: 60 }],
                              tbar: [{ text: 'Edit security', itemId: 'editSecurity', handler: function () {
                                  window.location = root + 'SecurityGroup/EditControlSecurity?Screen=' + encodeURIComponent(screen()) + '&Control=' + encodeURIComponent(field());
                              } }] }
                        ]
                    }, {
                        xtype: 'fieldset', title: 'Drop-down list', flex: 1, items: [{
                            xtype: 'container', layout: 'hbox', items: [
                                { xtype: 'grid', itemId: 'listed', title: 'In the list', height: 240, flex: 1, store: listed, columns: [{ text: 'Entry', dataIndex: 'cText', flex: 1 }],
                                  tbar: [
                                      { text: 'Up', itemId: 'up', handler: function () { var g = this.up('grid'), r = selectedIn(g), i = listed.indexOf(r); if (r && i > 0) { listed.removeAt(i); listed.insert(i - 1, r); g.getSelectionModel().select(r); } } },
                                      { text: 'Remove', itemId: 'removeEntry', handler: function () { var r = selectedIn(this.up('grid')); if (r) listed.remove(r); } },
                                      { text: 'Save list', itemId: 'saveList', handler: saveList }
                                  ] },
                                { xtype: 'grid', itemId: 'available', title: 'All entries', height: 240, flex: 1, margin: '0 0 0 10', store: available, columns: [{ text: 'Entry', dataIndex: 'cText', flex: 1 }],
                                  tbar: [
                                      { text: 'Add to list', itemId: 'addEntry', handler: function () {
                                          var r = selectedIn(this.up('grid'));
                                          if (r && listed.findExact('nAvailableComboDataUID', r.get('nAvailableComboDataUID')) < 0) listed.add({ nAvailableComboDataUID: r.get('nAvailableComboDataUID'), cText: r.get('cText') });
                                      } },
                                      { text: 'New', itemId: 'newEntry', handler: function () {
                                          Ext.Msg.prompt('New entry', 'Text', function (b, text) {
                                              if (b === 'ok' && text) Ext.Ajax.request({ url: root + 'UCI/AddNewAvailableComboData', params: { value: text }, success: load });
                                          });
                                      } },
                                      { text: 'Delete', itemId: 'deleteEntry', handler: function () {
                                          var r = selectedIn(this.up('grid'));
                                          if (r) Ext.Ajax.request({ url: root + 'UCI/DeleteAvailableComboData', params: { uID: [r.get('nAvailableComboDataUID')] }, success: function (response) {
                                              if (response.responseText !== '0') Ext.Msg.alert('Delete', 'The entry is in use.');
                                              load();
                                          } });
                                      } }
                                  ] }
                            ]
                        }, {
                            xtype: 'container', layout: 'hbox', margin: '10 0 0 0', items: [
                                { xtype: 'displayfield', itemId: 'linked', fieldLabel: 'Takes the list of', labelWidth: 110, flex: 1 },
                                { xtype: 'button', text: 'Take list of…', itemId: 'link', handler: function () {
                                    Ext.Msg.prompt('Take the list of', 'Screen - Field', function (b, text) {
                                        var parts = (text || '').split(/\s*-\s*/);
                                        if (b === 'ok' && parts.length === 2) Ext.Ajax.request({ url: root + 'UCI/AddComboLink', params: { table: screen(), column: field(), targetTable: parts[0], targetColumn: parts[1] }, success: function (response) {
                                            if (response.responseText) Ext.Msg.alert('Link', response.responseText);
                                            load();
                                        } });
                                    });
                                } },
                                { xtype: 'button', text: 'Relationships', itemId: 'relationships', margin: '0 0 0 6', handler: function () {
                                    window.location = root + 'UCI/ViewComboRelationships?cModel=' + encodeURIComponent(screen()) + '&cField=' + encodeURIComponent(field());
                                } }
                            ]
                        }]
                    }]
                }]
            });
            // Screen and Field from the query (the screens that link back here).
            var query = Ext.Object.fromQueryString(location.search);
            if (query.Screen && screens[query.Screen]) {
                var s = form.down('#screen'); s.setValue(query.Screen); s.fireEvent('select', s, null);
                if (query.Field) { form.down('#field').setValue(query.Field); load(); }
            }
        });
    </script>
</asp:Content>
