namespace bravator.Helpers
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Linq;
	using System.Text;
	using System.Web.Mvc;
	using Newtonsoft.Json;
	using bravator.Models;

	/// <summary>
	/// Builds a compositefield that adds a hidden input holding the linked record's key, then a
	/// text or trigger field showing that record's display text, and optionally an edit button.
	/// </summary>
	public class LookupField : ExtCompositeField
	{
		protected ExtTriggerField displayField = null;
		protected ExtButton editButton = null;
		
		/// <summary>
		/// Server-side switches only; JsonIgnore keeps them out of the client config.
		/// </summary>
		[DefaultValue(true)]
		[ JsonIgnore ]
		public bool ShowSearchButton { get; set; }

		[DefaultValue(true)]
		[ JsonIgnore ]
		public bool ShowEditButton { get; set; }

		[DefaultValue(false)]
		[ JsonProperty( "disableEditButton", NullValueHandling = NullValueHandling.Ignore ) ]
		public bool DisableEditButton { get; set; }

		[JsonProperty("disableAutocomplete", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(false)]
		public bool DisableAutocomplete { get; set; }

		/// <summary>
		/// Written without quotes, so the value must be a JavaScript expression such as a function
		/// name or function literal, not plain text.
		/// </summary>
		[DefaultValue(null)]
		[JsonProperty("onRecordSelected", NullValueHandling=NullValueHandling.Ignore)]
		[JsonConverter( typeof(Json.JsonUnquotedStringConverter))]
		public string RecordSelectedCallback { get; set; }

		public LookupField( string table, string column, string display, object config = null )
		{
		}

		public LookupField( ModelMetadata metadata, string DisplayField, object config = null )
		{
			// Both keys must be present in AdditionalValues; the dictionary indexer throws
			// KeyNotFoundException otherwise.
			string table = (string)metadata.AdditionalValues["TableName"];
			string column = (string)metadata.AdditionalValues["ColumnName"];

			// Model must be null or a boxed decimal; any other type fails this unboxing cast with
			// InvalidCastException.
			decimal? value = (decimal?)metadata.Model;

			this.CSSClass = "lookup-field-container";
			// Reads Disabled before any customization or config has been applied.
			this.ShowSearchButton = ! this.Disabled;
			this.ShowEditButton = false;
			this.Editable = true;

			this.AllowBlank = ! metadata.IsRequired;
			this.SystemRequired = metadata.IsRequired;

			if( this.ReadOnly == true )
				this.ShowSearchButton = false;

			if( this.Editable == false )
				this.ShowSearchButton = false;



			// Set before any customization lookup; the private applyCustomizationsAndSecurity used
			// for the display field keys ViewCache by Table and ID.
			this.Table = table;
			this.ID = column;

			this.ApplyCustomizationsAndSecurity();


			if( this.Hidden )
			{
				this.XType = "hidden";
				this.Value = value == null ? "" : value.Value.ToString();
			}

			// A lookup without ForeignKey metadata cannot be built; the message names the field as
			// table.column.
			if( ! metadata.AdditionalValues.ContainsKey( "ForeignKey" ) )
				throw new InvalidExpressionException( string.Format( L.__("FOREIGN_KEY_INFORMATION_IS_NOT_AVAILABLE_FOR_MSG"), table + "." + column ) );
			var fk = (ForeignKeyAttribute)metadata.AdditionalValues["ForeignKey"];

			string controller = fk.Controller;
			string fkTable = fk.Table;
			string fkColumn = fk.Column;

			string fkDisplay = "";

			// Applied after the defaults and customizations but before any child item is built, so
			// the branches below see whatever the config sets.
			ConfigHelper.ApplyConfig( this, config );

			// The hidden item carries the key under ClientID as its name, and the display field
			// sets SubmitValue false, so this item is the one the form submits. With no value it
			// is still added, just without Value, so the field name is always present.
			if( value != null )
			{
				var h = new
				{
					xtype = "hidden",
					isFormField = true,
					ID = this.ClientID,
					Name = this.ClientID,
					Value = value.Value,
					isRequired = metadata.IsRequired
				};
				this.Items.Add( h );

				// Display text comes from the linked record, fetched through the foreign key's
				// controller and read by the DisplayField property name. With no value no lookup
				// is made and fkDisplay stays empty.
				var lookupObject = NorbetraWebDataContext.Retrieve( controller, value.Value );
				fkDisplay = ConfigHelper.GetPropertyValueByName<string>( lookupObject, DisplayField, "" );
			}
			else
			{

				var h = new
				{
					xtype = "hidden",
					isFormField = true,
					ID = this.ClientID,
					Name = this.ClientID,
					isRequired = metadata.IsRequired
				};
				this.Items.Add( h );
			}

			this.displayField = new ExtTriggerField( Table, this.ClientID + "_display" )
			{
				Flex = 1,
				Width = null,
				Editable = Editable,
				SubmitValue = false,
				AllowBlank = true
			};
			this.applyCustomizationsAndSecurity( this.displayField );
			// Only this one ClientID has its display text passed through L.__; every other lookup
			// shows the stored text unchanged.
			this.displayField.Value = this.ClientID == "nServiceTypeUID" ? L.__( fkDisplay ) : fkDisplay;

			// Config is applied to the display field first, so the assignments after it
			// (SystemRequired, ClientID, ID, Width, XType) always win over anything it sets.
			ConfigHelper.ApplyConfig( this.displayField, config );
			// The display field itself allows blank; required-ness travels only as SystemRequired,
			// mirroring the metadata.
			this.displayField.SystemRequired = metadata.IsRequired;
			// Necessary for the client-side scripts, otherwise 
			// they may unintentionally apply to more than one LookupField
			this.displayField.ClientID = this.ClientID + "_display";
			this.displayField.ID = this.ClientID + "_display";
			this.displayField.Width = null;
			// Stays a plain textfield unless the enabled search branch below switches it to a
			// trigger.
			this.displayField.XType = "textfield";
			this.Items.Add( displayField );

			if( this.ShowSearchButton )
			{
				if( this.Disabled )
				{
					// Don't render the dropdown
					this.displayField.HideTrigger = true;

					// Disabled form fields are not highlighted, and are not in the tabbing order
					// So, you can't even tab in to select text in a text box.
					// Just make it look like it's disabled
					// and let it get focus
					this.displayField.ReadOnly = true;

				}
				else
				{
					this.displayField.XType = "trigger";
					this.displayField.HideTrigger = false;
					this.displayField.Disabled = false;
					this.displayField.AutocompleteHandler = AutocompleteHandler;

					// Caller-supplied TriggerClass and TriggerHandler take precedence; null or
					// empty falls back to the standard search trigger.
					this.displayField.TriggerClass = string.IsNullOrEmpty( TriggerClass ) ? "btn-trigger-search" : TriggerClass;

					this.displayField.TriggerHandler = ! string.IsNullOrEmpty( TriggerHandler ) ? this.TriggerHandler : "function() { if( this.disabled ) return; app.doLookup( this.ownerCt, '" + controller + "', '" + DisplayField + "' ); }";
				}
			}

			if( this.ShowEditButton )
			{
				string EditHandler = "function() { if( this.disabled ) return; app.doLookupEdit( this.ownerCt, '" + controller + "' ); }";

				// The edit button has its own screen customization and group security, keyed by
				// ClientID plus "_edit" and independent of the field's. A missing isEnabled or
				// isVisible counts as true.
				var fieldConfig = ViewCache.GetFieldConfig( this.Table, this.ClientID + "_edit" );

				var fieldSecurity = UCIData.GetFieldSecurity( this.Table, this.ClientID + "_edit" );

				var isDisabled = ( ! ( fieldConfig.isEnabled ?? true ) ) || failsGroupMembershipCheck( fieldSecurity, "lEnabled" );
				var isHidden = ( ! ( fieldConfig.isVisible ?? true ) ) || failsGroupMembershipCheck( fieldSecurity, "lVisible" );


				this.editButton = new ExtButton( this.Table, this.ClientID + "_edit" )
				{
					ID = this.ClientID + "_edit",
					IconClass = ConfigHelper.GetPropertyValueByName<string>( config, "EditIconClass", "btn-modify-sm" ),
					CSSClass = ConfigHelper.GetPropertyValueByName<string>( config, "EditCSSClass", "lookup-edit-button" ),
					Handler = ConfigHelper.GetPropertyValueByName<string>( config, "EditHandler", EditHandler ),
					Disabled = isDisabled || value == null || string.IsNullOrEmpty( Convert.ToString( this.displayField.Value ) ),
					Hidden = isHidden,
					Tooltip = ( L.__( "EDIT" ) + ( string.IsNullOrEmpty( Convert.ToString( this.displayField.Value ) ) ? "" : " " + Convert.ToString( this.displayField.Value ) ) ).Trim()
				};
				this.Items.Add( editButton );
			}


			// The component is always emitted as a compositefield, whatever XType was set earlier.
			this.XType = "compositefield";
			// render passes Table and ClientID to initField; afterrender passes the foreign-key
			// controller and the column name to app.doLookupInit.
			var listenerString = "{ render: function(e) { initField( e, '" + this.Table + "', '" + this.ClientID + "' ); }, afterrender: function() { app.doLookupInit( this, '" + controller + "', '" + column + "'); } }";
			this.Listeners = listenerString;
			// Cleared only after every child setting above has read Disabled; onBeforeRender
			// disables the children only if Disabled is set true again after construction.
			this.Disabled = false;
		}


		/// <summary>
		/// Keys ViewCache by the composite's Table and ID, not by the field's own ID. An unset
		/// isEnabled or isVisible means enabled and visible; unlike the edit button, no
		/// group-membership check is made.
		/// </summary>
		private void applyCustomizationsAndSecurity( ExtField field )
		{
			var fieldConfig = ViewCache.GetFieldConfig( this.Table, this.ID );

			field.Disabled = ! ( fieldConfig.isEnabled ?? true );
			field.Hidden = ! ( fieldConfig.isVisible ?? true );
		}

		/// <summary>
		/// ReadOnly takes precedence over Disabled: a read-only lookup only gets a "readonly" CSS
		/// class and its children stay enabled. The autocomplete class is added independently, so
		/// both can apply, giving e.g. "readonly autoLookUpDisable".
		/// </summary>
		protected override void onBeforeRender()
		{
			if( this.ReadOnly ?? false )
			{
				if( displayField != null )
					displayField.CSSClass = ( (displayField.CSSClass ?? "") + " readonly" ).Trim();
			}
			else if( this.Disabled )
			{
				if( displayField != null )
					displayField.Disabled = true;
				if( editButton != null )
					editButton.Disabled = true;
			}

			if( this.DisableAutocomplete && displayField != null )
				displayField.CSSClass = ( ( displayField.CSSClass ?? "" ) + " autoLookUpDisable" ).Trim();
		}


		public override string ToString()
		{
			return base.ToString();
		}

	}

	// http://www.sencha.com/deploy/dev/docs/source/Container.html
	public partial class ExtContainer : ExtComponent
	{
		[JsonProperty( "fieldLabel" )]
		public virtual string Label { get; set; }

		/// <summary>
		/// <see cref="P:Ext.Container.layout" /> of the items in this container. The layout determines how the items are organized
		/// in the container, and are each instances of <see cref="T:Ext.Component" /> or one of its subclasses. Layouts can be
		/// built using an anchoring system, ala CSS, with extensible layouts that inherit a lot of common code and
		/// can be customized in many ways, or they can be completely custom.
		/// </summary>
		[JsonProperty("layout")]
		[DefaultValue("auto")]
		public string Layout { get; set; }

		/// <summary>
		/// A single item, or an array of child <see cref="T:Ext.Component" /> objects, or an array of config objects
		/// for child items, to be added to this container. <em>Overridden here from Panel to add more configuration
		/// options.</em><br /> <br /> <p> It is much more efficient to define your components in a single configuration
		/// object in one continuous array as in the example below.</p> <pre><code>var myPanel = new Ext.Panel({
		///    items: [{
		///        xtype: 'panel',
		///        title: 'Panel inside a Panel'
		///    },{
		///        xtype: 'panel',
		///        title: 'Information',
		///        html: '&lt;p&gt;Panel created using config object array&lt;/p&gt;'
		///    }]
		///});</code></pre> <br /><p> If you overflow the available horizontal space with child Components in a HorizontalBox (please
		/// see <see cref="P:Ext.Container.layout" /> and <see cref="P:Ext.Container.layoutConfig" />), then a ScrollBarOverflow
		/// handler is used by default. This marks the inner element with the class 'x-toolbar-more', and causes a
		/// handmade scrollbar to be displayed at the bottom which may be dragged, or clicked either side of the
		/// dragging 'thumb'. Because this 'scroller' is inside the inner element, that may have padding specified
		/// using the <see cref="P:Ext.Container.style" /> config. To specify padding you should use
		/// <see cref="P:Ext.Container.bodyStyle" /> which adds the style to the inner element. </p> <p> Note that specifying a
		/// <see cref="P:Ext.Container.height" /> is mot necessary because it will fit to the Component's height and pad using the
		/// <see cref="P:Ext.Container.bodyStyle" />. </p>
		/// </summary>
		[JsonProperty("items")]
		public List<ExtComponent> Items { get { return items; } }

		/// <summary>
		/// (optional) A string component id or the numeric index of the component that should be
		/// initially activated within the container's layout on render. For example, activeItem: 'item-1' or
		/// activeItem: 0 (index 0 = the first item in the container's collection). activeItem only applies to
		/// layout styles that can display items one at a time (like <see cref="P:Ext.Container.layout" /> and
		/// <see cref="T:Ext.layout.CardLayout" />).
		/// </summary>
		[JsonProperty("activeItem", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue("")]
		public string ActiveItem { get; set; }

		/// <summary>
		/// <p>If true, the container will automatically destroy any contained component that is removed from it, else
		/// destruction must be handled manually.
		/// Defaults to true.</p>
		/// </summary>
		[JsonProperty("autoDestroy")]
		[DefaultValue(true)]
		public bool AutoDestroy { get; set; }

		/// <summary>
		/// <p>If a <see cref="P:Ext.Container.defaultType" /> for this container's immediate child items is provided, then the
		/// shortcut xtype for that component type may be specified here in "defaults".</p>
		/// <p>Defaults to: <pre><code>'panel'</code></pre></p>
		/// </summary>
		[JsonProperty("defaultType")]
		[DefaultValue("panel")]
		public string DefaultType { get; set; }

		/// <summary>
		/// <p>A config object that will be applied to all components inserted into this container either via the <see cref="P:Ext.Container.items" />
		/// config or via the <see cref="M:Ext.Container.add" /> or <see cref="M:Ext.Container.insert" /> methods. <em>Any</em> property of <em>any</em>
		/// Component may be set as a default.</p>
		/// </summary>
		[JsonProperty("defaults", NullValueHandling = NullValueHandling.Ignore)]
		public object Defaults { get; set; }

		/// <summary>
		/// <p>If true, the container will force a layout initially even if hidden or collapsed. This option
		/// is useful for forcing forms to render in hidden tab panels or layouts.</p>
		/// </summary>
		[DefaultValue(false)]
		[JsonProperty("forceLayout")]
		public bool ForceLayout { get; set; }

		/// <summary>
		/// <p>Defaults to <strong>false</strong>.</p>
		/// </summary>
		[JsonProperty("hideBorders")]
		[DefaultValue(false)]
		public bool HideBorders { get; set; }

		/// <summary>
		/// (optional) Configuration options for the specified <see cref="P:Ext.Container.layout" /> Manager.
		/// </summary>
		[JsonProperty("layoutConfig", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public object LayoutConfig { get; set; }
	}

	public partial class ExtContainer : ExtComponent
	{
		List<ExtComponent> items = new List<ExtComponent>();

		/// <summary>
		/// Replaces the initializer's list with a copy of the params array; calling with no items
		/// gives an empty list, and passing null explicitly throws ArgumentNullException. Layout
		/// "form" here overrides the "auto" named in the DefaultValue attribute, which sets no
		/// value itself.
		/// </summary>
		public ExtContainer( string Table, string Field, params ExtComponent[] items )
			: base( Table, Field )
		{
			this.XType = "container";
			this.Layout = "form";
			this.items = new List<ExtComponent>( items );
		}
	}

	// http://www.sencha.com/deploy/dev/docs/source/Container.html
	[ JsonArray( AllowNullItems = false, Id = "items", IsReference = false ) ]
	public class ExtComponentCollection : ExtComponent, IList<ExtComponent>
	{
		/// <summary>
		/// Serialized as a plain JSON array of its items, so the ExtComponent properties the
		/// collection inherits are not written. Members delegate to this list and keep its rules:
		/// bad indexes throw ArgumentOutOfRangeException, and Remove returns false when the item is
		/// absent.
		/// </summary>
		List<ExtComponent> items = new List<ExtComponent>();

		public ExtComponentCollection()
		{
		}
		/// <summary>
		/// Copies the sequence, so later changes to the source do not reach the collection; null
		/// throws ArgumentNullException.
		/// </summary>
		public ExtComponentCollection( IEnumerable<ExtComponent> items )
		{
			this.items = new List<ExtComponent>( items );
		}
		public int IndexOf( ExtComponent item )
		{
			return items.IndexOf( item );
		}

		public void Insert( int index, ExtComponent item )
		{
			items.Insert( index, item );
		}

		public void RemoveAt( int index )
		{
			items.RemoveAt( index );
		}

		public ExtComponent this[ int index ]
		{
			get
			{
				return items[ index ];
			}
			set
			{
				items[ index ] = value;
			}
		}

		public void Add( ExtComponent item )
		{
			items.Add( item );
		}

		public void Clear()
		{
			items.Clear();
		}

		public bool Contains( ExtComponent item )
		{
			return items.Contains( item );
		}

		public void CopyTo( ExtComponent[] array, int arrayIndex )
		{
			items.CopyTo( array, arrayIndex );
		}

		public int Count
		{
			get { return items.Count; }
		}

		public bool IsReadOnly
		{
			get { return false; }
		}

		public bool Remove( ExtComponent item )
		{
			return items.Remove( item );
		}

		public IEnumerator<ExtComponent> GetEnumerator()
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}


	/// <summary>
	/// Base for the store configs; each subclass carries its own JsonObject Id, which ToString uses
	/// as the constructor name.
	/// </summary>
	[ JsonObject( "Ext.data.Store" ) ]
	public class ExtDataStore
	{
		[DefaultValue(null)]
		[JsonProperty("xtype", NullValueHandling=NullValueHandling.Ignore)]
		public virtual string XType { get; set; }

		/// <summary>
		/// <p>A config object containing one or more event handlers to be added to this
		/// object during initialization.  This should be a valid listeners config object as specified in the
		/// <see cref="M:Ext.util.Observable.addListener">addListener</see> example for attaching multiple handlers at once.</p>
		/// <br><p><b><u>DOM events from Ext JS <see cref="Ext.Component">Components</see></u></b></p>
		/// <p>While <i>some</i> Ext JS Component classes export selected DOM events (e.g. "click", "mouseover" etc), this
		/// is usually only done when extra value can be added. For example the <see cref="Ext.view.View">DataView</see>'s
		/// <b><code><see cref="Ext.view.View.click">click</see></code></b> event passing the node clicked on. To access DOM
		/// events directly from a child element of a Component, we need to specify the <code>element</code> option to
		/// identify the Component property to add a DOM listener to:</p>
		/// <pre><code>
		///new Ext.Panel({
		///    width: 400,
		///    height: 200,
		///    title: &#39;The Clickable Panel&#39;,
		///    listeners: {
		///        click: {
		///            element : &#39;el&#39;, //bind to the underlying el property on the panel
		///            fn: function(){ console.log(&#39;click el&#39;); }
		///        },
		///        dblclick: {
		///            element : &#39;body&#39;, //bind to the underlying body property on the panel
		///            fn: function(){ console.log(&#39;dblclick body&#39;); }
		///        }
		///    }
		///});
		/// </code></pre>
		/// </summary>
		[JsonProperty("listeners", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		[JsonConverter( typeof(Json.JsonConfigConverter) )]
		public virtual object Listeners { get; set; }

		[DefaultValue( null )]
		[JsonProperty( "url", NullValueHandling = NullValueHandling.Ignore )]
		public virtual string Url { get; set; }

		[JsonProperty("baseParams", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public object BaseParameters { get; set; }

		[DefaultValue(null)]
		[JsonProperty("data", NullValueHandling = NullValueHandling.Ignore)]
		public object Data { get; set; }

		[DefaultValue(null)]
		[JsonProperty("autoDestroy", NullValueHandling = NullValueHandling.Ignore)]
		public bool? AutoDestroy { get; set; }

		[DefaultValue(null)]
		[JsonProperty( "autoLoad", NullValueHandling = NullValueHandling.Ignore )]
		public object AutoLoad { get; set; }

		[JsonProperty("remoteSort", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public bool? RemoteSort { get; set; }


		/// <summary>
		/// The unique ID for the store. We can reference Ext Stores using this field (NB: not the same as the UCI WebJunction Store concept)
		/// </summary>
		[DefaultValue(null)]
		[JsonProperty("storeId", NullValueHandling = NullValueHandling.Ignore)]
		public virtual string ID { get; set; }

		[DefaultValue(null)]
		[JsonProperty( "sortInfo", NullValueHandling = NullValueHandling.Ignore )]
		public virtual object SortInfo { get; set; }

		/// <summary>
		/// List of the fields that will be extracted.
		/// </summary>
		[DefaultValue(null)]
		[JsonProperty("fields", NullValueHandling = NullValueHandling.Ignore)]
		public virtual IEnumerable<object> Fields { get; set; }


		public ExtDataStore()
		{
			// Starts empty rather than null, so "fields": [] is written instead of the property
			// being omitted.
			this.Fields = new List<object>();
		}


		/// <summary>
		/// Emits a JavaScript constructor call, not JSON; an ExtJsonStore, for example, gives "new
		/// Ext.data.JsonStore( {...} )". The runtime type must carry a JsonObject attribute with an
		/// Id; without one jsonObj is null and this throws NullReferenceException.
		/// </summary>
		public override string ToString()
		{
			JsonObjectAttribute jsonObj = (JsonObjectAttribute)(this.GetType().GetCustomAttributes( typeof( JsonObjectAttribute ), true ).FirstOrDefault());
			string id = jsonObj.Id;
			StringBuilder html = new StringBuilder();
			html.Append( "new " + id + "( " );

			html.Append( ObjectExtensions.ToJSON( this ) );

			html.Append( " )" );
			return html.ToString();
		}
	}


	[ JsonObject( "Ext.data.ArrayStore" ) ]
	public class ExtArrayStore : ExtDataStore
	{
		[ JsonProperty( "idIndex", NullValueHandling = NullValueHandling.Ignore ) ]
		[ DefaultValue( null ) ]
		public virtual int? IdIndex { get; set; }

		public ExtArrayStore()
		{
			this.XType = "arraystore";
			this.AutoLoad = true;
			// Records are arrays whose first element is the record id.
			this.IdIndex = 0;
		}
	}


	[ JsonObject( "Ext.data.JsonStore" ) ]
	public class ExtJsonStore : ExtDataStore
	{
		[ JsonProperty( "idProperty", NullValueHandling = NullValueHandling.Ignore ) ]
		[ DefaultValue( null ) ]
		public virtual string IdProperty { get; set; }

		[ DefaultValue( null ) ]
		[ JsonProperty( "totalProperty", NullValueHandling = NullValueHandling.Ignore ) ]
		public virtual string TotalProperty { get; set; }

		/// <summary>
		/// Required.Always makes serialization throw if RootProperty is null;
		/// NullValueHandling.Ignore does not omit it.
		/// </summary>
		[ DefaultValue( null ) ]
		[ JsonProperty( "root", Required = Required.Always, NullValueHandling = NullValueHandling.Ignore ) ]
		public virtual string RootProperty { get; set; }

		[ DefaultValue( null ) ]
		[ JsonProperty( "tag", NullValueHandling = NullValueHandling.Ignore ) ]
		public virtual string TagProperty { get; set; }

		/// <summary>
		/// The defaults expect a server response shaped like { "rows": [...], "totalRecords": 42 },
		/// with an "id" on each row.
		/// </summary>
		public ExtJsonStore()
		{
			this.XType = "jsonstore";
			this.AutoLoad = true;
			this.IdProperty = "id";
			this.RootProperty = "rows";
			this.TotalProperty = "totalRecords";
			// Empty string rather than null, so "tag": "" is always written.
			this.TagProperty = string.Empty;
		}
	}


}
