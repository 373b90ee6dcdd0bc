using System;
using System.Collections.Generic;

using bravator.Models;

using Newtonsoft.Json;



namespace bravator.Helpers
{
	/// <summary>
	/// C# class that genrates the json to create a Label for the PDM based on the definition in the database.
	/// </summary>
	
	// Example Json output:  
	// {
	//     "xtype": "label",
	//     "id": "lbl_ProductNumber",
	//     "text": "",
	//     "forId": "ProductNumber",
	//     "table": "Product",
	//     "labelSeparator": "",
	//     "cls": "x-form-item-label emxlabel",
	//     "clientConfig": {
	//         "disabled": false,
	//         "readOnly": false,
	//         "hidden": false,
	//         "renderType": "Label",
	//         "table": "Product",
	//         "column": "ProductNumber"
	//     },
	//     "tooltip": "General Tab: Required Field",
	//     "listeners": {
	//         "render": function (e) {
	//             initField(e, 'Product', 'ProductNumber');
	//         }
	//     }
	// }	
	
	public class ExtLabel : ExtComponent
	{
		/// <summary>
		/// The text of the label.  Leave this off for FORMS.
		/// </summary>
		[JsonProperty("text", Required=Required.Always)]
		public string Text { get; set; }

		/// <summary>
		/// Sets the id of the label element that this label is attached to.
		/// </summary>
		[JsonProperty("forID", Required=Required.Always)]
		public string ForID { get; set; }

		/// <summary>
		/// (optional) An arbitrary HTML snippet to inject inside the LABEL tags (overrides text).
		/// </summary>
		[JsonProperty("html")]
		public string HTML { get; set; }

        /// <summary>
        /// Sets the base values that the public constructor and any subclass start from, so later
        /// steps never concatenate a null Table or ID.
        /// </summary>
        protected ExtLabel()
        {
			XType = "label";
			Table = ID = Text = "";
			CSSClass = "emxlabel x-form-item-label";// extjs 4
        }

        /// <summary>
        /// Create the ui for a label with additional constraints and formatting.
        /// </summary>
        public ExtLabel(string Table, string Column, Object config)
            : this()
        {
			this.Table = Table;
			this.ID = "lbl_" + Column;
			this.ForID = Column;
			// Wires the render listener to the table and column, so the client can look up this
			// field's settings when the label is drawn.
			this.Listeners = ConfigHelper.ApplyConfig(Listeners, new { render = "function(e) { initField( e, '" + Table + "', '" + Column + "' ); }" });

            var configuration = ViewCache.GetFieldConfig(Table, Column);
            // A missing caption becomes a single space so that it falls into the blank branch
            // below rather than reaching Trim on null.
            Text = configuration.fieldLabel ?? " ";
            if (Text.Trim() == "")
            {
                // Nulling Text and setting HTML gives a captionless label three non-breaking
                // spaces of width, which keeps the columns of the form aligned.
                Text = null;
                HTML = "&nbsp;&nbsp;&nbsp;";
            }
            // Runs before the caller's config is merged, so values passed in config win over the
            // stored screen settings and the security rules.
            ApplyCustomizationsAndSecurity();
            ConfigHelper.ApplyConfig(this, config);
		}

        /// <summary>
        /// Returns true only when at least one security entry sets the flag and the user belongs to
        /// none of the groups named on those entries. With no flagged entries, or with an empty
        /// list, the control is never restricted.
        /// </summary>
        private Boolean failsGroupMembershipCheck(List<spl_GetFieldSecurityConfigResult> securityConfig, String propertyName)
        {
            
            NorbetraUser user = NorbetraUser.CurrentUser;
            Boolean controlsSecurity = false;
            foreach (spl_GetFieldSecurityConfigResult entry in securityConfig)
            {
                if (ConfigHelper.GetPropertyValueByName(entry, propertyName, false))
                {
                    controlsSecurity = true;
                    if (user.IsMemberOfGroup(ConfigHelper.GetPropertyValueByName(entry, "cGroupName", "")))
                    {
                        return false;
                    }
                }
            }
            return controlsSecurity;
        }

		public virtual void ApplyCustomizationsAndSecurity()
		{
            spl_GetScreenConfigResult configuration = ViewCache.GetFieldConfig(Table, ForID);
            List<spl_GetFieldSecurityConfigResult> securityConfig = UCIData.GetFieldSecurity(Table, ForID);
            // The control is disabled either by group rights or by an explicit false in the screen
            // settings. A null isEnabled leaves it enabled.
            Disabled = (failsGroupMembershipCheck(securityConfig, "lDisabled") || (configuration.isEnabled != null && !(Boolean)configuration.isEnabled));
            Hidden = (failsGroupMembershipCheck(securityConfig, "lVisible") || (configuration.isVisible != null && !(Boolean)configuration.isVisible));
            Tooltip = configuration.fieldTooltip;
            ClientConfig = new
            {
                disabled = Disabled,
                hidden = Hidden,
                readOnly = ReadOnly,
                renderType = configuration.renderType,
                table = Table,
                column = ForID
            };
            // Merges a second render handler built from ForID, which holds the column, so its
            // arguments match the one set in the constructor.
            Listeners = ConfigHelper.ApplyConfig(Listeners, new { render = "function(e) { initField( e, '" + Table + "', '" + ForID + "' ); }" });
		}
	}
}
