/*
 * Checks what MainClass leaves after start-up through TestDb.Main. It must set global.objmain and
 * an open global.conn shared with Main.globalclass. The dashboard must show the live bills of the
 * system date. Rights must come from the user type and right rows, and CalculateTax must work
 * through a tax structure. Each test seeds rows keyed 9301 and removes them in a finally block, so
 * a failing assertion does not leave them behind.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Restaurant;
using Xunit;

/// <summary>
/// The start: MainClass brings the database up to date, opens the shared connection, hands it to
/// the import screens, and answers from POS_CONFIG, the user tables and the tax structures.
/// </summary>
public class StartTests
{
    static readonly DateTime Day = new DateTime(2014, 3, 7);

    [Fact]
    public void Start_OpensTheDatabase_AndLiveSaleShowsTheSystemDatesBills()
    {
        MainClass main = TestDb.Main;
        Assert.Same(main, global.objmain);
        Assert.Equal(System.Data.ConnectionState.Open, global.conn.State);
        Assert.Same(global.conn, Main.globalclass.conn);
        Assert.Equal(1, Convert.ToInt32(TestDb.Query("select count(*) from information_schema.tables where table_schema=database() and table_name='POS_BILL_TRN'").Rows[0][0]));

        // The system date is stored at 09:00, yet Get_SYSDATE is expected to give Day itself, so
        // the time part is dropped.
        TestDb.Exec("update POS_CONFIG set SYS_DATE=@p0", Day.AddHours(9));
        TestDb.Exec("delete from POS_BILL_TRN where POSID=9301");
        // S1 120.5 plus S2 80 gives the expected 200.50 over 2 bills; S3 has status C and is left
        // out of both figures.
        TestDb.Exec("insert into POS_BILL_TRN(PROPERTY_ID,POSID,DT,BILL_NO,TOTAL,STS,Taxable,NonTaxable,TAX1,TAX2,TAX3,TAX4,DISC) values (@p0,9301,@p1,'S1',120.5,'B',0,0,0,0,0,0,0),(@p0,9301,@p1,'S2',80,'B',0,0,0,0,0,0,0),(@p0,9301,@p1,'S3',99,'C',0,0,0,0,0,0,0)", main.Get_PropertyId(), Day);
        try
        {
            Assert.Equal(Day, main.Get_SYSDATE());
            // Opening it shows the system date's live bills.
            using (frmDashboard dashboard = new frmDashboard())
            {
                Assert.Empty(Ui.Messages(dashboard.Show));
                Assert.Equal("200.50", Ui.Get<Label>(dashboard, "lbltotalsale").Text);
                Assert.Equal("2", Ui.Get<Label>(dashboard, "lbltotalbills").Text);
            }
        }
        finally
        {
            // Clearing SYS_DATE after the test keeps the fixed day from reaching other tests that
            // read the system date.
            TestDb.Exec("update POS_CONFIG set SYS_DATE=null");
            TestDb.Exec("delete from POS_BILL_TRN where POSID=9301");
        }
    }

    [Fact]
    public void Rights_ComeFromTheUsersTypeAndRightRows()
    {
        TestDb.Exec("delete from POS_EMP_MST where USERID='ADMIN'; delete from POS_User_Typ where ID=9301; delete from POS_USER_RIGHT where USERID='ADMIN'");
        // With no employee row for ADMIN, there are no admin rights.
        Assert.False(TestDb.Main.Get_AdminRights());
        TestDb.Exec("insert into POS_User_Typ(ID,Description,AdminRights) values (9301,'Manager',1)");
        TestDb.Exec("insert into POS_EMP_MST(ID,USERID,UserTyp) values (9301,'ADMIN',9301)");
        // AD is 0 and MODI is 1, so the expected results show Get_UserRight reading the column
        // named by its last argument.
        TestDb.Exec("insert into POS_USER_RIGHT(USERID,OP,MODULE,AD,MODI) values ('ADMIN','RD','S',0,1)");
        try
        {
            Assert.True(TestDb.Main.Get_AdminRights());
            Assert.False(TestDb.Main.Get_UserRight("ADMIN", "RD", "S", "AD"));
            Assert.True(TestDb.Main.Get_UserRight("ADMIN", "RD", "S", "MODI"));
        }
        finally
        {
            TestDb.Exec("delete from POS_EMP_MST where USERID='ADMIN'; delete from POS_User_Typ where ID=9301; delete from POS_USER_RIGHT where USERID='ADMIN'");
        }
    }

    // Structure 9301: CGST 2.5% on the amount, SGST 2.5% after discount, and a cess of 10% on
    // the base share (50%) of the net amount plus the CGST it depends on ('Tax', CalculatedOn B).
    [Fact]
    public void CalculateTax_WorksEachLineOfTheStructure()
    {
        TestDb.Exec("delete from POS_TAXCODE where ID between 9301 and 9303; delete from POS_TAXSTRUTRN where TaxStruID=9301");
        TestDb.Exec("insert into POS_TAXCODE(ID,TaxName,TaxType) values (9301,'CGST',0),(9302,'SGST',1),(9303,'CESS',3)");
        TestDb.Exec("insert into POS_TAXSTRUTRN(TaxStruID,TaxSrNo,TaxCodeID,Factor,TaxOn,TaxNo,CalculatedOn,BASE) values (9301,1,9301,2.5,'Val',0,'',0),(9301,2,9302,2.5,'Disc',0,'',0),(9301,3,9303,10,'Tax',1,'B',50)");

        string[] taxes = TestDb.Main.CalculateTax("9301", "200", "20", null).Split((char)2);
        // Entries are separated by char 2 and fields by char 1. CGST is 2.5% of 200 = 5.00. SGST
        // is 2.5% of 200 - 20 = 180, giving 4.50. CESS is on 50% of 180 = 90 plus the CGST 5 = 95,
        // and 10% of 95 = 9.50.
        Assert.Equal(new[] { "CGST\u00015.00\u0001200.00", "SGST\u00014.50\u0001180.00", "CESS\u00019.50\u000195.00" }, taxes);
        // The rate string's first entry carries 0, the 2.5 factor and the 5.00 CGST amount.
        Assert.Equal("0\u00012.5\u00015.00", TestDb.Main.CalculateTaxRate("9301", "200", "20").Split((char)2).First());
    }
}
