





/*
 * Describes the column layouts and indexes of a fixed series of shared tables and hands each
 * layout to updateFile in turn. For each table, CommonTable fills five parallel column arrays, all
 * read by the same position: name, type string, length, and the Isnull and Keyfld flags. It sets
 * Fields to the highest column index, fills four parallel index arrays with NOI as the number of
 * index entries, sets data_table, and then calls updateFile. Fields, NOI and data_table are class
 * members rather than locals, so each block must overwrite them before its own call. After the
 * last table, createCommonProcedure runs once.
 */
namespace NetErpDll
{
    public partial class ErpDll : iErpDll
    {


        /// <summary>
        /// Runs every table block in a fixed top-to-bottom order, with no loops, branches or
        /// exception handling. If updateFile throws for one table, the later tables are not
        /// processed and createCommonProcedure is not reached. The method takes no arguments. Each
        /// block starts by allocating fresh arrays, so nothing set for one table carries into the
        /// next except the three shared members that every block reassigns.
        /// </summary>
        private void CommonTable()
        {

            // The five column arrays are parallel: slot i in each describes one column. A new
            // column needs an entry at the same index in all five, and all five must be sized to
            // the column count. Here that count is 17, covering indexes 0 to 16.
            string[] fieldName = new string[17];
            string[] fieldType = new string[17];
            int[] flen = new int[17];
            // New bool arrays start out all false, so only the slots set true below carry a flag.
            // For this table that is slot 1, the ID column, in both Isnull and Keyfld.
            bool[] Isnull = new bool[17];
            bool[] Keyfld = new bool[17];


            // PropertyID takes position 0, ahead of the ID key at position 1. updateFile learns a
            // column's position only from its index in these arrays, so reordering the assignments
            // changes the layout it receives.
            fieldName[0] = "PropertyID";
            fieldType[0] = "IntegerData";
            flen[0] = 6;

            // ID is the only column marked in Keyfld for FO_Company_Master, and it is also the key
            // of the primary index declared further down.
            fieldName[1] = "ID";
            fieldType[1] = "IntegerData";
            flen[1] = 12;
            Keyfld[1] = true;
            Isnull[1] = true;

            Isnull[1] = true;
            fieldName[2] = "Name";
            fieldType[2] = "TextData";
            flen[2] = 75;
            Isnull[1] = true;

            fieldName[3] = "Phone";
            fieldType[3] = "TextData";
            flen[3] = 12;

            fieldName[4] = "Email";
            fieldType[4] = "TextData";
            flen[4] = 50;

            fieldName[5] = "Address_Line1";
            fieldType[5] = "TextData";
            flen[5] = 50;

            fieldName[6] = "Address_Line2";
            fieldType[6] = "TextData";
            flen[6] = 50;


            // City, STATE at 11 and country at 13 use IntegerData in this table, so they hold
            // numbers, not text. This differs from the TextData City and State columns of
            // POS_Property_Master.
            fieldName[7] = "City";
            fieldType[7] = "IntegerData";
            flen[7] = 8;

            fieldName[8] = "Pin";
            fieldType[8] = "TextData";
            flen[8] = 10;


            fieldName[9] = "Address_Line3";
            fieldType[9] = "TextData";
            flen[9] = 50;

            fieldName[10] = "Status";
            fieldType[10] = "TextData";
            // Status is a one-character TextData column. The same one-character Status or STATUS
            // shape recurs in most master tables below.
            flen[10] = 1;

            fieldName[11] = "STATE";
            fieldType[11] = "IntegerData";
            flen[11] = 8;

            fieldName[12] = "GST_NO";
            fieldType[12] = "TextData";
            flen[12] = 20;

            fieldName[13] = "country";
            fieldType[13] = "IntegerData";
            flen[13] = 10;

            fieldName[14] = "Cont_Person";
            fieldType[14] = "TextData";
            flen[14] = 50;

            fieldName[15] = "Cont_Phone";
            fieldType[15] = "TextData";
            flen[15] = 20;

            fieldName[16] = "Remark";
            fieldType[16] = "TextData";
            flen[16] = 50;


            // Fields holds the highest index, not the count. The 17 columns sit at indexes 0 to
            // 16, so 16 is passed. Every block below follows this rule, for example 192 slots give
            // 191. Adding a column means raising the array sizes and this value by one each.
            Fields = 16;


            // The four index arrays are parallel as well. Entry i gives an index's name, its key
            // column list, and whether it is primary and whether it is unique. NOI is set to the
            // number of entries filled in, here 2.
            string[] Idx_key = new string[2];
            bool[] primary_flag = new bool[2];
            bool[] unique_flag = new bool[2];
            string[] Idx_name = new string[2];

            NOI = 2;

            // The first entry is the primary, unique index on the ID column that Keyfld also
            // marks.
            Idx_name[0] = "FO_Company_Master_INDX";
            Idx_key[0] = "ID";
            primary_flag[0] = true;
            unique_flag[0] = true;

            // The second entry is unique but not primary, over Name alone. It is declared
            // separately from the ID index, so the uniqueness of Name is passed as its own index.
            Idx_name[1] = "FO_Company_Master_UNQ_INDX";
            Idx_key[1] = "Name";
            primary_flag[1] = false;
            unique_flag[1] = true;




            // data_table is set just before the call, so the name passed belongs to the arrays
            // filled in this block.
            data_table = "FO_Company_Master";
            // updateFile receives twelve values: table name, highest column index, the five column
            // arrays, the index count and the four index arrays. The next block allocates new
            // arrays instead of clearing these, so the arrays passed in this call are not written
            // to again by this method.
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);

            //******************



            fieldName = new string[192];
            // POS_CONFIG uses 192 slots (indexes 0 to 191). fieldName is reallocated with the same
            // size on the line above, and all five arrays need that length for index 191 to exist.
            fieldType = new string[192];
            flen = new int[192];
            Isnull = new bool[192];
            Keyfld = new bool[192];


            // No slot in this table is marked in Isnull or Keyfld, so both arrays stay all false
            // for POS_CONFIG.
            fieldName[0] = "OP_Format";
            fieldType[0] = "IntegerData";
            flen[0] = 6;

            fieldName[1] = "SYS_DATE";
            // Most DateData columns in this method have length 8, the same figure used for
            // DoubleData and LongData columns.
            fieldType[1] = "DateData";
            flen[1] = 8;


            fieldName[2] = "Round_BY";
            fieldType[2] = "TextData";
            flen[2] = 1;

            // Round_DBL is paired with the one-character Round_BY text column above it. Only their
            // names and types are set here.
            fieldName[3] = "Round_DBL";
            fieldType[3] = "DoubleData";
            flen[3] = 8;

            fieldName[4] = "STW_MAN";
            // In POS_CONFIG, each BooleanData column has length 1. The many flag-style settings
            // below use the same type and length pair.
            fieldType[4] = "BooleanData";
            flen[4] = 1;


            fieldName[5] = "CVR_MAN";
            fieldType[5] = "BooleanData";
            flen[5] = 1;


            fieldName[6] = "ACT_SHIFT";
            fieldType[6] = "BooleanData";
            flen[6] = 1;

            fieldName[7] = "NO_SHIFT";
            fieldType[7] = "IntegerData";
            flen[7] = 8;

            fieldName[8] = "SHIFT_ON";
            fieldType[8] = "TextData";
            flen[8] = 1;

            fieldName[9] = "DEF_STORE";
            fieldType[9] = "TextData";
            flen[9] = 10;

            fieldName[10] = "DAY_REFNO";
            fieldType[10] = "TextData";
            flen[10] = 20;

            fieldName[11] = "ForeColor";
            // ForeColor uses DoubleData. The GRD_BACKCOLOR column and the other colour columns
            // below use LongData, so the two kinds of colour value have different declared types.
            fieldType[11] = "DoubleData";
            flen[11] = 8;

            fieldName[12] = "Date_Change";
            fieldType[12] = "BooleanData";
            flen[12] = 1;

            fieldName[13] = "GRD_BACKCOLOR";
            fieldType[13] = "LongData";
            flen[13] = 8;



            fieldName[14] = "GRD_FORECOLOR";
            fieldType[14] = "LongData";
            flen[14] = 8;


            // Tax1, Tax2 and Tax3 here, and Tax4 at index 84, are TextData columns of length 20.
            // They are not grouped together in the array order.
            fieldName[15] = "Tax1";
            fieldType[15] = "TextData";
            flen[15] = 20;

            fieldName[16] = "Tax2";
            fieldType[16] = "TextData";
            flen[16] = 20;


            fieldName[17] = "Tax3";
            fieldType[17] = "TextData";
            flen[17] = 20;


            // SMTP_Server, Port, Email and Password make an outgoing-mail group at indexes 18 to
            // 21. IMAP_Server to IMAP_Password at 26 to 29 repeat the same lengths (50, 5, 50, 50)
            // for a second server.
            fieldName[18] = "SMTP_Server";
            fieldType[18] = "TextData";
            flen[18] = 50;


            // Port is stored as five characters of text, not as a number, and IMAP_Port at index
            // 27 does the same.
            fieldName[19] = "Port";
            fieldType[19] = "TextData";
            flen[19] = 5;

            fieldName[20] = "Email";
            fieldType[20] = "TextData";
            flen[20] = 50;

            fieldName[21] = "Password";
            fieldType[21] = "TextData";
            flen[21] = 50;



            fieldName[22] = "MANDATORY_COLOR";
            fieldType[22] = "LongData";
            flen[22] = 8;

            fieldName[23] = "CAPTION_COLOR";
            fieldType[23] = "LongData";
            flen[23] = 8;


            fieldName[24] = "BUTTON_FORECOLOR";
            fieldType[24] = "LongData";
            flen[24] = 8;


            // PAYROLLDATE is a second DateData setting after SYS_DATE at index 1. START_Date at
            // 100 and Max_Time at 126 use the same type.
            fieldName[25] = "PAYROLLDATE";
            fieldType[25] = "DateData";
            flen[25] = 8;

            fieldName[26] = "IMAP_Server";
            fieldType[26] = "TextData";
            flen[26] = 50;


            fieldName[27] = "IMAP_Port";
            fieldType[27] = "TextData";
            flen[27] = 5;

            fieldName[28] = "IMAP_Email";
            fieldType[28] = "TextData";
            flen[28] = 50;

            fieldName[29] = "IMAP_Password";
            fieldType[29] = "TextData";
            flen[29] = 50;

            fieldName[30] = "TXT_BACKCOLOR";
            fieldType[30] = "LongData";
            flen[30] = 8;

            fieldName[31] = "TXT_FORECOLOR";
            fieldType[31] = "LongData";
            flen[31] = 8;

            fieldName[32] = "Label_FORECOLOR";
            fieldType[32] = "LongData";
            flen[32] = 8;

            fieldName[33] = "Auto_DateChange";
            fieldType[33] = "BooleanData";
            flen[33] = 1;

            fieldName[34] = "Pur_TaxStru";
            fieldType[34] = "TextData";
            flen[34] = 10;

            // Indexes 35 to 40 hold six DoubleData loyalty and redemption values. The
            // POS_Loyalty_RefNo block below declares the same six names and types in the same
            // order.
            fieldName[35] = "Loyality_Amount";
            fieldType[35] = "DoubleData";
            flen[35] = 8;

            fieldName[36] = "Loyality_Point";
            fieldType[36] = "DoubleData";
            flen[36] = 8;

            fieldName[37] = "Redim_Point";
            fieldType[37] = "DoubleData";
            flen[37] = 8;

            fieldName[38] = "Redim_Discount";
            fieldType[38] = "DoubleData";
            flen[38] = 8;

            fieldName[39] = "Redim_MinPoint";
            fieldType[39] = "DoubleData";
            flen[39] = 8;

            fieldName[40] = "Redim_MaxDiscount";
            fieldType[40] = "DoubleData";
            flen[40] = 8;

            fieldName[41] = "Loyality_Active";
            fieldType[41] = "BooleanData";
            flen[41] = 1;

            fieldName[42] = "Default_Settlement";
            fieldType[42] = "TextData";
            flen[42] = 10;

            fieldName[43] = "ACT_SMSBillingGuest";
            fieldType[43] = "BooleanData";
            flen[43] = 1;

            fieldName[44] = "ACT_SMSBillingManagement";
            fieldType[44] = "BooleanData";
            flen[44] = 1;

            fieldName[45] = "ACT_SMSReportManagement";
            fieldType[45] = "BooleanData";
            flen[45] = 1;

            fieldName[46] = "ACT_SMS";
            fieldType[46] = "BooleanData";
            flen[46] = 1;

