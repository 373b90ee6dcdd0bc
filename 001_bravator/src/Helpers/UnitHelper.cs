using System;
using System.Linq;
using bravator.Models;
using Selmetra.Calibration.MigrationFunctions;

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
                nConversionFactor = (decimal)MetTeam.GetConversionFactorExponentFromPrefix(prefix),
                nUnitType = 0,
                nScale = null,
                cAtTemperature = null,
                cReferenceImpedence = null
            };
        }

        public static int GetConversionFactorExponentFromPrefix(string prefix)
        {
            return MetTeam.GetConversionFactorExponentFromPrefix(prefix);
        }

        public static int GetUnitCode(string unit)
        {
            return MetTeam.GetUnitCode(unit);
        }
    }
}
