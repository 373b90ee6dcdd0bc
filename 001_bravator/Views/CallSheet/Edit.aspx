<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.vw_CallSheet>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    The work order's screen (Create and Edit): its fields in tabs, posted to the action that showed it; a new work
    order opens as itself once saved. A stored one also shows its log, parts, results, standards, files and
    accreditations (grid contexts CallSheetLogOfCallSheet, CallSheetPartsOfCallSheet, CallSheetResultsOfCallSheet,
    CallSheetStandardsOfCallSheet, CallSheetFilesOfCallSheet, CallSheetAccreditationsOfCallSheet) and leads to its
    sticker note, the ambient conditions, a batch with other work orders, a batch change and Delete. (The customer
    portal shows CustomerCallSheetView instead.) A closed work order opens locked (ViewData["locked"]); Unlock opens
    it for a revision.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Work Order") %> <%: Model.cCallSheetNumber %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%
    var cs = Model;
    bool stored = cs.nCallSheetUID > 0;
    string id = cs.nCallSheetUID.ToString();
%>
    <h2 id="callsheet-title"><%: L.__("Work Order") %> <%: cs.cCallSheetNumber %></h2>
    <div id="callsheet"></div>
    <script>
        Ext.onReady(function () {
            var id = <%= id %>, locked = <%= (ViewData["locked"] != null).ToJSON() %>, urls = {
                edit: '<%= Url.Action("Edit") %>/', list: '<%= Url.Action("List") %>', log: '<%= Url.Action("Edit", "CallSheetLog") %>/',
                part: '<%= Url.Action("Edit", "CallSheetPartsLink") %>/', result: '<%= Url.Action("LoadResultView", "CallSheetResult") %>'
            };
            var pickAsset = function () {
                app.pick(app.root + 'Asset/Find', 'Find', function (records) {
                    var asset = form.down('#asset');
                    asset.getStore().loadData([[records[0].get('UID'), records[0].get('cBarcode')]]);
                    asset.setValue(records[0].get('UID'));
                });
            };
            var tabs = Ext.create('Ext.tab.Panel', <%= Html.TabPanel(430,
                Html.Tab(L.__("General"),
                    Html.Field(m => m.nCallSheetUID, new { XType = "hidden" }),
                    Html.Field(m => m.cCallSheetNumber),
                    "{ xtype: 'combobox', name: 'nAssetUID', itemId: 'asset', fieldLabel: '" + HttpUtility.JavaScriptStringEncode(L.__("Asset")) + "', editable: false, queryMode: 'local', " +
                        "store: " + (cs.nAssetUID > 0 ? "[[" + cs.nAssetUID + ", " + (cs.cBarcode ?? "").ToJSON() + "]]" : "[]") + ", value: " + (cs.nAssetUID > 0 ? cs.nAssetUID.ToString() : "null") + ", readOnly: " + (ViewData["locked"] != null).ToJSON() + ", " +
                        "triggers: { pick: { cls: 'x-form-search-trigger', handler: function () { pickAsset(); } } } }",
                    Html.Lookup(m => m.nFacilityUID, "cFacilityName"),
                    Html.Lookup(m => m.nWorkingFacilityUID, "cFacilityName"),
                    Html.Lookup(m => m.nOwningLabUID, "cFacilityName"),
                    Html.Field(m => m.cCallSheetType),
                    Html.Field(m => m.cCallSheetStatus),
                    Html.Field(m => m.cServiceReason),
                    Html.Field(m => m.cInitialCondition),
                    Html.Field(m => m.nPriority),
                    Html.Field(m => m.lExpedite),
                    Html.Lookup(m => m.nAssignedTechUID, "cUsername"),
                    Html.Lookup(m => m.nTechnicianUID, "cUsername"),
                    Html.Lookup(m => m.nProcedureUID, "cProcedureName")),
                Html.Tab(L.__("Dates"),
                    Html.Field(m => m.tOpenDate),
                    Html.Field(m => m.tRequiredDate),
                    Html.Field(m => m.tMaintDate),
                    Html.Field(m => m.cInterval),
                    Html.Field(m => m.cIntervalUOM),
                    Html.Field(m => m.tMaintNextDate),
                    Html.Lookup(m => m.nQCApprovedByUID, "cUsername"),
                    Html.Field(m => m.tQCApprovedDate),
                    Html.Field(m => m.tClosedDate),
                    Html.Field(m => m.lOnSite),
                    Html.Field(m => m.lISOCert),
                    Html.Field(m => m.lCancelled),
                    Html.Field(m => m.lDelayed),
                    Html.Field(m => m.tDelayDate),
                    Html.Field(m => m.lReturnNoMaint)),
                Html.Tab(L.__("Conditions"),
                    Html.Field(m => m.cTemperature),
                    Html.Field(m => m.cHumidity),
                    Html.Field(m => m.cPressure),
                    Html.Field(m => m.cLocation),
                    Html.Field(m => m.cArea),
                    Html.Field(m => m.lOOT),
                    Html.Field(m => m.mOOTNotes)),
                Html.Tab(L.__("Certificate"),
                    Html.Field(m => m.cCertificationNumber),
                    Html.Field(m => m.cCertFormat),
                    Html.Field(m => m.cStickerType),
                    Html.Field(m => m.cWorkOrderResults),
                    Html.Field(m => m.nQuantity),
                    Html.Field(m => m.nCost)),
                Html.Tab(L.__("Subcontract"),
                    Html.Field(m => m.lSubContracted),
                    Html.Lookup(m => m.nSubContractorUID, "cFacilityName"),
                    Html.Field(m => m.nSubContHours),
                    Html.Field(m => m.nSubContCost),
                    Html.Field(m => m.mSubContractorNotes)),
                Html.Tab(L.__("Notes"),
                    Html.Field(m => m.mCallSheetNotes),
                    Html.Field(m => m.mAccuracyNotes),
                    Html.Field(m => m.mUncertaintyNotes))) %>);
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'callsheet', itemId: 'callSheetForm', width: 820, bodyPadding: 6, items: [tabs,
                    { xtype: 'hidden', name: 'isUnlockedFlag', value: 'false' },
                    { xtype: 'hidden', name: 'revisionAnswer', value: 'no' },
                    { xtype: 'hidden', name: 'ExtendedData', value: '' }],
                buttons: [
                    { text: 'Save', itemId: 'save', handler: function () {
                        app.submit(form, '<%= Request.Path %>', function (reply) {
                            if (reply.uid) window.location = urls.edit + reply.uid;
                            else Ext.Msg.alert('Saved', reply.message, function () { window.location.reload(); });
                        });
                    } },
                    { text: 'Unlock', itemId: 'unlock', hidden: !locked, handler: function () {
                        app.post('<%= Url.Action("Unlock") %>', { id: id }, function () { window.location.reload(); });
                    } },
                    { text: 'Delete', itemId: 'delete', hidden: !id || id < 0, handler: function () {
                        Ext.Msg.confirm('Delete', 'Delete this work order?', function (b) { if (b === 'yes') app.post('<%= Url.Action("Delete") %>/' + id, {}, function () { window.location = urls.list; }); });
                    } },
                    { text: 'Back to the list', itemId: 'back', handler: function () { window.location = urls.list; } }
                ]
            });
            app.required(form, ['CallSheet']);