            fieldName[47] = "MSG_BillingGuest";
            // Each MemoData column in this method is given length 0, and so is the LongDataBinary
            // column Report_Logo. Every other column type here has a non-zero length.
            fieldType[47] = "MemoData";
            flen[47] = 0;

            fieldName[48] = "MSG_BillingManagement";
            fieldType[48] = "MemoData";
            flen[48] = 0;

            fieldName[49] = "Update_Bill";
            fieldType[49] = "BooleanData";
            flen[49] = 1;

            // REC_RefNo is a 20-character reference number. The other *_RefNo columns in this
            // table, and Guest_Receipt, Stock_RefNo and Vendor_Pay_Ref, share that length.
            fieldName[50] = "REC_RefNo";
            fieldType[50] = "TextData";
            flen[50] = 20;

            fieldName[51] = "BILL_SETTLEMENT";
            fieldType[51] = "BooleanData";
            flen[51] = 1;

            fieldName[52] = "ACT_Email";
            fieldType[52] = "BooleanData";
            flen[52] = 1;

            fieldName[53] = "Email_Subject";
            fieldType[53] = "TextData";
            flen[53] = 50;

            fieldName[54] = "Email_BillHeader";
            fieldType[54] = "MemoData";
            flen[54] = 0;

            fieldName[55] = "ACT_EmailGuest";
            fieldType[55] = "BooleanData";
            flen[55] = 1;

            fieldName[56] = "ACT_EmailManagement";
            fieldType[56] = "BooleanData";
            flen[56] = 1;


            fieldName[57] = "ACT_EmailDayEnd";
            fieldType[57] = "BooleanData";
            flen[57] = 1;


            fieldName[58] = "DISP_BACKCOLOR";
            fieldType[58] = "LongData";
            flen[58] = 8;

            fieldName[59] = "DISP_FORECOLOR";
            fieldType[59] = "LongData";
            flen[59] = 8;


            fieldName[60] = "BTN_BACKCOLOR1";
            fieldType[60] = "LongData";
            flen[60] = 8;

            fieldName[61] = "BTN_BACKCOLOR2";
            fieldType[61] = "LongData";
            flen[61] = 8;


            fieldName[62] = "ITEM_DISCOUNT";
            fieldType[62] = "BooleanData";
            flen[62] = 1;

            fieldName[63] = "BILL_PRINT";
            fieldType[63] = "BooleanData";
            flen[63] = 1;

            fieldName[64] = "CODE_PU";
            fieldType[64] = "BooleanData";
            flen[64] = 1;

            fieldName[65] = "POSTPHY_CON";
            fieldType[65] = "BooleanData";
            flen[65] = 1;


            fieldName[66] = "Receipt_Rate";
            fieldType[66] = "TextData";
            flen[66] = 1;


            fieldName[67] = "Report_Date";
            fieldType[67] = "BooleanData";
            flen[67] = 1;

            fieldName[68] = "Server_Path";
            fieldType[68] = "TextData";
            flen[68] = 100;

            fieldName[69] = "Report_Logo";
            // Report_Logo is the only LongDataBinary column declared in this method.
            fieldType[69] = "LongDataBinary";
            flen[69] = 0;

            fieldName[70] = "ORD_BOOK";
            fieldType[70] = "TextData";
            flen[70] = 10;

            fieldName[71] = "LOC_LOCKED";
            fieldType[71] = "BooleanData";
            flen[71] = 1;

            fieldName[72] = "Tally_Link";
            fieldType[72] = "BooleanData";
            flen[72] = 1;

            fieldName[73] = "Input_Guest";
            fieldType[73] = "BooleanData";
            flen[73] = 1;

            fieldName[74] = "SMS_Gateway";
            // SMS_Gateway is a MemoData column, while SMS_On at the next index is a one-character
            // TextData column.
            fieldType[74] = "MemoData";
            flen[74] = 0;

            fieldName[75] = "SMS_On";
            fieldType[75] = "TextData";
            flen[75] = 1;

            fieldName[76] = "Series_On";
            fieldType[76] = "TextData";
            flen[76] = 1;

            fieldName[77] = "Card_Rec_RefNo";
            fieldType[77] = "TextData";
            flen[77] = 20;

            fieldName[78] = "Card_Pay_RefNo";
            fieldType[78] = "TextData";
            flen[78] = 20;

            // Card_New_Format, Card_Rec_Format and Card_Ref_Format are two-character TextData
            // codes, next to the 20-character Card_Rec_RefNo and Card_Pay_RefNo.
            fieldName[79] = "Card_New_Format";
            fieldType[79] = "TextData";
            flen[79] = 2;

            fieldName[80] = "Card_Rec_Format";
            fieldType[80] = "TextData";
            flen[80] = 2;

            fieldName[81] = "Card_Ref_Format";
            fieldType[81] = "TextData";
            flen[81] = 2;

            fieldName[82] = "Apply_LastPurchase";
            fieldType[82] = "BooleanData";
            flen[82] = 1;

            fieldName[83] = "Genre_ID";
            fieldType[83] = "TextData";
            flen[83] = 10;

            fieldName[84] = "Tax4";
            fieldType[84] = "TextData";
            flen[84] = 20;

            fieldName[85] = "OP_CODE";
            fieldType[85] = "BooleanData";
            flen[85] = 1;

            fieldName[86] = "Item_Remark";
            fieldType[86] = "BooleanData";
            flen[86] = 1;


            fieldName[87] = "Add_Qty";
            fieldType[87] = "BooleanData";
            flen[87] = 1;

            fieldName[88] = "Suppress_BillMsg";
            fieldType[88] = "BooleanData";
            flen[88] = 1;

            fieldName[89] = "ACT_ORDREMARK";
            fieldType[89] = "BooleanData";
            flen[89] = 1;

            fieldName[90] = "PENBILL_TABLE";
            fieldType[90] = "BooleanData";
            flen[90] = 1;

            fieldName[91] = "CREATE_TAB";
            fieldType[91] = "BooleanData";
            flen[91] = 1;

            fieldName[92] = "DISCOUNT_REASON";
            fieldType[92] = "BooleanData";
            flen[92] = 1;

            fieldName[93] = "MOD_REASON";
            fieldType[93] = "BooleanData";
            flen[93] = 1;

            fieldName[94] = "DEACTIVATE_BILLLOG";
            fieldType[94] = "BooleanData";
            flen[94] = 1;

            fieldName[95] = "ACT_COMBO";
            fieldType[95] = "BooleanData";
            flen[95] = 1;

            fieldName[96] = "DC_POB";
            fieldType[96] = "BooleanData";
            flen[96] = 1;

            fieldName[97] = "MODDEL_ORD";
            fieldType[97] = "BooleanData";
            flen[97] = 1;

            fieldName[98] = "ASK_PWDONLY";
            fieldType[98] = "BooleanData";
            flen[98] = 1;

            fieldName[99] = "Vendor_Rate";
            fieldType[99] = "BooleanData";
            flen[99] = 1;

            fieldName[100] = "START_Date";
            fieldType[100] = "DateData";
            flen[100] = 8;

            fieldName[101] = "Guest_Category";
            fieldType[101] = "TextData";
            flen[101] = 10;

            fieldName[102] = "Loyalty_RefNo";
            fieldType[102] = "TextData";
            flen[102] = 20;

            fieldName[103] = "Redim_RefNo";
            fieldType[103] = "TextData";
            flen[103] = 20;

            // Property_ID here is IntegerData of length 8. It differs in spelling and length from
            // the PropertyID (length 6) columns of FO_Company_Master and POS_Guest, so each
            // table's column name has to be used as written.
            fieldName[104] = "Property_ID";
            fieldType[104] = "IntegerData";
            flen[104] = 8;

            fieldName[105] = "FO_Link";
            fieldType[105] = "BooleanData";
            flen[105] = 1;

            fieldName[106] = "FO_Tax";
            fieldType[106] = "BooleanData";
            flen[106] = 1;

            fieldName[107] = "Activate_Inventory";
            fieldType[107] = "BooleanData";
            flen[107] = 1;

            fieldName[108] = "Activate_Sales";
            fieldType[108] = "BooleanData";
            flen[108] = 1;

            fieldName[109] = "Add_Rate";
            fieldType[109] = "BooleanData";
            flen[109] = 1;

            fieldName[110] = "Guest_Receipt";
            fieldType[110] = "TextData";
            flen[110] = 20;



            fieldName[111] = "ACT_KDS";
            fieldType[111] = "BooleanData";
            flen[111] = 1;

            fieldName[112] = "Custom_Format";
            fieldType[112] = "TextData";
            flen[112] = 12;

            fieldName[113] = "Issue_Price";
            fieldType[113] = "TextData";
            flen[113] = 1;

            fieldName[114] = "LastPurchase_Purchase";
            fieldType[114] = "BooleanData";
            flen[114] = 1;

            fieldName[115] = "FO_Consolidated";
            fieldType[115] = "BooleanData";
            flen[115] = 1;

            fieldName[116] = "Expense_Entry";
            fieldType[116] = "BooleanData";
            flen[116] = 1;

            fieldName[117] = "Stock_Online";
            fieldType[117] = "BooleanData";
            flen[117] = 1;

            fieldName[118] = "Stock_RefNo";
            fieldType[118] = "TextData";
            flen[118] = 20;

            fieldName[119] = "Skip_UserID";
            fieldType[119] = "BooleanData";
            flen[119] = 1;

            fieldName[120] = "Qty_Popup";
            fieldType[120] = "BooleanData";
            flen[120] = 1;

            fieldName[121] = "Multi_Card";
            fieldType[121] = "BooleanData";
            flen[121] = 1;

            fieldName[122] = "Merchant_Name";
            fieldType[122] = "TextData";
            flen[122] = 50;

            fieldName[123] = "UPI_ID";
            fieldType[123] = "TextData";
            flen[123] = 50;

            fieldName[124] = "InvTally_Link";
            fieldType[124] = "BooleanData";
            flen[124] = 1;

            fieldName[125] = "Act_MaxTime";
            fieldType[125] = "BooleanData";
            flen[125] = 1;

            // Max_Time is a DateData column, so its value is stored as a date type even though it
            // sits next to the Act_MaxTime flag.
            fieldName[126] = "Max_Time";
            fieldType[126] = "DateData";
            flen[126] = 8;

            fieldName[127] = "Table_Chart";
            fieldType[127] = "BooleanData";
            flen[127] = 1;



            fieldName[128] = "Default_Outlet";
            fieldType[128] = "IntegerData";
            flen[128] = 8;


            fieldName[129] = "Pay_Receipt";
            fieldType[129] = "BooleanData";
            flen[129] = 1;

            fieldName[130] = "ViewOrders_Popup";
            fieldType[130] = "BooleanData";
            flen[130] = 1;

            fieldName[131] = "Display_Steward";
            fieldType[131] = "BooleanData";
            flen[131] = 1;


            fieldName[132] = "Display_Time";
            fieldType[132] = "BooleanData";
            flen[132] = 1;

            fieldName[133] = "Display_Amount";
            fieldType[133] = "BooleanData";
            flen[133] = 1;

            fieldName[134] = "KOT_PRINT";
            fieldType[134] = "BooleanData";
            flen[134] = 1;



            fieldName[135] = "Par_Stock";
            fieldType[135] = "BooleanData";
            flen[135] = 1;

            fieldName[136] = "Table_Startup";
            fieldType[136] = "BooleanData";
            flen[136] = 1;

            fieldName[137] = "KOT_Consol";
            fieldType[137] = "BooleanData";
            flen[137] = 1;

            fieldName[138] = "Otp_Auth";
            fieldType[138] = "BooleanData";
            flen[138] = 1;

            fieldName[139] = "Otp_Mobile";
            // Otp_Mobile allows 64 characters and Otp_Operation 60, wider than the 12- and
            // 20-character phone columns elsewhere in this method.
            fieldType[139] = "TextData";
            flen[139] = 64;

            fieldName[140] = "Otp_Operation";
            fieldType[140] = "TextData";
            flen[140] = 60;

            fieldName[141] = "Branch_Name";
            fieldType[141] = "TextData";
            flen[141] = 60;


            fieldName[142] = "TSO";
            fieldType[142] = "BooleanData";
            flen[142] = 1;

            fieldName[143] = "ATS";
            fieldType[143] = "BooleanData";
            flen[143] = 1;

            fieldName[144] = "QRA";
            fieldType[144] = "BooleanData";
            flen[144] = 1;

            fieldName[145] = "FURL";
            fieldType[145] = "MemoData";
            flen[145] = 0;

            fieldName[146] = "FBK";
            fieldType[146] = "BooleanData";
            flen[146] = 1;

