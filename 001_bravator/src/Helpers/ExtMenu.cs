/*
 * Builds a menu component whose label, tooltip, enabled state and hidden state come from the
 * screen field configuration combined with per-group field security. The base constructor runs the
 * override below first. Only after that is the caller's config object copied onto the menu and any
 * child items stored as the submenu.
 */
using System.Collections.Generic;
using bravator.Models;
using Newtonsoft.Json;
using bravator.Json;

namespace bravator.Helpers
{
    public class ExtMenu : ExtComponent
    {
        [JsonProperty("text", Required = Required.Always)]
        public string Text { get; set; }

        [JsonProperty("handler", Required = Required.Always)]
        [JsonConverter(typeof(JsonUnquotedStringConverter))]
        public string Handler { get; set; }

        [JsonProperty("menu", Required = Required.AllowNull, NullValueHandling = NullValueHandling.Ignore)]
        public List<object> Menu { get; set; }

        [JsonProperty("items", Required = Required.AllowNull, NullValueHandling = NullValueHandling.Ignore)]
        public IEnumerable<object> Items { get; set; }

        public ExtMenu(string Table, string ID, object config = null, params object[] items)
            : base( Table, ID )
        {
            // Applied after the field lookup, so a config property such as Text overrides the
            // configured label.
            ConfigHelper.ApplyConfig( this, config );
            if( items.Length > 0 )
                this.Menu = new List<object>( items );
        }

        public override void ApplyCustomizationsAndSecurity()
        {
            var m = ViewCache.GetFieldConfig( Table, ID );
            var config = UCIData.GetFieldSecurity(Table, ID);
            // The menu is disabled when its field configuration says so or when a security rule on
            // lEnabled excludes the current user; Hidden follows the same pattern with lVisible.
            Disabled = !(m.isEnabled ?? true) || failsGroupMembershipCheck( config, "lEnabled");
            Hidden = !(m.isVisible ?? true) || failsGroupMembershipCheck( config, "lVisible");
            
            this.Text = m.fieldLabel;
            this.Tooltip = m.fieldTooltip;
            ClientConfig = new { Disabled, Hidden, ReadOnly, RenderType = "Menu", Table, Field = ID };
        }

        /// <summary>
        /// Returns true only when at least one security row has the flag set and the user belongs
        /// to none of those rows' groups. With rows for groups A and B both flagged, a member of B
        /// passes and a member of neither fails. No flagged rows means no restriction.
        /// </summary>
        private bool failsGroupMembershipCheck(List<spl_GetFieldSecurityConfigResult> securityConfig, string propertyName)
        {
            var user = NorbetraUser.CurrentUser;

            var hasSecurityConfig = false;
            foreach (var config in securityConfig)
            {
                if (config.GetPropertyValueByName<bool>(propertyName, false))
                {
                    hasSecurityConfig = true;
                    if (user.IsMemberOfGroup(config.GetPropertyValueByName<string>("cGroupName", "")))
                        return false;
                }
            }

            return hasSecurityConfig;

        }
    }
}
