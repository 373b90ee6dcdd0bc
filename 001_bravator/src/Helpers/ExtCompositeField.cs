/*
 * Extends the field model with an items list, a defaults object and a last-item margin flag,
 * serialized under the JSON names shown; every constructor starts Items empty, so items is sent as
 * an empty list rather than null.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace bravator.Helpers
{
  public class ExtCompositeField : ExtField
  {
    [JsonProperty("items", NullValueHandling = NullValueHandling.Include)]
    public List<object> Items{get;set;}

    [JsonProperty("defaults", NullValueHandling = NullValueHandling.Ignore)]
    public object Defaults{get;set;}

    [JsonProperty("skipLastItemMargin", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public bool? SkipLastItemMargin{get;set;}

    protected ExtCompositeField()
    {
      Items = new List<object>();
    }

    public ExtCompositeField(string Table, string ID)
      : this(Table, ID, "")
    {
    }

    public ExtCompositeField(string Table, string ID, object Value)
      : base(Table, ID)
    {
      Items = new List<object>();
      // Unlike the base field, a null Value becomes an empty string here, not null.
      string val = Value != null? Value.ToString() : "";
      this.Value = val;
    }
  }
}