            // Z_POS, S_POS, Z_S and S_S are 30-character text and Z_RestID and S_RestID are 20.
            // Act_Z and Act_S at indexes 175 and 176 are flags with the same prefixes.
            fieldName[147] = "Z_POS";
            fieldType[147] = "TextData";
            flen[147] = 30;

            fieldName[148] = "S_POS";
            fieldType[148] = "TextData";
            flen[148] = 30;

            fieldName[149] = "Z_S";
            fieldType[149] = "TextData";
            flen[149] = 30;

            fieldName[150] = "S_S";
            fieldType[150] = "TextData";
            flen[150] = 30;

            fieldName[151] = "Z_RestID";
            fieldType[151] = "TextData";
            flen[151] = 20;

            fieldName[152] = "S_RestID";
            fieldType[152] = "TextData";
            flen[152] = 20;


            fieldName[153] = "Act_Agg";
            fieldType[153] = "BooleanData";
            flen[153] = 1;


            fieldName[154] = "D_Popup";
            fieldType[154] = "BooleanData";
            flen[154] = 1;

            fieldName[155] = "B_BillMod";
            fieldType[155] = "BooleanData";
            flen[155] = 1;


            // Indexes 156 to 170 describe display fonts. The font names are 100-character text,
            // sizes and widths are IntegerData of length 8, and the styles at 167 to 170 are
            // 10-character text, one per group.
            fieldName[156] = "Item_Font";
            fieldType[156] = "TextData";
            flen[156] = 100;

            fieldName[157] = "Item_Font_Size";
            fieldType[157] = "IntegerData";
            flen[157] = 8;

            fieldName[158] = "Item_Height";
            fieldType[158] = "IntegerData";
            flen[158] = 8;

            fieldName[159] = "SubCategory_Font";
            fieldType[159] = "TextData";
            flen[159] = 100;

            fieldName[160] = "SubCategory_Font_Size";
            fieldType[160] = "IntegerData";
            flen[160] = 8;

            fieldName[161] = "SubCategory_Width";
            fieldType[161] = "IntegerData";
            flen[161] = 8;

            fieldName[162] = "Category_Font";
            fieldType[162] = "TextData";
            flen[162] = 100;

            fieldName[163] = "Category_Font_Size";
            fieldType[163] = "IntegerData";
            flen[163] = 8;

            fieldName[164] = "Category_Width";
            fieldType[164] = "IntegerData";
            flen[164] = 8;

            fieldName[165] = "ItemGrid_Font";
            fieldType[165] = "TextData";
            flen[165] = 100;

            fieldName[166] = "ItemGrid_Font_Size";
            fieldType[166] = "IntegerData";
            flen[166] = 8;

            fieldName[167] = "Item_Font_Style";
            fieldType[167] = "TextData";
            flen[167] = 10;

            fieldName[168] = "SubCategory_Font_Style";
            fieldType[168] = "TextData";
            flen[168] = 10;

            fieldName[169] = "Category_Font_Style";
            fieldType[169] = "TextData";
            flen[169] = 10;

            fieldName[170] = "ItemGrid_Font_Style";
            fieldType[170] = "TextData";
            flen[170] = 10;

            fieldName[171] = "NC_Bill";
            fieldType[171] = "BooleanData";
            flen[171] = 1;

            fieldName[172] = "A_Open";
            fieldType[172] = "IntegerData";
            flen[172] = 8;

            fieldName[173] = "Indent_Approval";
            fieldType[173] = "BooleanData";
            flen[173] = 1;

            fieldName[174] = "DE_PO";
            fieldType[174] = "BooleanData";
            flen[174] = 1;

            fieldName[175] = "Act_Z";
            fieldType[175] = "BooleanData";
            flen[175] = 1;

            fieldName[176] = "Act_S";
            fieldType[176] = "BooleanData";
            flen[176] = 1;


            fieldName[177] = "I_P";
            fieldType[177] = "TextData";
            flen[177] = 1;

            fieldName[178] = "KBD_Show";
            fieldType[178] = "BooleanData";
            flen[178] = 1;

            fieldName[179] = "BM_KOT";
            fieldType[179] = "BooleanData";
            flen[179] = 1;

            fieldName[180] = "Merchant_ID";
            fieldType[180] = "TextData";
            flen[180] = 20;

            fieldName[181] = "Search_Grid";
            fieldType[181] = "BooleanData";
            flen[181] = 1;

            fieldName[182] = "D_Port";
            fieldType[182] = "TextData";
            flen[182] = 10;


            fieldName[183] = "D_Time";
            fieldType[183] = "DateData";
            flen[183] = 8;

            fieldName[184] = "Auto_Rate";
            fieldType[184] = "BooleanData";
            flen[184] = 1;


            fieldName[185] = "Hold_Print";
            fieldType[185] = "BooleanData";
            flen[185] = 1;

            fieldName[186] = "Item_Del_Log";
            fieldType[186] = "BooleanData";
            flen[186] = 1;

            fieldName[187] = "Remote_Delivery";
            fieldType[187] = "BooleanData";
            flen[187] = 1;

            fieldName[188] = "BOGO";
            fieldType[188] = "BooleanData";
            flen[188] = 1;

            fieldName[189] = "Vendor_Pay_Ref";
            fieldType[189] = "TextData";
            flen[189] = 20;


            fieldName[190] = "GBusiness_ID";
            fieldType[190] = "TextData";
            flen[190] = 20;

            // GToken at index 191 is the last slot of the 192. Any column appended after it needs
            // larger arrays and a higher Fields value.
            fieldName[191] = "GToken";
            fieldType[191] = "TextData";
            flen[191] = 60;


            // 192 columns at indexes 0 to 191 give 191 here.
            Fields = 191;


            // POS_CONFIG gets zero-length index arrays and NOI = 0, so no index entries are passed
            // for this table.
            Idx_key = new string[0];
            primary_flag = new bool[0];
            unique_flag = new bool[0];
            Idx_name = new string[0];

            NOI = 0;






            data_table = "POS_CONFIG";
            // This call passes the 192-slot arrays. The next block reallocates every column array
            // before it fills anything, so POS_CONFIG's arrays are not changed after this call.
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);


            Isnull = new bool[0];
            Keyfld = new bool[0];




            // POS_Loyalty_RefNo is made of the six DoubleData columns found at POS_CONFIG indexes
            // 35 to 40, in the same order and with the same lengths.
            fieldName = new string[6];
            fieldType = new string[6];
            flen = new int[6];
            Isnull = new bool[6];
            Keyfld = new bool[6];


            fieldName[0] = "Loyality_Amount";
            fieldType[0] = "DoubleData";
            flen[0] = 8;

            fieldName[1] = "Loyality_Point";
            fieldType[1] = "DoubleData";
            flen[1] = 8;

            fieldName[2] = "Redim_Point";
            fieldType[2] = "DoubleData";
            flen[2] = 8;

            fieldName[3] = "Redim_Discount";
            fieldType[3] = "DoubleData";
            flen[3] = 8;

            fieldName[4] = "Redim_MinPoint";
            fieldType[4] = "DoubleData";
            flen[4] = 8;

            fieldName[5] = "Redim_MaxDiscount";
            fieldType[5] = "DoubleData";
            flen[5] = 8;


            // Six columns at indexes 0 to 5 give 5.
            Fields = 5;


            // The index arrays get one slot each but nothing is written into them, and NOI is 0.
            // No index entry is passed for POS_Loyalty_RefNo.
            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 0;





