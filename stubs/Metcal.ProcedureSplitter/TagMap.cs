// Stands in for the procedure splitter's TagMap (Metcal.ProcedureSplitter): the tag map of a
// sectioned procedure, read from the XML stored with the work order, as TagMapController and
// TagMapModel use it. A tag is any element with a "complete" attribute (any case); a tag whose
// attribute is not "true" (or "1") has not been run yet.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Metcal.ProcedureSplitter
{
    public class TagMap
    {
        private List<XElement> Tags = new List<XElement>();

        public void LoadXml(string xml)
        {
            Tags = XDocument.Parse(xml).Descendants().Where(e => Complete(e) != null).ToList();
        }

        public bool HasIncompleteTags
        {
            get { return Tags.Any(t => !Complete(t).Value.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) && Complete(t).Value.Trim() != "1"); }
        }

        private static XAttribute Complete(XElement e)
        {
            return e.Attributes().FirstOrDefault(a => a.Name.LocalName.Equals("complete", StringComparison.OrdinalIgnoreCase));
        }
    }
}
