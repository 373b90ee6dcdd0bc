<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Facility>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- One facility's recall escalation: its contacts who receive it (grid context FillgrdRecipients-Band0) and its
     recalled services due (FillgrdServicesDue-Band1), filtered on the facility. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var filter = new[] { new DataFilter { Column = "nFacilityUID", Operation = "=", Value = Model.nFacilityUID.ToString(), Quoted = false } }.ToJSON(); %>
    <h2 id="details-title"><% Html.RenderPartial("Title"); %>: <%: Model.cFacilityName %></h2>
    <div id="details"></div>
    <script>
        Ext.onReady(function () {
            var recipients = <%= Html.RenderGrid("FillgrdRecipients-Band0", new[] { new DataFilter { Column = "ec.nFacilityUID", Operation = "=", Value = Model.nFacilityUID.ToString(), Quoted = false } }.ToJSON(), new { PageSize = 1500000 }) %>;
            var due = <%= Html.RenderGrid("FillgrdServicesDue-Band1", filter, new { PageSize = 1500000 }, new[] { "", " ORDER BY tNextMaintDate" }) %>;
            Ext.create('Ext.panel.Panel', {
                renderTo: 'details', height: Math.max(400, Ext.Element.getViewportHeight() - 170), layout: { type: 'vbox', align: 'stretch' },
                items: [{ xtype: 'panel', title: 'Recipients', layout: 'fit', flex: 1, items: [recipients] }, { xtype: 'panel', title: 'Services due', layout: 'fit', flex: 1, items: [due] }],
                buttons: [{ text: 'Back', itemId: 'back', handler: function () { window.location = '<%= Url.Action("Index") %>'; } }]
            });
        });
    </script>
</asp:Content>