<% if (stored) { %>
            // The grids of the work order's own records: each with its toolbar, and a double-click opens a row.
            var grid = function (title, itemId, panel, tbar, open) {
                var selected = function () { var r = panel.getSelectionModel().getSelection()[0]; return r && r.get('UID'); };
                tabs.add({ title: title, itemId: itemId, layout: 'fit', items: [panel], tbar: tbar(selected) });
                if (open) panel.on('rowdblclick', function (view, record) { open(record.get('UID')); });
            };
            var reload = function (panel) { return function () { panel.getStore().reload(); }; };
            var logs = <%= Html.RenderGrid("CallSheetLogOfCallSheet", "", null, new[] { id }) %>;
            var openLog = function (uid) { window.location = urls.log + uid; };
            grid('<%= L.__("Log") %>', 'log', logs, function (selected) { return [
                { text: 'Add', itemId: 'addLog', handler: function () { window.location = '<%= Url.Action("Create", "CallSheetLog", new { CallSheetID = cs.nCallSheetUID }) %>'; } },
                { text: 'Open', itemId: 'openLog', handler: function () { if (selected()) openLog(selected()); } },
                { text: 'Delete', itemId: 'deleteLog', handler: function () { if (selected()) app.post('<%= Url.Action("Delete", "CallSheetLog") %>/' + selected(), {}, reload(logs)); } }
            ]; }, openLog);
            var parts = <%= Html.RenderGrid("CallSheetPartsOfCallSheet", "", null, new[] { id }) %>;
            var openPart = function (uid) { window.location = urls.part + uid; };
            grid('<%= L.__("Parts") %>', 'parts', parts, function (selected) { return [
                { text: 'Add', itemId: 'addPart', handler: function () {
                    app.pick(app.root + 'Part/Find', 'Find', function (records) {
                        window.location = '<%= Url.Action("Create", "CallSheetPartsLink") %>?CallSheetID=' + id + '&PartID=' + records[0].get('UID');
                    });
                } },
                { text: 'Open', itemId: 'openPart', handler: function () { if (selected()) openPart(selected()); } },
                { text: 'Delete', itemId: 'deletePart', handler: function () { if (selected()) app.post('<%= Url.Action("Delete", "CallSheetPartsLink") %>/' + selected(), {}, reload(parts)); } }
            ]; }, openPart);
            var results = <%= Html.RenderGrid("CallSheetResultsOfCallSheet", "", null, new[] { id }) %>;
            var openResult = function (uid) { window.location = urls.result + '?nCallSheetResultUID=' + uid + '&allowEditing=' + !locked; };
            grid('<%= L.__("Results") %>', 'results', results, function (selected) { return [
                { text: 'Open', itemId: 'openResult', handler: function () { if (selected()) openResult(selected()); } },
                { text: 'Delete', itemId: 'deleteResult', handler: function () { if (selected()) app.post('<%= Url.Action("DeleteWithDependents", "CallSheetResult") %>/' + selected(), {}, reload(results)); } },
                { text: 'Pass/Fail', itemId: 'passFail', handler: function () {
                    app.post('<%= Url.Action("GetWorkOrderResults") %>', { nCallSheetUID: id }, function (reply) { Ext.Msg.alert('Results', reply.message || '-'); });
                } }
            ]; }, openResult);
            var standards = <%= Html.RenderGrid("CallSheetStandardsOfCallSheet", "", null, new[] { id }) %>;
            grid('<%= L.__("Standards") %>', 'standards', standards, function (selected) { return [
                { text: 'Add', itemId: 'addStandard', handler: function () {
                    app.pick(app.root + 'Asset/Find', 'Find', function (records) {
                        app.post('<%= Url.Action("AddStandards") %>', { nCallSheetUID: id, nAssetUIDS: Ext.Array.map(records, function (r) { return r.get('UID'); }) }, reload(standards));
                    });
                } },
                { text: 'Remove', itemId: 'removeStandard', handler: function () { if (selected()) app.post('<%= Url.Action("RemoveStandard") %>', { id: selected() }, reload(standards)); } }
            ]; });
            var files = <%= Html.RenderGrid("CallSheetFilesOfCallSheet", "", null, new[] { id }) %>;
            var openFile = function (uid) { window.open('<%= Url.Action("OpenFile") %>?FileID=' + uid); };
            grid('<%= L.__("Files") %>', 'files', files, function (selected) { return [
                { text: 'Attach', itemId: 'attachFile', handler: function () {
                    app.pick(app.root + 'File/Find', 'Find', function (records) {
                        app.post('<%= Url.Action("AttachFile") %>', { CallSheetID: id, FileID: records[0].get('UID') }, reload(files));
                    });
                } },
                { text: 'Open', itemId: 'openFile', handler: function () { if (selected()) openFile(selected()); } },
                { text: 'Private', itemId: 'privateFile', handler: function () {
                    var r = files.getSelectionModel().getSelection()[0];
                    if (r) app.post('<%= Url.Action("MarkFilePrivate") %>', { FileID: r.get('UID'), Private: !(+r.get('lPrivate')) }, reload(files));
                } },
                { text: 'Remove', itemId: 'removeFile', handler: function () { if (selected()) app.post('<%= Url.Action("RemoveFile") %>', { CallSheetID: id, FileID: selected() }, reload(files)); } }
            ]; }, openFile);
            var accreditations = <%= Html.RenderGrid("CallSheetAccreditationsOfCallSheet", "", null, new[] { id }) %>;
            grid('<%= L.__("Accreditations") %>', 'accreditations', accreditations, function (selected) { return [
                { text: 'Add', itemId: 'addAccreditation', handler: function () {
                    app.pick(app.root + 'Accreditation/Find', 'Find', function (records) {
                        app.post('<%= Url.Action("AddAccreditations") %>', { nCallSheetUID: id, nAccreditationUIDS: Ext.Array.map(records, function (r) { return r.get('UID'); }) }, reload(accreditations));
                    });
                } },
                { text: 'Remove', itemId: 'removeAccreditation', handler: function () { if (selected()) app.post('<%= Url.Action("RemoveAccreditation") %>', { id: selected() }, reload(accreditations)); } }
            ]; });
            form.addDocked({ xtype: 'toolbar', dock: 'top', items: [
                { text: 'Sticker Note', itemId: 'stickerNote', handler: function () { window.location = '<%= Url.Action("ViewStickerNote", new { id = cs.nCallSheetUID }) %>'; } },
                { text: 'Ambient Conditions', itemId: 'ambient', handler: function () { window.location = '<%= Url.Action("AmbientConditions") %>?nCallSheetUID=' + id; } },
                { text: 'Batch', itemId: 'batch', handler: function () {
                    app.pick(app.root + 'CallSheet/Find', 'Find', function (records) {
                        window.location = '<%= Url.Action("Batch") %>?masterUID=' + id + Ext.Array.map(records, function (r) { return '&ids=' + r.get('UID'); }).join('');
                    });
                } },
                { text: 'Batch Change', itemId: 'batchChange', handler: function () {
                    app.post('<%= Url.Action("ResetWorkOrders", "BatchChange") %>', {}, function () { window.location = '<%= Url.Action("Edit", "BatchChange") %>?CallSheets=' + id; });
                } }
            ] });
<% } %>
        });
    </script>
</asp:Content>
