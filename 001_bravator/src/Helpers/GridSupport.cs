/*
 * Defines server-side config objects for an Ext JS grid: a row selection model, column definitions
 * and a column model, whose properties map through Json.NET attributes to Ext config keys, with
 * null-valued ones left out. The selection model and column model render themselves as script
 * constructor expressions, "new <Id>( <json> )", taking the class name from their JsonObject
 * attribute. A column renders as a bare JSON object. A column model keeps its columns as an
 * enumerable, and AddColumn replaces it with a fresh list on every insert.
 */
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Newtonsoft.Json;

namespace bravator.Helpers
{
	[ JsonObject( "Ext.grid.RowSelectionModel" ) ]
	public class ExtRowSelectionModel
	{
		[ JsonProperty( "singleSelect", NullValueHandling = NullValueHandling.Ignore ) ]
		[ DefaultValue( null ) ]
		public bool? SingleSelect { get; set; }

		[JsonProperty("listeners", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		[JsonConverter( typeof( Json.JsonConfigConverter ) )]
		public virtual object Listeners { get; set; }

		public ExtRowSelectionModel()
		{
			// Single selection is the default; set false to allow multiple rows, or null to drop
			// the key so Ext uses its own default.
			this.SingleSelect = true;
		}

		public override string ToString()
		{
			// The Id is read from the JsonObject attribute of the runtime type, with inheritance
			// on, so a subclass without its own attribute still gets "Ext.grid.RowSelectionModel".
			JsonObjectAttribute jsonObj = (JsonObjectAttribute)(this.GetType().GetCustomAttributes( typeof( JsonObjectAttribute ), true ).FirstOrDefault());
			string id = jsonObj.Id;
			StringBuilder html = new StringBuilder();
			// The result is a script expression such as "new Ext.grid.RowSelectionModel( {...} )",
			// not plain JSON, so it must be written into script rather than parsed.
			html.Append( "new " + id + "( " );

			html.Append( ObjectExtensions.ToJSON( this ) );

			html.Append( " )" );

			return html.ToString();
		}
	}

	[ JsonObject( "Ext.grid.Column" ) ]
	public class ExtGridColumn
	{
		public string Unaliased { get; set; }

		[JsonProperty("align", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public string Align { get; set; }


		public int RenderStyle { get; set; }

		[JsonProperty("css", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public string CSS { get; set; }


		/// <summary>
		/// Required.Always makes Json.NET throw on serialization if DataIndex is null, so every
		/// column needs one.
		/// </summary>
		[JsonProperty("dataIndex", Required = Required.Always)]
		[DefaultValue( null )]
		public string DataIndex { get; set; }

		[JsonProperty("fixed", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public bool? FixedWidth { get; set; }

		[JsonProperty("header", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public string Header { get; set; }

		[JsonProperty("hidden", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public bool? Hidden { get; set; }

		private string explicitID = null;
		[JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public string ID
		{
			get
			{
				// Falls back to DataIndex when no explicit id is set: with DataIndex "sName" and
				// no ID, "id" is written as "sName". Assigning null restores the fallback.
				return ( this.explicitID ?? this.DataIndex );
			}
			set { this.explicitID = value; }
		}

		[JsonProperty("renderer", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		[JsonConverter(typeof(Json.JsonUnquotedStringConverter))]
		public object Renderer { get; set; }

		[DefaultValue(null)]
		[JsonProperty("sortable", NullValueHandling = NullValueHandling.Ignore)]
		public bool? Sortable { get; set; }

		[DefaultValue(null)]
		[JsonProperty("editable", NullValueHandling = NullValueHandling.Ignore)]
		public bool? Editable { get; set; }

		[JsonProperty("editor", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public object Editor { get; set; }

		[JsonProperty("tooltip", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue(null)]
		public string Tooltip { get; set; }

		[DefaultValue(null)]
		[JsonProperty("width", NullValueHandling = NullValueHandling.Ignore)]
		public int? Width { get; set; }

		[DefaultValue(null)]
		[JsonProperty("xtype", NullValueHandling = NullValueHandling.Ignore)]
		public string XType { get; set; }

		public override string ToString()
		{
			// Unlike the other two classes, this emits only the JSON object with no "new" wrapper,
			// and Unaliased and RenderStyle are written under their C# names since they carry no
			// JsonProperty.
			return JsonConvert.SerializeObject( this );
		}
	}

	// api.sencha.com/ext/3.4.0/#!/api/Ext.grid.ColumnModel-cfg-defaults
	[ JsonObject( "Ext.grid.ColumnModel" ) ]
	public class ExtColumnModel
	{
		[DefaultValue(null)]
		[JsonProperty("columns", NullValueHandling=NullValueHandling.Ignore)]
		public IEnumerable<object> Columns { get; set; }

		[DefaultValue(null)]
		[JsonProperty("defaultSortable", NullValueHandling = NullValueHandling.Ignore)]
		public bool? DefaultSortable { get; set; }

		[DefaultValue(null)]
		[JsonProperty("defaultWidth", NullValueHandling = NullValueHandling.Ignore)]
		public bool? DefaultWidth { get; set; }

		[JsonProperty("defaults", NullValueHandling = NullValueHandling.Ignore)]
		public object Defaults { get; set; }

		[JsonProperty("listeners", NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter( typeof(Json.JsonConfigConverter) )]
		[DefaultValue(null)]
		public virtual object Listeners { get; set; }

		[JsonConverter(typeof(Json.JsonUnquotedStringConverter))]
		[JsonProperty("renderer", NullValueHandling = NullValueHandling.Ignore)]
		[DefaultValue( null )]
		public object Renderer { get; set; }

		public ExtColumnModel()
		{
			// The default is a List<ExtGridColumn>, but AddColumn copies into a List<object>, so
			// other column objects can be added afterwards.
			Columns = new List<ExtGridColumn>();
			this.DefaultSortable = true;
		}

		public ExtColumnModel( IEnumerable<object> columns )
			: this()
		{
			// A null columns value makes any later AddColumn call throw, because the List
			// constructor rejects null.
			this.Columns = columns;
		}

		public void AddColumn( object column, int atIndex = -1 )
		{
			// The existing enumerable is never changed; a copy is built and assigned. With columns
			// [A,B], AddColumn(C, 1) gives [A,C,B], and AddColumn(D) appends to give [A,C,B,D]. An
			// index beyond Count throws ArgumentOutOfRangeException.
			List<object> copy = new List<object>( Columns );
			if( atIndex == -1 )
				copy.Add( column );
			else
				copy.Insert( atIndex, column );
			Columns = copy;
		}

		public override string ToString()
		{
			JsonObjectAttribute jsonObj = (JsonObjectAttribute)(this.GetType().GetCustomAttributes( typeof( JsonObjectAttribute ), true ).FirstOrDefault());
			string id = jsonObj.Id;
			StringBuilder html = new StringBuilder();
			html.Append( "new " + id + "( " );

			html.Append( ObjectExtensions.ToJSON(this) );

			html.Append( " )" );
			return html.ToString();
		}
	}
}
