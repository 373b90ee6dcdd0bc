#region

using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Globalization;
using System.Linq;
using System.Reflection;
using bravator.Localization;

#endregion

namespace bravator.Helpers
{
    /// <summary>
    /// Provides reflection helpers for reading, setting and applying property values
    /// </summary>
    public static class ConfigHelper
    {
        /// <summary>
        /// sets the value of the specified property.
        /// </summary>
        /// <param name="target">The target object whose property is to be set.</param>
        /// <param name="propertyName">The name of the property.</param>
        /// <param name="value">The property value.</param>
        public static void SetPropertyByName( this object target, string propertyName, object value )
        {
            // A null target, a missing property or a read-only property is ignored without error.
            if ( target == null )
                return;

            PropertyInfo pi = target.GetType().GetProperty( propertyName );
            if ( pi == null || !pi.CanWrite )
                return;

            if ( value != null )
            {
                System.Type t = pi.PropertyType;
                // Convert.ChangeType cannot target Nullable<>, so the value is converted to the
                // underlying type instead.
                if ( t.IsGenericType && t.GetGenericTypeDefinition() == typeof( Nullable<> ) )
                    t = t.GetGenericArguments()[ 0 ];

                System.Type valuetype = value.GetType();
                // Only IConvertible values are converted. Any other value goes to the setter
                // unchanged.
                if ( !valuetype.IsAssignableFrom( t ) && value is IConvertible )
                    value = Convert.ChangeType( value, t, CultureInfo.InvariantCulture );
            }

            // LINQ to SQL Binary columns take the byte array wrapped in a Binary.
            if ( pi.PropertyType.Equals( typeof( Binary ) ) )
                pi.SetValue( target, new Binary( value as byte[] ), BindingFlags.SetProperty, null, null, null );

            else pi.SetValue( target, value, null );
        }

        /// <summary>
        /// Converts a generic object value to a DateTime structure.
        /// returns Nullable.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public static DateTime? ConvertDateTime( object value )
        {
            // DateTime.TryParse reads the current thread culture, so the culture is switched for
            // each attempt. It is restored on both return paths.
            CultureInfo oldCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            DateTime d = DateTime.Now;
            System.Threading.Thread.CurrentThread.CurrentCulture = LocalizationService.GetUserCulture();

            // try parseing in user culture;
            if ( !DateTime.TryParse( value.ToString(), out d ) )
            {
                // Fallback parse in the default culture when the user culture fails. Null is
                // returned only if both attempts fail.
                System.Threading.Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();

                // if you still couldn't parse it, return null
                if ( !DateTime.TryParse( value.ToString(), out d ) )
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
                    return null;
                }
            }

            System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;

            // Text with an offset parses as Local and is returned as UTC. Text without one stays
            // Unspecified and is returned as parsed.
            return d.Kind == DateTimeKind.Local ? d.ToUniversalTime() : d as DateTime?;

        }

        /// <summary>
        /// sets values for the specified properties.
        /// </summary>
        /// <param name="target">The target object whose properties are to be set.</param>
        /// <param name="properties">The dictionary of property names as keys and their respective values as Dictionary<,> values.</param>
        public static void SetProperties( this
           object target, IDictionary<string, object> properties )
        {
            // Copies submitted form values onto same-named public properties. Keys with no
            // matching writable property are skipped.
            PropertyInfo pi;
            object value;

