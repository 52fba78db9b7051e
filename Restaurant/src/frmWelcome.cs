/*
 * Builds the main window as a flowing panel of buttons, one per screen, in the order they are
 * added. Each button holds a factory, so every click constructs and shows a new modeless instance
 * of its form. Several entries share one form class and differ only by a flag. The report forms
 * that take the flag as a property get it in an object initializer. For frmmiscellaneousreport,
 * AddReport stores the flag on objmain just before the form is built.
 */
using System;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>
    /// The main window: one entry for each screen, named as the screen names itself.
    /// </summary>
    public class frmWelcome : Form
    {
        private FlowLayoutPanel pnlScreens;

        public frmWelcome()
        {
            InitializeComponent();
            AddScreen("Live Sale", () => new frmDashboard());
            AddScreen("Item Import", () => new Main.frmExcelItemImport());
            AddScreen("Item Recipe", () => new Main.frmExcelItemImportRecipe());
            AddScreen("Bill Settlement", () => new frmBillSettlement());
            AddScreen("Item List", () => new Reports.frmItemList());
            AddScreen("Customer Report", () => new Reports.frmCustomerReport());
            AddScreen("Guest Ledger", () => new Reports.frmGuestLedger());
            AddScreen("GST Report", () => new Reports.frmGSTReport());
            AddScreen("Hourly Sale Report", () => new Reports.frmhorlysalereport());
            AddScreen("MIS Report", () => new Reports.frmmisreport());
            // The same form class appears three times; RptFlag M, V or the class's own default
            // picks the report, and it is set before Show.
            AddScreen("Item Sale With Modifier Detail", () => new Reports.frmcombomodifierreport { RptFlag = "M" });
            AddScreen("Item Variant Report", () => new Reports.frmcombomodifierreport { RptFlag = "V" });
            AddScreen("Combo Item Report", () => new Reports.frmcombomodifierreport());
            AddScreen("Guest Receipt", () => new frmGuestReceipt());
            AddScreen("Card Operation Reprint", () => new frmCardReprint());
            // ReportFlag I, T or M selects which of the three reports this form shows.
            AddScreen("Item Sales Report", () => new Reports.frmItemSalesReport { ReportFlag = "I" });
            AddScreen("Item Wise Tax Collection", () => new Reports.frmItemSalesReport { ReportFlag = "T" });
            AddScreen("Item Profit Analysis Report", () => new Reports.frmItemSalesReport { ReportFlag = "M" });
            // These entries all open frmmiscellaneousreport; the code passed to AddReport, e.g.
            // BILLMOD, is the only thing telling them apart.
            AddReport("Bill Modification Report", "BILLMOD", () => new Reports.frmmiscellaneousreport());
            AddReport("KOT Modification Report", "ORDMOD", () => new Reports.frmmiscellaneousreport());
            AddReport("KOT Register Report", "ORDREG", () => new Reports.frmmiscellaneousreport());
            AddReport("Table Transfer Report", "TBLTR", () => new Reports.frmmiscellaneousreport());
            AddReport("NC Report", "COMP", () => new Reports.frmmiscellaneousreport());
            AddReport("Void KOT Report", "ORDCAN", () => new Reports.frmmiscellaneousreport());
            AddReport("Unbilled KOT Report", "ORDPEN", () => new Reports.frmmiscellaneousreport());
            AddReport("Bill Checklist Report", "BLCHK", () => new Reports.frmmiscellaneousreport());
            AddReport("Void Bill Report", "BILLCAN", () => new Reports.frmmiscellaneousreport());
            AddReport("Pending Bill Report", "BILLPEN", () => new Reports.frmmiscellaneousreport());
            AddReport("Discounted Bill Report", "DISBILL", () => new Reports.frmmiscellaneousreport());
            AddScreen("In Out Report", () => new Reports.frmInOutReport());
            AddScreen("Stock Movement/Summary", () => new Reports.frmstockSummary());
            AddScreen("Variance Repot", () => new Reports.frmVarianceReport());
            AddScreen("Inventory Ledger", () => new Reports.frmInventoryLedger());
            AddScreen("Bill Date Change", () => new frmChangeBillDate());
            AddScreen("Change Tax Template", () => new frmChangeTaxStructure());
            AddScreen("Import Trn Data", () => new frmImportTrnData());
            AddScreen("Receipt Printer Report", () => new Reports.frmReceiptPrinterReport());
        }

        private void AddScreen(string title, Func<Form> open)
        {
            // The name drops spaces, e.g. "Live Sale" becomes btnLiveSale.
            Button button = new Button { Text = title, AutoSize = true, Name = "btn" + title.Replace(" ", "") };
            // The factory runs on each click, so a second click opens a second window rather than
            // reusing the first.
            button.Click += (s, e) => open().Show();
            pnlScreens.Controls.Add(button);
        }

        // Entries of frmmiscellaneousreport and the other screens that take their report from
        // their caller set it before the screen opens.
        private void AddReport(string title, string reportflag, Func<Form> open)
        {
            // The flag is stored on objmain before open() runs, so the form can see it while being
            // built; the next AddReport click overwrites it.
            AddScreen(title, () => { global.objmain.Set_reportflag(reportflag); return open(); });
        }

        private void InitializeComponent()
        {
            this.pnlScreens = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            this.pnlScreens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScreens.Name = "pnlScreens";
            this.pnlScreens.Padding = new System.Windows.Forms.Padding(10);
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.pnlScreens);
            this.Name = "frmWelcome";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Restaurant";
            this.ResumeLayout(false);
        }
    }
}
