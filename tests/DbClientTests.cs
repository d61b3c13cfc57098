using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using ElteRio.DbClient;
using Xunit;

namespace Tests
{
    [DataContract]
    public class DbTestItem
    {
        [Key]
        [DataMember(DbType = enDbDataType.Int, IsPrimaryKey = true)]
        public int ItemId { get; set; }

        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50)]
        public string Name { get; set; }

        [DataMember(DecimalPrecision = 18, DecimalScale = 2)]
        public decimal Price { get; set; }
    }

    public class DbClientTests
    {
        static CDbSettings SQLiteFile(string _Path)
        {
            return new CDbSettings { DBMSType = enDBMSType.SQLite, DbName = _Path };
        }

        [Fact]
        public void SQLiteClientCreatesInsertsFiltersUpdatesDeletes()
        {
            string path = Path.Combine(Path.GetTempPath(), "dbclient-" + Guid.NewGuid().ToString("N") + ".db");
            try
            {
                using (CDbClient db = new CDbClient(SQLiteFile(path)))
                {
                    CDbSchemaManager schema = new CDbSchemaManager((DbConnection)db.Connection, CDbSchemaManager.DBMSTYPE_SQLITE);
                    Assert.True(schema.CreateOrUpdateDbSchema(new[] { typeof(DbTestItem) }), CDbSchemaManager.LastError);
                    Assert.True(db.IsTableExist("DbTestItem"));

                    db.SaveUpdate(new DbTestItem { ItemId = 1, Name = "Tea", Price = 2.5m }, enDbObjectState.Insert);
                    db.SaveUpdate(new DbTestItem { ItemId = 2, Name = "Coffee", Price = 3.75m }, enDbObjectState.Insert);
                    db.SaveUpdate(new DbTestItem { ItemId = 3, Name = "Cocoa", Price = 4m }, enDbObjectState.Insert);

                    CDbFilter startsCo = new CDbFilter { ColumnName = "Name", Operator = CDbFilter.OPERATOR_STARTS_WITH };
                    startsCo.Values.Add("Co");
                    string where = db.BuildWhereClause(new List<CDbFilter> { startsCo });
                    List<DbTestItem> found = db.QueryList<DbTestItem>("SELECT * FROM DbTestItem WHERE " + where + " ORDER BY ItemId");
                    Assert.Equal(new[] { 2, 3 }, found.ConvertAll(i => i.ItemId));
                    Assert.Equal(3.75m, found[0].Price);

                    // An unknown state becomes an update because the key already exists.
                    db.SaveUpdate(new DbTestItem { ItemId = 2, Name = "Espresso", Price = 5m });
                    db.SaveUpdate(new DbTestItem { ItemId = 3 }, enDbObjectState.Delete);

                    List<DbTestItem> all = db.QueryListEx<DbTestItem>();
                    Assert.Equal(new[] { "Tea", "Espresso" }, all.ConvertAll(i => i.Name));
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void UnreachableDbFileFailsTheConnection()
        {
            using (CDbClient db = new CDbClient(SQLiteFile("/no-such-dir/none.db")))
            {
                Assert.False(db.TestConnection());
                SQLiteException ex = Assert.Throws<SQLiteException>(() => db.QueryList<DbTestItem>("SELECT * FROM DbTestItem"));
                Assert.Equal(SQLiteErrorCode.CantOpen, ex.ResultCode);
            }
        }

        [Fact]
        public void FindByKeyAndListAllEachGetTheirOwnSelect()
        {
            string path = Path.Combine(Path.GetTempPath(), "dbclient-" + Guid.NewGuid().ToString("N") + ".db");
            try
            {
                using (CDbClient db = new CDbClient(SQLiteFile(path)))
                {
                    Assert.True(new CDbSchemaManager((DbConnection)db.Connection, CDbSchemaManager.DBMSTYPE_SQLITE).CreateOrUpdateDbSchema(new[] { typeof(DbTestItem) }), CDbSchemaManager.LastError);
                    for (int id = 1; id <= 3; id++)
                        db.SaveUpdate(new DbTestItem { ItemId = id, Name = "Item" + id, Price = id }, enDbObjectState.Insert);

                    Assert.Equal("Item2", Assert.Single(db.Find(new DbTestItem { ItemId = 2 })).Name);
                    Assert.Equal(3, db.QueryListEx<DbTestItem>().Count);
                    Assert.Single(db.Find(new DbTestItem { ItemId = 2 }));
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void InsertRowCopiesABooleanColumn()
        {
            string path = Path.Combine(Path.GetTempPath(), "dbclient-" + Guid.NewGuid().ToString("N") + ".db");
            try
            {
                using (CDbClient db = new CDbClient(SQLiteFile(path)))
                {
                    db.Query<int>("CREATE TABLE Flags(Id int, Active bit)");
                    Assert.True(db.InsertRow("INSERT INTO Flags(Id,Active) VALUES(@Id,@Active)", new Dictionary<string, object> { { "Id", 1 }, { "Active", true } }));
                    Assert.Equal(1, db.Query<int>("SELECT COUNT(*) FROM Flags WHERE Active = 1"));
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SQLiteClientSavesDecimalsUnderACommaCulture()
        {
            string path = Path.Combine(Path.GetTempPath(), "dbclient-" + Guid.NewGuid().ToString("N") + ".db");
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                using (CTransactionalDbClient db = new CTransactionalDbClient(SQLiteFile(path)))
                {
                    Assert.True(new CDbSchemaManager((DbConnection)db.Connection, CDbSchemaManager.DBMSTYPE_SQLITE).CreateOrUpdateDbSchema(new[] { typeof(DbTestItem) }), CDbSchemaManager.LastError);
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                    db.Entry(new DbTestItem { ItemId = 1, Name = "Tea", Price = 2.5m }, enDbObjectState.Insert);
                    db.SaveChanges();
                    Assert.Equal(2.5m, db.QueryListEx<DbTestItem>()[0].Price);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(path);
            }
        }

        [Fact]
        public void AliasedJoinAnchoredOnTheFromTableIsJoinedOnce()
        {
            CDbQuery items = new CDbQuery { FROM = "Orders" };
            CDbJoinCollection itemJoins = new CDbJoinCollection();
            itemJoins.Add(new CDbJoin(enJoinType.Inner, "Orders", "", "OrderId", "OrderItems", "i", "OrderId"));
            itemJoins.Compile(items);
            Assert.Equal("Inner Join OrderItems i ON Orders.OrderId=i.OrderId", items.JOIN);

            CDbQuery orders = new CDbQuery { FROM = "OrderItems" };
            CDbJoinCollection orderJoins = new CDbJoinCollection();
            orderJoins.Add(new CDbJoin(enJoinType.Inner, "Orders", "o", "OrderId", "OrderItems", "", "OrderId"));
            orderJoins.Compile(orders);
            Assert.Equal("Inner Join Orders o ON o.OrderId=OrderItems.OrderId", orders.JOIN);
        }

        [Fact]
        public void InMemoryClientKeepsSavedRows()
        {
            using (CMemTransactionalDbClient db = new CMemTransactionalDbClient())
            {
                db.Entry(new DbTestItem { ItemId = 1, Name = "Tea", Price = 2.5m }, enDbObjectState.Insert);
                db.SaveChanges(new Dictionary<string, string> { { "DbTestItem", "CREATE TABLE DbTestItem(ItemId int PRIMARY KEY, Name nvarchar(50), Price decimal(18,2))" } });
                Assert.Equal("Tea", db.QueryListEx<DbTestItem>()[0].Name);
            }
        }
    }
}
