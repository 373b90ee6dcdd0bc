<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- FacilityUserLinkController.Create: the shared edit form for a new link of a facility and a user; saved, it opens as
     the link's Edit screen. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <% ViewData.Model = new bravator.Models.FacilityUserLink { lActive = 1 }; %>
    <h2 id="create-title"><% Html.RenderPartial("Title"); %></h2>
    <% Html.RenderPartial("EditForm"); %>
</asp:Content>
