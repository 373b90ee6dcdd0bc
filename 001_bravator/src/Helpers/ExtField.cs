/*
 * Describes one configurable form field as properties serialized to a JSON client configuration,
 * with most nulls left out so the client keeps its own defaults. ApplyCustomizationsAndSecurity
 * reads a screen configuration row and field security rows for this table and field. It overwrites
 * label, tooltip, disabled and hidden state, then picks the client widget type from the configured
 * render type. onBeforeRender runs later to enforce read-only styling, attach a data store to
 * combo fields that lack one, and derive checkbox state from Value. The combo settings in
 * initCombo and the rows built by both store builders share the cText and cTextLocalized names, so
 * they must change together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Newtonsoft.Json;

namespace bravator.Helpers
{
  public class ExtField : ExtComponent
  {
    /// <summary>
    /// Shared by all instances; only the protected constructor increments it, giving fields built
    /// that way sequential IDs "1", "2", and so on.
    /// </summary>
    private static int controlID;

    [JsonProperty("disableCustomizations", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public bool? DisableCustomizations
    {
      get;
      set;
    }

    [JsonProperty("fieldLabel")]
    public virtual string Label
    {
      get;
      set;
    }

    /// <summary>
    /// Include forces allowBlank into the JSON even when it equals the declared default true, so
    /// the client always receives an explicit value.
    /// </summary>
    [DefaultValue(true)]
    [JsonProperty("allowBlank", DefaultValueHandling = DefaultValueHandling.Include)]
    public virtual bool AllowBlank
    {
      get;
      set;
    }

    [DefaultValue(null)]
    [JsonProperty("blankText", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public virtual string BlankText
    {
      get;
      set;
    }

    [JsonProperty("anchor", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public string Anchor
    {
      get;
      set;
    }

    [DefaultValue(null)]
    [JsonProperty("boxLabel", NullValueHandling = NullValueHandling.Ignore)]
    public string CheckboxLabel
    {
      get;
      set;
    }

    [DefaultValue(null)]
    [JsonProperty("checked", NullValueHandling = NullValueHandling.Ignore)]
    public bool? Checked
    {
      get;
      set;
    }

    [JsonProperty("enableKeyEvents", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public bool? EnableKeyEvents
    {
      get;
      set;
    }

    [JsonProperty("isCurrency", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(false)]
    public bool? IsCurrency
    {
      get;
      set;
    }

    [DefaultValue(null)]
    [JsonProperty("flex", NullValueHandling = NullValueHandling.Ignore)]
    public int? Flex
    {
      get;
      set;
    }

    [JsonProperty("hideLabel", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public bool? HideLabel
    {
      get;
      set;
    }

    [JsonProperty("fieldClass", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public string FieldClass
    {
      get;
      set;
    }

    [JsonProperty("focusClass", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public string FocusClass
    {
      get;
      set;
    }

    [DefaultValue(null)]
    [JsonProperty("inputType", NullValueHandling = NullValueHandling.Ignore)]
    public string InputType
    {
      get;
      set;
    }

    [DefaultValue(null)]
    [JsonProperty("invalidText", NullValueHandling = NullValueHandling.Ignore)]
    public string InvalidText
    {
      get;
      set;
    }

    [DefaultValue(null)]
    [JsonProperty("invalidClass", NullValueHandling = NullValueHandling.Ignore)]
    public string InvalidClass
    {
      get;
      set;
    }

    [DefaultValue(null)]
    [JsonProperty("preventMark", NullValueHandling = NullValueHandling.Ignore)]
    public bool? PreventMark
    {
      get;
      set;
    }

    [DefaultValue(null)]
    [JsonProperty("minChars", NullValueHandling = NullValueHandling.Ignore)]
    public virtual int? Minchars
    {
      get;
      set;
    }

    [JsonProperty("maxLength", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public virtual int? MaxLength
    {
      get;
      set;
    }

    /// <summary>
    /// Included even when null, so a field with no value is sent as value: null instead of being
    /// dropped.
    /// </summary>
    [JsonProperty("value", NullValueHandling = NullValueHandling.Include)]
    public virtual object Value
    {
      get;
      set;
    }

    [DefaultValue(null)]
    [JsonProperty("autoSelect", NullValueHandling = NullValueHandling.Ignore)]
    public virtual bool? AutoSelect
    {
      get;
      set;
    }

    [JsonProperty("displayField", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public virtual string DisplayField
    {
      get;
      set;
    }

    [JsonProperty("editable", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public virtual bool? Editable
    {
      get;
      set;
    }

    [JsonProperty("forceSelection", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public virtual bool? ForceSelection
    {
      get;
      set;
    }

    [JsonProperty("itemSelector", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public virtual string ItemSelector
    {
      get;
      set;
    }

    [JsonProperty("mode", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public virtual string Mode
    {
      get;
      set;
    }

    [JsonProperty("store", NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(bravator.Json.JsonUnquotedStringConverter))]
    [DefaultValue(null)]
    public virtual ExtDataStore Store
    {
      get;
      set;
    }

    [JsonProperty("submitValue", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public virtual bool? SubmitValue
    {
      get;
      set;
    }

    [JsonProperty("tpl", NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(bravator.Json.JsonUnquotedStringConverter))]
    public virtual string TPL
    {
      get;
      set;
    }

    [JsonProperty("triggerClass", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public virtual string TriggerClass
    {
      get;
      set;
    }

    [JsonProperty("triggerAction", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public virtual string TriggerAction
    {
      get;
      set;
    }

    [JsonProperty("onTriggerClick", NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(bravator.Json.JsonUnquotedStringConverter))]
    [DefaultValue(null)]
    public virtual string TriggerHandler
    {
      get;
      set;
    }

    [DefaultValue(null)]
    [JsonProperty("autocompleteHandler", NullValueHandling = NullValueHandling.Ignore)]
    public string AutocompleteHandler
    {
      get;
      set;
    }    

    [JsonProperty("valueField", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public virtual string ValueField
    {
      get;
      set;
    }

    [JsonProperty("maxValue", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    [JsonConverter(typeof(bravator.Json.JsonUnquotedStringConverter))]
    public virtual int? MaxValue
    {
      get;
      set;
    }

    [JsonProperty("minValue", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    [JsonConverter(typeof(bravator.Json.JsonUnquotedStringConverter))]
    public virtual int? MinValue
    {
      get;
      set;
    }

    [JsonProperty("validator", NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(bravator.Json.JsonConfigConverter))]
    [DefaultValue(null)]
    public virtual object Validator
    {
      get;
      set;
    }

    [DefaultValue(false)]
    public bool LocalizeValue{get;set;}

    protected ExtField()
    {
      XType = "textfield";
      // Pre-increment makes the first generated ID "1"; the public constructors never touch this
      // counter and use the caller's ID instead.
      ID = (++controlID).ToString();
      Disabled = false;
      Hidden = false;
      AllowBlank = true;
    }

    public ExtField(string Table, string ID) 
      :this(Table, ID, "")
    {
    }

    public ExtField(string Table, string ID, object Value) : base(Table, ID)
    {
      this.AllowBlank = true;
      // Value is kept as its string form, so 5 becomes "5" and null stays null; the two-argument
      // constructor passes "", so that path yields an empty string.
      string val = Value != null? Value.ToString() : null;
      this.Value = val;
    }

    /// <summary>
    /// Runs the base customizations first because the steps below overwrite Label, Tooltip,
    /// Disabled, Hidden and XType; Label and Tooltip are replaced even when the configured values
    /// are null.
    /// </summary>
    public override void ApplyCustomizationsAndSecurity ()
    {
      base.ApplyCustomizationsAndSecurity ();

      //get raw config data
      Models.spl_GetScreenConfigResult configRow = ViewCache.GetFieldConfig(Table, ID);
      var securityConfig = Models.UCIData.GetFieldSecurity(Table, ID);

      //Perform any attribute overrides that may have created for this item
      Label = configRow.fieldLabel;
      Tooltip = configRow.fieldTooltip;
      // A null isEnabled or isVisible counts as true, so only an explicit false or a failed group
      // check disables or hides; for example, isEnabled null with no flagged security rows leaves
      // Disabled false.
      Disabled = !(configRow.isEnabled ?? true) || failsGroupMembershipCheck(securityConfig, "lEnabled");
      Hidden = !(configRow.isVisible ?? true) || failsGroupMembershipCheck(securityConfig, "lVisible");

      #region Render Type Handling

      // renderType must be non-null here; matching ignores case, and an unlisted render type
      // leaves XType unchanged.
      switch (configRow.renderType.ToLower())
      {
        case "textbox":
          XType = "textfield";
          break;
        case "datepicker":
          XType = "datefield"; 
          break;
        case "number":
          XType = "numericfield"; 
          break;
        case "lookup":
          XType = "compositefield";
          break;
        // Only configures combo behaviour; the data store is attached later in onBeforeRender,
        // once Mode is final.
        case "combo":
          initCombo();
          break;
        // The label text moves beside the box and the side label is cleared; a Value of "1" checks
        // the box, while null, "" or "0" leave it unchecked.
        case "checkbox":
          XType = "xcheckbox";
          CheckboxLabel = Label;
          Label = "";
          Checked = Value != null && Value.ToString() != "" && Value.ToString() != "0";
          break;
        case "memo":
          XType = "textarea"; 
          EnableKeyEvents = true;
          break;
      }

      #endregion

      // Built after the overrides above so the client receives the final disabled and hidden
      // flags, together with the raw render type and the field's table and ID.
      this.ClientConfig = new
      {
        isDisabled = Disabled,
        isHidden = Hidden,
        isReadOnly = ReadOnly,
        renderType = configRow.renderType,
        table = Table,
        id = ID
      };
    }

    /// <summary>
    /// Sets up a non-editable, local-mode dropdown whose template and DisplayField show
    /// cTextLocalized while ValueField submits cText, the two columns both store builders produce.
    /// </summary>
    private void initCombo()
    {
      XType = "combo";
      Mode = "local";
      TPL = "new Ext.XTemplate('<tpl for=\".\"><div class=\"combo-result-item\">','<div>{cTextLocalized}</div>','</div></tpl>')";
      ItemSelector = "div.combo-result-item";
      DisplayField = "cTextLocalized";
      ValueField = "cText";
      Editable = false;
      ForceSelection = true;
      AutoSelect = false;
      Minchars = 0;
      AllowBlank = true;
      TriggerAction = "all";
    }

    /// <summary>
    /// Builds a store that loads rows under cValues from the given URL and sends the field's own
    /// Table and ID as cTable and cField; unlike the local builder, it does no combo route
    /// resolution.
    /// </summary>
    private ExtDataStore generateRemoteComboStore()
    {
      var store = new ExtJsonStore()
      {
        AutoLoad = true,
        Url = "/UCI/GetComboData",
        RootProperty = "cValues",
        Fields = new[]{
          new { name="cText", mapping="cText" },
          new { name="cTextLocalized", mapping="cTextLocalized"}
        },
        BaseParameters = new{ 
          cTable=Table,
          cField=ID 
        }
      };

      return store;
    }

    /// <summary>
    /// Builds an in-memory store of rows holding cText and its localized form, preferring values
    /// for the user's active facility and otherwise using the list fetched with a null facility.
    /// </summary>
    private ExtDataStore generateLocalComboStore()
    {
      string table = this.Table;
      string field = this.ID;

      // The data context is disposed when this block ends, so each query result is materialized
      // with ToList inside it before the store takes the data.
      using (var dataContext = new Models.NorbetraWebDataContext())
      {
        // The rerouted table and field are used both by the facility query and by the
        // stored-procedure calls below.
        Customization.ResolveComboBoxRoute(ref table, ref field);

        List<decimal?> cmbDataFacility;
        decimal cmbFacilityUID = Models.NorbetraUser.CurrentUser.ActiveFacility;

        // An ActiveFacility of -1 skips the facility lookup and goes straight to the null-facility
        // values.
        if (cmbFacilityUID != -1)
        {
          decimal nFacilityUID = Models.NorbetraUser.CurrentUser.GetActiveFacility().nFacilityUID;

          // Only checks whether at least one active, non-deleted ComboData row exists for this
          // table, field and facility; the selected UIDs are used for nothing but that count.
          cmbDataFacility = (from cmbData in dataContext.ComboData
                             where cmbData.cModel == table &&
                                   cmbData.cField == field &&
                                   cmbData.nFacilityUID == nFacilityUID &&
                                   cmbData.lActive != 0 &&
                                   cmbData.lDeleted == 0
                             select cmbData.nFacilityUID).ToList();

          if (cmbDataFacility.Count() > 0)
          {
            // Each record becomes a two-item row in the same order as Fields, so position 0 feeds
            // cText and position 1 feeds cTextLocalized.
            var facilityList = dataContext.spl_GetComboDataValues(table, field, nFacilityUID).Select(record => new List<object>() 
            {
              record.cText,
              record.cText.__()
            }).ToList();

            var store = new ExtArrayStore()
            {
              AutoLoad = true,
              Fields = new[] { "cText", "cTextLocalized" },
              Data = facilityList
            };
            return store;
          }
        }

        // Reached when ActiveFacility is -1 or the active facility has no matching ComboData rows.
        var list = dataContext.spl_GetComboDataValues(table, field, null)
                    .Select(record => new List<object>() 
                    {
                      record.cText,
                      record.cText.__()
                    }).ToList();

        var arrayStore = new ExtArrayStore()
        {
          AutoLoad = true,
          Fields = new[] { "cText", "cTextLocalized" },
          Data = list
        };
        return arrayStore;
      }
    }

    /// <summary>
    /// Returns true only when at least one security row sets the given flag and the user belongs to
    /// none of the groups named on those flagged rows; rows without the flag are ignored. For
    /// example, rows (flag true, Admins) and (flag false, Staff) for a user who is only in Staff
    /// return true, while a list with no flagged rows returns false.
    /// </summary>
    protected bool failsGroupMembershipCheck(List<Models.spl_GetFieldSecurityConfigResult> securityConfig, string propertyName)
    {
      var user = Models.NorbetraUser.CurrentUser;

      //this basically inverts/reverses whether it's hidden / disabled
      var hasGroupMemberships = false;

      foreach (var row in securityConfig)
      {
        // The first flagged row whose group contains the user ends the loop with false, so row
        // order changes only how early it stops, not the result.
        if (ConfigHelper.GetPropertyValueByName(row, propertyName, false /*default value if it's null*/))
        {
          hasGroupMemberships = true;
          if (user.IsMemberOfGroup(ConfigHelper.GetPropertyValueByName(row, "cGroupName", "" /*default value if it's null*/)))
            return false; //don't flip the hidden/disabled setting if the use IS part of a group
        }
      }      

      //at this point we know that the field was disabled/hidden originally,
      //but the current users ISN'T part of a group that should see it.
      //So we flip this property back to true

      return hasGroupMemberships;
    }

    protected override void onBeforeRender(){
      base.onBeforeRender();
      
      //This is to actually disable editing on any readonly field
      bool isReadOnly = ReadOnly ?? false;
      if (isReadOnly)
      {
        // A null CSSClass is treated as empty and the class is added only once, so null becomes
        // "readonly" and "wide" becomes "wide readonly".
        var cssClasses = CSSClass ?? "";

        if (!cssClasses.Contains ("readonly"))
          CSSClass = (cssClasses + " readonly").Trim ();

        Editable = false;
      }

      // A store set by the caller is kept; only combos without one get a generated store here,
      // using the XType and Mode left by ApplyCustomizationsAndSecurity.
      if (XType == "combo" && Store == null)
      {
        if (Mode == "remote") 
        {
          Store = generateRemoteComboStore ();
        } 
        else 
        {
          //failsaife in case of invalid mode, will make it local combo
          Mode = "local";
          Store = generateLocalComboStore ();          
        }
      }

      // Matches both "checkbox" and "xcheckbox" in any letter case; a ReadOnly of true disables
      // the box, while null or false leaves Disabled as it was.
      if(XType.EndsWith("checkbox", StringComparison.InvariantCultureIgnoreCase)){
        if (ReadOnly != null)
        {
          if(ReadOnly.Value){
            Disabled = true;
          }
        }
        // Checked is recomputed from Value at render time, so a Value changed after
        // ApplyCustomizationsAndSecurity still decides the box state.
        Checked = Value != null && Value.ToString() != "" && Value.ToString() != "0";
      }
    }
  }
}
