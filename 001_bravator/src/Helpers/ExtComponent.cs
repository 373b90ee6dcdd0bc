/*
 * Defines the base for server-side UI components that are written out as JSON objects, plus a
 * small JsonLiteral wrapper. Attributes map each property to a lowercase client key, and most
 * nullable ones are left out of the output when null. Building a component with a table and field
 * name looks up that field's screen configuration through ViewCache. That configuration becomes
 * the disabled and hidden flags, the "meta" object and a listeners entry. ToString runs the
 * onBeforeRender hook and then serializes the component.
 */
#region

using System.ComponentModel;
using Newtonsoft.Json;
using bravator.Json;

#endregion

namespace bravator.Helpers
{
    /// <summary>
    /// Wraps a string so it is written through JsonUnquotedStringConverter rather than the default
    /// string handling; ToString yields the wrapped text unchanged.
    /// </summary>
    [JsonConverter(typeof(JsonUnquotedStringConverter))]
    public class JsonLiteral
    {
        public string Value { get; set; }
        public JsonLiteral(string Value)
        {
            this.Value = Value;
        }
        public override string ToString()
        {
            return Value;
        }
    }


    public abstract class ExtComponent
    {
        #region Extended properties

        [JsonProperty( "systemRequired", NullValueHandling = NullValueHandling.Ignore )]
        [DefaultValue( null )]
        public bool? SystemRequired { get; set; }

        [JsonIgnore]
        public virtual string Table { get; set; }
        #endregion
        [JsonIgnore]
        public virtual string ID { get; set; }

        [JsonProperty( "colspan", NullValueHandling = NullValueHandling.Ignore )]
        [DefaultValue( null )]
        public virtual int? Colspan { get; set; }

        [JsonProperty( "rowspan", NullValueHandling = NullValueHandling.Ignore )]
        [DefaultValue( null )]
        public virtual int? Rowspan { get; set; }

        #region ExtJS common properties

        private string clientID;
        [JsonProperty( "id" )]
        public virtual string ClientID
        {
            // Falls back to ID while no client ID has been assigned, so the "id" key follows the
            // field name until it is set explicitly.
            get { return clientID ?? ID; }
            set { clientID = value; }
        }

        [DefaultValue(null)]
        [JsonProperty("tag", NullValueHandling = NullValueHandling.Ignore)]
        public object Tag { get; set; }

        /// <summary>
        /// Carries the per-field settings sent to the client as "meta"; Required.Always makes the
        /// serializer reject a null value, and in this class only ApplyCustomizationsAndSecurity
        /// assigns it.
        /// </summary>
        [DefaultValue( null )] [JsonProperty( "meta", Required = Required.Always )] internal object ClientConfig {get;set;}

        [JsonConverter( typeof( JsonConfigConverter ) )]
        [JsonProperty( "listeners", NullValueHandling = NullValueHandling.Ignore )]
        [DefaultValue( null )]
        public virtual object Listeners { get; set; }

        [DefaultValue( null )]
        [JsonProperty( "plugins", NullValueHandling = NullValueHandling.Ignore )]
        [JsonConverter( typeof( JsonConfigConverter ) )]
        public virtual object Plugins { get; set; }

        [JsonProperty( "style" )]
        [DefaultValue( null )]
        public object Style { get; set; }

        [DefaultValue( null )]
        [JsonProperty( "padding" )]
        public object Padding { get; set; }

        [DefaultValue( null )]
        [JsonProperty( "margins" )]
        public object Margins { get; set; }

        [JsonProperty( "cls", NullValueHandling = NullValueHandling.Ignore )]
        [DefaultValue( "" )]
        public string CSSClass { get; set; }

        [JsonProperty( "disabled" )]
        public virtual bool Disabled { get; set; }

        [JsonProperty("disabledClass", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public virtual string DisabledClass { get; set; }

        [JsonProperty( "hidden" )]
        public virtual bool Hidden { get; set; }

        [DefaultValue( null )]
        [JsonProperty( "autoscroll", NullValueHandling = NullValueHandling.Ignore )]
        public bool? AutoScroll { get; set; }

        [DefaultValue( null )]
        [JsonProperty( "width", NullValueHandling = NullValueHandling.Ignore )]
        public int? Width { get; set; }

        [DefaultValue( null )]
        [JsonProperty( "x", NullValueHandling = NullValueHandling.Ignore )]
        public int? X { get; set; }

        [DefaultValue( null )]
        [JsonProperty( "y", NullValueHandling = NullValueHandling.Ignore )]
        public int? Y { get; set; }

        [JsonProperty( "height", NullValueHandling = NullValueHandling.Ignore )]
        [DefaultValue( null )]
        public int? Height { get; set; }

        [DefaultValue( null )]
        [JsonProperty( "readOnly", NullValueHandling = NullValueHandling.Ignore )]
        public bool? ReadOnly { get; set; }

        [JsonProperty("tabIndex", NullValueHandling = NullValueHandling.Include)]
        [DefaultValue(999)]
        public int TabIndex { get; set; }

        [DefaultValue(null)]
        [JsonProperty("tooltip", NullValueHandling = NullValueHandling.Ignore)]
        public string Tooltip { get; set; }

        /// <summary>
        /// Required.Always means every concrete component must set XType before it is serialized.
        /// </summary>
        [JsonProperty( "xtype", Required = Required.Always )]
        public virtual string XType { get; set; }
        #endregion

        /// <summary>
        /// Placeholder table and ID values and a high tab index mark a component built without a
        /// field; a derived class that calls only this constructor skips the field lookup.
        /// </summary>
        protected ExtComponent()
        {
            Table = ID = "[Not Set]";
            Hidden = Disabled = false;
            TabIndex = 999999;
        }

        public ExtComponent( string Table, string Field )
            : this()
        {
            this.Table = Table;
            ID = Field;
            // This virtual call runs a derived override before the derived constructor body, so at
            // that point a subclass sees only Table and ID set.
            ApplyCustomizationsAndSecurity();
        }

        /// <summary>
        /// Applies component customizations from the screen field configuration. This method is called at time of construction.
        /// </summary>
        public virtual void ApplyCustomizationsAndSecurity()
        {
            var config = ViewCache.GetFieldConfig( Table, ID );
            // The lifted negation keeps null as null and ?? turns it into false; GetFieldConfig
            // already fills a missing isEnabled with true, so only a stored false disables the
            // field.
            Disabled = !config.isEnabled ?? false;
            Hidden = !config.isVisible ?? false;
            ClientConfig = new { Disabled, Hidden, ReadOnly, RenderType = config.renderType, Table, Field = ID };
            // While Listeners is still null, ApplyConfig returns the anonymous object itself. For
            // Table "Orders" and ID "cName" its listeners text is function(e) { initField( e,
            // 'Orders', 'cName' ); }, where the doubled braces in the format string produce
            // literal braces.
            Listeners = ConfigHelper.ApplyConfig( Listeners, new { listeners = string.Format( "function(e) {{ initField( e, '{0}', '{1}' ); }}", Table, ID ) } );
        }

        protected virtual void onBeforeRender()
        {

        }

        public override string ToString()
        {
            // Runs first so a subclass can adjust properties just before serialization.
            onBeforeRender();
            return this.ToJSON();
        }
    }
}
