<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%--
    A unit (Create and Edit): the shared edit form, where a prefix gives the conversion factor's power of ten
    (Unit/GetConversionFactorExponentFromPrefix), a base unit its code (Unit/GetUnitCode), and both the symbol.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="edit-title"><% Html.RenderPartial("Title"); %></h2>
    <% Html.RenderPartial("EditForm"); %>
    <script>
        Ext.onReady(function () {
            var root = app.root, basic = Ext.ComponentQuery.query('#editForm')[0].getForm();
            var prefix = basic.findField('cPrefix'), base = basic.findField('cBaseUnit');
            var symbol = function () { basic.findField('cUnitSymbol').setValue((prefix.getValue() || '') + (base.getValue() || '')); };
            prefix.on('change', function (f, v) {
                app.post(root + 'Unit/GetConversionFactorExponentFromPrefix', { prefix: v || '' }, function (reply) { basic.findField('nConversionFactor').setValue(reply.message); });
                symbol();
            }, null, { buffer: 300 });
            base.on('change', function (f, v) {
                app.post(root + 'Unit/GetUnitCode', { unit: v || '' }, function (reply) { basic.findField('nCode').setValue(reply.message); });
                symbol();
            }, null, { buffer: 300 });
        });
    </script>
</asp:Content>
