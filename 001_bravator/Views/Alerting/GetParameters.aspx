<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.ReportParameterModel>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- The values an alert's report is run with: one field per report parameter, saved on the parameter sheet
     (GetParameters, which makes a sheet when there is none and answers with its key). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Report Parameters") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="parameters-title"><%: L.__("Report Parameters") %>: <%: Model.reportName %></h2>
    <div id="parameters"></div>
    <script>
        Ext.onReady(function () {
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'parameters', itemId: 'editForm', width: 640, bodyPadding: 10, defaults: { anchor: '100%', labelWidth: 160, xtype: 'textfield' },
                items: [{ xtype: 'hiddenfield', name: 'nAlertParameterSheetUID', value: <%= (Model.nAlertParameterSheetUID ?? 0).ToJSON() %> },
                    { name: 'cDescription', fieldLabel: 'Description' }].concat(Ext.Array.map(<%= (Model.parameters ?? new List<ReportParam>()).ToJSON() %>, function (p) {
                        return { name: p.key, fieldLabel: p.friendlyName || p.key, value: p.value };
                    })),
                buttons: [{ text: 'Save', itemId: 'save', handler: function () {
                    app.submit(form, '<%= Url.Action("GetParameters") %>?nParameterSheetUID=' + (form.getForm().findField('nAlertParameterSheetUID').getValue() || 0), function (reply) {
                        form.getForm().findField('nAlertParameterSheetUID').setValue(reply.message);
                        Ext.Msg.alert('Saved', 'The parameters were saved.');
                    });
                } }, { text: 'Cancel', itemId: 'cancel', handler: function () { history.back(); } }]
            });
        });
    </script>
</asp:Content>
