<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<System.Globalization.CultureInfo>" %>
<%-- LanguageController.GetClientLocaleInfo: the signed-in user's locale (LocaleHelper.getUserLocale) and its formats. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Locale</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="locale-title">Locale</h2>
    <table id="locale">
        <tr><td>Locale</td><td id="locale-name"><%: Model.Name %></td></tr>
        <tr><td>Language</td><td><%: Model.DisplayName %></td></tr>
        <tr><td>Date format</td><td><%: Model.DateTimeFormat.ShortDatePattern %></td></tr>
        <tr><td>Time format</td><td><%: Model.DateTimeFormat.LongTimePattern %></td></tr>
        <tr><td>Decimal separator</td><td><%: Model.NumberFormat.NumberDecimalSeparator %></td></tr>
        <tr><td>Group separator</td><td><%: Model.NumberFormat.NumberGroupSeparator %></td></tr>
    </table>
</asp:Content>
