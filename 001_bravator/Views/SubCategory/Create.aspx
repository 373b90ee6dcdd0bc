<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- A new sub-category (the action gives no model): the shared edit form over a new record, under the category
     ?categoryID= names. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="create-title"><% Html.RenderPartial("Title"); %></h2>
    <%
        decimal category;
        decimal.TryParse(Request.QueryString["categoryID"], out category);
        Html.RenderPartial("EditForm", new bravator.Models.SubCategory { nCategoryUID = category, lActive = -1 });
    %>
</asp:Content>