            foreach ( var prop in properties.Keys )
            {
                pi = target.GetType().GetProperty( prop );

                // property does not exist or is readonly
                if ( pi == null || !pi.CanWrite || pi.GetSetMethod() == null )
                    continue;
                value = properties[ prop ];

                // An empty value for an int? property becomes 0, not null.
                if ( value != null && string.IsNullOrEmpty( value.ToString() ) )
                    if ( pi.PropertyType == typeof( int? ) )
                        value = 0;

                // No conversion happens when the property type is the value's type or derives from
                // it.
                if ( value != null && !value.GetType().IsAssignableFrom( pi.PropertyType ) )
                {
                    // This branch covers every non-primitive type except string, including
                    // Nullable<>, DateTime, decimal and enums.
                    if ( !pi.PropertyType.IsPrimitive && pi.PropertyType != typeof( string ) )
                    {
                        // treat an empty string as null
                        if ( value is string && string.IsNullOrEmpty( ( string )value ) )
                        {
                            value = null;
                        }
                        else
                        {
                            // Converts to the underlying type, because ChangeType cannot produce a
                            // Nullable<>.
                            var t = Nullable.GetUnderlyingType( pi.PropertyType ) ?? pi.PropertyType;

                            if ( t == typeof( DateTime ) )
                            {
                                var lvalue = 0L;
                                // Numeric text is passed to Helper.ParseTicksUTC. Any other text
                                // goes through the culture-aware ConvertDateTime.
                                if (long.TryParse(value.ToString(), out lvalue))
                                    value = Helper.ParseTicksUTC(lvalue);
                                else
                                    value = ConvertDateTime(value);
                            }

                            // Text that reads as no date stays null, as empty text does.
                            if (value != null)
                                value = Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
                        }
                    }
                    else if ( pi.PropertyType == typeof( DateTime ) )
                    {
                        value = ConvertDateTime(value);
                    }
                    else
                    {
                        // Uses the invariant culture, so "1.5" reads as one and a half whatever
                        // the user's culture.
                        value = Convert.ChangeType( value, pi.PropertyType, CultureInfo.InvariantCulture );
                    }
                }

                // Only a public setter is called.
                pi.GetSetMethod().Invoke( target, new[] { value } );
            }
        }

        /// <summary>
        /// gets the value of the specified property.
        /// </summary>
        /// <param name="obj">The target object whose property is to be retrieved.</param>
        /// <param name="propertyName">The name of the property.</param>
        public static object GetPropertyValueByName( this object obj, string propertyName )
        {
            // A null object, a missing property or a write-only property all return null, the same
            // as a property holding null.
            if ( obj == null )
                return null;

            PropertyInfo pi = obj.GetType().GetProperty( propertyName );
            if ( pi != null && pi.CanRead )
            {
                return pi.GetValue( obj, null );
            }
            return null;
        }

        /// <summary>
        /// gets the value of the specified property.
        /// </summary>
        /// <param name="obj">The target object whose property is to be retrieved.</param>
        /// <param name="propertyName">The name of the property.</param>
        public static T GetPropertyValueByName<T>( this object obj, string propertyName, T valueIfPropertyNotDeclared )
        {
            // The fallback is used only when the property is missing or unreadable. A null
            // property value still goes through the cast below.
            if ( obj == null )
                return valueIfPropertyNotDeclared;

            PropertyInfo pi = obj.GetType().GetProperty( propertyName );
            if ( pi != null && pi.CanRead )
            {
                return ( T ) pi.GetValue( obj, null );
            }
            return valueIfPropertyNotDeclared;
        }

        /// <summary>
        /// Copies same-named public properties from config onto target, and null config values
        /// overwrite too. If target is null, config itself is returned, so callers must keep the
        /// return value. Anonymous-type targets receive nothing because their properties are
        /// read-only.
        /// </summary>
        public static object ApplyConfig( this object target, object config )
        {
            if ( config == null )
                return target;
            if ( target == null )
                return config;

            PropertyInfo[] targetFields = target.GetType().GetProperties();
            PropertyInfo[] configFields = config.GetType().GetProperties();

            foreach ( var field in configFields )
            {
                // Matches by name only. A type mismatch makes SetValue throw.
                var targetField = targetFields.FirstOrDefault( p => p.Name == field.Name && p.CanWrite );

                if ( targetField != null )
                {
                    var value = field.GetValue( config, null );
                    targetField.SetValue( target, value, null );
                }
            }

            return target;
        }
    }


}
