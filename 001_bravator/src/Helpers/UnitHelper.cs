using System;
using System.Linq;
using bravator.Models;

namespace bravator.Helpers
{
    public class UnitHelper
    {
        /// <summary>
        /// Returns the single unit matching prefix, base unit and code. Returns null when the base
        /// unit is empty or nothing matches, and throws if more than one row matches.
        /// </summary>
        public static Unit FindUnit(string prefix, string baseUnit)
        {
            if (string.IsNullOrEmpty(baseUnit))
                return null;

            using (var dc = new NorbetraWebDataContext())
            {
                // The code is the first character of the base unit converted to its numeric char
                // value, e.g. "V" gives 86. PopulateUnit stores the same value.
                char code = baseUnit[0];

                var unit = from u in dc.Units
                           where u.cPrefix == prefix && u.cBaseUnit == baseUnit && u.nCode == code
                           select u;

                if (unit.Any())
                {
                    // Deleted rows are not filtered out, so a soft-deleted unit can be found and
                    // later restored.
                    if (unit.Count() > 1)
                        throw new ApplicationException("duplicate unit found!");

                    return unit.SingleOrDefault();
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Reuses the found unit's primary key and import id, so the stored procedure overwrites
        /// that row instead of inserting a new one. newUnit is changed by this call.
        /// </summary>
        public static bool UndeleteAndUpdateUnit(Unit foundUnit, ref Unit newUnit)
        {
            using (var dc = new NorbetraWebDataContext())
            {
                //set new unit's primary and import id to that of the found unit
                newUnit.nUnitUID = foundUnit.nUnitUID;
                newUnit.nImportUID = foundUnit.nImportUID;

                // The two zero arguments are passed in the deleted-flag positions, which clears
                // the deleted state during the update.
                int? rowsUpdated = dc.spl_Units_UPDATE(newUnit.nUnitUID, newUnit.nUnitType,
                    newUnit.cUnitSymbol, newUnit.cBaseUnit, newUnit.cPrefix, newUnit.cAtTemperature,
                    newUnit.cReferenceImpedence, newUnit.nCode, newUnit.nConversionFactor, newUnit.nScale, newUnit.lActive, 0, newUnit.lApproved, 0,
                    newUnit.nUpdateFacilityUID, newUnit.nUpdateUserUID, newUnit.nImportUID);

                //after updating - check if the unit was undeleted.
                //sp returns 0 if the undelete was done.
                if (rowsUpdated == 0)
                {
                    return true; //if found and update is good return true;
                }
                else
                {
                    return false; //update failed return false;
                }
            }
        }

        /// <summary>
        /// Builds an unsaved unit from a prefix and base unit, e.g. "k" and "V" give the symbol
        /// "kV". Returns null when the base unit is empty.
        /// </summary>
        public static Unit PopulateUnit(string prefix, string baseUnit)
        {
            if (string.IsNullOrEmpty(baseUnit))
                return null;

            return new Unit()
            {
                cPrefix = prefix,
                cBaseUnit = baseUnit,
                cUnitSymbol = prefix + baseUnit,
                nCode = baseUnit[0],
                nConversionFactor = GetConversionFactorExponentFromPrefix(prefix),
                nUnitType = 0,
                nScale = null,
                cAtTemperature = null,
                cReferenceImpedence = null
            };
        }

        /// <summary>
        /// The power of ten an SI prefix stands for, e.g. "k" gives 3 and "m" gives -3. No prefix
        /// or an unknown one gives 0.
        /// </summary>
        public static int GetConversionFactorExponentFromPrefix(string prefix)
        {
            switch (prefix ?? "")
            {
                case "Y": return 24; case "Z": return 21; case "E": return 18; case "P": return 15;
                case "T": return 12; case "G": return 9; case "M": return 6; case "k": return 3;
                case "h": return 2; case "da": return 1; case "d": return -1; case "c": return -2;
                case "m": return -3; case "u": case "\u00b5": case "\u03bc": return -6; case "n": return -9;
                case "p": return -12; case "f": return -15; case "a": return -18; case "z": return -21;
                case "y": return -24;
                default: return 0;
            }
        }

        /// <summary>
        /// The code of a unit is the char value of its first letter, as FindUnit and PopulateUnit
        /// store it ("V" gives 86); an empty unit gives 0.
        /// </summary>
        public static int GetUnitCode(string unit)
        {
            return string.IsNullOrEmpty(unit) ? 0 : unit[0];
        }

        /// <summary>
        /// The number of decimals written in a number string, e.g. "1.250" gives 3 and "12" gives
        /// 0; -1 when the string is not a plain number. An exponent part is not counted.
        /// </summary>
        public static int GetScaleFromNumberString(string numberString, string decimalSeparator)
        {
            string s = (numberString ?? "").Trim();
            int e = s.IndexOfAny(new[] { 'e', 'E' });
            string mantissa = e >= 0 ? s.Substring(0, e) : s;
            decimal d;
            if (mantissa.Length == 0 || !decimal.TryParse(mantissa.Replace(decimalSeparator, "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
                return -1;
            int i = mantissa.IndexOf(decimalSeparator, StringComparison.Ordinal);
            return i < 0 ? 0 : mantissa.Length - i - decimalSeparator.Length;
        }
    }
}
