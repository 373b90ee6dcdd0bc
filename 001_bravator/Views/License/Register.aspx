<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- LicenseController.Register: the company's details (ViewData["Server"], saved with the request) for a licence
     request; GenerateRequest builds it and ShowGeneratedRequest shows it to send to the vendor. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Request a licence</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="register-title">Request a licence</h2>
    <% var server = ViewData["Server"] as bravator.Models.Server; %>
    <div id="register"></div>
    <script>
        Ext.onReady(function () {
            var server = <%= (server == null ? new object() : new { server.cCompanyName, server.cMailingAddress, server.cZip, server.cCountry, server.cContactName, server.cTelephone }).ToJSON() %>;
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'register', itemId: 'registerForm', width: 640, bodyPadding: 10, defaults: { anchor: '100%', labelWidth: 160, xtype: 'textfield' },
                items: [
                    { fieldLabel: 'Company', name: 'CompanyName', value: server.cCompanyName, allowBlank: false },
                    { fieldLabel: 'Mailing address', name: 'MailingAddress', value: server.cMailingAddress, xtype: 'textarea', allowBlank: false },
                    { fieldLabel: 'Zip', name: 'Zip', value: server.cZip },
                    { fieldLabel: 'Country', name: 'Country', value: server.cCountry, allowBlank: false },
                    { fieldLabel: 'Contact', name: 'ContactName', value: server.cContactName, allowBlank: false },
                    { fieldLabel: 'Telephone', name: 'Telephone', value: server.cTelephone },
                    { fieldLabel: 'Product codes', name: 'ProductCodes', emptyText: 'all' }
                ],
                buttons: [{ text: 'Generate request', itemId: 'generate', handler: function () {
                    app.submit(form, '<%= Url.Action("GenerateRequest") %>', function (reply) { window.location = '<%= Url.Action("ShowGeneratedRequest") %>/' + reply.id; });
                } }]
            });
        });
    </script>
</asp:Content>
