using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using NetErpDll;
using Xunit;

namespace Tests
{
    // A fresh test database brought up to date twice by NetErpDll, through the SQL Server
    // stand-in that stubs/start.sh starts.
    public class ErpDatabase
    {
        /// <summary>
        /// The catalog name is appended to this string. Scalar connects to "master" for the drop,
        /// so that connection does not rely on erp_tests existing.
        /// </summary>
        public const string Server = "Data Source=127.0.0.1,14330;User ID=sa;Password=x;Initial Catalog=";
        public const string Name = "erp_tests";
        public readonly ErpDll Erp = new ErpDll();
        /// <summary>
        /// Kept as object, exactly as ExecuteScalar returned them, so Assert.Equal compares both
        /// type and value.
        /// </summary>
        public readonly object AutoNumbersAfterFirstRun, AutoNumbersAfterSecondRun;

        public ErpDatabase()
        {
            Scalar("drop database if exists " + Name, "master");
            Erp.UpdateDatabase(Server + Name, "MYSQL");
            AutoNumbersAfterFirstRun = AutoNumbers();
            Erp.UpdateDatabase(Server + Name, "MYSQL");
            AutoNumbersAfterSecondRun = AutoNumbers();
        }

        static object AutoNumbers() =>
            Scalar("select count(*) from information_schema.COLUMNS where TABLE_SCHEMA=database() and EXTRA like '%auto_increment%'");

        public static object Scalar(string sql, string database = Name)
        {
            using (var conn = new SqlConnection(Server + database))
            {
                conn.Open();
                return new SqlCommand(sql, conn).ExecuteScalar();
            }
        }
    }

    public class NetErpDllTests : IClassFixture<ErpDatabase>
    {
        readonly ErpDatabase db;

        public NetErpDllTests(ErpDatabase db) { this.db = db; }

        [Fact]
        public void UpdateDatabaseTwiceKeepsTablesAndAutoNumbers()
        {
            // count(*) comes back as a 64-bit integer, hence 1L rather than 1.
            Assert.Equal(1L, ErpDatabase.Scalar("select count(*) from information_schema.TABLES where TABLE_SCHEMA=database() and TABLE_NAME='POS_TAXSTRU'"));
            Assert.True(Convert.ToInt32(db.AutoNumbersAfterFirstRun) > 30);
            Assert.Equal(db.AutoNumbersAfterFirstRun, db.AutoNumbersAfterSecondRun);
            // The Rewrites rules turn scope_identity() into LAST_INSERT_ID() cast to
            // DECIMAL(38,0), so the ID arrives as a decimal and Convert.ToInt32 reads it.
            var id = ErpDatabase.Scalar("insert into POS_ITEM_MST (ITEM_DESC) values ('Tea'); select scope_identity()");
            Assert.True(Convert.ToInt32(id) > 0);
        }

        [Fact]
        public void UpdateFileCreatesTheTableEvenWhenAnotherDatabaseHasOneOfThatName()
        {
            // The column check below is limited to TABLE_SCHEMA=database(), so a TEST_T in
            // erp_tests_other must not count as an existing table here.
            ErpDatabase.Scalar("create database if not exists erp_tests_other; create table if not exists erp_tests_other.TEST_T (a int)");
            // The arrays run in parallel by column. The expected result shows the first flag array
            // giving NOT NULL and the second marking ID as the auto-increment primary key.
            db.Erp.updateFile("TEST_T", 4,
                new[] { "ID", "Name", "Amount", "Qty", "Note" },
                new[] { "LongData", "TextData", "CurrencyData", "DoubleData", "MemoData" },
                new[] { 8, 40, 8, 8, 0 }, new[] { true, true, false, false, false }, new[] { true, false, false, false, false },
                0, new string[0], new string[0], new bool[0], new bool[0]);

            var columns = new List<string>();
            using (var conn = new SqlConnection(ErpDatabase.Server + ErpDatabase.Name))
            {
                conn.Open();
                var rd = new SqlCommand("select COLUMN_NAME, COLUMN_TYPE, IS_NULLABLE, EXTRA, COLUMN_KEY from information_schema.COLUMNS " +
                    "where TABLE_SCHEMA=database() and TABLE_NAME='TEST_T' order by ORDINAL_POSITION", conn).ExecuteReader();
                while (rd.Read()) columns.Add(string.Join(" ", rd[0], rd[1], rd[2], rd[3], rd[4]).Trim());
            }
            Assert.Equal(new[]
            {
                "ID int(11) NO auto_increment PRI",
                "Name varchar(40) NO",
                "Amount decimal(19,4) YES",
                "Qty double YES",
                "Note longtext YES",
            }, columns);
        }

        [Fact]
        public void ItemTrnBookIsCreatedWithEachTaxColumnOnce()
        {
            // In LIKE, each _ matches exactly one character, so this counts nine-character names
            // such as ITEM_TAX1. Three means no such column was added twice.
            Assert.Equal(3L, ErpDatabase.Scalar("select count(*) from information_schema.COLUMNS where TABLE_SCHEMA=database() and TABLE_NAME='POS_ITEM_TRN_BOOK' and COLUMN_NAME like 'ITEM_TAX_'"));
        }

        [Fact]
        public void RetFieldTypeStringNamesEachBackendsTypes()
        {
            var names = new[] { "MemoData", "CurrencyData", "LongDataBinary", "DoubleData", "TextData" };
            // A new ErpDll gives SQL Server type names, while the fixture's instance, after
            // UpdateDatabase with "MYSQL", gives MariaDB's. TextData is nvarchar in both.
            Assert.Equal(new[] { "ntext", "money", "image", "float", "nvarchar" }, Array.ConvertAll(names, new ErpDll().RetFieldTypeString));
            Assert.Equal(new[] { "longtext", "decimal(19,4)", "BLOB", "double", "nvarchar" }, Array.ConvertAll(names, db.Erp.RetFieldTypeString));
        }
    }
}
