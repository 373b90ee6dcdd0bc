<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    The type screen (Create, Clone and Edit): the shared edit form of the type's fields, with the type's extended
    fields (ExtendedData/GetExtendedData, saved with the type as the form's ExtendedData) and, once saved, its
    procedure defaults (grid context FillgrdProcedures, kept on the TypeProcedureDefault screen) and files (grid
    context FillgrdTypeFiles; Type/AttachFile, OpenFile and RemoveTypeFile).
    A clone (Type/Clone) gets the source type, its extended row, its procedure defaults and its files as JSON in
    mNotes, mUncertaintyNotes, mReceivingNotes and mAccuracy (TypeHelper.GetCloneInfo): the form takes the source's
    values, and the procedure defaults and files go along with the new type (TypeProcedureDefaultsToClone,
    TypeFilesToClone).
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <%
        var type = (bravator.Models.Type)Model;
        bool clone = ViewContext.RouteData.GetRequiredString("action") == "Clone";
        decimal id = clone || type == null ? -1 : type.nTypeUID;
    %>
    <h2 id="edit-title"><% Html.RenderPartial("Title"); %></h2>
    <% if (ViewData["AssetCount"] != null) { %><p id="asset-count"><%: ViewData["AssetCount"] %> asset(s) are of this type.</p><% } %>
    <% Html.RenderPartial("EditForm"); %>
    <div id="type-extended"></div>
    <div id="type-procedures"></div>
    <div id="type-files"></div>
    <script>
        Ext.onReady(function () {
            var root = app.root, id = <%= id %>, form = Ext.ComponentQuery.query('#editForm')[0], basic = form.getForm();
            var decode = function (text) { return text ? new Function('return ' + text)() : null; };
            var toClone = { procedures: '', files: '' };

            // The extended fields: one field per defined field of TypesEx, by its data type; their values go with the
            // form as the JSON array ExtendedData ([{ Name, Value }]).
            var extended = Ext.create('Ext.form.FieldSet', { title: 'Extended Data', itemId: 'extended', hidden: true, defaults: { anchor: '100%', labelWidth: 160 } });
            form.insert(form.items.getCount(), extended);
            form.add({ xtype: 'hiddenfield', name: 'ExtendedData' }, { xtype: 'hiddenfield', name: 'TypeProcedureDefaultsToClone' }, { xtype: 'hiddenfield', name: 'TypeFilesToClone' });
            var collect = function () {
                var values = [];
                extended.items.each(function (f) {
                    var v = f.getValue();
                    if (Ext.isDate(v)) v = Ext.Date.format(v, 'Y-m-d H:i:s');
                    values.push({ Name: f.exName, Value: v === null || v === undefined ? '' : String(v) });
                });
                basic.findField('ExtendedData').setValue(values.length ? Ext.encode(values) : '');
                basic.findField('TypeProcedureDefaultsToClone').setValue(toClone.procedures);
                basic.findField('TypeFilesToClone').setValue(toClone.files);
            };
            var save = form.down('#save');
            save.setHandler(function () { collect(); app.submit(form, '<%= HttpUtility.JavaScriptStringEncode(Request.Path) %>', function () { window.location = '<%= Url.Action("List") %>'; }); });
            var addExtended = function (records) {
                Ext.each(records, function (r) {
                    var config = { fieldLabel: r.DisplayName, exName: r.Name, name: 'ex_' + r.Name, value: r.Value };
                    switch (r.nDataType) {
                        case 1: case 6: Ext.apply(config, { xtype: 'numberfield', decimalPrecision: 6 }); break;
                        case 3: Ext.apply(config, { xtype: 'combo', queryMode: 'local', store: [] }); break;
                        case 4: Ext.apply(config, { xtype: 'datefield', value: r.Value === '' ? null : new Date(r.Value) }); break;
                        case 5: Ext.apply(config, { xtype: 'timefield', value: r.Value === '' ? null : new Date(r.Value) }); break;
                        case 7: Ext.apply(config, { xtype: 'textareafield' }); break;
                        case 8: Ext.apply(config, { xtype: 'combo', queryMode: 'local', editable: false, store: ['Yes', 'No'] }); break;
                        default: config.xtype = 'textfield';
                    }
                    var field = extended.add(config);
                    if (r.nDataType === 3) app.post(root + 'AvailableComboData/GetComboData', { model: 'TypesEx', field: r.Name }, function (reply) { field.getStore().loadData(Ext.Array.map(reply.options, function (o) { return [o]; })); });
                });
                extended.setVisible(records.length > 0);
            };

            // A clone starts from the source type's values; its procedure defaults and files are saved with it.
            var source = <%= clone ? "decode(" + (type.mNotes ?? "").ToJSON() + ")" : "null" %>;
            if (source) {
                delete source.nTypeUID;
                basic.setValues(source);
                toClone.procedures = <%= (clone ? type.mReceivingNotes ?? "" : "").ToJSON() %>;
                toClone.files = <%= (clone ? type.mAccuracy ?? "" : "").ToJSON() %>;
            }
            var sourceExtended = <%= clone ? "decode(" + (type.mUncertaintyNotes ?? "").ToJSON() + ")" : "null" %>;
            Ext.Ajax.request({ url: root + 'ExtendedData/GetExtendedData', params: { Type: 'Types', ID: id }, success: function (response) {
                var records = Ext.decode(response.responseText).records;
                if (sourceExtended) Ext.each(records, function (r) { var v = sourceExtended[r.Name]; r.Value = v === null || v === undefined ? '' : v; });
                addExtended(records);
            } });
            if (id <= 0) return;

            form.down('#cancel').up('toolbar').insert(0, { text: 'Clone', itemId: 'clone', handler: function () {
                window.location = root + 'Type/Clone/' + id + '?utcOffset=' + (-new Date().getTimezoneOffset() / 60);
            } });

            // A record of the type's grids opens in a window; the window closes when its screen goes back to its list.
            var editIn = function (url, title, done) {
                var win = Ext.create('Ext.window.Window', { title: title, width: 720, height: 560, modal: true, layout: 'fit',
                    html: '<iframe src="' + url + '" style="border: 0; width: 100%; height: 100%"></iframe>' });
                win.show();
                win.getEl().down('iframe').on('load', function (e, frame) {
                    if (/\/List$/.test(frame.contentWindow.location.pathname)) { win.close(); done(); }
                });
            };
            var selected = function (grid) { var r = grid.getSelectionModel().getSelection()[0]; return r && r.get('UID'); };

            var procedures = <%= Html.RenderGrid("FillgrdProcedures", "", null, new[] { id.ToString() }) %>;
            var reloadProcedures = function () {
                app.post(root + 'Type/GetTypeProcedureGridData', { id: id }, function (reply) {
                    var store = procedures.getStore();
                    store.loadRawData(reply);
                    store.fireEvent('load', store, store.getRange(), true); // the paging bar counts again
                });
            };
            var editProcedure = function (uid) { editIn(root + 'TypeProcedureDefault/Edit/' + uid + '?nTypeUID=' + id, 'Procedure Default', reloadProcedures); };
            procedures.addDocked({ xtype: 'toolbar', dock: 'top', itemId: 'procedureTools', items: [
                { text: 'Add', itemId: 'addProcedure', handler: function () { editProcedure(0); } },
                { text: 'Open', handler: function () { var uid = selected(procedures); if (uid) editProcedure(uid); } },
                { text: 'Delete', handler: function () {
                    var uid = selected(procedures);
                    if (uid) app.post(root + 'TypeProcedureDefault/Delete/' + uid, {}, reloadProcedures);
                } }
            ] });
            procedures.on('rowdblclick', function (view, record) { editProcedure(record.get('UID')); });
            Ext.create('Ext.panel.Panel', { renderTo: 'type-procedures', title: 'Procedure Defaults', width: 900, height: 220, layout: 'fit', margin: '10 0 0 0', items: [procedures] });

            var files = <%= Html.RenderGrid("FillgrdTypeFiles", "", null, new[] { id.ToString() }) %>;
            files.addDocked({ xtype: 'toolbar', dock: 'top', items: [
                { text: 'Attach', handler: function () {
                    app.pick(root + 'File/Find', 'Files', function (records) {
                        app.post(root + 'Type/AttachFile', { TypeID: id, FileID: records[0].get('UID') }, function () { files.getStore().reload(); });
                    });
                } },
                { text: 'Open', handler: function () { var uid = selected(files); if (uid) window.open(root + 'Type/OpenFile?FileID=' + uid); } },
                { text: 'Remove', handler: function () {
                    var uid = selected(files);
                    if (uid) app.post(root + 'Type/RemoveTypeFile', { typeFileID: uid }, function () { files.getStore().reload(); });
                } }
            ] });
            Ext.create('Ext.panel.Panel', { renderTo: 'type-files', title: 'Files', width: 900, height: 180, layout: 'fit', margin: '10 0 0 0', items: [files] });
        });
    </script>
</asp:Content>
