<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<script>
    // The screens' client functions, loaded by the master page after Ext JS and its Ext 3 stand-in.

    // The helpers' field listeners name each field's screen-configuration model and field.
    function initField(cmp, table, field) {
        cmp.uciTable = table;
        cmp.uciField = field;
    }

    var app = {
        // Posts a form panel's values to url; the controller answers with a SimpleAjaxResult { success, message }
        // or an ExtValidationError { success: false, errors: [{ id, msg }], msg }, whose errors mark the fields.
        // onSuccess(reply) runs on success; a reply that is not JSON (a redirect's page) is followed.
        submit: function (form, url, onSuccess) {
            var basic = form.getForm ? form.getForm() : form;
            if (!basic.isValid()) {
                app.showErrors(Ext.Array.map(basic.getFields().filterBy(function (f) { return !f.isValid(); }).items, function (f) {
                    return { id: f.getName(), msg: f.getErrors()[0] };
                }));
                return;
            }
            Ext.Ajax.request({
                url: url, method: 'POST', params: basic.getValues(),
                success: function (response) {
                    var reply;
                    try { reply = Ext.decode(response.responseText); } catch (e) { window.location = response.responseURL || url; return; }
                    if (reply.errors && reply.errors.length) { basic.markInvalid(reply.errors); app.showErrors(reply.errors, reply.msg); }
                    else if (reply.success === false) Ext.Msg.alert('Error', reply.message || reply.msg || 'Not saved.');
                    else if (onSuccess) onSuccess(reply);
                },
                failure: function (response) { Ext.Msg.alert('Error', response.statusText || 'The server did not answer.'); }
            });
        },

        // Lists validation messages, each with the label of the field it belongs to.
        showErrors: function (errors, msg) {
            var lines = Ext.Array.map(errors, function (e) {
                var field = Ext.ComponentQuery.query('field[name=' + e.id + ']')[0];
                return Ext.String.htmlEncode((field && (field.fieldLabel || field.boxLabel) ? (field.fieldLabel || field.boxLabel) + ': ' : '') + e.msg);
            });
            Ext.Msg.alert('Validation', (msg ? Ext.String.htmlEncode(msg) + '<br/>' : '') + lines.join('<br/>'));
        },

        // Posts to a controller action that answers with a SimpleAjaxResult, then calls done(reply).
        post: function (url, params, done) {
            Ext.Ajax.request({
                url: url, method: 'POST', params: params || {},
                success: function (response) {
                    var reply = Ext.decode(response.responseText, true) || {};
                    if (reply.success === false) Ext.Msg.alert('Error', reply.message || reply.msg || 'Failed.');
                    else if (done) done(reply);
                }
            });
        }
    };
</script>