            data_table = "POS_Loyalty_RefNo";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);


            //*************************



            //*************************



            fieldName = new string[5];
            // POS_ONLINE_MST has five columns. ID is the key, and Description and Flag together
            // are the unique pair declared below.
            fieldType = new string[5];
            flen = new int[5];
            Isnull = new bool[5];
            Keyfld = new bool[5];


            fieldName[0] = "ID";
            fieldType[0] = "IntegerData";
            flen[0] = 8;
            // ID is the key column and its own primary index entry is declared at slot 0 below.
            Keyfld[0] = true;
            Isnull[0] = true;

            fieldName[1] = "Description";
            fieldType[1] = "TextData";
            flen[1] = 50;
            // Description at 1 and Flag at 3 are both flagged in Isnull, and they are also the two
            // columns of the second index.
            Isnull[1] = true;

            fieldName[2] = "Status";
            fieldType[2] = "TextData";
            flen[2] = 1;

            fieldName[3] = "Flag";
            fieldType[3] = "TextData";
            flen[3] = 30;
            Isnull[3] = true;

            fieldName[4] = "UPD_DATE";
            fieldType[4] = "DateData";
            flen[4] = 8;




            // Five columns at indexes 0 to 4 give 4.
            Fields = 4;


            Idx_key = new string[2];
            primary_flag = new bool[2];
            unique_flag = new bool[2];
            Idx_name = new string[2];

            NOI = 2;

            Idx_name[0] = "POS_ONLINE_MST_Indx";
            Idx_key[0] = "ID";
            primary_flag[0] = true;
            unique_flag[0] = true;





            // data_table is assigned before index entry 1 is filled. Both are complete before
            // updateFile runs, so the order of these steps does not change what is passed.
            data_table = "POS_ONLINE_MST";

            Idx_name[1] = "POS_ONLINE_MST_UNQ_INDX";
            // A comma-separated key names several columns in one index. Here Description and Flag
            // are marked unique as a pair, so one Description can appear with different Flag
            // values.
            Idx_key[1] = "Description,Flag";
            primary_flag[1] = false;
            unique_flag[1] = true;

            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);





            //*************************



            //*************************
            //PROP_MST



            fieldName = new string[8];
            // POS_Property_Master keys on PROPERTY_ID at position 0. Unlike FO_Company_Master, its
            // City and State columns are TextData of length 50.
            fieldType = new string[8];
            flen = new int[8];
            Isnull = new bool[8];
            Keyfld = new bool[8];


            fieldName[0] = "PROPERTY_ID";
            fieldType[0] = "IntegerData";
            flen[0] = 8;
            // PROPERTY_ID is both the Keyfld column and the sole key of this table's primary
            // index.
            Keyfld[0] = true;
            Isnull[0] = true;

            fieldName[1] = "Property_Name";
            fieldType[1] = "TextData";
            flen[1] = 50;
            Isnull[1] = true;

            fieldName[2] = "Address";
            fieldType[2] = "TextData";
            flen[2] = 200;

            fieldName[3] = "City";
            fieldType[3] = "TextData";
            flen[3] = 50;

            fieldName[4] = "State";
            fieldType[4] = "TextData";
            flen[4] = 50;

            fieldName[5] = "Remark";
            fieldType[5] = "TextData";
            flen[5] = 50;

            fieldName[6] = "Status";
            fieldType[6] = "TextData";
            flen[6] = 1;

            fieldName[7] = "UPD_DATE";
            fieldType[7] = "DateData";
            flen[7] = 8;




            // Eight columns at indexes 0 to 7 give 7.
            Fields = 7;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 1;

            Idx_name[0] = "POS_Property_Master_INDX";
            // The only index entry keys on PROPERTY_ID alone. Property_Name is not given a unique
            // index.
            Idx_key[0] = "PROPERTY_ID";
            primary_flag[0] = true;
            unique_flag[0] = true;





            data_table = "POS_Property_Master";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);



            fieldName = new string[12];
            // POS_Email_Report has twelve slots. Field1 to Field11 at indexes 0 to 10 are
            // BooleanData with the lengths given on each entry, and MODULE at 11 is the only text
            // column.
            fieldType = new string[12];
            flen = new int[12];
            Isnull = new bool[12];
            Keyfld = new bool[12];

            fieldName[0] = "Field1";
            fieldType[0] = "BooleanData";
            flen[0] = 6;

            fieldName[1] = "Field2";
            fieldType[1] = "BooleanData";
            flen[1] = 50;

            fieldName[2] = "Field3";
            fieldType[2] = "BooleanData";
            flen[2] = 1;


            fieldName[3] = "Field4";
            fieldType[3] = "BooleanData";
            flen[3] = 2;



            fieldName[4] = "Field5";
            fieldType[4] = "BooleanData";
            flen[4] = 8;


            fieldName[5] = "Field6";
            fieldType[5] = "BooleanData";
            flen[5] = 8;

            fieldName[6] = "Field7";
            fieldType[6] = "BooleanData";
            flen[6] = 8;

            fieldName[7] = "Field8";
            fieldType[7] = "BooleanData";
            flen[7] = 8;

            fieldName[8] = "Field9";
            fieldType[8] = "BooleanData";
            flen[8] = 8;

            fieldName[9] = "Field10";
            fieldType[9] = "BooleanData";
            flen[9] = 8;

            fieldName[10] = "Field11";
            fieldType[10] = "BooleanData";
            flen[10] = 8;

            fieldName[11] = "MODULE";
            fieldType[11] = "TextData";
            flen[11] = 1;


            // Twelve columns at indexes 0 to 11 give 11.
            Fields = 11;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            // The one-slot index arrays stay empty and NOI is 0, so no index entry and no Keyfld
            // column are declared for POS_Email_Report.
            NOI = 0;





            data_table = "POS_Email_Report";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);





            //*************************

            fieldName = new string[8];
            // POS_WHATSAPPSMS_LOG keys on a LongData ID. MSG is MemoData, while RESPONSE, NUM and
            // Subject are bounded text columns.
            fieldType = new string[8];
            flen = new int[8];
            Isnull = new bool[8];
            Keyfld = new bool[8];

            fieldName[0] = "ID";
            fieldType[0] = "LongData";
            flen[0] = 8;
            // ID is marked in Keyfld and Isnull. NOI is 0 for this table, so no index entry
            // accompanies it.
            Keyfld[0] = true;
            Isnull[0] = true;

            fieldName[1] = "Flag";
            fieldType[1] = "TextData";
            flen[1] = 1;


            fieldName[2] = "MSG";
            fieldType[2] = "MemoData";
            flen[2] = 0;


            fieldName[3] = "DT";
            fieldType[3] = "DateData";
            flen[3] = 8;


            fieldName[4] = "Process";
            fieldType[4] = "TextData";
            flen[4] = 1;

            fieldName[5] = "RESPONSE";
            fieldType[5] = "TextData";
            flen[5] = 100;


            fieldName[6] = "NUM";
            fieldType[6] = "TextData";
            flen[6] = 50;


            fieldName[7] = "Subject";
            fieldType[7] = "TextData";
            flen[7] = 50;




            // Eight columns at indexes 0 to 7 give 7.
            Fields = 7;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 0;





            data_table = "POS_WHATSAPPSMS_LOG";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);

            //*******************
            fieldName = new string[32];
            // POS_COMP has 32 columns. Its primary index is on the Comp_Name text column, not on a
            // numeric ID.
            fieldType = new string[32];
            flen = new int[32];
            Isnull = new bool[32];
            Keyfld = new bool[32];

            fieldName[0] = "Comp_Name";
            fieldType[0] = "TextData";
            flen[0] = 100;
            // Comp_Name is the only Isnull-flagged column besides Property_ID at 12. No slot in
            // this table is marked in Keyfld.
            Isnull[0] = true;

            fieldName[1] = "add1";
            fieldType[1] = "TextData";
            flen[1] = 80;

            fieldName[2] = "add2";
            fieldType[2] = "TextData";
            flen[2] = 80;


            fieldName[3] = "add3";
            fieldType[3] = "TextData";
            flen[3] = 80;




            fieldName[4] = "City";
            fieldType[4] = "TextData";
            flen[4] = 50;

            fieldName[5] = "Pin";
            fieldType[5] = "TextData";
            flen[5] = 10;


            fieldName[6] = "Phone";
            fieldType[6] = "TextData";
            flen[6] = 20;

            fieldName[7] = "Mobile";
            fieldType[7] = "TextData";
            flen[7] = 20;



            fieldName[8] = "Email";
            fieldType[8] = "TextData";
            flen[8] = 50;

            fieldName[9] = "Fax";
            fieldType[9] = "TextData";
            flen[9] = 20;


            fieldName[10] = "WebSite";
            fieldType[10] = "TextData";
            flen[10] = 50;



            fieldName[11] = "PAN";
            fieldType[11] = "TextData";
            flen[11] = 20;

            fieldName[12] = "Property_ID";
            fieldType[12] = "IntegerData";
            flen[12] = 8;
            Isnull[12] = true;


            fieldName[13] = "Version";
            // Version is LongData of length 8, a different type from the IntegerData columns
            // around it.
            fieldType[13] = "LongData";
            flen[13] = 8;


            fieldName[14] = "Pwd";
            fieldType[14] = "TextData";
            flen[14] = 40;


            fieldName[15] = "Login";
            fieldType[15] = "BooleanData";
            flen[15] = 1;

            fieldName[16] = "Client_ID";
            fieldType[16] = "IntegerData";
            flen[16] = 1;

            fieldName[17] = "Payroll";
            // Payroll, Inventory, Sales and Banquet here, and FrontOffice, Card_Operation and
            // School further down, are BooleanData of length 1.
            fieldType[17] = "BooleanData";
            flen[17] = 1;

            fieldName[18] = "Inventory";
            fieldType[18] = "BooleanData";
            flen[18] = 1;

            fieldName[19] = "Sales";
            fieldType[19] = "BooleanData";
            flen[19] = 1;

            fieldName[20] = "Banquet";
            fieldType[20] = "BooleanData";
            flen[20] = 1;

            fieldName[21] = "TIN";
            fieldType[21] = "TextData";
            flen[21] = 20;

            fieldName[22] = "GSTIN_NO";
            fieldType[22] = "TextData";
            flen[22] = 20;

            fieldName[23] = "STATE";
            // STATE and COUNTRY are IntegerData of length 8 here, as in FO_Company_Master, where
            // country has length 10.
            fieldType[23] = "IntegerData";
            flen[23] = 8;

            fieldName[24] = "COUNTRY";
            fieldType[24] = "IntegerData";
            flen[24] = 8;

            fieldName[25] = "FrontOffice";
            fieldType[25] = "BooleanData";
            flen[25] = 1;

            fieldName[26] = "Card_Operation";
            fieldType[26] = "BooleanData";
            flen[26] = 1;


            fieldName[27] = "Server_Path";
            fieldType[27] = "TextData";
            // Server_Path allows 250 characters here, while the POS_CONFIG column of the same name
            // allows 100.
            flen[27] = 250;

            fieldName[28] = "Remark1";
            fieldType[28] = "TextData";
            flen[28] = 100;

            fieldName[29] = "Remark2";
            fieldType[29] = "TextData";
            flen[29] = 100;

            fieldName[30] = "Remark3";
            fieldType[30] = "TextData";
            flen[30] = 100;

            fieldName[31] = "School";
            fieldType[31] = "BooleanData";
            flen[31] = 1;




            // 32 columns at indexes 0 to 31 give 31.
            Fields = 31;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 1;

            Idx_name[0] = "POS_COMP_INDX";
            // The primary unique index keys on Comp_Name, so rows are told apart by company name
            // text.
            Idx_key[0] = "Comp_Name";
            primary_flag[0] = true;
            unique_flag[0] = true;





            data_table = "POS_COMP";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);




            //*************************
            //TAXCODE

            fieldName = new string[8];
            // POS_TAXCODE keys on ID and makes TaxName unique through a second index. Isnull is
            // set for ID, TaxName, TaxType and Status.
            fieldType = new string[8];
            flen = new int[8];
            Isnull = new bool[8];
            Keyfld = new bool[8];

            fieldName[0] = "ID";
            fieldType[0] = "IntegerData";
            flen[0] = 10;
            Keyfld[0] = true;
            Isnull[0] = true;

            fieldName[1] = "TaxName";
            fieldType[1] = "TextData";
            flen[1] = 30;
            Isnull[1] = true;

            fieldName[2] = "TaxType";
            fieldType[2] = "IntegerData";
            flen[2] = 8;
            Isnull[2] = true;

            fieldName[3] = "Status";
            fieldType[3] = "TextData";
            flen[3] = 1;
            Isnull[3] = true;

            fieldName[4] = "PrnOrd";
            fieldType[4] = "IntegerData";
            flen[4] = 8;

            fieldName[5] = "UPD_DATE";
            fieldType[5] = "DateData";
            flen[5] = 8;

            fieldName[6] = "IS_MANUAL";
            fieldType[6] = "BooleanData";
            flen[6] = 1;

            fieldName[7] = "Alias";
            fieldType[7] = "TextData";
            flen[7] = 30;




            // Eight columns at indexes 0 to 7 give 7.
            Fields = 7;


            Idx_key = new string[2];
            primary_flag = new bool[2];
            unique_flag = new bool[2];
            Idx_name = new string[2];

            NOI = 2;

            Idx_name[0] = "POS_TAXCODE_INDX";
            Idx_key[0] = "ID";
            primary_flag[0] = true;
            unique_flag[0] = true;

            Idx_name[1] = "POS_TAXCODE_UNQ_INDX";
            // The second entry makes TaxName unique without being primary. This is the same
            // two-index pattern used for FO_Company_Master and the other masters.
            Idx_key[1] = "TaxName";
            primary_flag[1] = false;
            unique_flag[1] = true;





            data_table = "POS_TAXCODE";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);



            //*************************
            //GUEST

            fieldName = new string[33];
            // POS_Guest shares its first nine slots with FO_Company_Master: PropertyID, ID, a
            // name, Phone, Email, two address lines, City and Pin. Position 2 is GuestName of
            // length 50 here, against Name of length 75 there, and the other eight have the same
            // names, types and lengths.
            fieldType = new string[33];
            flen = new int[33];
            Isnull = new bool[33];
            Keyfld = new bool[33];


            fieldName[0] = "PropertyID";
            fieldType[0] = "IntegerData";
            flen[0] = 6;

            fieldName[1] = "ID";
            fieldType[1] = "IntegerData";
            flen[1] = 12;
            // ID at position 1 is the Keyfld column, matching the slot used in FO_Company_Master.
            Keyfld[1] = true;
            Isnull[1] = true;

            fieldName[2] = "GuestName";
            fieldType[2] = "TextData";
            flen[2] = 50;

            fieldName[3] = "Phone";
            fieldType[3] = "TextData";
            flen[3] = 12;

            fieldName[4] = "Email";
            fieldType[4] = "TextData";
            flen[4] = 50;

            fieldName[5] = "Address_Line1";
            fieldType[5] = "TextData";
            flen[5] = 50;

            fieldName[6] = "Address_Line2";
            fieldType[6] = "TextData";
            flen[6] = 50;


            fieldName[7] = "City";
            fieldType[7] = "IntegerData";
            flen[7] = 8;

            fieldName[8] = "Pin";
            fieldType[8] = "TextData";
            flen[8] = 10;

            fieldName[9] = "Area";
            fieldType[9] = "IntegerData";
            flen[9] = 8;

            fieldName[10] = "DOB";
            fieldType[10] = "DateData";
            flen[10] = 8;

            fieldName[11] = "DOM";
            fieldType[11] = "DateData";
            flen[11] = 8;

            fieldName[12] = "Company";
            fieldType[12] = "IntegerData";
            flen[12] = 8;

            fieldName[13] = "Credit_Limit";
            // Credit_Limit uses CurrencyData. OP_BAL and Bal_Point below use DoubleData, so
            // money-like values here do not share a single type.
            fieldType[13] = "CurrencyData";
            flen[13] = 8;

            fieldName[14] = "Comment";
            fieldType[14] = "TextData";
            flen[14] = 50;

            fieldName[15] = "Flag";
            fieldType[15] = "TextData";
            flen[15] = 1;



            fieldName[16] = "Status";
            fieldType[16] = "TextData";
            flen[16] = 1;

            fieldName[17] = "G_Date";
            fieldType[17] = "DateData";
            flen[17] = 8;

            fieldName[18] = "OP_BAL";
            fieldType[18] = "DoubleData";
            flen[18] = 8;


            fieldName[19] = "LAST_VISIT";
            fieldType[19] = "DateData";
            flen[19] = 8;

            fieldName[20] = "STATE";
            fieldType[20] = "IntegerData";
            flen[20] = 8;

            fieldName[21] = "GSTIN_NO";
            fieldType[21] = "TextData";
            flen[21] = 20;

            fieldName[22] = "AADHAR";
            fieldType[22] = "TextData";
            flen[22] = 20;

            fieldName[23] = "CAT";
            fieldType[23] = "IntegerData";
            flen[23] = 8;

            fieldName[24] = "Bal_Point";
            fieldType[24] = "DoubleData";
            flen[24] = 8;

            fieldName[25] = "Title";
            fieldType[25] = "TextData";
            flen[25] = 20;

            fieldName[26] = "Nationality";
            fieldType[26] = "IntegerData";
            flen[26] = 10;

            fieldName[27] = "country";
            fieldType[27] = "IntegerData";
            flen[27] = 10;

            fieldName[28] = "Sex";
            fieldType[28] = "TextData";
            flen[28] = 1;

            fieldName[29] = "ID_TYPE";
            fieldType[29] = "TextData";
            flen[29] = 20;

            fieldName[30] = "ID_NO";
            fieldType[30] = "TextData";
            flen[30] = 20;

            fieldName[31] = "Age";
            fieldType[31] = "DoubleData";
            flen[31] = 8;

            fieldName[32] = "S_Address";
            fieldType[32] = "TextData";
            flen[32] = 200;


            // 33 columns at indexes 0 to 32 give 32.
            Fields = 32;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 0;
            // Slot 0 describes a primary, unique index on ID, the same shape as the first index of
            // the other master tables.
            Idx_name[0] = "POS_Guest_INDX";
            Idx_key[0] = "ID";
            primary_flag[0] = true;
            unique_flag[0] = true;





            data_table = "POS_Guest";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);




            //*************************
            //TAXSTRU_M

            fieldName = new string[6];
            // POS_TAXSTRU keys on ID and makes TaxStruName unique. TaxType is a one-character
            // TextData column here, while the TaxType column of POS_TAXCODE is IntegerData.
            fieldType = new string[6];
            flen = new int[6];
            Isnull = new bool[6];
            Keyfld = new bool[6];

            fieldName[0] = "ID";
            fieldType[0] = "IntegerData";
            flen[0] = 8;
            Keyfld[0] = true;
            Isnull[0] = true;

            fieldName[1] = "TaxStruName";
            fieldType[1] = "TextData";
            flen[1] = 30;
            Isnull[1] = true;

            fieldName[2] = "TaxType";
            fieldType[2] = "TextData";
            flen[2] = 1;

            fieldName[3] = "Status";
            fieldType[3] = "TextData";
            flen[3] = 1;
            Isnull[3] = true;

            fieldName[4] = "UPD_DATE";
            fieldType[4] = "DateData";
            flen[4] = 8;

            fieldName[5] = "Modules";
            fieldType[5] = "TextData";
            flen[5] = 30;




            // Six columns at indexes 0 to 5 give 5.
            Fields = 5;


            Idx_key = new string[2];
            primary_flag = new bool[2];
            unique_flag = new bool[2];
            Idx_name = new string[2];

            NOI = 2;

            Idx_name[0] = "POS_TAXSTRU_INDX";
            Idx_key[0] = "ID";
            primary_flag[0] = true;
            unique_flag[0] = true;

            Idx_name[1] = "POS_TAXSTRU_UNQ_INDX";
            Idx_key[1] = "TaxStruName";
            primary_flag[1] = false;
            unique_flag[1] = true;





            data_table = "POS_TAXSTRU";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);



            //*************************
            //TAXSTRU_trn

            fieldName = new string[10];
            // POS_TAXSTRUTRN has no ID or Keyfld column. Its rows are identified by the pair in
            // the index below, and Isnull is set for TaxStruID and TaxCodeID.
            fieldType = new string[10];
            flen = new int[10];
            Isnull = new bool[10];
            Keyfld = new bool[10];

            fieldName[0] = "TaxStruID";
            fieldType[0] = "IntegerData";
            flen[0] = 8;
            Isnull[0] = true;

            fieldName[1] = "TaxSrNo";
            fieldType[1] = "IntegerData";
            flen[1] = 2;

            fieldName[2] = "TaxCodeID";
            fieldType[2] = "IntegerData";
            flen[2] = 10;
            Isnull[2] = true;

            fieldName[3] = "CalcType";
            fieldType[3] = "TextData";
            flen[3] = 1;

            fieldName[4] = "Factor";
            fieldType[4] = "SingleData";
            // Factor is the only SingleData column in this method, and its length of 4 differs
            // from the 8 used for DoubleData.
            flen[4] = 4;

            fieldName[5] = "TaxOn";
            fieldType[5] = "TextData";
            flen[5] = 6;

            fieldName[6] = "TaxNo";
            fieldType[6] = "IntegerData";
            flen[6] = 2;

            fieldName[7] = "CalculatedOn";
            fieldType[7] = "TextData";
            flen[7] = 5;

            fieldName[8] = "BASE";
            fieldType[8] = "DoubleData";
            flen[8] = 8;

            fieldName[9] = "UPD_DATE";
            fieldType[9] = "DateData";
            flen[9] = 8;




            // Ten columns at indexes 0 to 9 give 9.
            Fields = 9;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 1;

            Idx_name[0] = "POS_TAXSTRUTRN_INDX";
            // The primary index is composite: TaxStruID and TaxCodeID together are unique, so one
            // row is allowed per pair of values.
            Idx_key[0] = "TaxStruID,TaxCodeID";
            primary_flag[0] = true;
            unique_flag[0] = true;





            data_table = "POS_TAXSTRUTRN";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);



            fieldName = new string[10];
            // POS_EMP_MST marks ID in Keyfld, but its primary index is declared over
            // PROPERTY_ID,USERID. The two are passed to updateFile independently.
            fieldType = new string[10];
            flen = new int[10];
            Isnull = new bool[10];
            Keyfld = new bool[10];



            fieldName[0] = "ID";
            fieldType[0] = "IntegerData";
            flen[0] = 10;
            Keyfld[0] = true;
            Isnull[0] = true;

            fieldName[1] = "PROPERTY_ID";
            fieldType[1] = "IntegerData";
            flen[1] = 8;
            Isnull[1] = true;

            fieldName[2] = "USERID";
            fieldType[2] = "TextData";
            flen[2] = 10;
            Isnull[2] = true;

            fieldName[3] = "PWD";
            fieldType[3] = "TextData";
            flen[3] = 40;

            fieldName[4] = "DEPT";
            fieldType[4] = "TextData";
            flen[4] = 10;

            fieldName[5] = "DESG";
            fieldType[5] = "TextData";
            flen[5] = 40;

            fieldName[6] = "Name";
            fieldType[6] = "TextData";
            flen[6] = 30;


            fieldName[7] = "Status";
            fieldType[7] = "TextData";
            flen[7] = 1;
            Isnull[7] = true;

            fieldName[8] = "UserTyp";
            fieldType[8] = "TextData";
            flen[8] = 10;

            fieldName[9] = "UPD_DATE";
            fieldType[9] = "DateData";
            flen[9] = 8;




            // Ten columns at indexes 0 to 9 give 9.
            Fields = 9;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 1;

            Idx_name[0] = "POS_EMP_MST_INDX";
            // The composite key allows the same USERID under different PROPERTY_ID values, but
            // only once per property.
            Idx_key[0] = "PROPERTY_ID,USERID";
            primary_flag[0] = true;
            unique_flag[0] = true;





            data_table = "POS_EMP_MST";

            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);




            //*************************
            //SETTLEMENT_M

            fieldName = new string[8];
            // POS_SETTLEMENT_MST keys on ID and makes SETT_DESC unique. SETT_COMM and ROUND_NO are
            // DoubleData, and ROUND_S is a one-character code.
            fieldType = new string[8];
            flen = new int[8];
            Isnull = new bool[8];
            Keyfld = new bool[8];

            fieldName[0] = "ID";
            fieldType[0] = "IntegerData";
            flen[0] = 10;
            Keyfld[0] = true;
            Isnull[0] = true;

            fieldName[1] = "SETT_DESC";
            fieldType[1] = "TextData";
            flen[1] = 30;
            Isnull[1] = true;

            fieldName[2] = "SETT_TYP";
            fieldType[2] = "TextData";
            flen[2] = 1;
            Isnull[2] = true;

            fieldName[3] = "SETT_COMM";
            fieldType[3] = "DoubleData";
            flen[3] = 8;

            fieldName[4] = "ROUND_NO";
            fieldType[4] = "DoubleData";
            flen[4] = 8;

            fieldName[5] = "ROUND_S";
            fieldType[5] = "TextData";
            flen[5] = 1;


            fieldName[6] = "Status";
            fieldType[6] = "TextData";
            flen[6] = 1;
            Isnull[6] = true;

            fieldName[7] = "UPD_DATE";
            fieldType[7] = "DateData";
            flen[7] = 8;




            // Eight columns at indexes 0 to 7 give 7.
            Fields = 7;


            Idx_key = new string[2];
            primary_flag = new bool[2];
            unique_flag = new bool[2];
            Idx_name = new string[2];

            NOI = 2;

            Idx_name[0] = "POS_SETTLEMENT_MST_INDX";
            Idx_key[0] = "ID";
            primary_flag[0] = true;
            unique_flag[0] = true;

            Idx_name[1] = "POS_SETTLEMENT_MST_UNQ_INDX";
            Idx_key[1] = "SETT_DESC";
            primary_flag[1] = false;
            unique_flag[1] = true;





            data_table = "POS_SETTLEMENT_MST";

            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);




            //*************************
            //DEPT

            fieldName = new string[5];
            fieldType = new string[5];
            flen = new int[10];
            Isnull = new bool[10];
            Keyfld = new bool[10];

            // POS_DEPT_MST describes five columns, from ID to UPD_DATE, with ID as the key.
            fieldName[0] = "ID";
            fieldType[0] = "IntegerData";
            flen[0] = 6;
            Keyfld[0] = true;
            Isnull[0] = true;

            fieldName[1] = "DEP_DESC";
            fieldType[1] = "TextData";
            flen[1] = 30;
            Isnull[1] = true;

            fieldName[2] = "DEP_REM";
            fieldType[2] = "TextData";
            flen[2] = 50;

            fieldName[3] = "STATUS";
            fieldType[3] = "TextData";
            flen[3] = 1;

            fieldName[4] = "UPD_DATE";
            fieldType[4] = "DateData";
            flen[4] = 8;
            Isnull[4] = true;


            // Five columns at indexes 0 to 4 give 4.
            Fields = 4;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 1;

            Idx_name[0] = "POS_DEPT_MST_INDX";
            // POS_DEPT_MST has only the primary index on ID. DEP_DESC is not given a unique index,
            // unlike the description columns of the other masters.
            Idx_key[0] = "ID";
            primary_flag[0] = true;
            unique_flag[0] = true;





            data_table = "POS_DEPT_MST";

            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);




            //*************************
            //UOM_MST

            fieldName = new string[4];
            fieldType = new string[4];
            // POS_UOM_MST is a four-column master. ID is the key and UOM_DESC is made unique by
            // the second index.
            flen = new int[4];
            Isnull = new bool[4];
            Keyfld = new bool[4];

            fieldName[0] = "ID";
            fieldType[0] = "IntegerData";
            flen[0] = 20;
            Keyfld[0] = true;
            Isnull[0] = true;

            fieldName[1] = "UOM_DESC";
            fieldType[1] = "TextData";
            flen[1] = 20;
            Isnull[1] = true;

            fieldName[2] = "STATUS";
            fieldType[2] = "TextData";
            flen[2] = 1;
            Isnull[2] = true;

            fieldName[3] = "UPD_DATE";
            fieldType[3] = "DateData";
            flen[3] = 8;




            // Four columns at indexes 0 to 3 give 3.
            Fields = 3;


            Idx_key = new string[2];
            primary_flag = new bool[2];
            unique_flag = new bool[2];
            Idx_name = new string[2];

            NOI = 2;

            Idx_name[0] = "POS_UOM_MST_INDX";
            Idx_key[0] = "ID";
            primary_flag[0] = true;
            unique_flag[0] = true;

            Idx_name[1] = "POS_UOM_MST_UNQ_INDX";
            Idx_key[1] = "UOM_DESC";
            primary_flag[1] = false;
            unique_flag[1] = true;





            data_table = "POS_UOM_MST";

            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);





            //*************************
            //EXPENSE_MST

            fieldName = new string[6];
            // POS_EXPENSE_MST keys on ID and makes Name unique. TYP is a one-character code and
            // Remark is free text.
            fieldType = new string[6];
            flen = new int[6];
            Isnull = new bool[6];
            Keyfld = new bool[6];

            fieldName[0] = "ID";
            fieldType[0] = "IntegerData";
            flen[0] = 6;
            Keyfld[0] = true;
            Isnull[0] = true;

            fieldName[1] = "Name";
            fieldType[1] = "TextData";
            flen[1] = 40;
            Isnull[1] = true;

            fieldName[2] = "TYP";
            fieldType[2] = "TextData";
            flen[2] = 1;

            fieldName[3] = "STATUS";
            fieldType[3] = "TextData";
            flen[3] = 1;
            Isnull[3] = true;

            fieldName[4] = "Remark";
            fieldType[4] = "TextData";
            flen[4] = 50;

            fieldName[5] = "UPD_DATE";
            fieldType[5] = "DateData";
            flen[5] = 8;




            // Six columns at indexes 0 to 5 give 5.
            Fields = 5;


            Idx_key = new string[2];
            primary_flag = new bool[2];
            unique_flag = new bool[2];
            Idx_name = new string[2];

            NOI = 2;

            Idx_name[0] = "POS_EXPENSE_MST_INDX";
            Idx_key[0] = "ID";
            primary_flag[0] = true;
            unique_flag[0] = true;

            Idx_name[1] = "POS_EXPENSE_MST_UNQ_INDX";
            Idx_key[1] = "Name";
            primary_flag[1] = false;
            unique_flag[1] = true;





            data_table = "POS_EXPENSE_MST";

            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);



            fieldName = new string[12];
            // POS_EXP_Trn has no Keyfld column. Rows are identified by the composite primary index
            // below, and Rec and Pay are CurrencyData amounts.
            fieldType = new string[12];
            flen = new int[12];
            Isnull = new bool[12];
            Keyfld = new bool[12];

            fieldName[0] = "PropertyID";
            fieldType[0] = "IntegerData";
            flen[0] = 6;
            Isnull[0] = true;

            fieldName[1] = "Ref_No";
            fieldType[1] = "TextData";
            flen[1] = 20;
            Isnull[1] = true;

            fieldName[2] = "DT";
            fieldType[2] = "DateData";
            flen[2] = 8;
            Isnull[2] = true;

            fieldName[3] = "Head";
            // Head is IntegerData of length 6, the same type and length as ID in POS_EXPENSE_MST.
            // Only the types are set here.
            fieldType[3] = "IntegerData";
            flen[3] = 6;


            fieldName[4] = "Rec";
            fieldType[4] = "CurrencyData";
            flen[4] = 8;

            fieldName[5] = "Pay";
            fieldType[5] = "CurrencyData";
            flen[5] = 8;

            fieldName[6] = "Flag";
            fieldType[6] = "TextData";
            flen[6] = 1;

            fieldName[7] = "Trn_No";
            fieldType[7] = "TextData";
            flen[7] = 20;

            fieldName[8] = "Trn_Date";
            fieldType[8] = "DateData";
            flen[8] = 8;

            fieldName[9] = "Remark";
            fieldType[9] = "TextData";
            flen[9] = 50;

            fieldName[10] = "UID";
            fieldType[10] = "TextData";
            flen[10] = 20;

            fieldName[11] = "Time";
            fieldType[11] = "DateData";
            flen[11] = 8;





            // Twelve columns at indexes 0 to 11 give 11.
            Fields = 11;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 1;

            Idx_name[0] = "POS_EXP_Trn_INDX";
            // The primary key combines PropertyID, Ref_No and DT. A Ref_No can repeat across
            // properties or dates, but not within both the same property and date.
            Idx_key[0] = "PropertyID,Ref_No,DT";
            primary_flag[0] = true;
            unique_flag[0] = true;





            data_table = "POS_EXP_Trn";

            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);


            //*************************
            //POS_EXP_OPN

            fieldName = new string[3];
            // POS_EXP_OPN has three columns, each flagged in Isnull. Amount is declared as
            // TextData of length 20, not as a numeric type.
            fieldType = new string[3];
            flen = new int[3];
            Isnull = new bool[3];
            Keyfld = new bool[3];

            fieldName[0] = "PropertyID";
            fieldType[0] = "IntegerData";
            flen[0] = 6;
            Isnull[0] = true;

            fieldName[1] = "Amount";
            fieldType[1] = "TextData";
            flen[1] = 20;
            Isnull[1] = true;

            fieldName[2] = "DT";
            fieldType[2] = "DateData";
            flen[2] = 8;
            Isnull[2] = true;




            // Three columns at indexes 0 to 2 give 2.
            Fields = 2;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 1;

            Idx_name[0] = "POS_EXP_OPN_INDX";
            // The primary key pairs PropertyID with DT, so there is one row per property per date.
            Idx_key[0] = "PropertyID,DT";
            primary_flag[0] = true;
            unique_flag[0] = true;





            data_table = "POS_EXP_OPN";

            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);

            //****************************


            fieldName = new string[14];
            // POS_Buyer_Vendor_Trn uses the same PropertyID, Ref_No and DT leading columns and
            // composite key as POS_EXP_Trn. PayAmount and RecAmount are CurrencyData.
            fieldType = new string[14];
            flen = new int[14];
            Isnull = new bool[14];
            Keyfld = new bool[14];

            fieldName[0] = "PropertyID";
            fieldType[0] = "IntegerData";
            flen[0] = 6;
            Isnull[0] = true;

            fieldName[1] = "Ref_No";
            fieldType[1] = "TextData";
            flen[1] = 20;
            Isnull[1] = true;

            fieldName[2] = "DT";
            fieldType[2] = "DateData";
            flen[2] = 8;
            Isnull[2] = true;

            fieldName[3] = "PayAmount";
            fieldType[3] = "CurrencyData";
            flen[3] = 8;

            fieldName[4] = "RecAmount";
            fieldType[4] = "CurrencyData";
            flen[4] = 8;

            fieldName[5] = "Flag";
            fieldType[5] = "TextData";
            flen[5] = 1;



            fieldName[6] = "GuestID";
            fieldType[6] = "IntegerData";
            flen[6] = 8;

            fieldName[7] = "SETTID";
            fieldType[7] = "IntegerData";
            flen[7] = 10;



            fieldName[8] = "Party_Remark";
            fieldType[8] = "TextData";
            flen[8] = 200;

            fieldName[9] = "Party_Date";
            fieldType[9] = "DateData";
            flen[9] = 20;


            fieldName[10] = "Time";
            fieldType[10] = "DateData";
            flen[10] = 8;


            fieldName[11] = "UID";
            fieldType[11] = "TextData";
            flen[11] = 10;


            fieldName[12] = "Payment_Remark";
            fieldType[12] = "TextData";
            flen[12] = 50;


            fieldName[13] = "VenueID";
            fieldType[13] = "IntegerData";
            flen[13] = 8;



            // Fourteen columns at indexes 0 to 13 give 13.
            Fields = 13;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 1;

            Idx_name[0] = "POS_Buyer_Vendor_Trn_INDX";
            Idx_key[0] = "PropertyID,Ref_No,DT";
            primary_flag[0] = true;
            unique_flag[0] = true;





            data_table = "POS_Buyer_Vendor_Trn";

            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);

            //************************** GEOGRAPHY

            fieldName = new string[11];
            // POS_GEOGRAPHY places its key column last but two, at index 8. An index names its
            // columns by name, so the key does not need to sit at position 0.
            fieldType = new string[11];
            flen = new int[11];
            Isnull = new bool[11];
            Keyfld = new bool[11];

            fieldName[0] = "FLAG";
            fieldType[0] = "TextData";
            flen[0] = 1;

            fieldName[1] = "CITY";
            fieldType[1] = "TextData";
            flen[1] = 50;

            fieldName[2] = "COUNTRY";
            fieldType[2] = "TextData";
            flen[2] = 50;

            fieldName[3] = "STATE";
            fieldType[3] = "TextData";
            flen[3] = 50;

            fieldName[4] = "NATIONALITY";
            fieldType[4] = "TextData";
            flen[4] = 50;

            fieldName[5] = "Area";
            fieldType[5] = "TextData";
            flen[5] = 50;

            fieldName[6] = "Locality";
            fieldType[6] = "TextData";
            flen[6] = 50;

            fieldName[7] = "Floor";
            fieldType[7] = "TextData";
            flen[7] = 50;


            fieldName[8] = "ID";
            // ID here is LongData of length 10, unlike the IntegerData IDs of most masters.
            fieldType[8] = "LongData";
            flen[8] = 10;
            Keyfld[8] = true;
            Isnull[8] = true;

            fieldName[9] = "STATUS";
            fieldType[9] = "TextData";
            flen[9] = 1;
            Isnull[9] = true;


            fieldName[10] = "UPD_DATE";
            fieldType[10] = "DateData";
            flen[10] = 8;

            // Eleven columns at indexes 0 to 10 give 10.
            Fields = 10;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 1;

            // The index name is used exactly as written, and its key is ID.
            Idx_name[0] = "PRIMARY_CABS_CODE";
            Idx_key[0] = "ID";
            primary_flag[0] = true;
            unique_flag[0] = true;





            data_table = "POS_GEOGRAPHY";

            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);



            //*******************************


            fieldName = new string[9];
            // POS_USER_RIGHT has no Keyfld column. Its rows carry a user and an operation name
            // (OP) with AD, MODI and DEL flags.
            fieldType = new string[9];
            flen = new int[9];
            Isnull = new bool[9];
            Keyfld = new bool[9];

            fieldName[0] = "PropertyID";
            fieldType[0] = "IntegerData";
            flen[0] = 6;
            Isnull[0] = true;

            fieldName[1] = "USERID";
            fieldType[1] = "TextData";
            flen[1] = 10;
            Isnull[1] = true;

            fieldName[2] = "OP";
            fieldType[2] = "TextData";
            flen[2] = 60;
            Isnull[2] = true;

            fieldName[3] = "MODULE";
            fieldType[3] = "TextData";
            flen[3] = 1;
            Isnull[3] = true;

            fieldName[4] = "AD";
            fieldType[4] = "BooleanData";
            flen[4] = 1;

            fieldName[5] = "MODI";
            fieldType[5] = "BooleanData";
            flen[5] = 1;

            fieldName[6] = "DEL";
            fieldType[6] = "BooleanData";
            flen[6] = 1;

            fieldName[7] = "UPD_DATE";
            fieldType[7] = "DateData";
            flen[7] = 8;

            fieldName[8] = "Flag";
            fieldType[8] = "TextData";
            flen[8] = 1;


            // Nine columns at indexes 0 to 8 give 8.
            Fields = 8;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 1;

            Idx_name[0] = "POS_USER_RIGHT_INDX";
            // This is the only index in this method marked neither primary nor unique. Several
            // rows can share one PropertyID,USERID pair, for example one row per OP value.
            Idx_key[0] = "PropertyID,USERID";
            primary_flag[0] = false;
            unique_flag[0] = false;





            data_table = "POS_USER_RIGHT";

            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);


            //*************************
            //CURRENCY_CONVERSION

            fieldName = new string[6];
            // POS_CUR_CONVERSION holds From_CUR and TO_CUR as IntegerData, with From_R and To_R as
            // DoubleData. No column is marked in Keyfld.
            fieldType = new string[6];
            flen = new int[6];
            Isnull = new bool[6];
            Keyfld = new bool[6];

            fieldName[0] = "From_CUR";
            fieldType[0] = "IntegerData";
            flen[0] = 6;

            fieldName[1] = "TO_CUR";
            fieldType[1] = "IntegerData";
            flen[1] = 6;


            fieldName[2] = "From_R";
            fieldType[2] = "DoubleData";
            flen[2] = 8;

            fieldName[3] = "To_R";
            fieldType[3] = "DoubleData";
            flen[3] = 8;

            fieldName[4] = "Flag";
            fieldType[4] = "TextData";
            flen[4] = 1;

            fieldName[5] = "UPD_DATE";
            fieldType[5] = "DateData";
            flen[5] = 8;




            // Six columns at indexes 0 to 5 give 5.
            Fields = 5;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            // NOI is 0, so no index entry is passed for POS_CUR_CONVERSION.
            NOI = 0;

            Idx_name[0] = "";





            data_table = "POS_CUR_CONVERSION";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);


            //*************************
            //MENU_MST

            fieldName = new string[9];
            // POS_Menu_Mst has no Keyfld column. Its identity comes from the four-column primary
            // index below, and Isnull is set for those same four columns.
            fieldType = new string[9];
            flen = new int[9];
            Isnull = new bool[9];
            Keyfld = new bool[9];

            fieldName[0] = "Module";
            fieldType[0] = "TextData";
            flen[0] = 1;
            Isnull[0] = true;

            fieldName[1] = "Menu_Code";
            fieldType[1] = "TextData";
            flen[1] = 150;
            Isnull[1] = true;

            fieldName[2] = "ID";
            fieldType[2] = "IntegerData";
            flen[2] = 8;
            Isnull[2] = true;


            fieldName[3] = "Flag";
            fieldType[3] = "TextData";
            flen[3] = 1;
            Isnull[3] = true;


            fieldName[4] = "Visible";
            fieldType[4] = "BooleanData";
            flen[4] = 1;

            fieldName[5] = "AD";
            fieldType[5] = "BooleanData";
            flen[5] = 1;

            fieldName[6] = "MODI";
            fieldType[6] = "BooleanData";
            flen[6] = 1;

            fieldName[7] = "DEL";
            fieldType[7] = "BooleanData";
            flen[7] = 1;

            fieldName[8] = "UPD_DATE";
            fieldType[8] = "DateData";
            flen[8] = 81;

            // Nine columns at indexes 0 to 8 give 8.
            Fields = 8;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 1;
            Idx_name[0] = "POS_Menu_Mst_INDX";
            // The primary key spans Module, Menu_Code, ID and Flag. A row is unique only on all
            // four together, so ID alone can repeat.
            Idx_key[0] = "Module,Menu_Code,ID,Flag";
            primary_flag[0] = true;
            unique_flag[0] = true;





            data_table = "POS_Menu_Mst";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);


            //*************************
            //USER_TYP

            fieldName = new string[6];
            // POS_User_Typ keys on ID and makes Description unique. AdminRights and C_User are
            // BooleanData flags.
            fieldType = new string[6];
            flen = new int[6];
            Isnull = new bool[6];
            Keyfld = new bool[6];

            fieldName[0] = "ID";
            fieldType[0] = "IntegerData";
            flen[0] = 10;
            Keyfld[0] = true;
            Isnull[0] = true;

            fieldName[1] = "Description";
            fieldType[1] = "TextData";
            flen[1] = 30;
            Isnull[1] = true;


            fieldName[2] = "Status";
            fieldType[2] = "TextData";
            flen[2] = 1;
            Isnull[2] = true;


            fieldName[3] = "AdminRights";
            fieldType[3] = "BooleanData";
            flen[3] = 1;


            fieldName[4] = "UPD_DATE";
            fieldType[4] = "DateData";
            flen[4] = 8;

            fieldName[5] = "C_User";
            fieldType[5] = "BooleanData";
            flen[5] = 1;


            // Six columns at indexes 0 to 5 give 5.
            Fields = 5;


            Idx_key = new string[2];
            primary_flag = new bool[2];
            unique_flag = new bool[2];
            Idx_name = new string[2];

            NOI = 2;

            Idx_name[0] = "POS_User_Typ_INDX";
            Idx_key[0] = "ID";
            primary_flag[0] = true;
            unique_flag[0] = true;

            Idx_name[1] = "POS_User_Typ_UNQ_INDX";
            Idx_key[1] = "Description";
            primary_flag[1] = false;
            unique_flag[1] = true;




            data_table = "POS_User_Typ";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);


            //*************************
            //TRANSACTION_LOG

            fieldName = new string[9];
            // POS_Transaction_Log has no Keyfld column and no index (NOI is 0 below). Isnull is
            // set only for IPADD, DT and UID.
            fieldType = new string[9];
            flen = new int[9];
            Isnull = new bool[9];
            Keyfld = new bool[9];

            fieldName[0] = "IPADD";
            fieldType[0] = "TextData";
            flen[0] = 20;
            Isnull[0] = true;

            fieldName[1] = "DT";
            fieldType[1] = "DateData";
            flen[1] = 8;
            Isnull[1] = true;

            fieldName[2] = "UID";
            fieldType[2] = "TextData";
            flen[2] = 10;
            Isnull[2] = true;

            fieldName[3] = "TRN";
            fieldType[3] = "TextData";
            flen[3] = 10;

            fieldName[4] = "Remark";
            fieldType[4] = "TextData";
            flen[4] = 50;

            fieldName[5] = "Reason";
            fieldType[5] = "TextData";
            flen[5] = 50;

            fieldName[6] = "Ref_No";
            fieldType[6] = "TextData";
            flen[6] = 20;

            fieldName[7] = "MODI";
            fieldType[7] = "TextData";
            flen[7] = 1;

            fieldName[8] = "Trans_Type";
            fieldType[8] = "TextData";
            flen[8] = 5;

            // Nine columns at indexes 0 to 8 give 8.
            Fields = 8;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 0;

            data_table = "POS_Transaction_Log";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);


            //*************************
            //VENDOR_MST

            fieldName = new string[16];
            // POS_VENDOR_MST keys on ID and makes NAME unique. City and State are IntegerData
            // here, as in FO_Company_Master.
            fieldType = new string[16];
            flen = new int[16];
            Isnull = new bool[16];
            Keyfld = new bool[16];

            fieldName[0] = "ID";
            fieldType[0] = "IntegerData";
            flen[0] = 10;
            Keyfld[0] = true;
            Isnull[0] = true;

            fieldName[1] = "NAME";
            fieldType[1] = "TextData";
            flen[1] = 200;

            fieldName[2] = "ADD1";
            fieldType[2] = "TextData";
            flen[2] = 50;

            fieldName[3] = "ADD2";
            fieldType[3] = "TextData";
            flen[3] = 50;

            fieldName[4] = "ADD3";
            fieldType[4] = "TextData";
            flen[4] = 50;

            fieldName[5] = "Phone";
            fieldType[5] = "TextData";
            flen[5] = 12;

            fieldName[6] = "Mobile";
            fieldType[6] = "TextData";
            flen[6] = 12;


            fieldName[7] = "Email";
            fieldType[7] = "TextData";
            flen[7] = 40;

            fieldName[8] = "CONT_PERSON";
            fieldType[8] = "TextData";
            flen[8] = 40;

            fieldName[9] = "TIN";
            fieldType[9] = "TextData";
            flen[9] = 30;

            fieldName[10] = "Remark";
            fieldType[10] = "TextData";
            flen[10] = 50;


            fieldName[11] = "Status";
            fieldType[11] = "TextData";
            flen[11] = 1;

            fieldName[12] = "Flag";
            fieldType[12] = "TextData";
            flen[12] = 1;
            Isnull[12] = true;

            fieldName[13] = "UPD_DATE";
            fieldType[13] = "DateData";
            flen[13] = 8;

            fieldName[14] = "City";
            fieldType[14] = "IntegerData";
            flen[14] = 8;

            fieldName[15] = "State";
            fieldType[15] = "IntegerData";
            flen[15] = 8;




            // Sixteen columns at indexes 0 to 15 give 15.
            Fields = 15;


            Idx_key = new string[2];
            primary_flag = new bool[2];
            unique_flag = new bool[2];
            Idx_name = new string[2];

            NOI = 2;

            Idx_name[0] = "POS_Vendor_MST_INDX";
            Idx_key[0] = "ID";
            primary_flag[0] = true;
            unique_flag[0] = true;


            Idx_name[1] = "POS_Vendor_MST_UNQ_INDX";
            // NAME has length 200, so the unique index covers the full 200-character column.
            Idx_key[1] = "NAME";
            primary_flag[1] = false;
            unique_flag[1] = true;


            data_table = "POS_VENDOR_MST";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);


            //*************************
            //TALLY_LINK

            fieldName = new string[5];
            // POS_TALLY_LINK has five columns. INV_TALLY_LINK below repeats the first four
            // (Voucher_Posting, Ledger_On, Path, OP) without the ROOM flag.
            fieldType = new string[5];
            flen = new int[5];
            Isnull = new bool[5];
            Keyfld = new bool[5];

            fieldName[0] = "Voucher_Posting";
            fieldType[0] = "TextData";
            flen[0] = 1;

            fieldName[1] = "Ledger_On";
            fieldType[1] = "TextData";
            flen[1] = 1;

            fieldName[2] = "Path";
            fieldType[2] = "TextData";
            flen[2] = 100;


            fieldName[3] = "OP";
            fieldType[3] = "TextData";
            flen[3] = 1;

            fieldName[4] = "ROOM";
            fieldType[4] = "BooleanData";
            flen[4] = 1;


            // Five columns at indexes 0 to 4 give 4.
            Fields = 4;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 0;





            data_table = "POS_TALLY_LINK";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);




            //*************************
            //TALLY_LINK_TRN

            fieldName = new string[4];
            // POS_TALLY_LINK_TRN pairs a 40-character CODE with a 150-character LEDGER name.
            // INV_TALLY_LINK_TRN below has the identical four-column layout.
            fieldType = new string[4];
            flen = new int[4];
            Isnull = new bool[4];
            Keyfld = new bool[4];

            fieldName[0] = "CODE";
            fieldType[0] = "TextData";
            flen[0] = 40;

            fieldName[1] = "LEDGER";
            fieldType[1] = "TextData";
            flen[1] = 150;

            fieldName[2] = "FLAG";
            fieldType[2] = "TextData";
            flen[2] = 1;

            fieldName[3] = "OP";
            fieldType[3] = "TextData";
            flen[3] = 1;


            // Four columns at indexes 0 to 3 give 3.
            Fields = 3;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 0;





            data_table = "POS_TALLY_LINK_TRN";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);

            //*****************************



            //******************************
            //TALLY_LINK

            fieldName = new string[4];
            // INV_TALLY_LINK is the four-column form of the POS_TALLY_LINK layout. It has no ROOM
            // column, so Fields is 3 here instead of 4.
            fieldType = new string[4];
            flen = new int[4];
            Isnull = new bool[4];
            Keyfld = new bool[4];

            fieldName[0] = "Voucher_Posting";
            fieldType[0] = "TextData";
            flen[0] = 1;

            fieldName[1] = "Ledger_On";
            fieldType[1] = "TextData";
            flen[1] = 1;

            fieldName[2] = "Path";
            fieldType[2] = "TextData";
            flen[2] = 100;


            fieldName[3] = "OP";
            fieldType[3] = "TextData";
            flen[3] = 1;



            // Four columns at indexes 0 to 3 give 3.
            Fields = 3;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 0;





            data_table = "INV_TALLY_LINK";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);




            //*************************
            //INV_TALLY_LINK_TRN

            fieldName = new string[4];
            // INV_TALLY_LINK_TRN matches POS_TALLY_LINK_TRN column for column. A change to one
            // layout does not carry over to the other.
            fieldType = new string[4];
            flen = new int[4];
            Isnull = new bool[4];
            Keyfld = new bool[4];

            fieldName[0] = "CODE";
            fieldType[0] = "TextData";
            flen[0] = 40;

            fieldName[1] = "LEDGER";
            fieldType[1] = "TextData";
            flen[1] = 150;

            fieldName[2] = "FLAG";
            fieldType[2] = "TextData";
            flen[2] = 1;

            fieldName[3] = "OP";
            fieldType[3] = "TextData";
            flen[3] = 1;


            // Four columns at indexes 0 to 3 give 3.
            Fields = 3;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 0;





            data_table = "INV_TALLY_LINK_TRN";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);

            //*****************************



            //*************************
            //TEMPLATE_M

            fieldName = new string[4];
            // POS_MESSAGE_TEMPLATE stores a MemoData MSG under a two-character TEMPLATE_FOR code.
            // ID is marked in Keyfld, but NOI is 0, so no index entry is passed.
            fieldType = new string[4];
            flen = new int[4];
            Isnull = new bool[4];
            Keyfld = new bool[4];

            fieldName[0] = "ID";
            fieldType[0] = "IntegerData";
            flen[0] = 20;
            Keyfld[0] = true;
            Isnull[0] = true;

            fieldName[1] = "TEMPLATE_FOR";
            fieldType[1] = "TextData";
            flen[1] = 2;

            fieldName[2] = "MSG";
            fieldType[2] = "MemoData";
            flen[2] = 0;

            fieldName[3] = "STATUS";
            fieldType[3] = "TextData";
            flen[3] = 1;


            // Four columns at indexes 0 to 3 give 3.
            Fields = 3;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 0;





            data_table = "POS_MESSAGE_TEMPLATE";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);



            // POS_TEMPLATE_MST puts TEMPLATE_FOR at position 0 and the ID key at position 1.
            // TEMPLATE_FOR has the same two-character TextData shape as in POS_MESSAGE_TEMPLATE.
            fieldName = new string[5];
            fieldType = new string[5];
            flen = new int[5];
            Isnull = new bool[5];
            Keyfld = new bool[5];

            fieldName[0] = "TEMPLATE_FOR";
            fieldType[0] = "TextData";
            flen[0] = 2;
            Isnull[0] = true;

            fieldName[1] = "ID";
            fieldType[1] = "IntegerData";
            flen[1] = 6;
            Keyfld[1] = true;
            Isnull[1] = true;

            fieldName[2] = "TEMP_DESC";
            fieldType[2] = "TextData";
            flen[2] = 50;
            Isnull[2] = true;

            fieldName[3] = "STATUS";
            fieldType[3] = "TextData";
            flen[3] = 1;
            Isnull[3] = true;

            fieldName[4] = "UPD_DATE";
            fieldType[4] = "DateData";
            flen[4] = 8;




            // Five columns at indexes 0 to 4 give 4.
            Fields = 4;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 1;

            Idx_name[0] = "POS_TEMPLATE_MST_INDX";
            // The primary index is on ID alone, so TEMPLATE_FOR is not part of the key.
            Idx_key[0] = "ID";
            primary_flag[0] = true;
            unique_flag[0] = true;





            data_table = "POS_TEMPLATE_MST";

            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);


            //*************************
            //POS_Dictionary

            fieldName = new string[4];
            // POS_Dictionary keys on a LongData ID, with a 60-character Name and short MODI and
            // D_FOR codes. NOI is 0, so no index entry is passed.
            fieldType = new string[4];
            flen = new int[4];
            Isnull = new bool[4];
            Keyfld = new bool[4];

            fieldName[0] = "ID";
            fieldType[0] = "LongData";
            flen[0] = 8;
            Keyfld[0] = true;
            Isnull[0] = true;

            fieldName[1] = "Name";
            fieldType[1] = "TextData";
            flen[1] = 60;


            fieldName[2] = "MODI";
            fieldType[2] = "TextData";
            flen[2] = 2;


            fieldName[3] = "D_FOR";
            fieldType[3] = "TextData";
            flen[3] = 3;


            // Four columns at indexes 0 to 3 give 3.
            Fields = 3;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 0;





            data_table = "POS_Dictionary";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);


            //*************************
            //LOGIN_SESSION

            fieldName = new string[6];
            // POS_Login_Session keys on the LongData Session_ID and stores the user, property,
            // date, time and IPADD for each row.
            fieldType = new string[6];
            flen = new int[6];
            Isnull = new bool[6];
            Keyfld = new bool[6];

            fieldName[0] = "Session_ID";
            fieldType[0] = "LongData";
            flen[0] = 8;
            Keyfld[0] = true;
            Isnull[0] = true;

            fieldName[1] = "User_ID";
            fieldType[1] = "TextData";
            flen[1] = 10;

            fieldName[2] = "Property_ID";
            fieldType[2] = "IntegerData";
            flen[2] = 8;

            fieldName[3] = "DT";
            fieldType[3] = "DateData";
            flen[3] = 8;


            fieldName[4] = "Time";
            fieldType[4] = "DateData";
            flen[4] = 8;

            fieldName[5] = "IPADD";
            fieldType[5] = "TextData";
            flen[5] = 20;


            // Six columns at indexes 0 to 5 give 5.
            Fields = 5;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 1;

            Idx_name[0] = "POS_Login_Session_Indx";
            // The primary unique index on Session_ID matches the column marked in Keyfld.
            Idx_key[0] = "Session_ID";
            primary_flag[0] = true;
            unique_flag[0] = true;





            data_table = "POS_Login_Session";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);



            //************************************
            //POS_Error_Detail


            fieldName = new string[4];
            // POS_Error_Detail has four columns with a MemoData Error. Isnull is set only for
            // IPADD and DT, and zero-length index arrays with NOI 0 are passed.
            fieldType = new string[4];
            flen = new int[4];
            Isnull = new bool[4];
            Keyfld = new bool[4];

            fieldName[0] = "IPADD";
            fieldType[0] = "TextData";
            flen[0] = 20;
            Isnull[0] = true;

            fieldName[1] = "DT";
            fieldType[1] = "DateData";
            flen[1] = 8;
            Isnull[1] = true;

            fieldName[2] = "Remark";
            fieldType[2] = "TextData";
            flen[2] = 50;

            fieldName[3] = "Error";
            fieldType[3] = "MemoData";
            flen[3] = 0;


            // Four columns at indexes 0 to 3 give 3.
            Fields = 3;


            Idx_key = new string[0];
            primary_flag = new bool[0];
            unique_flag = new bool[0];
            Idx_name = new string[0];

            NOI = 0;


            data_table = "POS_Error_Detail";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);

            //*********************************

            fieldName = new string[4];
            // POS_System_Detail is four TextData columns with no flags set and no index entries.
            fieldType = new string[4];
            flen = new int[4];
            Isnull = new bool[4];
            Keyfld = new bool[4];

            fieldName[0] = "IPADD";
            fieldType[0] = "TextData";
            flen[0] = 20;

            fieldName[1] = "System_Name";
            fieldType[1] = "TextData";
            flen[1] = 100;

            fieldName[2] = "SerialNo";
            fieldType[2] = "TextData";
            flen[2] = 50;

            fieldName[3] = "KeyNo";
            fieldType[3] = "TextData";
            flen[3] = 100;


            // Four columns at indexes 0 to 3 give 3.
            Fields = 3;


            Idx_key = new string[0];
            primary_flag = new bool[0];
            unique_flag = new bool[0];
            Idx_name = new string[0];

            NOI = 0;


            data_table = "POS_System_Detail";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);



            //************************


            fieldName = new string[18];
            // TTPOS_TMP_ITEM_Type has eighteen slots and no Keyfld, Isnull or index entries. It
            // carries item, order and bill fields side by side.
            fieldType = new string[18];
            flen = new int[18];
            Isnull = new bool[18];
            Keyfld = new bool[18];

            fieldName[0] = "ITEMID";
            fieldType[0] = "IntegerData";
            flen[0] = 8;

            fieldName[1] = "ITEM_QTY";
            fieldType[1] = "DoubleData";
            flen[1] = 8;

            fieldName[2] = "ITEM_RATE";
            fieldType[2] = "DoubleData";
            flen[2] = 8;



            fieldName[3] = "DISC";
            fieldType[3] = "DoubleData";
            flen[3] = 8;

            fieldName[4] = "TAXID";
            fieldType[4] = "IntegerData";
            flen[4] = 8;

            fieldName[5] = "Remark";
            fieldType[5] = "TextData";
            flen[5] = 50;

            fieldName[6] = "ACT_RATE";
            fieldType[6] = "DoubleData";
            flen[6] = 8;


            fieldName[7] = "ORD_NO";
            fieldType[7] = "TextData";
            flen[7] = 20;


            fieldName[8] = "SN";
            fieldType[8] = "IntegerData";
            flen[8] = 8;

            fieldName[9] = "DISCID";
            fieldType[9] = "IntegerData";
            flen[9] = 10;


            fieldName[10] = "BILL_NO";
            fieldType[10] = "TextData";
            flen[10] = 20;

            fieldName[11] = "Grp";
            fieldType[11] = "IntegerData";
            flen[11] = 8;

            fieldName[12] = "ITEM_TYP";
            fieldType[12] = "TextData";
            flen[12] = 1;


            fieldName[13] = "Extra1";
            fieldType[13] = "TextData";
            flen[13] = 50;


            fieldName[14] = "Extra2";
            fieldType[14] = "TextData";
            flen[14] = 50;

            fieldName[15] = "Extra3";
            fieldType[15] = "TextData";
            flen[15] = 50;


            fieldName[16] = "Comp_Type";
            fieldType[16] = "TextData";
            flen[16] = 50;


            fieldName[17] = "STS";
            fieldType[17] = "TextData";
            flen[17] = 1;


            // Eighteen columns at indexes 0 to 17 give 17.
            Fields = 17;


            Idx_key = new string[0];
            primary_flag = new bool[0];
            unique_flag = new bool[0];
            Idx_name = new string[0];

            NOI = 0;

            data_table = "TTPOS_TMP_ITEM_Type";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);

            //*************************************

            fieldName = new string[6];
            // TTPOS_TMP_SUBITEM_Type holds VARIANTID, ITEMID, SN, ITEM_RATE, ORDER_NO and QTY. Its
            // ORDER_NO name differs from ORD_NO in the item layout above.
            fieldType = new string[6];
            flen = new int[6];
            Isnull = new bool[6];
            Keyfld = new bool[6];


            fieldName[0] = "VARIANTID";
            fieldType[0] = "IntegerData";
            flen[0] = 8;


            fieldName[1] = "ITEMID";
            fieldType[1] = "IntegerData";
            flen[1] = 8;

            fieldName[2] = "SN";
            fieldType[2] = "IntegerData";
            flen[2] = 8;

            fieldName[3] = "ITEM_RATE";
            fieldType[3] = "DoubleData";
            flen[3] = 8;

            fieldName[4] = "ORDER_NO";
            fieldType[4] = "TextData";
            flen[4] = 20;


            fieldName[5] = "QTY";
            fieldType[5] = "DoubleData";
            flen[5] = 8;



            // Six columns at indexes 0 to 5 give 5.
            Fields = 5;


            Idx_key = new string[1];
            primary_flag = new bool[0];
            unique_flag = new bool[0];
            Idx_name = new string[0];

            // NOI is 0, so no index entry is passed for this layout.
            NOI = 0;

            data_table = "TTPOS_TMP_SUBITEM_Type";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);

            //***************************

            fieldName = new string[6];
            // TTPOS_TMP_TAX_TYPE has six columns: TaxCode, TaxName, three DoubleData amounts
            // (Taxable, Tax, Tax_Per) and an IntegerData TaxType.
            fieldType = new string[6];
            flen = new int[6];
            Isnull = new bool[6];
            Keyfld = new bool[6];

            fieldName[0] = "TaxCode";
            fieldType[0] = "TextData";
            flen[0] = 10;

            fieldName[1] = "TaxName";
            fieldType[1] = "TextData";
            flen[1] = 30;

            fieldName[2] = "Taxable";
            fieldType[2] = "DoubleData";
            flen[2] = 8;

            fieldName[3] = "Tax";
            fieldType[3] = "DoubleData";
            flen[3] = 8;

            fieldName[4] = "Tax_Per";
            fieldType[4] = "DoubleData";
            flen[4] = 8;

            fieldName[5] = "TaxType";
            fieldType[5] = "IntegerData";
            flen[5] = 8;


            // Six columns at indexes 0 to 5 give 5.
            Fields = 5;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 0;

            data_table = "TTPOS_TMP_TAX_TYPE";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);

            //**************************************

            fieldName = new string[9];
            // TTPOS_TMP_SETT_Type holds nine settlement columns keyed by nothing. Tender and
            // BillAmt are DoubleData, and ROOM is 20-character text.
            fieldType = new string[9];
            flen = new int[9];
            Isnull = new bool[9];
            Keyfld = new bool[9];


            fieldName[0] = "Bill_No";
            fieldType[0] = "TextData";
            flen[0] = 20;


            fieldName[1] = "Tender";
            fieldType[1] = "DoubleData";
            flen[1] = 8;

            fieldName[2] = "SETT_CODE";
            fieldType[2] = "IntegerData";
            flen[2] = 8;

            fieldName[3] = "CARD_NO";
            fieldType[3] = "TextData";
            flen[3] = 30;

            fieldName[4] = "REMARK";
            fieldType[4] = "TextData";
            flen[4] = 50;

            fieldName[5] = "TYPE";
            fieldType[5] = "TextData";
            flen[5] = 1;

            fieldName[6] = "BillAmt";
            fieldType[6] = "DoubleData";
            flen[6] = 8;

            fieldName[7] = "GuestID";
            fieldType[7] = "IntegerData";
            flen[7] = 8;

            fieldName[8] = "ROOM";
            fieldType[8] = "TextData";
            flen[8] = 20;


            // Nine columns at indexes 0 to 8 give 8.
            Fields = 8;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 0;

            data_table = "TTPOS_TMP_SETT_Type";
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);

            //***************************
            //POS_Data_Log

            fieldName = new string[9];
            // POS_Data_Log has nine columns with no flags or index entries. Module, Operation,
            // Ref_No and Ref_Date come first, followed by POS, Property_ID and three Extra text
            // columns.
            fieldType = new string[9];
            flen = new int[9];
            Isnull = new bool[9];
            Keyfld = new bool[9];


            fieldName[0] = "Module";
            fieldType[0] = "TextData";
            flen[0] = 1;

            fieldName[1] = "Operation";
            fieldType[1] = "TextData";
            flen[1] = 50;


            fieldName[2] = "Ref_No";
            fieldType[2] = "TextData";
            flen[2] = 20;


            fieldName[3] = "Ref_Date";
            fieldType[3] = "DateData";
            flen[3] = 1;

            fieldName[4] = "POS";
            fieldType[4] = "TextData";
            flen[4] = 30;

            fieldName[5] = "Property_ID";
            fieldType[5] = "IntegerData";
            flen[5] = 8;

            fieldName[6] = "Extra1";
            fieldType[6] = "TextData";
            flen[6] = 50;

            fieldName[7] = "Extra2";
            fieldType[7] = "TextData";
            flen[7] = 50;

            fieldName[8] = "Extra3";
            fieldType[8] = "TextData";
            flen[8] = 50;



            // Nine columns at indexes 0 to 8 give 8.
            Fields = 8;


            Idx_key = new string[1];
            primary_flag = new bool[1];
            unique_flag = new bool[1];
            Idx_name = new string[1];

            NOI = 0;

            data_table = "POS_Data_Log";
            // This is the last table processed. createCommonProcedure is called right after it
            // returns, once all the table layouts above have been passed to updateFile.
            updateFile(data_table, Fields, fieldName, fieldType, flen, Isnull,
            Keyfld, NOI, Idx_name, Idx_key, primary_flag, unique_flag);


            //******************************



            createCommonProcedure();

        }


    }



}
