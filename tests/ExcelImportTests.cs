/*
 * Exercises the workbook imports of frmExcelItemImport and frmExcelItemImportRecipe end to end.
 * Each test writes a temporary .xlsx with ClosedXML, calls the form's reader method by name
 * through Ui.Call while Ui.Messages collects any messages shown, and then reads the stored rows
 * back with TestDb.Query. xUnit builds a new instance for every test, so the constructor clears
 * this test's leftovers and seeds two active outlets and a tax structure before each one. Rates
 * lays out one group of rate cells per active outlet, so the workbooks still line up when the
 * database holds other outlets.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Main;
using Xunit;

/// <summary>frmExcelItemImport and frmExcelItemImportRecipe: workbooks read into the item, variant and recipe tables.</summary>
public class ExcelImportTests
{
    /// <summary>
    /// Fixed ids for this test's rows. Pos1 is also the POS_TAXSTRU ID, so every imported rate is
    /// expected to carry TAXID Pos1. Inv is the ID of the first inventory item, the store and the
    /// unit.
    /// </summary>
    const int Pos1 = 9201, Pos2 = 9202, Item = 9301, Inv = 9401;

    public ExcelImportTests()
    {
        // Deletes run child before parent. Rates and variants are found through the rows that own
        // them, so they must go before those rows do. Categories, groups and kitchens are matched
        // by description because the import creates them with ids the test does not fix.
        TestDb.Exec("delete from POS_ITEM_RATE where ID in (select ID from POS_ITEM_MST where ITEM_DESC like 'XL %')");
        TestDb.Exec("delete from POS_VARIANT_RATE where VARIANT_CODE in (select VARIANT_CODE from POS_VARIANT where GRP_CODE in (select GRP_CODE from POS_VARIANT_GROUP where ITEM_CODE=@p0))", Item);
        TestDb.Exec("delete from POS_VARIANT where GRP_CODE in (select GRP_CODE from POS_VARIANT_GROUP where ITEM_CODE=@p0)", Item);
        TestDb.Exec("delete from POS_VARIANT_GROUP where ITEM_CODE=@p0", Item);
        TestDb.Exec("delete from POS_ITEM_MST where ITEM_DESC like 'XL %'");
        TestDb.Exec("delete from POS_CAT_MST where CAT_DESC='XL Biryani'");
        TestDb.Exec("delete from POS_GROUP_MST where GRP_DESC='XL Main'");
        TestDb.Exec("delete from POS_KIT_MST where KIT_DESC='XL Kitchen'");
        TestDb.Exec("delete from POS_POS_MST where ID in (@p0,@p1)", Pos1, Pos2);
        // Both outlets take the current property ID and status 'A', which is the status Rates
        // filters on when it builds the rate cells.
        TestDb.Exec("insert into POS_POS_MST (Property_ID,ID,POS_DESC,Status) values (@p0,@p1,'XL Outlet 1','A'),(@p0,@p2,'XL Outlet 2','A')", TestDb.Main.Get_PropertyId(), Pos1, Pos2);
        TestDb.Exec("delete from POS_TAXSTRU where ID=@p0", Pos1);
        // 'XL GST' is the name the item workbook puts in its "Tax Template" column.
        TestDb.Exec("insert into POS_TAXSTRU (ID,TaxStruName,Status,Modules) values (@p0,'XL GST','A','S')", Pos1);
    }

    // A one-sheet workbook of the given rows (the first a header); null leaves a cell empty.
    static string Book(params object[][] rows)
    {
        // A new GUID in each file name keeps workbooks from different calls apart.
        string path = Path.Combine(Path.GetTempPath(), "xl" + Guid.NewGuid().ToString("N") + ".xlsx");
        using (XLWorkbook wb = new XLWorkbook())
        {
            IXLWorksheet ws = wb.Worksheets.Add("Sheet1");
            // Worksheet cells are 1-based, so rows[0][0] lands in cell (1,1) and the header row
            // becomes row 1.
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < rows[r].Length; c++)
                    if (rows[r][c] != null) ws.Cell(r + 1, c + 1).Value = XLCellValue.FromObject(rows[r][c]);
            wb.SaveAs(path);
        }
        return path;
    }

    // The rate cells of a row: one value per active outlet, in the order the import reads them;
    // outlets other than this test's get 1.
    static object[] Rates(int perOutlet, Func<int, object[]> mine) =>
        TestDb.Query("select ID from POS_POS_MST where Status='A'").Rows.Cast<DataRow>()
            .SelectMany(r => { int id = Convert.ToInt32(r[0]); return id == Pos1 || id == Pos2 ? mine(id) : Enumerable.Repeat((object)1, perOutlet); }).ToArray();

    /// <summary>
    /// The fixed columns come first and the rate cells follow. For example, 12 item columns and two
    /// active outlets at 2 cells each make a 16-cell row.
    /// </summary>
    static object[] Row(object[] head, object[] rates) => head.Concat(rates).ToArray();

    [Fact]
    public void ItemWorkbookCreatesItemsCategoryKitchenAndRates()
    {
        // Only the 12 fixed columns have headers. With just Pos1 and Pos2 active, the first data
        // row ends in 250, 1, 270, 1.
        object[] header = { "Bar Code", "Item Name", "Unit", "Cost", "Sub Category", "Category", "Kitchen", "Tax Template", "Short Code", "HSN", "Decimal", "Description" };
        string path = Book(header,
            Row(new object[] { "0891", "XL Veg Biryani", null, 120, "XL Biryani", "XL Main", "XL Kitchen", "XL GST", "XVB", "996331", 0, null }, Rates(2, id => new object[] { id == Pos1 ? 250 : 270, 1 })),
            Row(new object[] { "0892", "XL Egg Biryani", null, 140, "XL Biryani", "XL Main", "XL Kitchen", "XL GST", "XEB", "996331", 1, null }, Rates(2, id => new object[] { id == Pos1 ? 300 : 320, 1 })));

        // An empty list means the import showed no message at all, not even a success notice.
        Assert.Empty(Ui.Messages(() => Ui.Call(new frmExcelItemImport(), "ReadExcel", path)));

        // Joining through category to group and kitchen makes the test fail if items were stored
        // without those links. In the expected strings the cost reads 120.0000 and the Decimal
        // cell (0 or 1) reads False or True.
        DataTable items = TestDb.Query("select a.ITEM_BARCODE, a.ITEM_SCODE, a.ITEM_COST, c.CAT_DESC, g.GRP_DESC, k.KIT_DESC, a.IS_Decimal from POS_ITEM_MST a " +
            "join POS_CAT_MST c on c.ID=a.CATID join POS_GROUP_MST g on g.ID=c.GRPID join POS_KIT_MST k on k.ID=a.KITID where a.ITEM_DESC like 'XL %' order by a.ITEM_BARCODE");
        Assert.Equal(new[] { "0891 XVB 120.0000 XL Biryani XL Main XL Kitchen False", "0892 XEB 140.0000 XL Biryani XL Main XL Kitchen True" },
            items.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
        // Rates for outlets outside this test also get written (each cell is 1), so the query
        // keeps only Pos1 and Pos2. Ordering by ITEM_SCODE puts XEB before XVB.
        DataTable rates = TestDb.Query("select a.ITEM_SCODE, r.POSID, r.ITEM_RATE, r.TAXID from POS_ITEM_RATE r join POS_ITEM_MST a on a.ID=r.ID " +
            "where a.ITEM_DESC like 'XL %' and r.POSID in (@p0,@p1) order by a.ITEM_SCODE, r.POSID", Pos1, Pos2);
        Assert.Equal(new[] { $"XEB {Pos1} 300 {Pos1}", $"XEB {Pos2} 320 {Pos1}", $"XVB {Pos1} 250 {Pos1}", $"XVB {Pos2} 270 {Pos1}" },
            rates.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
    }

    [Fact]
    public void VariantWorkbookCreatesGroupVariantsAndRates()
    {
        // The variant rows name their item by description, so 'XL Pulao' must exist before the
        // workbook is read.
        TestDb.Exec("insert into POS_ITEM_MST (ID,ITEM_DESC) values (@p0,'XL Pulao')", Item);
        // Six fixed columns, then one rate cell per active outlet.
        string path = Book(new object[] { "Item", "Group", "Variant", "Max", "Min", "Default" },
            Row(new object[] { "XL Pulao", "Size", "Half", 1, 1, 1 }, Rates(1, id => new object[] { id == Pos1 ? 150 : 160 })),
            Row(new object[] { "XL Pulao", "Size", "Full", 1, 1, 1 }, Rates(1, id => new object[] { id == Pos1 ? 250 : 270 })));

        Assert.Empty(Ui.Messages(() => Ui.Call(new frmExcelItemImport(), "ReadExcelVariant", path)));

        DataTable rows = TestDb.Query("select g.GRP_NAME, g.MAX_ITEM, v.VARIANT_NAME, r.POSID, r.VARIANT_RATE from POS_VARIANT_GROUP g join POS_VARIANT v on v.GRP_CODE=g.GRP_CODE " +
            "join POS_VARIANT_RATE r on r.VARIANT_CODE=v.VARIANT_CODE where g.ITEM_CODE=@p0 and r.POSID in (@p1,@p2) order by v.VARIANT_CODE, r.POSID", Item, Pos1, Pos2);
        // This order assumes the variant codes follow the workbook's row order, with Half before
        // Full. MAX_ITEM comes from the "Max" column.
        Assert.Equal(new[] { $"Size 1 Half {Pos1} 150", $"Size 1 Half {Pos2} 160", $"Size 1 Full {Pos1} 250", $"Size 1 Full {Pos2} 270" },
            rows.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
    }

    [Fact]
    public void VariantWorkbookSkipsUnknownItemsAndTakesAnEmptyPriceAsZero()
    {
        TestDb.Exec("insert into POS_ITEM_MST (ID,ITEM_DESC) values (@p0,'XL Pulao')", Item);
        // The constructor removes groups only by ITEM_CODE, so a leftover 'XL Ghost' group is
        // removed by name. Otherwise the check below could fail on an earlier run's row.
        TestDb.Exec("delete from POS_VARIANT_GROUP where GRP_NAME='XL Ghost'");
        string path = Book(new object[] { "Item", "Group", "Variant", "Max", "Min", "Default" },
            Row(new object[] { "XL Nowhere", "XL Ghost", "Half", 1, 1, 1 }, Rates(1, id => new object[] { 150 })),
            Row(new object[] { "XL Pulao", "Size", "Half", 1, 1, 1 }, Rates(1, id => new object[] { id == Pos1 ? (object)150 : null })));

        Assert.Empty(Ui.Messages(() => Ui.Call(new frmExcelItemImport(), "ReadExcelVariant", path)));

        // No group was created for 'XL Nowhere', and the message list above was still empty, so
        // the unknown item was skipped silently.
        Assert.Empty(TestDb.Query("select * from POS_VARIANT_GROUP where GRP_NAME='XL Ghost'").Rows);
        DataTable rows = TestDb.Query("select v.VARIANT_NAME, r.POSID, r.VARIANT_RATE from POS_VARIANT_GROUP g join POS_VARIANT v on v.GRP_CODE=g.GRP_CODE " +
            "join POS_VARIANT_RATE r on r.VARIANT_CODE=v.VARIANT_CODE where g.ITEM_CODE=@p0 and r.POSID in (@p1,@p2) order by r.POSID", Item, Pos1, Pos2);
        Assert.Equal(new[] { $"Half {Pos1} 150", $"Half {Pos2} 0" }, rows.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
    }

    [Fact]
    public void RecipeWorkbookReplacesTheMenuItemsIngredients()
    {
        // The ingredient row 'XL9401' named 'XL Pulao' matches the "Menu Item" cell. The inventory
        // items, store and unit are matched by their names.
        TestDb.Exec("delete from POS_INGREDIENT where ITEM_CODE='XL9401'");
        TestDb.Exec("insert into POS_INGREDIENT (ITEM_CODE,ITEM_NAME) values ('XL9401','XL Pulao')");
        TestDb.Exec("delete from POS_INV_ITEM_MST where ID in (@p0,@p1)", Inv, Inv + 1);
        TestDb.Exec("insert into POS_INV_ITEM_MST (ID,NAME,COST) values (@p0,'XL Rice',80),(@p1,'XL Onion',30)", Inv, Inv + 1);
        TestDb.Exec("delete from POS_STORE_MST where S_CODE=@p0", Inv);
        TestDb.Exec("insert into POS_STORE_MST (S_CODE,S_NAME,Status,Property_ID) values (@p0,'XL Store','A',0)", Inv);
        TestDb.Exec("delete from POS_UOM_MST where ID=@p0", Inv);
        TestDb.Exec("insert into POS_UOM_MST (ID,UOM_DESC,STATUS) values (@p0,'XL Kg','A')", Inv);
        TestDb.Exec("delete from POS_INGREDIENT_MASTER where SAL_CODE='XL9401'");
        // This seeded line (INV_CODE 1) is absent after the import, which shows that the import
        // replaces the recipe rather than adding to it.
        TestDb.Exec("insert into POS_INGREDIENT_MASTER (SAL_CODE,INV_CODE,INV_QTY) values ('XL9401',1,5)");
        string path = Book(new object[] { "Menu Item", "Inv. Item", "Unit", "Qty", "Con. Store" },
            new object[] { "XL Pulao", "XL Rice", "XL Kg", 0.25, "XL Store" },
            new object[] { "XL Pulao", "XL Onion", "XL Kg", 0.1, "XL Store" });

        Assert.Empty(Ui.Messages(() => Ui.Call(new frmExcelItemImportRecipe(), "ReadExcel", path)));

        DataTable rows = TestDb.Query("select INV_CODE, INV_UOM, INV_QTY, INV_LOC, RATE from POS_INGREDIENT_MASTER where SAL_CODE='XL9401' order by INV_CODE");
        // INV_UOM and INV_LOC both read Inv because the unit and the store were inserted with that
        // ID. RATE takes each inventory item's COST, 80 and 30.
        Assert.Equal(new[] { $"{Inv} {Inv} 0.25 {Inv} 80", $"{Inv + 1} {Inv} 0.1 {Inv} 30" },
            rows.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));

        // A later row with an empty cell stops the import before the recipe is cleared.
        path = Book(new object[] { "Menu Item", "Inv. Item", "Unit", "Qty", "Con. Store" },
            new object[] { "XL Pulao", "XL Rice", "XL Kg", 0.5, "XL Store" },
            new object[] { "XL Pulao", "XL Onion", "XL Kg", null, "XL Store" });
        // The empty Qty cell yields exactly one message. The recipe still has its two rows from
        // the first import, with Rice not changed to 0.5.
        Assert.Single(Ui.Messages(() => Ui.Call(new frmExcelItemImportRecipe(), "ReadExcel", path)));
        Assert.Equal(2, TestDb.Query("select * from POS_INGREDIENT_MASTER where SAL_CODE='XL9401'").Rows.Count);

        // A row whose inventory item is unknown is left out.
        path = Book(new object[] { "Menu Item", "Inv. Item", "Unit", "Qty", "Con. Store" },
            new object[] { "XL Pulao", "XL Rice", "XL Kg", 0.5, "XL Store" },
            new object[] { "XL Pulao", "XL Nothing", "XL Kg", 1, "XL Store" });
        // The Rice row at 0.5 replaces both earlier rows, and the 'XL Nothing' row is dropped
        // without any message.
        Assert.Empty(Ui.Messages(() => Ui.Call(new frmExcelItemImportRecipe(), "ReadExcel", path)));
        Assert.Equal(new[] { $"{Inv} 0.5" }, TestDb.Query("select INV_CODE, INV_QTY from POS_INGREDIENT_MASTER where SAL_CODE='XL9401'").Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
    }

    [Fact]
    public void ImportWithNoFileAsksForOne()
    {
        // With no file chosen, both forms give the same prompt from their OK handler.
        Assert.Equal(new[] { "Select File, then try again" }, Ui.Messages(() => Ui.Call(new frmExcelItemImport(), "btnSalesOk_Click", null, EventArgs.Empty)));
        Assert.Equal(new[] { "Select File, then try again" }, Ui.Messages(() => Ui.Call(new frmExcelItemImportRecipe(), "btnSalesOk_Click", null, EventArgs.Empty)));
    }
}
