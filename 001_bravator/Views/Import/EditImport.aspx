<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Import>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- ImportController.EditImport: running an import. The data file is uploaded into the import data folder
     (VerifyImportFile, RunImportUpload), read with a setup (its separator, date formats and definition; new and edited on
     EditImportSetup) and run in the background (RunImport), its progress followed (GetCurrentState) and cancelled
     (CancelImport). The imports run are listed (ImportHistory) with their logs (ViewImportLog), and can be rolled back
     (RollBack) or deleted (DeleteImport). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Import</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="import-title">Import</h2>
    <% var setups = bravator.Models.ImportSetup.GetList().ToList().OrderBy(s => s.cDescription).Select(s => new object[] { s.nImportSetupUID.ToEnString(), s.cDescription }).ToList(); %>
    <p id="directory-warning" style="display: none; color: #a00">The import data folder is not set or does not exist: set the system default "Import - Data Directory" first.</p>
    <div id="import"></div>
    <div id="history" style="margin-top: 10px"></div>
    <script>
        Ext.onReady(function () {
            var root = '<%= Url.Content("~/Import/") %>', running = null;
            Ext.Ajax.request({ url: root + 'VerifyImportDataDirectorySet', method: 'POST', success: function (response) { if (!Ext.decode(response.responseText).success) Ext.get('directory-warning').show(); } });
            var setup = Ext.create('Ext.form.field.ComboBox', { name: 'nImportSetupUID', fieldLabel: 'Setup', store: <%= setups.ToJSON() %>, queryMode: 'local', forceSelection: true,
                allowBlank: false, value: <%= (Model.nImportSetupUID > 0 ? Model.nImportSetupUID.ToEnString() : Request.QueryString["nImportSetupUID"] ?? "").ToJSON() %> || null, flex: 1 });
            var form = Ext.create('Ext.form.Panel', {
                itemId: 'importForm', bodyPadding: 10, width: 700, defaults: { anchor: '100%', labelWidth: 160 },
                items: [
                    { xtype: 'fieldcontainer', fieldLabel: 'Setup', layout: 'hbox', items: [Ext.apply(setup, { hideLabel: true }),
                        { xtype: 'button', text: 'New', itemId: 'newSetup', margin: '0 0 0 4', handler: function () { window.location = '<%= Url.Action("Create", "ImportSetup") %>'; } },
                        { xtype: 'button', text: 'Edit', itemId: 'editSetup', margin: '0 0 0 4', handler: function () {
                            if (setup.getValue()) window.location = '<%= Url.Action("Edit", "ImportSetup") %>/' + setup.getValue(); } }] },
                    { xtype: 'filefield', name: 'iFile', itemId: 'dataFile', fieldLabel: 'Data file', allowBlank: false, buttonText: 'Choose…' },
                    { xtype: 'numberfield', name: 'nSkipHeaderRows', fieldLabel: 'Header rows to skip', value: <%= Model.nSkipHeaderRows %>, minValue: 0, allowDecimals: false },
                    { xtype: 'checkbox', name: 'lDoUpdate', fieldLabel: 'Update existing records', inputValue: 'true', uncheckedValue: 'false' },
                    { xtype: 'progressbar', itemId: 'progress', hidden: true },
                    { xtype: 'displayfield', itemId: 'state', fieldLabel: 'State' }
                ],
                buttons: [
                    { text: 'Run', itemId: 'run', handler: function () { run(); } },
                    { text: 'Cancel', itemId: 'cancelImport', disabled: true, handler: function () { if (running) app.post(root + 'CancelImport', { nImportUID: running }); } }
                ]
            });
            var state = form.down('#state'), progress = form.down('#progress');
            var file = function () { return (form.down('#dataFile').getValue() || '').replace(/^.*[\\\/]/, ''); };
            // Uploads the file, then starts the import and follows it.
            var run = function () {
                var basic = form.getForm();
                if (!basic.isValid()) return app.submit(form, '');
                var name = file();
                var upload = function () {
                    basic.submit({ url: root + 'RunImportUpload', success: function () { start(name); }, failure: function (f, action) {
                        Ext.Msg.alert('Error', (action.result && action.result.message) || 'The data file could not be uploaded.'); } });
                };
                // A file of that name in the data folder is replaced only when the user agrees.
                Ext.Ajax.request({ url: root + 'VerifyImportFile', method: 'POST', params: { filename: name }, success: function (response) {
                    var reply = Ext.decode(response.responseText);
                    if (reply.success) upload();
                    else Ext.Msg.confirm('Data file', reply.message, function (b) { if (b === 'yes') upload(); });
                } });
            };
            var start = function (name) {
                var v = form.getForm().getValues();
                Ext.Ajax.request({ url: root + 'RunImport', method: 'POST',
                    params: { nImportSetupUID: setup.getValue(), cFileName: name, nSkipHeaderRows: v.nSkipHeaderRows || 0, lDoUpdate: v.lDoUpdate === 'true',
                        utcOffsetInHours: -new Date().getTimezoneOffset() / 60 },
                    success: function (response) {
                        var reply = Ext.decode(response.responseText);
                        if (!reply.success) return Ext.Msg.alert('Error', reply.message);
                        running = reply.message;
                        form.down('#cancelImport').enable();
                        progress.show().updateProgress(0, 'Starting…');
                        follow();
                    } });
            };
            var follow = function () {
                Ext.Ajax.request({ url: root + 'GetCurrentState', method: 'POST', params: { nImportUID: running }, success: function (response) {
                    var s = Ext.decode(response.responseText, true);
                    if (s) { progress.updateProgress(s.percentage / 100, s.percentage + '%'); state.setValue(Ext.String.htmlEncode(s.message).replace(/\n/g, '<br/>')); }
                    if (s && s.finished) {
                        form.down('#cancelImport').disable(); running = null; history.getStore().reload();
                    } else Ext.defer(follow, 1000);
                } });
            };
            var history = <%= Html.RenderGrid("ImportHistory") %>;
            var selected = function () { var r = history.getSelectionModel().getSelection()[0]; return r && r.get('UID'); };
            history.addDocked({ xtype: 'toolbar', dock: 'top', items: [
                { text: 'View log', itemId: 'viewLog', handler: function () { var id = selected(); if (id) window.location = root + 'ViewImportLog/' + id; } },
                { text: 'Roll back', itemId: 'rollBack', handler: function () {
                    var id = selected(); if (id) Ext.Msg.confirm('Roll back', 'Remove the records this import added?', function (b) {
                        if (b === 'yes') app.post(root + 'RollBack', { nImportUID: id }, function (reply) { Ext.Msg.alert('Roll back', reply.message); history.getStore().reload(); });
                    });
                } },
                { text: 'Delete', itemId: 'deleteImport', handler: function () {
                    var id = selected(); if (id) app.post(root + 'DeleteImport', { id: id }, function () { history.getStore().reload(); });
                } }
            ] });
            form.render('import');
            Ext.create('Ext.panel.Panel', { renderTo: 'history', itemId: 'historyPanel', title: 'Imports', width: 900, height: 300, layout: 'fit', items: [history] });
        });
    </script>
</asp:Content>
