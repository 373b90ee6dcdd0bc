<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.AlertEvent>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- One schedule of an alert (nIntervalType Daily, Weekly or Monthly): the edit form, saved by EditSchedule, which
     works out the next run; back to the alert after. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Alert Schedule") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="edit-title"><%: L.__("Alert Schedule") %></h2>
    <% Html.RenderPartial("EditForm", Model); %>
    <script>
        Ext.onReady(function () {
            var form = Ext.ComponentQuery.query('#editForm')[0], back = function () { window.location = '<%= Url.Action("Edit", new { id = Model.nAlertUID }) %>'; };
            // The run times are the controller's to work out.
            Ext.each(['tNextRunTime', 'tPriorRunTime'], function (n) { var f = form.getForm().findField(n); if (f) { f.allowBlank = true; f.hide(); } });
            form.down('#save').setHandler(function () { app.submit(form, '<%= HttpUtility.JavaScriptStringEncode(Request.Path) %>', back); });
            form.down('#cancel').setHandler(back);
        });
    </script>
</asp:Content>
