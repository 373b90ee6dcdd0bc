/*
 * Trigger field variant that adds a hideTrigger flag; its constructor passes an empty string, so
 * Value starts as "".
 */
using System.ComponentModel;
using Newtonsoft.Json;

namespace bravator.Helpers
{
  public class ExtTriggerField : ExtField
  {
    [DefaultValue(false)]
    [JsonProperty("hideTrigger", NullValueHandling = NullValueHandling.Ignore)]
    public bool HideTrigger{get;set;}

    public ExtTriggerField(string Table, string ID) 
      :base(Table, ID, "")
    {
    }

  }
}
