using System;

namespace bravator.Helpers
{
	/// <summary>
	/// Maps a numeric column style code to an Ext JS column xtype and, for some codes, a
	/// client-side renderer given as JavaScript source text.
	/// </summary>
	internal static class GridMethods
	{
		/// <summary>
		/// The style codes that ParseStyle reads: n-columns are numbers, t-columns tick dates with
		/// time, and audit old/new values (whose type varies) are mixed.
		/// </summary>
		public enum RenderStyle
		{
			Integer = 2,
			DATE = 8,
			DATETIME = 10,
			IntegerToDateTime = 10,
			Type = 12
		}

		/// <summary>
		/// Codes not listed leave both ref arguments unchanged, so callers must preset defaults;
		/// codes 1 and 2 set only xtype and keep whatever renderer was passed in.
		/// </summary>
		public static void ParseStyle( int nStyle, ref string renderer, ref string xtype )
		{
			switch ( nStyle )
			{
				case 1 :
					xtype = "gridcolumn" ;
					break ;
				case 2 :
					xtype = "numbercolumn" ;
					break ;
				case 3 :
					// Renders null or undefined as "?", both the string '0' and the number 0 as an
					// unchecked disabled checkbox, and every other value as a checked one.
					renderer = "function(val) { return ( val == undefined || val == null ) ? \"?\" : ( val == '0'|| val == 0 ) ? \"<input type='checkbox' disabled='true' />\" : \"<input type='checkbox' disabled='true' checked=checked />\"; }";
					xtype = "gridcolumn" ;
					break ;
				case 8 : // date
				{
					// Tries Date.parse on the text first and falls back to reading it as a
					// millisecond count, so both date strings and numeric ticks display; null
					// input gives null, unparseable input gives an empty string.
					renderer = @"function(val) { 
                        if(val == undefined || val == null)
                            return null;
                        var sVal = val.toString();

						var ticks = (isNaN(Date.parse(sVal))) ? parseFloat(sVal) : Date.parse(sVal);
						if ( isNaN(ticks) ) return '';

						var date = new Date(ticks);
						if ( date === undefined || date === null ) return '';

						return Ext.util.Format.date( date );
					}";
					xtype = "gridcolumn" ;
					break;
				}
				case 10 : // datetime
				{
					// Accepts only millisecond ticks; output is the Ext default date format plus
					// zero-padded local hours and minutes, for example 9 and 5 become "09:05".
					renderer = @"function(val) {
                                        if(val == undefined || val == null)
                                            return null;
										
										var ticks = parseFloat(val);
										if ( isNaN(ticks) ) return null;

                                        function formatTime(input) { return (input < 10) ? '0' + input : input };

                                        var date = new Date(ticks);

                                        var time = formatTime(date.getHours()) + ':' + formatTime(date.getMinutes());
                                        return Ext.util.Format.date(date) + ' ' + time; 
                                    }";
					xtype = "gridcolumn" ;
					break;
				}
				case 11 : // float
				{
					renderer = "Ext.grid.FloatRenderer";
					xtype = "gridcolumn" ;
					break;
				}
				case 12 : // mixed
				{					
					// Values starting with 'date/' and 18 or 19 characters long have the prefix
					// stripped and are shown as date and time; a digits-and-single-dot string has
					// its dot swapped for the separator found in the NumberColumn format; anything
					// else is returned unchanged.
					renderer = @"function(val) {
                                      if(val == undefined || val == null)
                                            return null;
                                       
                                       var dateInput = val.toString();
                                       var prefix = 'date/';
                                        
                                       // Regex expression for decimal numbers
                                       var deciReg = /^\d*\.?\d*$/;

                                        if((dateInput.lastIndexOf(prefix, 0) === 0) && (dateInput.length == 19 || dateInput.length == 18))
                                        {
                                                val = dateInput.replace(prefix, '');
                                                var ticks = parseFloat(val);
										        if ( isNaN(ticks) ) return null;

                                                function formatTime(input) { return (input < 10) ? '0' + input : input };

                                                var date = new Date(ticks);

                                                var time = formatTime(date.getHours()) + ':' + formatTime(date.getMinutes());
                                                return Ext.util.Format.date(date) + ' ' + time; 
                                        }
                                        else if((dateInput.indexOf('.') != -1) && (deciReg.test(dateInput)))
                                        {
                                                var format = '0,000.';

                                                // Declare variables.
                                                   var thousands = '';
                                                   var decimal = '';
                                                   var thous_Temp = '' ;
                                                   var deci_Temp = '' ; 

                                                if(thousands == '' && decimal== '')
                                                {
                                                    if (Ext.grid.NumberColumn !== undefined && Ext.grid.NumberColumn.prototype.format !== undefined)
                                                         format = Ext.grid.NumberColumn.prototype.format;

                                                       // Fix the format.
                                                        format = format.replace('/i', '').replace(String.fromCharCode(160), ' ');

                                                        // Iterate backwards and assign values as necessary.
                                                        for (var i = format.length; i > 0; i--) {
                                                            var cur = format.charAt(i);
                                                            if (cur == ' ' || cur == ',' || cur == '.') {
                                                                if (decimal == '') decimal = cur;
                                                                else thousands = cur;
                                                            }
                                                        }

                                                        if (thousands == '')
                                                            if (decimal == ',') thousands = '.';
                                                            else thousands = ',';

                                                     thous_Temp = thousands;
                                                     deci_Temp = decimal;
                                               }


                                              decimal = deci_Temp || '.';
                                              thousands = thous_Temp || ',';

                                             // Some code to fix a known issue with char code 160.
                                             thousands = thousands.replace(String.fromCharCode(160), ' ');
                                            
                                             // Convert to string.
                                               v = (val || '0').toString();

                                               // Strip the number of the thousands.
                                               for (var i = 0; i < v.length; i++)
                                                    v = v.replace(',', '');

                                               // Replace the decimal separator.
                                                  for (var i = 0; i < v.length; i++)
                                                     v = v.replace('.', decimal);

                                               // Return the string.
                                                  return v;
                                       }
                                       else
                                       {
                                            return val;
                                       }
                            }";
                    // Every date and mixed style still uses a plain gridcolumn, since formatting
                    // is done entirely by the renderer.
                    xtype = "gridcolumn";
                     break;
                }
			} // switch
		} // parseStyle
	} // GridMethods
} // bravator.Helpers
