<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.CustomerRecallModel>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- The customer portal's recall list (Mode "Recall": due this month) or delinquent list (Mode "Delinquent": due before
     today): the recall services of the customer's assets due between the two dates (grid context CustomerRecall). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: Model.Mode == "Delinquent" ? L.__("Delinquent Assets") : L.__("Assets Due for Recall") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%
    Func<DateTime, string> day = d => d.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
    string title = Model.Mode == "Delinquent" ? L.__("Delinquent Assets") : L.__("Assets Due for Recall");
%>
    <h2 id="recall-title"><%: title %></h2>
    <div id="recall"></div>
    <script>
        Ext.onReady(function () {
            var grid = <%= Html.RenderGrid("CustomerRecall", "", null, new[] { day(Model.StartDate), day(Model.EndDate.AddDays(1)) }) %>;
            var day = function (d) { return Ext.Date.format(d, 'Y-m-d'); };
            var from = Ext.create('Ext.form.field.Date', { itemId: 'from', fieldLabel: 'Due from', labelWidth: 60, value: '<%= day(Model.StartDate) %>', format: 'Y-m-d' });
            var to = Ext.create('Ext.form.field.Date', { itemId: 'to', fieldLabel: 'to', labelWidth: 20, value: '<%= day(Model.EndDate) %>', format: 'Y-m-d' });
            grid.addDocked({ xtype: 'toolbar', dock: 'top', items: [from, to, { text: 'Show', itemId: 'show', handler: function () {
                grid.getStore().getProxy().setExtraParam('Tokens', day(from.getValue()) + ',' + day(Ext.Date.add(to.getValue(), Ext.Date.DAY, 1)));
                grid.getStore().loadPage(1);
            } }, '-',
                { text: 'Recall', itemId: 'recallList', handler: function () { window.location = '<%= Url.Action("CustomerRecall") %>'; } },
                { text: 'Delinquent', itemId: 'delinquentList', handler: function () { window.location = '<%= Url.Action("CustomerDelinquent") %>'; } },
                { text: 'All Assets', itemId: 'assets', handler: function () { window.location = '<%= Url.Action("List") %>'; } }] });
            grid.on('rowdblclick', function (view, record) { window.location = '<%= Url.Action("CustomerEdit") %>/' + record.get('nAssetUID'); });
            Ext.create('Ext.panel.Panel', { renderTo: 'recall', layout: 'fit', height: Math.max(300, Ext.Element.getViewportHeight() - 170), items: [grid] });
        });
    </script>
</asp:Content>
