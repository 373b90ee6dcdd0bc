using bravator.Helpers;
using bravator.Models;
using Xunit;

namespace Tests.Web
{
    public class HelpersTests
    {
        // Adding a unit builds it from its prefix and base unit: the prefix's power of ten and the base unit's code.
        [Fact]
        public void PopulateUnitTakesThePrefixExponentAndTheBaseUnitCode()
        {
            var unit = UnitHelper.PopulateUnit("k", "V");
            Assert.Equal("kV", unit.cUnitSymbol);
            Assert.Equal(3m, unit.nConversionFactor);
            Assert.Equal(86, unit.nCode);
            Assert.Equal(-6m, UnitHelper.PopulateUnit("u", "A").nConversionFactor);
        }

        // A reading's format is picked by the decimals written in it.
        [Fact]
        public void ScaleCountsWrittenDecimalsAndRefusesNonNumbers()
        {
            Assert.Equal(3, UnitHelper.GetScaleFromNumberString("1.250", "."));
            Assert.Equal(0, UnitHelper.GetScaleFromNumberString("12", "."));
            Assert.Equal(-1, UnitHelper.GetScaleFromNumberString("abc", "."));
        }

        // The audit trail print lists every table and row key of the screen in one IN list.
        [Fact]
        public void AuditModelSplitsTablesAndKeysForTheInList()
        {
            var model = new AuditModel { Table = "Assets, CallSheets", RowKey = "nAssetUID=1" };
            Assert.Equal("Assets','CallSheets", model.Tables.FormatValueIn());
            Assert.Equal(new[] { "nAssetUID=1" }, model.RowKeys);
        }

        // Posted text for a date field is stored as the date it reads as, and as no date where it reads as none.
        [Fact]
        public void SetPropertiesStoresNoDateForTextThatIsNoDate()
        {
            var asset = new vw_AssetsWithService();
            asset.SetProperties(new System.Collections.Generic.Dictionary<string, object> { { "tInventoryDate", "12/31/2026" }, { "tInServiceDate", "not a date" } });
            Assert.Equal(new System.DateTime(2026, 12, 31), asset.tInventoryDate);
            Assert.Null(asset.tInServiceDate);
        }
    }
}
