<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%@ Import Namespace="System.Linq.Expressions" %>
<%@ Import Namespace="System.Data.Linq.Mapping" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    The edit form of any model mapped with [Table]/[Column] (the Edit and Create views render it): one Html.Field per
    mapped column but the record-keeping ones, each labelled, shown, enabled and typed by the screen configuration
    (ViewCache.GetScreenConfig) and required as the model or its "Required" rows say, the key as a hidden field, a
    [ForeignKey] as an Html.Lookup. Save posts the form to the action that showed it;
    a reply's validation errors mark the fields, and a saved record goes back to the list.
--%>
<%
    var model = ViewData.Model;
    var stamps = new[] { "lDeleted", "lApproved", "lAdded", "nAddFacilityUID", "nAddUserUID", "tAddTime", "nUpdateFacilityUID",
        "nUpdateUserUID", "tUpdateTime", "tMobileTime", "tSystemUpdateTime", "nImportUID" };
    var field = typeof(FormHelper).GetMethods().First(m => m.Name == "Field" && m.IsGenericMethodDefinition);
    var lookup = typeof(FormHelper).GetMethod("Lookup");
    var fields = new List<string>();
    if (model != null)
    {
        foreach (var p in model.GetType().GetProperties().Where(p => p.CanWrite && !stamps.Contains(p.Name)))
        {
            var column = (ColumnAttribute)Attribute.GetCustomAttribute(p, typeof(ColumnAttribute));
            if (column == null) continue;
            // Html.Field(m => ((Model)m).Column), built for this model's column.
            var m = Expression.Parameter(typeof(object), "m");
            var lambda = Expression.Lambda(typeof(Func<,>).MakeGenericType(typeof(object), p.PropertyType), Expression.Property(Expression.Convert(m, p.DeclaringType), p), m);
            // A foreign key is a lookup (Html.Lookup) showing the first text column of its controller's model.
            var fk = (ForeignKeyAttribute)Attribute.GetCustomAttribute(p, typeof(ForeignKeyAttribute));
            var fkModel = fk == null ? null : p.DeclaringType.Assembly.GetType("bravator.Models." + fk.Controller);
            var display = fkModel == null || Nullable.GetUnderlyingType(p.PropertyType) != typeof(decimal) && p.PropertyType != typeof(decimal) ? null
                : fkModel.GetProperties().FirstOrDefault(d => d.PropertyType == typeof(string) && Attribute.IsDefined(d, typeof(ColumnAttribute)));
            fields.Add(display != null
                ? (string)lookup.MakeGenericMethod(typeof(object), p.PropertyType).Invoke(null, new object[] { Html, lambda, display.Name, null })
                : (string)field.MakeGenericMethod(typeof(object), p.PropertyType).Invoke(null, new object[] { Html, lambda, column.IsPrimaryKey ? new { XType = "hidden" } : null }));
        }
    }
    var controller = ViewContext.Controller.GetType();
    var back = controller.GetMethod("List", Type.EmptyTypes) != null ? Url.Action("List") : null;
%>
    <div id="edit"></div>
    <script>
        Ext.onReady(function () {
            var back = function () { <%= back != null ? "window.location = '" + back + "';" : "history.back();" %> };
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'edit', itemId: 'editForm', width: 640, bodyPadding: 10, autoScroll: true,
                defaults: { anchor: '100%', labelWidth: 160 },
                items: [<%= string.Join(",\n", fields) %>],
                buttons: [
                    { text: 'Save', itemId: 'save', handler: function () { app.submit(form, '<%= HttpUtility.JavaScriptStringEncode(Request.Path) %>', back); } },
                    { text: 'Cancel', itemId: 'cancel', handler: back }
                ]
            });
            app.required(form, [<%= (model == null ? "" : model.GetType().Name).ToJSON() %>]);
        });
    </script>
