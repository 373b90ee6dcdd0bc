using System.Linq;
using bravator.Models;
using Xunit;

namespace Tests.Web
{
    // Models and controllers open the data context with new NorbetraWebDataContext() on the
    // MetTrack_Dev connection string (tests/App.config); no database is reached here.
    public class DataContextTests
    {
        [Fact]
        public void ConfiguredContextMapsAssetsTableAndAccreditationProceduresAsCallersUseThem()
        {
            using (var db = new NorbetraWebDataContext())
            {
                Assert.Contains("Initial Catalog=MetTrack", db.Connection.ConnectionString);
                var table = db.Mapping.GetTable(typeof(Asset));
                Assert.Equal("dbo.Assets", table.TableName);
                Assert.Equal("nAssetUID", table.RowType.IdentityMembers.Single().Name);

                // Accreditation.Insert passes its columns, then takes the new key back by ref.
                var insert = db.Mapping.GetFunction(typeof(NorbetraWebDataContext).GetMethod("spl_Accreditations_INSERT"));
                Assert.Equal("spl_Accreditations_INSERT", insert.MappedName);
                var key = insert.Parameters.Last();
                Assert.Equal("nAccreditationUID", key.MappedName);
                Assert.Equal("Decimal(18,0)", key.DbType);
                Assert.True(key.ParameterType.IsByRef);
                var retrieve = db.Mapping.GetFunction(typeof(NorbetraWebDataContext).GetMethod("spl_Accreditations_RETRIEVE"));
                Assert.Equal(typeof(Accreditation), retrieve.ResultRowTypes.Single().Type);
            }
        }

        // One bad Table<T> (a class without [Table]) or procedure signature breaks the whole mapping.
        [Fact]
        public void EveryTableAndProcedureOfTheContextMaps()
        {
            using (var db = new NorbetraWebDataContext())
            {
                Assert.Equal("metteam", db.Mapping.DatabaseName);
                Assert.All(db.Mapping.GetTables(), t => Assert.NotEmpty(t.RowType.DataMembers));
                Assert.All(db.Mapping.GetFunctions(), f => Assert.Equal(f.Method.Name, f.MappedName));
            }
        }
    }
}
