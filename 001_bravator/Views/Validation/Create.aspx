<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    A validation rule (Create, which also opens a saved one by its id, and Clone): the shared edit form of the rule,
    its form name chosen from Validation/GetFormList. A saved rule posts back with its key as uid; a new one (and a
    clone) with the rule's checks to copy (DataCheckSQLsToClone).
    A clone (Validation/Clone) gets the source rule as JSON in cCode and its checks in cMessage
    (DataCheckHelper.GetCloneInfo): the form takes the source's values, and the checks go along with the new rule.
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><% Html.RenderPartial("Title"); %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <%
        var rule = (bravator.Models.Validation)Model;
        bool clone = ViewContext.RouteData.GetRequiredString("action") == "Clone";
        decimal id = clone ? 0 : Math.Max(rule.nValidationUID, 0);
    %>
    <h2 id="create-title"><% Html.RenderPartial("Title"); %></h2>
    <% Html.RenderPartial("EditForm"); %>
    <script>
        Ext.onReady(function () {
            var root = app.root, id = <%= id %>, form = Ext.ComponentQuery.query('#editForm')[0], basic = form.getForm();
            form.add({ xtype: 'hiddenfield', name: 'DataCheckSQLsToClone', value: '' });

            // The form name is one of the forms a rule can belong to.
            var name = basic.findField('cFormName'), at = form.items.indexOf(name);
            form.remove(name);
            form.insert(at, { xtype: 'combo', name: 'cFormName', fieldLabel: name.fieldLabel, allowBlank: name.allowBlank, value: name.getValue(),
                queryMode: 'local', displayField: 'name', valueField: 'value', forceSelection: true,
                store: { fields: ['name', 'value'], proxy: { type: 'ajax', url: root + 'Validation/GetFormList', reader: { type: 'json', rootProperty: 'Records' } }, autoLoad: true } });

<% if (clone) { %>
            var source = new Function('return ' + (<%= (rule.cCode ?? "null").ToJSON() %> || 'null'))();
            if (source) { delete source.nValidationUID; basic.setValues(source); }
            basic.findField('DataCheckSQLsToClone').setValue(<%= (rule.cMessage ?? "").ToJSON() %>);
<% } %>
            form.down('#save').setHandler(function () {
                app.submit(form, '<%= HttpUtility.JavaScriptStringEncode(Request.Path) %>' + (id > 0 ? '?uid=' + id : ''), function () { window.location = '<%= Url.Action("List") %>'; });
            });
            if (id > 0) form.down('#cancel').up('toolbar').insert(0, { text: 'Clone', itemId: 'clone', handler: function () {
                window.location = root + 'Validation/Clone/' + id + '?utcOffset=' + (-new Date().getTimezoneOffset() / 60);
            } });
        });
    </script>
</asp:Content>
