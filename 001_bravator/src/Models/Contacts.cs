/*
 * Adds display text and contact-specific validation to the Contact entity, which derives from
 * MetTrackModel. Validate checks the submitted cEmail2 before running the base checks.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Data.Linq.Mapping;
using bravator.Helpers;

namespace bravator.Models
{
    [Table(Name = "dbo.Contacts")]
    [MetadataType(typeof(Contact.Contact_MetaData))]
    public partial class Contact : MetTrackModel
    {
        public string FullName
        {
            get
            {
                // Null names become empty, so a first name of Ann with no last name gives "Ann "
                // with a trailing space.
                return (string.Format("{0} {1}", (this.cFirstName ?? ""), (this.cLastName ?? "")));
            }
        }

        public string AuditDisplay { get { return FullName; } }

        public override void Validate(NorbetraWebDataContext db, System.Web.Mvc.ModelStateDictionary state, System.Web.Mvc.IValueProvider formData = null)
        {
            bool alreadyUsed;
            string email2 = "";
            decimal nContactUID = -1;
            // Reads the submitted values from model state, not from this entity. nContactUID stays
            // -1 if absent, but a present value that fails TryParse becomes 0.
            if (state.ContainsKey("cEmail2"))
            {
                email2 = state["cEmail2"].Value.AttemptedValue;
            }
            if (state.ContainsKey("nContactUID"))
            {
                decimal.TryParse(state["nContactUID"].Value.AttemptedValue, out nContactUID);
            }

            if (string.IsNullOrEmpty(email2))
            {
                state.AddModelError("cEmail2", L.__("VALIDATION_FIELD_REQUIRED"));
            }
            else
            {
                // Any other contact with the same cEmail2 is a conflict. Excluding this contact's
                // own id lets an edit keep its address.
                alreadyUsed = db.Contacts.Any(w => w.cEmail2 == email2 && w.nContactUID != nContactUID);
                if (alreadyUsed)
                {
                    state.AddModelError("cEmail2", L.__("VALIDATION_ERROR_MSG_UNIQUE"));
                }
            }

            base.Validate(db, state, formData);
        }
    }
}
