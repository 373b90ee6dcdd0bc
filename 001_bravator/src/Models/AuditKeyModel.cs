/*
 * Holds an audit log id together with the table name and key it refers to.
 */
using System;


namespace bravator.Models {
    internal class AuditKeyModel {

        public String auditLogId { get; set; }
        public String table { get; set; }
        public String key { get; set; }

        public AuditKeyModel() {

        }
    }
}
