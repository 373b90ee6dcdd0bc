<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Procedure>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    The procedure screen (Edit, Create, and Clone's copy): the shared edit form with what Create reads beside the
    procedure's fields (the linked records a copy takes over, the extended data); a stored procedure also lists its
    standards, default parts and attached files, and opens a copy of itself (Clone).
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="edit-title"><% Html.RenderPartial("Title"); %></h2>
    <% Html.RenderPartial("EditForm"); %>
    <div id="procedure-lists"></div>
    <script>
        Ext.onReady(function () {
            var form = Ext.ComponentQuery.query('#editForm')[0], id = <%= Model.nProcedureUID %>, root = app.root + 'Procedure/';
            // A copy: mNotes packs the source procedure, its extension, and the type defaults, standards and part
            // defaults to copy, ")::(" between them (ProcedureHelper.GetCloneInfo); dates are written as new Date(ticks).
            var packed = <%= (ViewContext.RouteData.GetRequiredString("action") == "Clone").ToString().ToLower() %> ? <%= (Model.mNotes ?? "").ToJSON() %>.split(')::(') : null;
            var section = function (i) { return packed && packed[i] || ''; };
            var extended = '';
            if (packed) {
                var source = new Function('return ' + packed[0])(), ex = new Function('return ' + (packed[1] || '{}'))(), values = {};
                Ext.Object.each(source, function (k, v) { if (form.getForm().findField(k) && k !== 'nProcedureUID') values[k] = v instanceof Date ? v.getTime() : v; });
                values.mNotes = source.mNotes || '';
                form.getForm().setValues(values);
                var fields = {};
                Ext.Object.each(ex, function (k, v) { if (/^[cnltm]Field\d+$/.test(k) && v !== null) fields[k] = String(v instanceof Date ? v.getTime() : v); });
                extended = Ext.Object.isEmpty(fields) ? '' : Ext.encode(fields);
            }
            form.add([
                { xtype: 'hiddenfield', name: 'TypeProcedureDefaultsToClone', value: section(2) },
                { xtype: 'hiddenfield', name: 'ProcedureStandardsToClone', value: section(3) },
                { xtype: 'hiddenfield', name: 'ProcedurePartDefaultsToClone', value: section(4) },
                { xtype: 'hiddenfield', name: 'ExtendedData', value: extended }
            ]);
            if (id <= 0) return;

            form.getDockedItems('toolbar[dock="bottom"]')[0].insert(0, { text: 'Clone', itemId: 'clone', handler: function () {
                window.location = root + 'Clone?id=' + id + '&utcOffset=' + (-new Date().getTimezoneOffset() / 60);
            } });
            // A list of this procedure's records (a grid context over strReplace1) with its own buttons.
            var list = function (title, itemId, grid, buttons) {
                grid.setTitle(title);
                grid.setHeight(220);
                grid.itemId = itemId;
                grid.addDocked({ xtype: 'toolbar', dock: 'top', items: buttons });
                return grid;
            };
            var selected = function (grid) { var r = grid.getSelectionModel().getSelection()[0]; return r && r.get('UID'); };
            var reload = function (grid) { return function () { grid.getStore().reload(); }; };
            var standards = list('Standards', 'standards', <%= Html.RenderGrid("GetProcedureStandards", "", null, new[] { Model.nProcedureUID.ToString() }) %>, [
                { text: 'Add', itemId: 'addStandard', handler: function () {
                    app.pick(app.root + 'Type/Find', 'Standards', function (records) {
                        app.post(root + 'AddDefaultStandardLinks', { nProcedureUID: id, nTypeUID: Ext.Array.map(records, function (r) { return r.get('UID'); }) }, reload(standards));
                    });
                } },
                { text: 'Alternate', itemId: 'alternateStandard', handler: function () {
                    var r = standards.getSelectionModel().getSelection()[0];
                    if (r) app.post(root + 'SetStandardProcedureAlternate', { nProcedureUID: id, nTypeUID: r.get('UID'), value: r.get('lAlternate') ? 0 : -1 }, reload(standards));
                } },
                { text: 'Remove', itemId: 'removeStandard', handler: function () {
                    var type = selected(standards);
                    if (type != null) app.post(root + 'DeleteDefaultStandardLink', { nProcedureUID: id, nTypeUID: type }, reload(standards));
                } }
            ]);
            var parts = list('Default parts', 'parts', <%= Html.RenderGrid("GetProcedurePartDefaults", "", null, new[] { Model.nProcedureUID.ToString() }) %>, [
                { text: 'Add', itemId: 'addPart', handler: function () {
                    app.pick(app.root + 'Part/Find', 'Parts', function (records) {
                        app.post(root + 'AddDefaultPartLinks', { nProcedureUID: id, nPartUID: Ext.Array.map(records, function (r) { return r.get('UID'); }) }, reload(parts));
                    });
                } },
                { text: 'Quantity', itemId: 'partQuantity', handler: function () {
                    var part = selected(parts);
                    if (part != null) Ext.Msg.prompt('Quantity', 'Quantity of the part:', function (b, text) {
                        if (b === 'ok' && /^\d+$/.test(text)) app.post(root + 'SetDefaultPartQuantity', { nProcedureUID: id, nPartUID: part, quantity: text }, reload(parts));
                    });
                } },
                { text: 'Remove', itemId: 'removePart', handler: function () {
                    var part = selected(parts);
                    if (part != null) app.post(root + 'DeleteDefaultPartLink', { nProcedureUID: id, nPartUID: part }, reload(parts));
                } }
            ]);
            var files = list('Files', 'files', <%= Html.RenderGrid("GetProcedureFiles", "", null, new[] { Model.nProcedureUID.ToString() }) %>, [
                { text: 'Attach', itemId: 'attachFile', handler: function () {
                    app.pick(app.root + 'File/Find', 'Files', function (records) {
                        app.post(root + 'AttachFile', { ProcedureID: id, FileID: records[0].get('UID') }, reload(files));
                    });
                } },
                { text: 'Remove', itemId: 'removeFile', handler: function () {
                    var file = selected(files);
                    if (file != null) app.post(root + 'RemoveProcedureFile', { procedureFileID: file }, reload(files));
                } }
            ]);
            Ext.create('Ext.container.Container', { renderTo: 'procedure-lists', width: 640, defaults: { margin: '10 0 0 0' }, items: [standards, parts, files] });
        });
    </script>
</asp:Content>
