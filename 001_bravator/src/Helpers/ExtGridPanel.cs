using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using System.ComponentModel;
using bravator.Json;

namespace bravator.Helpers
{
    /// <summary>
    /// Encapsulates an ExtJS Ext.grid.EditorGridPanel.
    /// </summary>
    [JsonObject("Ext.grid.EditorGridPanel")]
    public class ExtGridPanel
    {
        /// <summary>
        /// Required. The Ext.data.Store the grid should use as its data source
        /// </summary>
        [JsonProperty("store", Required = Required.Always)]
        [DefaultValue(null)]
        [JsonConverter(typeof(JsonUnquotedStringConverter))]
        public ExtDataStore Store { get; set; }
        /// <summary>
        /// True to initially set the grid's column widths such that all columns fit without a horizontal scrollbar
        /// </summary>
        [DefaultValue(false)]
        [JsonProperty("forceFit", Required = Required.Default)]
        public bool? IsShaped { get; set; }
        /// <summary>
        /// Required. The Ext.grid.ColumnModel to use when rendering the grid (see 'columns' for more details)
        /// </summary>
        [DefaultValue(null)]
        [JsonConverter(typeof(JsonUnquotedStringConverter))]
        [JsonProperty("colModel", Required = Required.Always)]
        public ExtColumnModel ColumnModel { get; set; }
        /// <summary>
        /// Required. The selection model to use. Let's set selModel equal to an instance of an ExtRowSelectionModel:
        /// </summary>
        [JsonProperty("selModel", Required = Required.Always)]
        [JsonConverter(typeof(JsonUnquotedStringConverter))]
        [DefaultValue(null)]
        public ExtRowSelectionModel SelectionModel { get; set; }
        /// <summary>
        /// A config object that will be applied to the grid itself.
        /// </summary>
        [DefaultValue(null)]
        [JsonConverter(typeof(JsonConfigConverter))]
        [JsonProperty("listeners", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Object Listeners { get; set; }
        /// <summary>
        /// An object or array of objects that will provide custom functionality for this component
        ///	The only requirement for a valid plugin is that it contain an init method that accepts a reference of type Ext.Component.
        ///	When a component is created, if any plugins are available, the component will call the init method on each plugin, passing a reference to itself.
        ///	Each plugin can then call methods or respond to events on the component as needed to provide its functionality.
        /// </summary>
        [JsonProperty("plugins", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(JsonConfigConverter))]
        [DefaultValue(null)]
        public virtual Object Plugins { get; set; }
        /// <summary>
        /// The JSON key is written with a capital R, exactly as given here, unlike the lower-case
        /// keys of the other settings. The NullValueHandling setting has no effect on a
        /// non-nullable bool.
        /// </summary>
        [JsonProperty("RemoteSort", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(true)]
        public bool RemoteSort { get; set; }
        /// <summary>
        /// Nullable, so the key is left out entirely while the value is null. When set, the key is
        /// written as "TranslateData", with that capitalization.
        /// </summary>
        [JsonProperty("TranslateData", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? TranslateData { get; set; }
        /// <summary>
        /// True to automatically select the first row immediately after the grid loads
        /// </summary>
        // API: config[autoSelectFirstRow]
        // True to automatically select the first row immediately after the grid loads
        [JsonProperty("autoSelectFirstRow", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? AutoSelectFirstRow { get; set; }
        /// <summary>
        /// The id of a configured column or a column instance specifying a column from the grid's configured column model which should be expanded to fit any extra space.
        /// </summary>
        // API: config[autoExpandColumn]
        // String The id of a configured column or a column instance specifying a column from the grid's configured column model which should be expanded to fit any extra space.
        [DefaultValue(null)]
        [JsonProperty("autoExpandColumn", NullValueHandling = NullValueHandling.Ignore)]
        public String AutoExpandColumn { get; set; }
        /// <summary>
        /// True to show the vertical dividers between columns
        /// </summary>
        [JsonProperty("columnLines", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? ColumnLines { get; set; }
        /// <summary>
        /// DragDrop group that will assigned to the drop target of the grid. Also assigns a ddText and enableDragDrop configuration if not specified.
        /// </summary>
        [JsonProperty("ddGroup", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public String DragDropGroup { get; set; }
        /// <summary>
        /// Optional. Default is 'Drag De selected row(s)'. Only used if enableDragDrop is set to true or ddGroup is set. Text field to be displayed if the DragDrop operation is valid.
        /// </summary>
        [DefaultValue(null)]
        [JsonProperty("ddText", NullValueHandling = NullValueHandling.Ignore)]
        public String DragDropText { get; set; }
        /// <summary>
        /// Optional. Default is false. Set to true to enable dragging of row(s) within the grid.
        /// </summary>
        [DefaultValue(null)]
        [JsonProperty("enableDragDrop", NullValueHandling = NullValueHandling.Ignore)]
        public bool? EnableDragDrop { get; set; }
        /// <summary>
        /// True to show the drop-down menus available for each column.
        /// </summary>
        [DefaultValue(null)]
        [JsonProperty("enableHdMenu", NullValueHandling = NullValueHandling.Ignore)]
        public bool? EnableHeaderMenus { get; set; }
        /// <summary>
        /// True to hide the header row.
        /// </summary>
        [DefaultValue(null)]
        [JsonProperty("hideHeaders", NullValueHandling = NullValueHandling.Ignore)]
        public bool? HideHeaders { get; set; }
        /// <summary>
        /// A config object that will create an instance of the Ext.LoadMask for the grid.Specify true to show the default loading mask
        /// </summary>
        [JsonProperty("loadMask", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public Object LoadMask { get; set; }
        /// <summary>
        /// The minimum width a column can be resized to.
        /// </summary>
        [DefaultValue(null)]
        [JsonProperty("minColumnWidth", NullValueHandling = NullValueHandling.Ignore)]
        public int? MinimumColumnWidth { get; set; }

        /// <summary>
        /// True to stripe the rows.
        /// </summary>
        [DefaultValue(null)]
        [JsonProperty("stripeRows", NullValueHandling = NullValueHandling.Ignore)]
        public bool? StripeRows { get; set; }

        /// <summary>
        /// True to highlight rows when the mouse is over (defaults to true)
        /// </summary>
        // API: config[trackMouseOver]
        // True to highlight rows when the mouse is over (defaults to true)
        [JsonProperty("trackMouseOver", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? TrackMouseOver { get; set; }

        /// <summary>
        /// to true to have the Component set its height automatically to and do not allow it to exceed the max height
        /// </summary>

        // API: config[autoHeight]
        // True to have the Component set its height automatically to and do not allow it to exceed the max height
        [DefaultValue(null)]
        [JsonProperty("autoHeight", NullValueHandling = NullValueHandling.Ignore)]
        public bool? AutoHeight { get; set; }

        /// <summary>
        /// This value may be passed into Ext.create("Ext.grid.EditorGridPanel") to create an instance of a Ext.toolbar.Toolbar for the bottom toolbar of the grid. 
        /// Alternatively, the bottomToolbar property may be set or changed at runtime to either a valid config object, or the toolbar instance itself.
        /// </summary>
        [JsonProperty("bbar", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(JsonUnquotedStringConverter))]
        [DefaultValue(null)]
        public Object BottomToolbar { get; set; }

        /// <summary>
        /// True to display the borders of the panel's body element, false to hide them. Defaults to true. By default, the Grid's header will have no border. For setting a border on a Grid use frame = true.
        /// </summary>
        [JsonProperty("border", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? Border { get; set; }

        /// <summary>
        /// An array of Buttons to add to the Panel.These are normally added to the bottom toolbar using either fbar or buttonAlign (for generating one automatically).
        /// </summary>
        [DefaultValue(null)]
        [JsonProperty("buttons", NullValueHandling = NullValueHandling.Ignore)]
        public List<Object> Buttons { get; set; }

        /// <summary>
        /// True to disable the component.
        /// </summary>
        // API: config[disabled]
        // True to disable the component.
        [DefaultValue(null)]
        [JsonProperty("disabled", NullValueHandling = NullValueHandling.Ignore)]
        public bool? Disabled { get; set; }

        /// <summary>
        /// True to apply a frame to the panel.
        /// </summary>
        [JsonProperty("frame", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? Frame { get; set; }

        /// <summary>
        /// True to hide the component.
        /// </summary>
        [JsonProperty("hidden", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public bool? Hidden { get; set; }

        /// <summary>
        /// The unique id for this component (defaults to an auto-assigned id). Used to look up the component via Ext.getCmp.
        /// </summary>
        // API: config[id]
        // The unique id for this component (defaults to an auto-assigned id). Used to look up the component via Ext.getCmp.
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public String ID { get; set; }

        /// <summary>
        /// String The id of the node, a DOM node or an existing Element that the component will be rendered to.
        /// </summary>
        [DefaultValue(null)]
        [JsonProperty("renderTo", NullValueHandling = NullValueHandling.Ignore)]
        public String RenderTo { get; set; }

        /// <summary>
        /// This value may be passed into Ext.create("Ext.grid.EditorGridPanel") to create an instance of a Ext.toolbar.Toolbar for the top toolbar of the grid. 
        /// Alternatively, the topToolbar property may be set or changed at runtime to either a valid config object, or the toolbar instance itself.
        /// </summary>
        [JsonProperty("tbar", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        [JsonConverter(typeof(JsonUnquotedStringConverter))]
        public Object TopToolbar { get; set; }

        /// <summary>
        /// The title text to be used to display in a panel header.
        /// </summary>
        [JsonProperty("title", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public String Title { get; set; }


        /// <summary>
        /// Array of{@link Ext.Panel.Tool Tool} configs or instances to add to the header of this Panel. The tools are stored as child components of the header container. They can be accessed using AbstractComponent.getTool.
        /// </summary>
        [JsonProperty("tools", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public Object[] Tools { get; set; }

        /// <summary>
        /// This property cannot be used as a config.
        /// </summary>
        [JsonProperty("xtype", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public string XType { get; set; }

        /// <summary>
        /// The local x (left) coordinate for this component if contained within a positioning container.
        /// </summary>
        [JsonProperty("x", NullValueHandling = NullValueHandling.Ignore)]
        [DefaultValue(null)]
        public int? X { get; set; }


        /// <summary>
        /// The local y (top) coordinate for this component if contained within a positioning container.		
        /// </summary>
        [DefaultValue(null)]
        [JsonProperty("y", NullValueHandling = NullValueHandling.Ignore)]
        public int? Y { get; set; }

        /// <summary>
        /// The width of this component in pixels.
        /// </summary>
        [DefaultValue(null)]
        [JsonProperty("width", NullValueHandling = NullValueHandling.Ignore)]
        public int? Width { get; set; }

        /// <summary>
        /// The height of this component in pixels.
        /// </summary>
        [DefaultValue(null)]
        [JsonProperty("height", NullValueHandling = NullValueHandling.Ignore)]
        public int? Height { get; set; }


        /// <summary>
        /// Whatever the caller leaves unset here keeps these defaults, and most other settings stay
        /// null so they are left out of the JSON.
        /// </summary>
        public ExtGridPanel()
        {
            // Store, ColumnModel and SelectionModel are marked Required.Always. Json.NET refuses
            // to write a null value for such a property, so they start as fresh instances to keep
            // serialization from failing. A caller who sets one of them back to null brings that
            // failure back.
            this.Store = new ExtDataStore();
            // A fresh ExtRowSelectionModel, so every grid gets its own selection model and none is
            // shared between instances.
            this.SelectionModel = new ExtRowSelectionModel();
            // A fresh, empty column model. Columns are expected to be added to it before the grid
            // is rendered.
            this.ColumnModel = new ExtColumnModel();
            // This is an explicit false rather than null, so "enableHdMenu": false is always
            // written and column header menus stay off unless the caller sets true.
            this.EnableHeaderMenus = false;

            // Same value as the DefaultValue attribute. RemoteSort is a non-nullable bool, so null
            // handling never removes it from the output.
            this.RemoteSort = true;
        }

        /// <summary>
        /// Produces script that builds the grid rather than a JSON document, e.g. "new
        /// Ext.grid.EditorGridPanel( {...} )", so the result can be placed straight into page
        /// script.
        /// </summary>
        public override string ToString()
        {
            // The class name comes from the JsonObject attribute on the runtime type. Because
            // inherited attributes are included, a subclass without its own attribute still
            // resolves one. If no attribute is found at all, att is null and the next line throws
            // a NullReferenceException.
            JsonObjectAttribute att = (JsonObjectAttribute)this.GetType().GetCustomAttributes(typeof(JsonObjectAttribute), true).FirstOrDefault();
            // The attribute's Id holds the script constructor name, "Ext.grid.EditorGridPanel" for
            // this class, not a JSON identifier.
            string jsClassName = att.Id;

            System.Text.StringBuilder str = new System.Text.StringBuilder();
            // Spaces inside the parentheses are only cosmetic. The JSON from ToJSON is passed as
            // the single constructor argument.
            str.Append("new " + jsClassName + "( ");
            str.Append(this.ToJSON());
            str.Append(" )");

            // The string is not escaped further, so it is meant to be written into script as it
            // stands.
            return str.ToString();
        }
    }
}
