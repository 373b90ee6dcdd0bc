/*
 * Provides HtmlHelper extensions that build Ext JS configuration literals as text by substituting
 * placeholders in fixed templates. Each method takes child configurations as strings, such as the
 * output of Tab or Column. It trims them and joins them into the items array, so the results can
 * be nested, for example Column inside ColumnLayout or Tab inside TabPanel. A null or empty child
 * list puts a JavaScript comment where the items would go. The output contains unquoted keys and
 * comments, so it is JavaScript object-literal text rather than strict JSON.
 */
using System.Web.Mvc;

using System;
using System.Globalization;
using System.Text ;

namespace bravator.Helpers {
	public static class LayoutHelpers
	{
		public static string TabPanel( this HtmlHelper helper, int? height, params string[] tabs ) {
			string strJson =   @"
{
	xtype: 'tabpanel',
	activeItem: 0,
	border: false,
	height: @height,
	frame: true,
 
	// this line is necessary for anchoring to work at
	// lower level containers and for full height of tabs
	anchor: '100% 100%',
 
	// only fields from an active tab are submitted
	// if the following line is not persent
	deferredRender: false,
 
	// tabs
	defaults:{
		layout: 'form',
		labelWidth: 80,
		defaultType: 'textfield',
		bodyStyle: 'padding:5px',
 
		// as we use deferredRender:false we mustn't
		// render tabs into display:none containers
		hideMode: 'offsets'
	},
	items: [
		@tabs
	]
}
";
			// add the height and the tabs
			strJson = strJson.Replace( "@height", ( height ?? 300 ).ToString() ) ;

			if ( tabs == null || tabs.Length == 0 )
				return strJson.Replace( "@tabs", "// No tabs" );
			else
			{				
				StringBuilder sb = new StringBuilder();
				// A comma goes before every item except the first, and each item is followed by a
				// newline. So [" a ", "b"] becomes "a", newline, ",\r\n", "b", newline.
				for ( int i = 0 ; i < tabs.Length ; i++ ) {
					if(0 < sb.Length)
						sb.Append(",\r\n");
					sb.Append(tabs[i].Trim());
					sb.Append(Environment.NewLine);
				}
				
				return strJson.Replace("@tabs", sb.ToString());
			} // else
		} // TabPanel

		/// <summary>
		/// The title is inserted between single quotes with backslashes and quotes escaped.
		/// </summary>
		public static string Tab( this HtmlHelper helper, string title, params string[] controls ) {
			string strJson = @"{
	title: '@title',
	autoScroll: true,
	defaults: { anchor: '-20' },
	items:[
@controls
	]
}"	;

			// A null title makes Replace remove the placeholder, which leaves an empty title ''. A
			// title like it's is written as it\'s so it stays inside the quotes.
			strJson = strJson.Replace( "@title", title == null ? null : title.Replace( "\\", "\\\\" ).Replace( "'", "\\'" ) ) ;

			if( controls == null || controls.Length == 0 )
				return strJson.Replace( "@controls", "// No controls" ) ;
			else
			{
				StringBuilder sb = new StringBuilder();
				for( int i = 0 ; i < controls.Length ; i++ ) {
					if(0 < sb.Length)
						sb.Append(",\r\n");
					sb.Append(controls[i].Trim());	
					sb.Append(Environment.NewLine);
				}
				return strJson.Replace("@controls", sb.ToString());
			} // else
		} // Tab

		public static string ColumnLayout( this HtmlHelper helper, params string[] columns ){
			string strJson = @"
{
	layout: 'column',
	defaults: {
		layout: 'form',
		columnWidth: @width,
		border: false,
		xtype: 'panel',
		bodyStyle: 'padding: 0 18px 0 0'
	},
	items: [
@columns
	]
}";
			// With no columns there is a single full-width slot, so the width is 1.0.
			if( columns == null || columns.Length == 0 ) {
				return strJson.Replace( "@columns", "// No controls" ).Replace( "@width", "1.0" ) ;
			}
			else
			{
				// Every column gets the same share through defaults.columnWidth. Four columns give
				// 0.25 each.
				float width = 1.0f / columns.Length;

				StringBuilder sb = new StringBuilder();
				for( int i = 0 ; i < columns.Length ; i++ ) {
					if(0 < sb.Length)
						sb.Append(",\r\n");
					sb.Append(columns[i].Trim());
					sb.Append(Environment.NewLine);
				}
				// The width is formatted with the invariant culture so it is always a valid
				// number, for example 0.3333333.
				return strJson.Replace( "@columns", sb.ToString() ).Replace( "@width", width.ToString( CultureInfo.InvariantCulture ) ); ;
			} // if
		} // Column

		public static string Column( this HtmlHelper helper, params string[] controls ) {
			string strJson = @"
{
	defaults: { anchor: '100%' },
	items: [
		@controls
	]
}";
			// Children are anchored to the full width and joined the same way as in the other
			// helpers.
			if( controls == null || controls.Length == 0 )
				return strJson.Replace( "@controls", "// No controls" );
			else
			{
				StringBuilder sb = new StringBuilder();
				for( int i = 0 ; i < controls.Length ; i++ ) {
					if(0 < sb.Length)
						sb.Append(",\r\n");
					sb.Append(controls[i].Trim());
					sb.Append(Environment.NewLine);
				}
				return strJson.Replace( "@controls", sb.ToString() );
			} // if
		} // Column


	}
}
