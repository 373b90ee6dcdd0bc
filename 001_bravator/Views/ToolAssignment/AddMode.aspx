<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<List<bravator.Models.Asset>>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- Lending the chosen assets: the edit form of a new assignment, saved as one assignment per asset (AddMode, which
     numbers each in place of the number shown). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="edit-title"><% Html.RenderPartial("Title"); %></h2>
    <ul id="assets"><% foreach (var a in Model.Where(a => a != null)) { %><li><%: a.cBarcode %> <%: a.cDescription %></li><% } %></ul>
    <% Html.RenderPartial("EditForm", new bravator.Models.ToolAssignment { tLoanDate = DateTime.Today, lActive = -1, cAssignmentNumber = L.__("NEW") }); %>
    <script>
        Ext.onReady(function () {
            var form = Ext.ComponentQuery.query('#editForm')[0];
            Ext.each(<%= Model.Where(a => a != null).Select(a => a.nAssetUID).ToJSON() %>, function (id) { form.add({ xtype: 'hiddenfield', name: 'assets', value: id }); });
        });
    </script>
</asp:Content>
