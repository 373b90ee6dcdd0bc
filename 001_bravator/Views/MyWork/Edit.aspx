<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.CallSheet>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- My work: the signed-in technician's open work orders (RetrieveCallSheetGrid) and the labor booked between two dates
     (RetrieveWorkGrid). A work order opens on its own screen. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="mywork-title"><% Html.RenderPartial("Title"); %></h2>
    <div id="mywork"></div>
    <script>
        Ext.onReady(function () {
            var user = <%= (Model.nTechnicianUID ?? 0).ToJSON() %>;
            var work = <%= Html.RenderGrid("FillTechCallsheets", new { PageSize = 1500000 }, Model.nTechnicianUID ?? 0) %>;
            var labor = <%= Html.RenderGrid("FillgrdLabor", new { PageSize = 1500000 }, "", Model.nTechnicianUID ?? 0) %>;
            var from = Ext.create('Ext.form.field.Date', { itemId: 'from', fieldLabel: 'From', labelWidth: 40, format: 'Y-m-d', value: Ext.Date.add(new Date(), Ext.Date.DAY, -7) });
            var to = Ext.create('Ext.form.field.Date', { itemId: 'to', fieldLabel: 'to', labelWidth: 20, format: 'Y-m-d', value: Ext.Date.add(new Date(), Ext.Date.DAY, 1) });
            var load = function () {
                app.post('<%= Url.Action("RetrieveCallSheetGrid") %>', { nUserUID: user }, function (reply) { work.getStore().loadData(reply.records || []); });
                app.post('<%= Url.Action("RetrieveWorkGrid") %>', { nUserUID: user, tStartDate: Ext.Date.format(from.getValue(), 'Y-m-d'), tEndDate: Ext.Date.format(to.getValue(), 'Y-m-d') },
                    function (reply) { labor.getStore().loadData(reply.records || []); });
            };
            work.on('rowdblclick', function (view, record) { window.location = '<%= Url.Action("Edit", "CallSheet") %>/' + record.get('UID'); });
            Ext.create('Ext.panel.Panel', {
                renderTo: 'mywork', height: Math.max(420, Ext.Element.getViewportHeight() - 170), layout: { type: 'vbox', align: 'stretch' },
                items: [
                    { xtype: 'panel', title: 'My work orders', layout: 'fit', flex: 1, items: [work] },
                    { xtype: 'panel', title: 'My labor', layout: 'fit', flex: 1, items: [labor], tbar: [from, to, { text: 'Show', itemId: 'show', handler: load }] }
                ]
            });
            load();
        });
    </script>
</asp:Content>
