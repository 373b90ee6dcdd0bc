/*
 * Holds one page of grid rows plus a count and serializes them to JSON with Newtonsoft and a
 * custom date converter.
 */
using System.Collections.Generic;

using System.IO;

using System.Text;

using Newtonsoft.Json;

using bravator.Json;

namespace bravator.Helpers {
	public class GridPageData
	{
		public int totalCount;
		public IEnumerable<object> records;

		public override string ToString()
		{
			var serializer = new JsonSerializer();
			serializer.Converters.Add( new JsonDateConverter() );
			// Null members are left out, so a null records field is omitted rather than written as
			// null.
			serializer.NullValueHandling = NullValueHandling.Ignore;

			var sb = new StringBuilder();
			using ( var writer = new StringWriter(sb) )
			{
				serializer.Serialize( writer, this );
			} // using
			
			var s = sb.ToString();
			return s;
		} // ToString
	} // GridPageData

} // bravator.Helpers
