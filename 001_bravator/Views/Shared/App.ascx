<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<script>
    // The screens' client functions, loaded by the master page after Ext JS and its Ext 3 stand-in.

    // The helpers' field listeners name each field's screen-configuration model and field.
    function initField(cmp, table, field) {
        cmp.uciTable = table;
        cmp.uciField = field;
    }

    var app = {
        root: '<%= Url.Content("~/") %>',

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
                    try { reply = Ext.decode(response.responseText); } catch (e) { window.location = response.request.xhr.responseURL || url; return; }
                    if (reply.errors && reply.errors.length) { basic.markInvalid(reply.errors); app.showErrors(reply.errors, reply.msg); }
                    else if (reply.success === false) Ext.Msg.alert('Error', reply.message || reply.msg || 'Not saved.');
                    else if (onSuccess) onSuccess(reply);
                },
                failure: function (response) { Ext.Msg.alert('Error', response.statusText || 'The server did not answer.'); }
            });
        },

        // Makes required the fields of a form that the screen configuration requires of the given models (their
        // UCIData "Required" rows, UCI/GetBulkIsRequired).
        required: function (form, models) {
            app.post(app.root + 'UCI/GetBulkIsRequired', { table: models }, function (list) {
                Ext.each(list, function (entry) {
                    var field = form.getForm().findField(entry.split(':')[0]);
                    if (field) { field.allowBlank = false; field.systemRequired = true; }
                });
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

        // Opens url (a find or select screen) in a window over this one; that screen hands its choice back with
        // parent.app.picked(records), which closes the window and calls onPicked(records).
        pick: function (url, title, onPicked) {
            var win = Ext.create('Ext.window.Window', {
                title: title, width: 900, height: 560, modal: true, layout: 'fit',
                html: '<iframe src="' + url + '" style="border: 0; width: 100%; height: 100%"></iframe>',
                listeners: { close: function () { app.onPicked = null; } }
            });
            app.onPicked = function (records) { app.onPicked = null; win.close(); onPicked(records); };
            win.show();
        },
        picked: function (records) {
            if (app.onPicked) app.onPicked(records);
        },

        // The Lookup helper's field (a hidden key and its display text): its search trigger picks a record on the
        // find screen of the foreign key's controller; its edit button opens the chosen record.
        doLookupInit: function (container, controller, column) {
            container.fkController = controller;
        },
        doLookup: function (container, controller, displayField) {
            app.pick(app.root + controller + '/Find', 'Find', function (records) {
                var r = records[0], display = r.get(displayField);
                container.down('hiddenfield').setValue(r.get('UID'));
                Ext.getCmp(container.getId() + '_display').setValue(display !== undefined ? display : r.get('UID'));
            });
        },
        doLookupEdit: function (container, controller) {
            window.location = app.root + controller + '/Edit/' + container.down('hiddenfield').getValue();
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
