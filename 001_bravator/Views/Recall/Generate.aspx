<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- The recall list: the recalled services due between two dates, of one owner (and its children) or all, one
     department, one location (GetLocations), on site or not, in the order chosen (Filter, grid context
     FillGrdRecallCustomers). Print sends the same choice to the recall report (Print). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="recall-title"><% Html.RenderPartial("Title"); %></h2>
    <div id="recall"></div>
    <script>
        Ext.onReady(function () {
            var grid = <%= Html.RenderGrid("FillGrdRecallCustomers", new[] { new DataFilter { Column = "1", Operation = "=", Value = "0", Quoted = false } }.ToJSON(), new { PageSize = 15000 }) %>;
            var sorts = [[0, 'Due date, asset ID'], [1, 'Owner, due date'], [2, 'Owner, department, asset ID'], [3, 'Owner, department, due date'], [4, 'Description, asset ID'],
                [5, 'Description, due date'], [6, 'Location, asset ID'], [7, 'Location, due date'], [8, 'Owner, asset ID']];
            var form = Ext.create('Ext.form.Panel', {
                itemId: 'filterForm', bodyPadding: 8, layout: { type: 'table', columns: 3 }, defaults: { labelWidth: 90, margin: '0 12 4 0' },
                items: [
                    { xtype: 'datefield', name: 'startDate', fieldLabel: 'Due from', format: 'Y-m-d', value: Ext.Date.getFirstDateOfMonth(new Date()) },
                    { xtype: 'datefield', name: 'endDate', fieldLabel: 'Due to', format: 'Y-m-d', value: Ext.Date.getLastDateOfMonth(new Date()) },
                    { xtype: 'checkbox', name: 'allOwners', boxLabel: 'All owners', checked: true, inputValue: 'true', uncheckedValue: 'false' },
                    { xtype: 'numberfield', name: 'owner', fieldLabel: 'Owner (UID)', hideTrigger: true },
                    { xtype: 'checkbox', name: 'includeChildren', boxLabel: 'With its children', inputValue: 'true', uncheckedValue: 'false' },
                    { xtype: 'numberfield', name: 'department', fieldLabel: 'Department (UID)', hideTrigger: true },
                    { xtype: 'combobox', name: 'location', fieldLabel: 'Location', queryMode: 'local', store: [], editable: true,
                        listeners: { expand: function (combo) {
                            var owner = form.getForm().findField('owner').getValue();
                            if (owner) Ext.Ajax.request({ url: '<%= Url.Action("GetLocations") %>', params: { nOwnerUID: owner, nDepartmentUID: form.getForm().findField('department').getValue() || 0 },
                                success: function (r) { combo.getStore().loadData(Ext.Array.map(Ext.decode(r.responseText).Values, function (v) { return [v.Value, v.Value]; })); } });
                        } } },
                    { xtype: 'combobox', name: 'excludeIndex', fieldLabel: 'Exclude', queryMode: 'local', editable: false, value: 0, store: [[0, 'Nothing'], [1, 'On site'], [2, 'Off site']] },
                    { xtype: 'combobox', name: 'sortIndex', fieldLabel: 'Order', queryMode: 'local', editable: false, value: 0, store: sorts }
                ],
                buttons: [
                    { text: 'Show', itemId: 'show', handler: function () {
                        app.post('<%= Url.Action("Filter") %>', values(), function (reply) { grid.getStore().loadData((reply.Data || {}).records || []); });
                    } },
                    { text: 'Print', itemId: 'print', handler: function () {
                        var v = values(), s = form.getForm().findField('sortIndex');
                        window.open('<%= Url.Action("Print") %>?' + Ext.Object.toQueryString(Ext.apply(v, { flat: true, sortMsg: s.getRawValue(), excludeMsg: '' })));
                    } }
                ]
            });
            var values = function () {
                var v = form.getForm().getValues();
                Ext.each(['startDate', 'endDate'], function (n) { var d = form.getForm().findField(n).getValue(); v[n] = d ? Ext.Date.format(d, 'Y-m-d') : ''; });
                if (!v.owner) delete v.owner; if (!v.department) delete v.department;
                return v;
            };
            Ext.create('Ext.panel.Panel', { renderTo: 'recall', height: Math.max(420, Ext.Element.getViewportHeight() - 170), layout: { type: 'vbox', align: 'stretch' },
                items: [form, { xtype: 'panel', layout: 'fit', flex: 1, items: [grid] }] });
        });
    </script>
</asp:Content>
