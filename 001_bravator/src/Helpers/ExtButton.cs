using System.ComponentModel;
using Newtonsoft.Json;
using bravator.Json;

using bravator.Models;

namespace bravator.Helpers
{
	/// <summary>
	/// C# class that genrates the json to create a button for the PDM based on the definition in the database.
	/// </summary>
    // Example button json snippet
    // {
    //    {
    //        "xtype": "button",
    //        "id": "btnBid",
    //        "cls": "x-btn-icon-text",
    //        "text": "Bids",
    //        "scale": "small",
    //        "iconCls": "btn-default",
    //        "handler": ext_newBidHandler,
    //        "clientConfig": {
    //            "disabled": false,
    //            "readOnly": "",
    //        "hidden": false,
    //        "renderType": "Button",
    //        "table": "ProjectScopeEquipment",
    //        "column": "btnBid"
    //        },
    //        "minWidth": 50,
    //        "listeners": {
    //            "render": "function() { this.getEl().select('div.x-btn-center').addClass('tao-nav-button'); }"
    //        }
    //    }
    // }

    public class ExtButton : ExtComponent
	{
		/// <summary>
		/// False to meter the multi option (checkbox) button state to the standard radio group multi check boolean field.  Unchecking a radio group multiselect
		/// button will cause the field to be cleared as opposed to going false state which is normal behavior for a add/remove/add/remove toggle pattern.
		/// </summary>
		[DefaultValue(null)]
		[Newtonsoft.Json.JsonProperty("allowDepress", NullValueHandling=NullValueHandling.Ignore)]
		public bool? AllowDepress { get; set; }

		/// <summary>
		/// The direction to point the arrow when using a split button with toggle (defaults to "bottom").
		/// </summary>
		[DefaultValue( null )]
		[Newtonsoft.Json.JsonProperty("arrowAlign", NullValueHandling = NullValueHandling.Ignore)]
		public string ArrowAlign { get; set; }

		/// <summary>
		/// True to enable pressed/not pressed toggling.
		/// </summary>
		[DefaultValue( null )]
		[Newtonsoft.Json.JsonProperty("enableToggle", NullValueHandling = NullValueHandling.Ignore)]
		public bool? EnableToggle { get; set; }

		/// <summary>
		/// A function called when the button is clicked (can be used instead of click event). The handler is passed (button, event) parameters.
		/// </summary>
		[DefaultValue( null )]
		[JsonProperty("handler", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter( typeof( JsonUnquotedStringConverter ) )]
		public string Handler { get; set; }

		/// <summary>
		/// CSS class for optional icon.
		/// </summary>
		[JsonProperty("iconCls", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue("btn-default")]
		public string IconClass { get; set; }

		/// <summary>
		/// Standard menu attribute consisting of a reference to a menu object, a menu id or a menu config blob (defaults to undefined).
		/// </summary>
		[DefaultValue( null )]
		[JsonProperty( "menu", NullValueHandling = NullValueHandling.Ignore )]
		public ExtMenu Menu { get; set; }

		/// <summary>
		/// The minimum width for this button (used to give buttons a consistent width in forms).
		/// </summary>
		[JsonProperty("minWidth", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public int? MinWidth { get; set; }

		/// <summary>
		/// True to start pressed (only if enableToggle = true).
		/// </summary>
		[DefaultValue( null )]
		[JsonProperty("pressed", NullValueHandling = NullValueHandling.Ignore)]
		public bool? Pressed { get; set; }

		/// <summary>
		/// The size of the Button. Three values are allowed:
		/// <ul>
		/// <li>'small' (default) Results in the button element being 16px high.</li>
		/// <li>'medium' Results in the button element being 24px high.</li>
		/// <li>'large' Results in the button element being 32px high.</li>
		/// </ul>
		/// </summary>
		[DefaultValue("small")]
		[JsonProperty("scale", NullValueHandling = NullValueHandling.Ignore)]
		public string Scale { get; set; }

		/// <summary>
		/// The button text to be used as innerHTML (html tags are accepted).
		/// </summary>
		[JsonProperty("text", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public string Text { 
			// Stores the value already passed through L.__, so Text returns the result of that
			// call and not the raw value that was assigned.
			get {
				return this._text;
			}
			set {
				this._text = L.__( value );
			} 
		}

		/// <summary>
		/// The unique name of the radio group that this button is in (only if enableToggle = true).
		/// </summary>
		[DefaultValue( null )]
		[JsonProperty( "toggleGroup", NullValueHandling = NullValueHandling.Ignore )]
		public string ToggleGroup { get; set; }

		/// <summary>
		/// Function called when a button's pressed state is toggled. Is passed (button, state) parameters.
		/// </summary>
		[DefaultValue( null )]
		[JsonProperty( "toggleHandler", NullValueHandling = NullValueHandling.Ignore )]
		public string ToggleHandler { get; set; }

		/// <summary>
		/// Starts empty so a button with no caption still has a non-null Text.
		/// </summary>
		private string _text = "";

        /// <summary>
        /// Hidden and Disabled start false so a button is visible and enabled until its stored
        /// settings say otherwise.
        /// </summary>
        public ExtButton()
        {
            XType = "button";
            CSSClass = "x-btn-icon-text";
            Table = ID = "";
			Hidden = Disabled = false;
        }

		/// <summary>
		/// ExtButton is a pre-populated button that has been already been pushed into the DB to generate the look of a standard MET-Track button.
		/// There is a standard set of icons and a standard look associated with all MET-Track buttons.
		/// </summary>
		/// <param name="Table">This is almost always 'ProjectScopeEquipment' for buttons on this page.</param>
		/// <param name="ID">This is the string id of the button.  It is set in the database, for example 'btnCopy'.</param>
		public ExtButton(string Table, string ID)
            : this()
        {
            this.Table = Table;
			this.ID = ID;
			XType = "button";
			// Replaces the "-text" class set by the default constructor, so the check in
			// ApplyCustomizationsAndSecurity fails and the stored caption is not copied into Text.
			CSSClass = "x-btn-icon";
			// Called last, after Table, ID and CSSClass are set, because the lookup and the
			// caption check both read those values.
			ApplyCustomizationsAndSecurity();
        }

        public override void ApplyCustomizationsAndSecurity()
        {
            // The fallback is used when the database has no row for this button. It shows the ID
            // as the caption and leaves the button visible and enabled.
            var config = ViewCache.GetFieldConfig(Table, ID, new spl_GetScreenConfigResult { fieldLabel = ID, fieldName = ID, isVisible = true, isEnabled = true, renderType = "Button" });
			// Only buttons whose class asks for text get the stored caption, so icon-only buttons
			// stay without text.
			if( this.CSSClass.Contains( "-text" ) )
			{
				this.Text = config.fieldLabel;
			}
			this.Tooltip = config.fieldTooltip;
            // A null flag counts as true. Unlike the label, a button is not checked against group
            // rights, only against the stored flags.
            this.Disabled = !(config.isEnabled ?? true);
            this.Hidden = !(config.isVisible ?? true);
            this.ClientConfig = new
            {
                disabled = this.Disabled,
                hidden = this.Hidden,
                readOnly = this.ReadOnly,
                renderType = "Button",
                table = this.Table,
                column = this.ID
            };
        }
    }
}
