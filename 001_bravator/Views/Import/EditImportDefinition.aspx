<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.ImportDefinition>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- ImportController.EditImportDefinition: which field each column of a data file fills. Saved by posting to
     EditImportDefinition; then a sample file (or a definition file) gives the columns (UploadSample, GetImportColumns),
     each column is given a field of the import's tables (GetGridHeaders, GetTableList, CreateDefinitionField) or
     skipped, and the whole is checked (ValidateDefinition) and downloaded as a definition file (DownloadDefFile). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Import Definition</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="definition-title">Import Definition</h2>
    <% var id = Model.nImportDefinitionUID > 0 ? Model.nImportDefinitionUID : 0; %>
    <div id="definition"></div>
    <div id="mapping" style="margin-top: 10px"></div>
    <script>
        Ext.onReady(function () {
            var root = '<%= Url.Content("~/Import/") %>', id = <%= id.ToEnString() %>;
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'definition', itemId: 'definitionForm', width: 900, bodyPadding: 10, defaults: { anchor: '100%', labelWidth: 160 },
                items: [<%= Html.Field(m => m.cDescription) %>],
                buttons: [
                    { text: 'Save', itemId: 'save', handler: function () {
                        app.submit(form, root + 'EditImportDefinition/' + id, function (reply) { window.location = root + 'EditImportDefinition/' + reply.message; });
                    } },
                    { text: 'Back', itemId: 'back', handler: function () { history.back(); } }
                ]
            });
            app.required(form, ['ImportDefinition']);
            if (id == 0) return;
            var sample = { fields: [], data: [] };
            var columns = Ext.create('Ext.data.Store', { fields: ['index', 'header', 'sample'] });
            // The columns as assigned (GetGridHeaders), each with the first sample line's value.
            var loadColumns = function () {
                Ext.Ajax.request({ url: root + 'GetGridHeaders', method: 'POST', params: { nImportDefinitionUID: id }, success: function (response) {
                    columns.loadData(Ext.Array.map(Ext.decode(response.responseText, true) || [], function (c) {
                        var first = sample.data[1] || sample.data[0] || {};
                        return { index: c.index, header: c.header, sample: first['Column ' + c.index] };
                    }));
                } });
                Ext.Ajax.request({ url: root + 'GetTableList', method: 'POST', params: { nImportDefinitionUID: id }, success: function (response) {
                    fields.setRootNode({ expanded: true, children: Ext.decode(response.responseText) });
                } });
            };
            var grid = Ext.create('Ext.grid.Panel', { itemId: 'columnsGrid', title: 'Columns', flex: 1, store: columns,
                columns: [{ text: 'Column', dataIndex: 'index', width: 70 }, { text: 'Field', dataIndex: 'header', flex: 1 }, { text: 'Sample', dataIndex: 'sample', flex: 1 }] });
            var fields = Ext.create('Ext.tree.Panel', { itemId: 'fieldTree', title: 'Fields', width: 300, rootVisible: false, store: Ext.create('Ext.data.TreeStore', { root: { expanded: true, children: [] } }) });
            var upload = Ext.create('Ext.form.Panel', { itemId: 'sampleForm', border: false, items: [{ xtype: 'filefield', name: 'iFile', itemId: 'sampleFile', buttonOnly: true, buttonText: 'Upload a sample…',
                listeners: { change: function () {
                    upload.getForm().submit({ url: root + 'UploadSample', params: { nImportDefinitionUID: id }, success: function (f, action) {
                        if (action.result.message) sample = Ext.decode(action.result.message);
                        loadColumns();
                    }, failure: function (f, action) { Ext.Msg.alert('Error', (action.result && action.result.message) || 'The sample could not be read.'); } });
                } } }] });
            Ext.create('Ext.panel.Panel', {
                renderTo: 'mapping', itemId: 'mappingPanel', width: 900, height: 380, layout: { type: 'hbox', align: 'stretch' }, items: [grid, fields],
                tbar: [upload,
                    { text: 'Assign', itemId: 'assign', handler: function () {
                        var column = grid.getSelectionModel().getSelection()[0], field = fields.getSelectionModel().getSelection()[0];
                        if (!column || !field || !field.isLeaf()) return Ext.Msg.alert('Assign', 'Choose a column and a field (or SKIP).');
                        var parts = field.get('id') === 'Skip.Skip' ? ['', ''] : field.get('id').split('.');
                        app.post(root + 'CreateDefinitionField', { nImportDefinitionUID: id, nOrder: column.get('index'), cTable: parts[0], cField: parts[1] }, loadColumns);
                    } },
                    { text: 'Check', itemId: 'validate', handler: function () {
                        Ext.Ajax.request({ url: root + 'ValidateDefinition', method: 'POST', params: { id: id }, success: function (response) {
                            var reply = Ext.decode(response.responseText);
                            Ext.Msg.alert(reply.success ? 'Definition' : 'Definition errors', Ext.String.htmlEncode(reply.message).replace(/\n/g, '<br/>'));
                        } });
                    } },
                    { text: 'Download', itemId: 'download', handler: function () { window.location = root + 'DownloadDefFile?nImportDefinitionUID=' + id; } }
                ]
            });
            loadColumns();
        });
    </script>
</asp:Content>
