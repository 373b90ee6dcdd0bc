<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.CompassImportModel>" %>
<%--
    Imports a results file of the pressure calibration software into a work order: the file goes up to the import
    directory (CompassImportUpload), is checked (VerifyCompassImportFile) and imported in the background
    (CompassImport), whose progress the screen follows (GetCurrentImportState) until it ends or is cancelled (CancelImport).
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Import pressure results</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="compass-title">Import pressure results into work order <%: Model.nCallSheetUID %></h2>
    <div id="compass"></div>
    <script>
        Ext.onReady(function () {
            var root = app.root + 'Compass/', nCallSheetUID = <%= Model.nCallSheetUID %>, timer;
            var status = function (text) { form.down('#status').setValue(text); };
            var follow = function () {
                Ext.Ajax.request({ url: root + 'GetCurrentImportState', params: { nCallSheetUID: nCallSheetUID }, success: function (r) {
                    var state = Ext.decode(r.responseText, true);
                    if (state) status(state.message + ' (' + state.percentage + '%, ' + state.timeElapsed + ')');
                    if (!state || !state.finished) timer = Ext.defer(follow, 1000);
                } });
            };
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'compass', itemId: 'compassForm', width: 640, bodyPadding: 10,
                defaults: { anchor: '100%', labelWidth: 120 },
                items: [
                    { xtype: 'filefield', name: 'iFile', fieldLabel: 'Upload file', itemId: 'upload', listeners: { change: function (f, v) {
                        form.getForm().submit({ url: root + 'CompassImportUpload',
                            success: function () { form.getForm().findField('cFileName').setValue(v.replace(/^.*[\\\/]/, '')); },
                            failure: function (f, action) { Ext.Msg.alert('Error', 'The file could not be uploaded.'); } });
                    } } },
                    { xtype: 'textfield', name: 'cFileName', fieldLabel: 'File name', allowBlank: false },
                    { xtype: 'hiddenfield', name: 'nCallSheetUID', value: nCallSheetUID },
                    { xtype: 'hiddenfield', name: 'utcOffsetInHours', value: <%= Model.utcOffsetInHours.ToString(System.Globalization.CultureInfo.InvariantCulture) %> },
                    { xtype: 'displayfield', itemId: 'status', fieldLabel: 'Status' }
                ],
                buttons: [
                    { text: 'Import', itemId: 'import', handler: function () {
                        var basic = form.getForm();
                        if (!basic.isValid()) { app.showErrors([{ id: 'cFileName', msg: basic.findField('cFileName').getErrors()[0] }]); return; }
                        app.post(root + 'VerifyCompassImportFile', { cFileName: basic.findField('cFileName').getValue(), nCallSheetUID: nCallSheetUID }, function () {
                            Ext.Ajax.request({ url: root + 'CompassImport', params: Ext.copyTo({}, basic.getValues(), 'cFileName,nCallSheetUID,utcOffsetInHours'), success: function () {
                                status('Importing...');
                                follow();
                            } });
                        });
                    } },
                    { text: 'Cancel', itemId: 'cancel', handler: function () {
                        clearTimeout(timer);
                        app.post(root + 'CancelImport', { nCallSheetUID: nCallSheetUID }, function () { status('Cancelled.'); });
                    } }
                ]
            });
        });
    </script>
</asp:Content>
