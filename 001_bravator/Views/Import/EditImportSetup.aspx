<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.ImportSetup>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- ImportController.EditImportSetup (ImportSetup/Create, Edit): how an import reads its file: the definition that
     names each column's field (EditImportDefinition), the separator and the date formats (guessed from a sample file by
     GetSeparatorAndDateFormat), and the records new ones point at when the file names none (the default facility, type
     and user, and further defaults: CreateImportDefault, RemoveImportDefault). Saved by posting to EditImportSetup;
     deleted with ImportSetup/Delete. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Import Setup</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="setup-title">Import Setup</h2>
    <%
        var id = Model.nImportSetupUID > 0 ? Model.nImportSetupUID : 0;
        var definitions = bravator.Models.ImportDefinition.GetList().ToList().OrderBy(d => d.cDescription).Select(d => new object[] { d.nImportDefinitionUID.ToEnString(), d.cDescription }).ToList();
        Func<IEnumerable<object[]>, List<object[]>> list = rows => rows.ToList();
        var facilities = list(bravator.Models.Facility.GetList().ToList().OrderBy(f => f.cFacilityName).Select(f => new object[] { f.nFacilityUID.ToEnString(), f.cFacilityName }));
        var types = list(bravator.Models.Type.GetList().ToList().OrderBy(t => t.cModelNumber).Select(t => new object[] { t.nTypeUID.ToEnString(), (t.cModelNumber + " " + t.cDescription).Trim() }));
        var users = list(bravator.Models.User.GetList().ToList().OrderBy(u => u.cUsername).Select(u => new object[] { u.nUserUID.ToEnString(), u.cUsername }));
        var defaults = id == 0 ? new List<object>() : bravator.Models.ImportDefault.GetList(d => d.nImportSetupUID == id).ToList()
            .Select(d => (object)new { d.nImportDefaultUID, d.cTableName, d.cColumnName, d.nDefaultRecordUID }).ToList();
        Func<decimal, string> key = v => v > 0 ? v.ToEnString().ToJSON() : "null";
    %>
    <div id="setup"></div>
    <script>
        Ext.onReady(function () {
            var root = '<%= Url.Content("~/Import/") %>', id = <%= id.ToEnString() %>;
            var combo = function (name, label, data, value) {
                return { xtype: 'combo', name: name, fieldLabel: label, store: data, queryMode: 'local', forceSelection: true, anyMatch: true, value: value };
            };
            var definition = Ext.create('Ext.form.field.ComboBox', Ext.apply(combo('nImportDefinitionUID', null, <%= definitions.ToJSON() %>, <%= key(Model.nImportDefinitionUID) %>), { flex: 1, allowBlank: false, fieldLabel: 'Definition', hideLabel: true }));
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'setup', itemId: 'setupForm', width: 700, bodyPadding: 10, defaults: { anchor: '100%', labelWidth: 160 },
                items: [
                    <%= Html.Field(m => m.cDescription) %>,
                    { xtype: 'fieldcontainer', fieldLabel: 'Definition', layout: 'hbox', items: [definition,
                        { xtype: 'button', text: 'New', itemId: 'newDefinition', margin: '0 0 0 4', handler: function () { window.location = root + 'EditImportDefinition/0'; } },
                        { xtype: 'button', text: 'Edit', itemId: 'editDefinition', margin: '0 0 0 4', handler: function () {
                            if (definition.getValue()) window.location = root + 'EditImportDefinition/' + definition.getValue(); } }] },
                    { xtype: 'filefield', name: 'iFile', itemId: 'sample', fieldLabel: 'Guess from a sample', buttonText: 'Choose…', listeners: { change: function () { guess(); } } },
                    <%= Html.Field(m => m.cSeparator) %>,
                    <%= Html.Field(m => m.lUseTab) %>,
                    <%= Html.Field(m => m.cDateFormat1) %>,
                    <%= Html.Field(m => m.cDateFormat2) %>,
                    <%= Html.Field(m => m.cDateFormat3) %>,
                    <%= Html.Field(m => m.cDateFormat4) %>,
                    <%= Html.Field(m => m.lConvertToCaps) %>,
                    <%= Html.Field(m => m.lUseInCalStandardsOnly) %>,
                    combo('nDefaultFacilityUID', 'Default facility', <%= facilities.ToJSON() %>, <%= key(Model.nDefaultFacilityUID) %>),
                    combo('nDefaultTypeUID', 'Default type', <%= types.ToJSON() %>, <%= key(Model.nDefaultTypeUID) %>),
                    combo('nDefaultUserUID', 'Default user', <%= users.ToJSON() %>, <%= key(Model.nDefaultUserUID) %>)
                ],
                buttons: [
                    { text: 'Save', itemId: 'save', handler: function () {
                        app.submit(form, root + 'EditImportSetup/' + id, function (reply) { window.location = root + 'EditImport/0?nImportSetupUID=' + reply.message; });
                    } },
                    { text: 'Delete', itemId: 'deleteSetup', hidden: id == 0, handler: function () {
                        app.post('<%= Url.Action("Delete", "ImportSetup") %>', { id: id }, function () { window.location = root + 'EditImport/0'; });
                    } },
                    { text: 'Cancel', itemId: 'cancel', handler: function () { window.location = root + 'EditImport/0'; } }
                ]
            });
            app.required(form, ['ImportSetup']);
            // The separator and date formats of a sample data file.
            var guess = function () {
                form.getForm().submit({ url: root + 'GetSeparatorAndDateFormat', clientValidation: false, success: function (f, action) {
                    Ext.each(Ext.decode(action.result.message).setupInfo, function (item) {
                        var field = form.getForm().findField(item.name === 'separator' ? 'cSeparator' : 'cDateFormat' + item.name.substr(10));
                        if (field) field.setValue(item.value);
                    });
                } });
            };
            if (id > 0) {
                // Further defaults: a table's column and the record it takes (GetModelList, GetFieldList, GetTableValues).
                var load = function (url, params, target, valueOf) {
                    Ext.Ajax.request({ url: root + url, method: 'POST', params: params, success: function (response) {
                        target.getStore().loadData(Ext.Array.map(Ext.decode(response.responseText).data, function (d) { return [valueOf ? d.value : d.name, d.name]; }));
                    } });
                };
                var table = Ext.create('Ext.form.field.ComboBox', { itemId: 'defaultTable', fieldLabel: 'Table', store: [], queryMode: 'local', forceSelection: true, listeners: { select: function (c, r) {
                    load('GetFieldList', { objectId: r.get('field1') }, column); load('GetTableValues', { tableName: r.get('field2') }, record, true);
                } } });
                var column = Ext.create('Ext.form.field.ComboBox', { itemId: 'defaultColumn', fieldLabel: 'Column', store: [], queryMode: 'local', forceSelection: true });
                var record = Ext.create('Ext.form.field.ComboBox', { itemId: 'defaultRecord', fieldLabel: 'Record', store: [], queryMode: 'local', forceSelection: true });
                load('GetModelList', {}, table, true);
                Ext.create('Ext.grid.Panel', {
                    renderTo: 'setup', itemId: 'defaultsGrid', title: 'Defaults', width: 700, height: 220, margin: '10 0 0 0',
                    store: { fields: ['nImportDefaultUID', 'cTableName', 'cColumnName', 'nDefaultRecordUID'], data: <%= defaults.ToJSON() %> },
                    columns: [{ text: 'Table', dataIndex: 'cTableName', flex: 1 }, { text: 'Column', dataIndex: 'cColumnName', flex: 1 }, { text: 'Record', dataIndex: 'nDefaultRecordUID' }],
                    tbar: [table, column, record, { text: 'Add', itemId: 'addDefault', handler: function () {
                        app.post(root + 'CreateImportDefault', { nImportSetupUID: id, cTableName: table.getRawValue(), cColumnName: column.getValue(), nDefaultRecordUID: record.getValue() },
                            function () { window.location.reload(); });
                    } }, { text: 'Remove', itemId: 'removeDefault', handler: function () {
                        var r = this.up('grid').getSelectionModel().getSelection()[0];
                        if (r) app.post(root + 'RemoveImportDefault', { id: r.get('nImportDefaultUID') }, function () { window.location.reload(); });
                    } }]
                });
            }
        });
    </script>
</asp:Content>
