<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- LicenseController.Import: the licence text received from the vendor, pasted and imported (Import POST); a licence
     whose signature does not verify is refused. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Import a licence</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="import-title">Import a licence</h2>
    <div id="import"></div>
    <script>
        Ext.onReady(function () {
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'import', itemId: 'importForm', width: 700, bodyPadding: 10,
                items: [{ xtype: 'textarea', name: 'LicenseData', fieldLabel: 'Licence', labelAlign: 'top', anchor: '100%', height: 300, allowBlank: false }],
                buttons: [{ text: 'Import', itemId: 'importLicense', handler: function () {
                    app.submit(form, '<%= Url.Action("Import") %>', function () {
                        Ext.Msg.alert('Licence', 'The licence was imported.', function () { window.location = '<%= Url.Action("Find") %>'; });
                    });
                } }]
            });
        });
    </script>
</asp:Content>
