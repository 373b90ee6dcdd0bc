<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- The procedure to run: among those set as defaults of the asset type (ViewData["nTypeUID"]), else among all. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Find procedure</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="metcal-title">Find procedure</h2>
<%
    var type = ViewData["nTypeUID"] as string;
    ViewData["PickContext"] = string.IsNullOrEmpty(type) ? "FindProcedure" : "GetTypeProcedures";
    ViewData["PickTokens"] = new[] { type };
    Html.RenderPartial("Pick");
%>
</asp:Content>
