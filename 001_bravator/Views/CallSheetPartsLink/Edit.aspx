<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Controllers.CallSheetPartViewModel>" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- A part used on a work order (Create and Edit): the part, the date it was used, quantity, cost and job number, posted
     to the action that showed it; once saved, the work order's screen opens again. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Work Order Part") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="part-title"><%: L.__("Work Order Part") %> <%: Model.Part == null ? "" : Model.Part.cPartNumber + " " + Model.Part.cDescription %></h2>
    <div id="part"></div>
    <script>
        Ext.onReady(function () {
            var back = '<%= Url.Action("Edit", "CallSheet", new { id = Model.Link.nCallSheetUID }) %>';
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'part', itemId: 'partForm', width: 640, bodyPadding: 10, defaults: { anchor: '100%', labelWidth: 160 },
                items: [
                    <%= Html.Field(m => m.Link.nCallSheetPartLinkUID, new { XType = "hidden" }) %>,
                    <%= Html.Field(m => m.Link.tUsedDate) %>,
                    <%= Html.Field(m => m.Link.nQuantity) %>,
                    <%= Html.Field(m => m.Link.nCost) %>,
                    <%= Html.Lookup(m => m.Link.nJobNumberUID, "cJobOrderNumber") %>,
                    { xtype: 'hidden', name: 'isUnlockedFlag', value: 'false' }
                ],
                buttons: [
                    { text: 'Save', itemId: 'save', hidden: <%= (ViewData["locked"] != null).ToJSON() %>, handler: function () { app.submit(form, '<%= Request.Url.PathAndQuery %>', function () { window.location = back; }); } },
                    { text: 'Cancel', itemId: 'cancel', handler: function () { window.location = back; } }
                ]
            });
            app.required(form, ['CallSheetPartsLink']);
        });
    </script>
</asp:Content>
