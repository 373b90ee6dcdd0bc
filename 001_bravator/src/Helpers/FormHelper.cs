/*
 * Renders form controls for MVC views as strings built by ExtField, ExtLabel, ExtMenu and
 * LookupField objects, and answers screen-configuration and security questions about fields.
 * Model-bound helpers read the table and column from ModelMetadata.AdditionalValues, mark the
 * control read-only when ViewData["locked"] is set, apply the caller's config object, then copy
 * required and max-length rules from the metadata. Field state comes from
 * ViewCache.GetFieldConfig, and button access comes from security-group links queried through
 * NorbetraWebDataContext. DataCombo fills its combo from the database rows of a model type named
 * by the caller.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Mvc;
using System.Linq.Dynamic;
using System.Linq.Expressions;


using bravator.Models;

namespace bravator.Helpers
{
	public static class FormHelper
	{
		internal static string GetLabel(string form, string field)
		{
			// Passes null as the third argument, so the lookup is keyed only by form and field.
			spl_GetScreenConfigResult configItem = ViewCache.GetFieldConfig(form, field, null);
			return configItem.fieldLabel;
		}
		
		public static bool IsFieldDisabled(this HtmlHelper helper, string form, string field)
		{
			return IsFieldDisabled(form, field);
		}

		internal static bool IsFieldDisabled(string form, string field)
		{
			spl_GetScreenConfigResult configItem = ViewCache.GetFieldConfig(form, field, null);
			// A null isEnabled counts as enabled, so only an explicit false disables the field.
			return !(configItem.isEnabled??true);
		}

		public static bool IsFieldHidden(this HtmlHelper helper, string form, string field)
		{
			return IsFieldHidden(form, field);
		}

		internal static bool IsFieldHidden(string form, string field)
		{
			spl_GetScreenConfigResult configItem = ViewCache.GetFieldConfig(form, field, null);
			// As with isEnabled, a null isVisible means visible; only an explicit false hides the
			// field.
			return !(configItem.isVisible ?? true);
		}

		/// <summary>
		/// Access is granted when there is no config, when no active, undeleted security group is
		/// linked to this UCIData row, or when the current user belongs to at least one linked
		/// group. It is denied only when such groups exist and the user is in none of them.
		/// </summary>
		internal static bool IsUsersGroupMembershipSatisfied(UCIData config)
		{
			if(config == null)
			{
				// button has no restrictions
				return true;
			}

			using(var db = new NorbetraWebDataContext())
			{
				// Both the link row and its security group must be active and not deleted, so a
				// link to a deleted group does not restrict the button.
				var links = db.SecurityGroupFieldLinks.Join(db.SecurityGroups,
					link => link.nSecurityGroupUID,
					securityGroup => securityGroup.nSecurityGroupUID,
					(link, securityGroup) => new { link, securityGroup }
				).Where(
					linkThumbnails => linkThumbnails.link.lActive != 0
						&& linkThumbnails.link.lDeleted == 0
						&& linkThumbnails.securityGroup.lActive != 0
						&& linkThumbnails.securityGroup.lDeleted == 0
						&& linkThumbnails.link.nUCIDataUID == config.nUCIDataUID
				).Select(linkThumbnails => linkThumbnails.securityGroup).ToList();

				// No live links means the control is unrestricted, not that nobody may use it.
				if(links.Count == 0)
				{
					return true;
				}

				foreach(var link in links)
				{
					if(link.IsMember(NorbetraUser.CurrentUser.nUserUID))
					{
						return true;
					}
				}
			}

			return false;
		}
		
		public static string Lookup<TModel, TProperty>(this HtmlHelper<TModel> helper, Expression<Func<TModel, TProperty>> expression, string DisplayField, object config = null)
		{
			var modelMetadata = ModelMetadata.FromLambdaExpression(expression, helper.ViewData);
			LookupField field = new LookupField(modelMetadata, DisplayField, config);
			// Any non-null value under "locked" makes the control read-only; the value itself is
			// not inspected.
			if (helper.ViewData["locked"] != null) {
				field.ReadOnly = true;
			}

			return field.ToString();
		}

		public static ExtMenu Menu(this HtmlHelper<object> helper, string ID, object config = null, params object[] items)
		{
			return Menu(helper, "MainMenu", ID, config, items);
		}

		/// <summary>
		/// The label comes from UCIData under the key "Label", with the config's Text or
		/// ID.ToDefaultLabel() passed as the default, and is then run through L.__ before it is
		/// assigned to the menu.
		/// </summary>
		public static ExtMenu Menu(this HtmlHelper<object> helper, string Table, string ID, object config = null, params object[] items)
		{
			string defaultLabel = ConfigHelper.GetPropertyValueByName<string>(config, "Text", ID.ToDefaultLabel());
			UCIData uciData = UCIData.GetFieldProperty(Table, ID, "Label", defaultLabel);

			ExtMenu menu = new ExtMenu(Table, ID, config, items);
			if ((bool)ConfigHelper.GetPropertyValueByName(menu.ClientConfig, "Hidden"))
			{
				menu.Hidden = true;
			}
			menu.Text = L.__(uciData.cValue);
			return menu;
		}

		public static string Label<TModel, TProperty>(this HtmlHelper<TModel> helper, Expression<Func<TModel, TProperty>> expression, object config = null)
		{
			var modelMetadata = ModelMetadata.FromLambdaExpression(expression, helper.ViewData);
			string tableName = (string)modelMetadata.AdditionalValues["TableName"];
			string columnName = (string)modelMetadata.AdditionalValues["ColumnName"];

			ExtLabel field = new ExtLabel(tableName, columnName,config);

			return field.ToString();
		}
		
		/// <summary>
		/// Builds a non-editable local combo whose list holds the displayField values of the
		/// active, undeleted rows of the displaySource model.
		/// </summary>
		public static string DataCombo<TModel, TProperty>(this HtmlHelper<TModel> helper, Expression<Func<TModel, TProperty>> expression, string displaySource, string displayField, object config = null) where TModel : class
		{
			var modelMetadata = ModelMetadata.FromLambdaExpression(expression, helper.ViewData);
			string tableName = (string)modelMetadata.AdditionalValues["TableName"];
			string columnName = (string)modelMetadata.AdditionalValues["ColumnName"];
			object value = modelMetadata.Model;
			
			ExtField field = new ExtField(tableName, columnName, value) { XType = "combo" };
			if (helper.ViewData["locked"] != null) {
				field.ReadOnly = true;
			}
			if(config != null)
			{
				ConfigHelper.ApplyConfig(field, config);
			}

			// Built after ApplyConfig so it picks up any Disabled, Hidden or ReadOnly set by the
			// config. The anonymous object copies those values now, so later changes to the field
			// are not reflected in it.
			field.ClientConfig = new { field.Disabled, field.Hidden, field.ReadOnly, xtype = "combo", table = field.Table, id = field.ID };

			if(modelMetadata.IsRequired)
			{
				field.AllowBlank = false;
			}

			if(modelMetadata.AdditionalValues.ContainsKey("MaxLength"))
			{
				field.MaxLength = (int)modelMetadata.AdditionalValues["MaxLength"];
			}
				
			field.Store = generateDataComboStore(displaySource, displayField);
			field.XType = "combo";
			field.Mode = "local";
			// Each list row shows the localized text, while ValueField makes the raw cText the
			// submitted value; a stored "Open" appears as L.__("Open") but posts "Open".
			field.TPL = @"new Ext.XTemplate('<tpl for="".""><div class=""combo-result-item"">','<div>{cTextLocalized}</div>','</div></tpl>')";
			field.ItemSelector = "div.combo-result-item";
			field.DisplayField = "cTextLocalized";
			field.ValueField = "cText";
			field.Editable = false;
			field.ForceSelection = true;
			field.AutoSelect = false;
			field.Minchars = 0;
			field.TriggerAction = "all";
			
			return field.ToString();

		}
		
		private static ExtDataStore generateDataComboStore(string tableName, string displayField) {
			
			// The type is looked up case-insensitively without throwing. An unknown name, or a
			// type that is not a MetTrackModel, raises ArgumentException.
			System.Type type = System.Type.GetType("bravator.Models." + tableName.AsDbIdentifier(), false, true);
			if(type == null || !typeof(MetTrackModel).IsAssignableFrom(type)) {
				throw new ArgumentException();
			}

			using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
				ITable data = db.GetTable(type);
				// Dynamic LINQ strings: only active, undeleted rows are kept, newest update first,
				// projected to the single display column.
				var records = data.Where("lActive != 0 && lDeleted == 0").OrderBy(
					"tUpdateTime".AsDbIdentifier() + " DESC"
				).Select(displayField.AsDbIdentifier());
								
				// ToList runs the query here, while the data context is still open inside the
				// using block. Each value becomes a pair such as ["Open", L.__("Open")] matching
				// the cText and cTextLocalized fields.
				var values = records.Cast<string>().Select(s => new string[] { s, L.__(s) }).ToList();
				ExtArrayStore ds =
					new ExtArrayStore()
					{
						AutoLoad = true,
						Fields = new string[] { "cText", "cTextLocalized" },
						Data = values
                    };
				return ds;
			}
		}

		public static string Field(this HtmlHelper helper, string table, string field, object value = null, object config = null)
		{
			var v = "";
			// Only a DateTime value is passed on, as a short date string; any other value gives
			// the field an empty value.
			if (value is DateTime)
			{
				v = ((DateTime)value).ToShortDateString();
			}
			var Field = new ExtField(table, field, v);
			if (config != null)
				ConfigHelper.ApplyConfig(Field, config);

			return Field.ToString();
		}

		public static string Field<TModel, TProperty>(this HtmlHelper<TModel> helper, Expression<Func<TModel, TProperty>> expression, object config = null) where TModel : class
		{
			var modelMetadata = ModelMetadata.FromLambdaExpression(expression, helper.ViewData);
			string tableName = (string)modelMetadata.AdditionalValues["TableName"];
			string columnName = (string)modelMetadata.AdditionalValues["ColumnName"];
			var value = modelMetadata.Model;
			if (value is DateTime)
			{
			    // DateTime.MinValue is treated as no date and renders as an empty value; other
			    // dates are converted by Helper.GetJavaScriptTicks.
			    if (((DateTime)value) == DateTime.MinValue) {
				    value = "";
			    } else {
					value = Helper.GetJavaScriptTicks((DateTime)value);
				}
			}
		   
			var Field = new ExtField(tableName, columnName, value);
			if (helper.ViewData["locked"] != null) {
				Field.ReadOnly = true;
			}
			if (config != null)
				ConfigHelper.ApplyConfig(Field, config);

			if(modelMetadata.IsRequired)
			{
				Field.AllowBlank = false;
				Field.SystemRequired = true;
				object localizedRequired;
				// The blank-text message is taken from metadata and localized, and is set only
				// when the field is required.
				if(modelMetadata.AdditionalValues.TryGetValue("BlankText", out localizedRequired))
				{
					Field.BlankText = L.__((string)localizedRequired);
				}
			}

			if(modelMetadata.AdditionalValues.ContainsKey("MaxLength"))
			{
				Field.MaxLength = (int)modelMetadata.AdditionalValues["MaxLength"];
			}

			return Field.ToString();
		}

		/**
		 * Extracts the corresponding UCI table to the given model. If the given model does not implement a table name via
		 * the TableAttribute or any other means, an empty string is returned.
		 */
		public static string GetTable(this HtmlHelper helper, object model) {
			// MetTrackModel supplies its own TableName; other models fall back to the first
			// TableAttribute with the "dbo." prefix removed.
			try {
				if(model is MetTrackModel) {
					return ((MetTrackModel) model).TableName;
                }
			    var attribute = (TableAttribute)model.GetType().GetCustomAttributes(typeof(TableAttribute), false).First();
			    return attribute.Name.Replace("dbo.", "");
			} catch {
				/**
				 * Unable to find the table name via the TableAttribute. This is not unusual and simply means no table name corresponds to that model.
				 */
				return "";
			}
		}
	}
}
