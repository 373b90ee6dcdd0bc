<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.ImportLog>" %>
<%-- ImportController.ViewImportLog: the log an import's run wrote, with its download (ViewImportLogFile). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Import Log</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="log-title">Import Log</h2>
    <% if (Model == null) { %>
    <p id="log-missing">This import has written no log (yet).</p>
    <% } else { %>
    <p><a id="log-download" href="<%= Url.Action("ViewImportLogFile", new { id = Model.nImportUID }) %>">Download the log</a></p>
    <pre id="log"><%: Model.cLog %></pre>
    <% } %>
    <p><%: Html.ActionLink("Back to the imports", "EditImport", new { id = 0 }) %></p>
</asp:Content>
