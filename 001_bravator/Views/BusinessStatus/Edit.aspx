<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.BusinessStatus>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- BusinessStatusController.Edit: the state of the work, for the filter above the tabs (a customer with or without
     its child facilities, a department, an area, a type, a working lab, a date range): open work orders by type and
     listed, open ones by the month they are due, closed ones by the month they closed, and closed ones by technician,
     each tab's rows from GenerateGridData (a DataFilter list on the work orders) as a chart and a grid. Print renders
     the combined productivity report (PrintCombinedReport). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Business Status</asp:Content>
<asp:Content ContentPlaceHolderID="HeadContent" runat="server">
    <link rel="stylesheet" href="<%: Url.Content("~/node_modules/extjs-gpl/build/packages/charts/classic/classic/resources/charts-all.css") %>" />
    <script src="<%: Url.Content("~/node_modules/extjs-gpl/build/packages/charts/classic/charts.js") %>"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="status-title">Business Status</h2>
    <%
        var facilities = bravator.Models.Facility.GetList().ToList();
        var children = facilities.Where(f => f.nParentFacilityUID != null).GroupBy(f => f.nParentFacilityUID.Value.ToEnString())
            .ToDictionary(g => g.Key, g => g.Select(f => f.nFacilityUID.ToEnString()).ToList());
        var facilityList = facilities.OrderBy(f => f.cFacilityName).Select(f => new object[] { f.nFacilityUID.ToEnString(), f.cFacilityName }).ToList();
        var typeList = bravator.Models.Type.GetList().ToList().OrderBy(t => t.cModelNumber).Select(t => new object[] { t.nTypeUID.ToEnString(), (t.cModelNumber + " " + t.cDescription).Trim() }).ToList();
    %>
    <div id="status"></div>
    <script>
        Ext.onReady(function () {
            var children = <%= children.ToJSON() %>, url = '<%= Url.Action("GenerateGridData") %>';
            var combo = function (name, label, data, value) {
                return { xtype: 'combo', name: name, fieldLabel: label, store: data, queryMode: 'local', value: value, forceSelection: true, anyMatch: true };
            };
            var filterForm = Ext.create('Ext.form.Panel', {
                itemId: 'filterForm', bodyPadding: 6, layout: 'column', defaults: { columnWidth: 0.33, margin: '0 10 4 0', labelWidth: 110 },
                items: [
                    combo('nFacilityUID', 'Customer', <%= facilityList.ToJSON() %>),
                    { xtype: 'checkbox', name: 'lIncludeChildren', fieldLabel: 'With its facilities', inputValue: 'true' },
                    combo('nDepartmentUID', 'Department', <%= facilityList.ToJSON() %>),
                    { xtype: 'textfield', name: 'cArea', fieldLabel: 'Area' },
                    combo('nTypeUID', 'Type', <%= typeList.ToJSON() %>),
                    combo('nWorkingFacilityUID', 'Lab', <%= facilityList.ToJSON() %>, <%= Model.nWorkingFacilityUID.HasValue ? Model.nWorkingFacilityUID.Value.ToEnString().ToJSON() : "null" %>),
                    { xtype: 'datefield', name: 'tStartDate', fieldLabel: 'From', format: 'Y-m-d' },
                    { xtype: 'datefield', name: 'tEndDate', fieldLabel: 'To', format: 'Y-m-d' }
                ],
                buttons: [
                    { text: 'Refresh', itemId: 'refresh', handler: function () { load(tabs.items.indexOf(tabs.getActiveTab())); } },
                    { text: 'Print', itemId: 'print', handler: function () { print(); } }
                ]
            });
            // The filter as DataFilters on the work orders; the dates bound the tab's own date column.
            var dates = ['cs.tOpenDate', 'cs.tRequiredDate', 'cs.tClosedDate', 'cs.tClosedDate'];
            var filters = function (tab) {
                var v = filterForm.getForm().getFieldValues(), list = [];
                var key = function (column, value) { if (value) list.push({ Column: column, Operation: '=', Value: String(value), Quoted: false }); };
                if (v.nFacilityUID) {
                    var ids = [String(v.nFacilityUID)].concat(v.lIncludeChildren ? children[v.nFacilityUID] || [] : []);
                    list.push({ Column: 'cs.nFacilityUID', Operation: 'IN', Value: ids.join(','), Quoted: false });
                }
                key('cs.nDepartmentUID', v.nDepartmentUID);
                key('cs.nTypeUID', v.nTypeUID);
                key('cs.nWorkingFacilityUID', v.nWorkingFacilityUID);
                if (v.cArea) list.push({ Column: 'cs.cArea', Operation: '=', Value: v.cArea });
                if (v.tStartDate) list.push({ Column: dates[tab], Operation: '>=', Value: Ext.Date.format(v.tStartDate, 'Y-m-d') });
                if (v.tEndDate) list.push({ Column: dates[tab], Operation: '<', Value: Ext.Date.format(Ext.Date.add(v.tEndDate, Ext.Date.DAY, 1), 'Y-m-d') });
                return list;
            };
            var store = function (fields) { return Ext.create('Ext.data.Store', { fields: fields, data: [] }); };
            var stores = {
                wipsheettype: store(['cCallSheetType', { name: 'nCount', type: 'int' }]),
                wipsheetdata: store(['cCallSheetNumber', 'cCallSheetType', 'cCallSheetStatus', 'tOpenDate', 'tRequiredDate', 'cFacilityName']),
                forecastsheetdata: store(['cMonth', { name: 'nDue', type: 'int' }]),
                completedsheetdata: store(['cMonth', { name: 'nCompleted', type: 'int' }]),
                techproductivity: store(['cUsername', { name: 'nCompleted', type: 'int' }])
            };
            var bar = function (id, s, x, y, title) {
                return { xtype: 'cartesian', itemId: id, store: s, height: 260, flex: 1, insetPadding: 20,
                    axes: [{ type: 'numeric', position: 'left', minimum: 0, title: title }, { type: 'category', position: 'bottom' }],
                    series: [{ type: 'bar', xField: x, yField: y, label: { field: y, display: 'insideEnd' } }] };
            };
            // Dates come as milliseconds since 1970 (GridHelper).
            var day = function (v) { return v ? Ext.Date.format(new Date(parseInt(v, 10)), 'Y-m-d') : ''; };
            var grid = function (id, s, columns) { return { xtype: 'grid', itemId: id, store: s, flex: 1, columns: columns }; };
            var tabs = Ext.create('Ext.tab.Panel', {
                itemId: 'statusTabs', height: 560,
                defaults: { layout: { type: 'hbox', align: 'stretch' }, bodyPadding: 6 },
                items: [
                    { title: 'Work in progress', itemId: 'wipTab', items: [
                        { xtype: 'polar', itemId: 'wipChart', store: stores.wipsheettype, width: 380, innerPadding: 20, legend: { docked: 'bottom' },
                          series: [{ type: 'pie', angleField: 'nCount', label: { field: 'cCallSheetType' } }] },
                        grid('wipGrid', stores.wipsheetdata, [{ text: 'Work Order', dataIndex: 'cCallSheetNumber', width: 120 }, { text: 'Type', dataIndex: 'cCallSheetType' },
                            { text: 'Status', dataIndex: 'cCallSheetStatus' }, { text: 'Required', dataIndex: 'tRequiredDate', width: 110, renderer: day }, { text: 'Lab', dataIndex: 'cFacilityName', flex: 1 }])
                    ] },
                    { title: 'Forecast', itemId: 'forecastTab', items: [bar('forecastChart', stores.forecastsheetdata, 'cMonth', 'nDue', 'Due'),
                        grid('forecastGrid', stores.forecastsheetdata, [{ text: 'Month', dataIndex: 'cMonth' }, { text: 'Due', dataIndex: 'nDue' }])] },
                    { title: 'Completed', itemId: 'completedTab', items: [bar('completedChart', stores.completedsheetdata, 'cMonth', 'nCompleted', 'Completed'),
                        grid('completedGrid', stores.completedsheetdata, [{ text: 'Month', dataIndex: 'cMonth' }, { text: 'Completed', dataIndex: 'nCompleted' }])] },
                    { title: 'Technician productivity', itemId: 'techTab', items: [bar('techChart', stores.techproductivity, 'cUsername', 'nCompleted', 'Completed'),
                        grid('techGrid', stores.techproductivity, [{ text: 'Technician', dataIndex: 'cUsername', flex: 1 }, { text: 'Completed', dataIndex: 'nCompleted' }])] }
                ],
                listeners: { tabchange: function (t, tab) { load(t.items.indexOf(tab)); } }
            });
            var load = function (tab) {
                Ext.Ajax.request({ url: url, method: 'POST', jsonData: { filters: filters(tab), tabIndex: tab }, success: function (response) {
                    Ext.Object.each(Ext.decode(response.responseText) || {}, function (name, data) { if (stores[name]) stores[name].loadData(data.records || []); });
                } });
            };
            var print = function () {
                var v = filterForm.getForm().getFieldValues(), q = {
                    'parameters[0].Key': 'Start', 'parameters[0].Value': v.tStartDate ? Ext.Date.format(v.tStartDate, 'm/d/Y') : '',
                    'parameters[1].Key': 'End', 'parameters[1].Value': v.tEndDate ? Ext.Date.format(v.tEndDate, 'm/d/Y') : '',
                    filter: Ext.encode(filters(3)), lIncludeChildren: !!v.lIncludeChildren, cArea: v.cArea || ''
                };
                Ext.each(['nFacilityUID', 'nDepartmentUID', 'nTypeUID', 'nWorkingFacilityUID'], function (n) { if (v[n]) q[n] = v[n]; });
                window.open('<%= Url.Action("PrintCombinedReport") %>?' + Ext.Object.toQueryString(q));
            };
            Ext.create('Ext.panel.Panel', { renderTo: 'status', itemId: 'statusPanel', items: [filterForm, tabs] });
            load(0);
        });
    </script>
</asp:Content>
