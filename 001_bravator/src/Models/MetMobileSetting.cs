namespace bravator.Models
{
    /// <summary>
    /// One key/value pair that MetMobileController hands to the mobile tool. Helpers/MetMobile.cs
    /// writes each as its ToString() line into the embedded settings text, which the tool's
    /// Settings.Initialize reads back by splitting the line at its first comma.
    /// </summary>
    public class MetMobileSetting
    {
        public string Key { get; set; }
        public string Value { get; set; }

        public MetMobileSetting(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public override string ToString()
        {
            return Key + "," + Value;
        }
    }
}
