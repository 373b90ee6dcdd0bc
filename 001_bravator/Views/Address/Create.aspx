<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- AddressController.Create: the shared edit form for a new address, of the facility the query names (nFacilityUID). --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <%
        decimal facility;
        decimal.TryParse(Request.QueryString["nFacilityUID"], out facility);
        ViewData.Model = new bravator.Models.Address { lActive = 1, nFacilityUID = facility > 0 ? facility : (decimal?)null };
    %>
    <h2 id="create-title"><% Html.RenderPartial("Title"); %></h2>
    <% Html.RenderPartial("EditForm"); %>
</asp:Content>
