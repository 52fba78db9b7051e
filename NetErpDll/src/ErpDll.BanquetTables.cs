/*
 * Builds the banquet module's database objects on the ErpDll partial class: BanquetTableUpdate
 * describes each table as parallel column arrays, hands them to updateFile, and then builds SQL
 * Server procedure text that it installs through CreateProcedure. All updateFile calls run before
 * the first CreateProcedure call. The procedures share one data path: a workstation stages venues,
 * extras, open items and notes in the POS_BNQ_TMP tables, keyed by Property_ID and IPADD, and the
 * insert and update procedures copy those rows into the transaction tables under one document
 * number. Enquiry, reservation, bill and receipt numbers come from the single POS_BNQ_CONFIG row.
 * Each insert procedure reads the current number, writes it on every row, returns it with a select
 * and only then stores dbo.OrderNo of it back. The bill procedures also compute tax per tax code
 * through dbo.dblTax_Calculation and store the grouped totals in POS_BNQ_TAX_TRN.
 */
namespace NetErpDll
{
    public partial class ErpDll : iErpDll
    {
        /// <summary>
        /// Creates or updates every banquet table, then installs the stored procedures that work on
        /// them. Each table block fills parallel arrays where index i of fN, fT, fL, fNL and pk
        /// describes one column, and hands them to updateFile.
        /// </summary>
        private void BanquetTableUpdate()
        {
            // The configuration table has 11 columns, indexes 0 to 10, so every array here is
            // sized 11.
            string[] fN = new string[11];
            // fT carries a type name for each column index. The names used in this method are
            // IntegerData, LongData, DoubleData, CurrencyData, TextData, MemoData, DateData and
            // BooleanData, and updateFile receives them as plain strings.
            string[] fT = new string[11];
            // fL gives each column's length. TextData lengths such as 10 or 50 set the text width,
            // MemoData uses 0, and most numeric and date columns in this method use 8.
            int[] fL = new int[11];
            // fNL is a per-column flag that stays false for all eleven columns of this table.
            // Later blocks set it on their key columns, and the tax and receipt tables also set it
            // on further columns.
            bool[] fNL = new bool[11];
            // pk is a second per-column flag. In this method it is set only on the ID column of
            // the four detail tables: POS_BNQ_VENUE_TRN, POS_BNQ_ACC_TRN, POS_BNQ_OPEN_TRN and
            // POS_BNQ_MENU_TRN.
            bool[] pk = new bool[11];
            // Column i is described by fN[i], fT[i] and fL[i] together. Inserting a column in the
            // middle means shifting every later index in all five arrays, enlarging the arrays and
            // raising Fields by one.
            fN[0] = "Property_ID";
            // Property_ID is IntegerData with length 8 here, the same type and length it has in
            // every other table of this method.
            fT[0] = "IntegerData"; fL[0] = 8;
            // FP_NO holds the number the next enquiry will receive. InsertFP reads it as the new
            // enquiry's REF_NO and then stores dbo.OrderNo of it back here.
            fN[1] = "FP_NO"; fT[1] = "TextData"; fL[1] = 10;
            // RES_NO is the reservation counter. ADDBOK reads it and advances it the same way.
            fN[2] = "RES_NO"; fT[2] = "TextData"; fL[2] = 10;
            // BILL_NO is the bill counter, read and advanced by INSBILL. UPDATEBILL keeps the
            // number it is given and never touches this column.
            fN[3] = "BILL_NO"; fT[3] = "TextData"; fL[3] = 10;
            // REC_NO is the receipt counter, read and advanced by ADREC. All four counters are
            // 10-character text, so the values that dbo.OrderNo produces have to fit that width.
            fN[4] = "REC_NO"; fT[4] = "TextData"; fL[4] = 10;
            // Pax_TaxStru and HSN_Pax sit beside the counters in the config row. None of the
            // procedures built in this method reads them.
            fN[5] = "Pax_TaxStru";
            fT[5] = "TextData"; fL[5] = 10;
            fN[6] = "HSN_Pax";
            fT[6] = "TextData"; fL[6] = 10;
            // Enq_Format, Res_Format, Bill_Format and Rec_Format are four integer columns that no
            // procedure in this method reads.
            fN[7] = "Enq_Format";
            fT[7] = "IntegerData"; fL[7] = 8;
            fN[8] = "Res_Format";
            fT[8] = "IntegerData"; fL[8] = 8;
            fN[9] = "Bill_Format";
            fT[9] = "IntegerData"; fL[9] = 8;
            fN[10] = "Rec_Format";
            fT[10] = "IntegerData"; fL[10] = 8;
            // Fields holds the highest column index, not the column count: 11 columns give 10.
            // Every block below follows this rule, for example 8 columns give Fields = 7.
            Fields = 10;
            // iN, pk1, nd1 and idx form a second set of parallel arrays, indexed by index number.
            // Entry j gives index j its column list, its two flags and its name, so each array
            // must hold at least NOI entries.
            string[] iN = new string[1];
            bool[] pk1 = new bool[1];
            bool[] nd1 = new bool[1];
            string[] idx = new string[1];
            // NOI is the number of indexes to build. With 0, the one-element idx, iN, pk1 and nd1
            // arrays are passed but left empty.
            NOI = 0;
            // This is a single-row table. The numbering procedures read FP_NO, RES_NO, BILL_NO and
            // REC_NO from it and update it with no WHERE clause, so a second row would break both
            // the read and the update.
            data_table = "POS_BNQ_CONFIG";
            // Every block ends with the same twelve-argument call. Only the array contents,
            // Fields, NOI and data_table differ from table to table.
            updateFile(data_table, Fields, fN, fT, fL, fNL, pk, NOI, idx, iN, pk1, nd1);
            // Each block replaces the arrays with fresh ones sized to its own column count.
            // Reusing the old arrays would carry over stale names and flags from the previous
            // table.
            fN = new string[8];
            fT = new string[8];
            fL = new int[8];
            fNL = new bool[8];
            pk = new bool[8];
            // The venue master holds one row per venue code per property. V_CODE is 10 characters,
            // the same width as VCODE in the staging table and VENUE in POS_BNQ_VENUE_TRN.
            fN[0] = "Property_ID";
            fT[0] = "IntegerData"; fL[0] = 8; fNL[0] = true;
            fN[1] = "V_CODE"; fT[1] = "TextData"; fL[1] = 10; fNL[1] = true;
            fN[2] = "V_NAME"; fT[2] = "TextData"; fL[2] = 50;
            // V_Rate is stored as DoubleData. The bill procedures take each venue's rate from the
            // staged RATE column, not from this master.
            fN[3] = "V_Rate"; fT[3] = "DoubleData"; fL[3] = 8;
            // TaxStru is 8 characters in the masters. The staging and venue transaction TAX_STRU
            // columns are 10.
            fN[4] = "TaxStru"; fT[4] = "TextData"; fL[4] = 8;
            fN[5] = "Remark"; fT[5] = "TextData"; fL[5] = 200;
            // Status is a single character in every master of this method.
            fN[6] = "Status"; fT[6] = "TextData"; fL[6] = 1;
            // HSN is 10 characters, the same width as HSN_Pax in the config table.
            fN[7] = "HSN"; fT[7] = "TextData"; fL[7] = 10;
            Fields = 7;
            iN = new string[1];
            pk1 = new bool[1];
            nd1 = new bool[1];
            idx = new string[1];
            // One composite index on property and code. Both key columns are marked in fNL, and
            // pk1 and nd1 are set for this index.
            NOI = 1;
            // Each indexed table passes its own index name in idx[0], and iN[0] then lists that
            // index's columns.
            idx[0] = "POS_BNQ_VENUE_MST_INDX";
            // iN takes a comma-separated column list. Every name in it must match an fN entry
            // exactly.
            iN[0] = "Property_ID,V_CODE";
            // Every block in this method that builds an index sets both pk1[0] and nd1[0] to true.
            pk1[0] = true; nd1[0] = true;
            // data_table, Fields and NOI are class members, not locals. Each block reassigns them
            // before its updateFile call.
            data_table = "POS_BNQ_VENUE_MST";
            // The procedures copy venue codes as text and do not check them against this master.
            updateFile(data_table, Fields, fN, fT, fL, fNL, pk, NOI, idx, iN, pk1, nd1);
            fN = new string[8];
            fT = new string[8];
            fL = new int[8];
            fNL = new bool[8];
            pk = new bool[8];
            // The extras master is keyed by Property_ID and A_CODE. A_CODE is 6 characters, while
            // the ACCCODE columns that receive extras codes in the staging and transaction tables
            // are 10.
            fN[0] = "Property_ID";
            fT[0] = "IntegerData"; fL[0] = 8; fNL[0] = true;
            fN[1] = "A_CODE"; fT[1] = "TextData"; fL[1] = 6; fNL[1] = true;
            fN[2] = "A_NAME"; fT[2] = "TextData"; fL[2] = 50;
            // A_Rate is DoubleData. The procedures take each extra's rate from the staged RATE
            // column instead.
            fN[3] = "A_Rate"; fT[3] = "DoubleData"; fL[3] = 8;
            fN[4] = "TaxStru"; fT[4] = "TextData"; fL[4] = 8;
            fN[5] = "Remark"; fT[5] = "TextData"; fL[5] = 200;
            fN[6] = "Status"; fT[6] = "TextData"; fL[6] = 1;
            fN[7] = "HSN"; fT[7] = "TextData"; fL[7] = 10;
            Fields = 7;
            iN = new string[1];
            pk1 = new bool[1];
            nd1 = new bool[1];
            idx = new string[1];
            NOI = 1;
            idx[0] = "POS_BNQ_ACC_MST_INDX";
            iN[0] = "Property_ID,A_CODE";
            pk1[0] = true; nd1[0] = true;
            data_table = "POS_BNQ_ACC_MST";
            updateFile(data_table, Fields, fN, fT, fL, fNL, pk, NOI, idx, iN, pk1, nd1);
            // Open items share the same column layout as the extras master, apart from the code
            // and name columns.
            fN = new string[8];
            fT = new string[8];
            fL = new int[8];
            fNL = new bool[8];
            pk = new bool[8];
            // The open-items master is keyed by Property_ID and O_CODE. The open-item transaction
            // rows store this code in OPENCODE.
            fN[0] = "Property_ID";
            fT[0] = "IntegerData"; fL[0] = 8; fNL[0] = true;
            // O_CODE is 6 characters, while OPENCODE in POS_BNQ_OPEN_TRN takes 10.
            fN[1] = "O_CODE"; fT[1] = "TextData"; fL[1] = 6; fNL[1] = true;
            fN[2] = "O_NAME"; fT[2] = "TextData"; fL[2] = 50;
            fN[3] = "O_Rate"; fT[3] = "DoubleData"; fL[3] = 8;
            fN[4] = "TaxStru"; fT[4] = "TextData"; fL[4] = 8;
            fN[5] = "Remark"; fT[5] = "TextData"; fL[5] = 200;
            fN[6] = "Status"; fT[6] = "TextData"; fL[6] = 1;
            fN[7] = "HSN"; fT[7] = "TextData"; fL[7] = 10;
            Fields = 7;
            iN = new string[1];
            pk1 = new bool[1];
            nd1 = new bool[1];
            idx = new string[1];
            NOI = 1;
            idx[0] = "POS_BNQ_OPEN_MST_INDX";
            iN[0] = "Property_ID,O_CODE";
            pk1[0] = true; nd1[0] = true;
            data_table = "POS_BNQ_OPEN_MST";
            updateFile(data_table, Fields, fN, fT, fL, fNL, pk, NOI, idx, iN, pk1, nd1);
            fN = new string[5];
            fT = new string[5];
            fL = new int[5];
            fNL = new bool[5];
            pk = new bool[5];
            // The function master is keyed by Property_ID and F_CODE. F_CODE is 10 characters,
            // matching Fun_Code in POS_BNQ_Tran and Func in both venue tables.
            fN[0] = "Property_ID";
            fT[0] = "IntegerData"; fL[0] = 8; fNL[0] = true;
            fN[1] = "F_CODE"; fT[1] = "TextData"; fL[1] = 10; fNL[1] = true;
            // F_NAME is 60 characters, wider than the 50 used by every other master's name column
            // in this method.
            fN[2] = "F_NAME"; fT[2] = "TextData"; fL[2] = 60;
            fN[3] = "Remark";
            fT[3] = "TextData"; fL[3] = 200;
            fN[4] = "Status";
            fT[4] = "TextData"; fL[4] = 1;
            Fields = 4;
            iN = new string[1];
            pk1 = new bool[1];
            nd1 = new bool[1];
            idx = new string[1];
            NOI = 1;
            idx[0] = "POS_BNQ_FUNCTION_MST_INDX";
            iN[0] = "Property_ID,F_CODE";
            pk1[0] = true; nd1[0] = true;
            data_table = "POS_BNQ_FUNCTION_MST";
            updateFile(data_table, Fields, fN, fT, fL, fNL, pk, NOI, idx, iN, pk1, nd1);
            fN = new string[6];
            fT = new string[6];
            fL = new int[6];
            fNL = new bool[6];
            pk = new bool[6];
            // The group master is keyed by Property_ID and G_CODE. Categories refer to a group
            // through their C_GROUP column.
            fN[0] = "Property_ID"; fT[0] = "IntegerData";
            fL[0] = 8; fNL[0] = true;
            fN[1] = "G_CODE"; fT[1] = "TextData"; fL[1] = 6; fNL[1] = true;
            fN[2] = "G_NAME"; fT[2] = "TextData"; fL[2] = 50;
            // G_order is an integer sort position. No procedure in this method reads it.
            fN[3] = "G_order"; fT[3] = "IntegerData"; fL[3] = 8;
            fN[4] = "G_Remark"; fT[4] = "TextData"; fL[4] = 50;
            fN[5] = "Status"; fT[5] = "TextData"; fL[5] = 1;
            Fields = 5;
            iN = new string[1];
            pk1 = new bool[1];
            nd1 = new bool[1];
            idx = new string[1];
            NOI = 1;
            idx[0] = "POS_BNQ_Group_MST_INDX";
            iN[0] = "Property_ID,G_CODE";
            pk1[0] = true; nd1[0] = true;
            data_table = "POS_BNQ_GROUP_MST";
            updateFile(data_table, Fields, fN, fT, fL, fNL, pk, NOI, idx, iN, pk1, nd1);
            fN = new string[7];
            fT = new string[7];
            fL = new int[7];
            fNL = new bool[7];
            pk = new bool[7];
            // The category master is keyed by Property_ID and C_CODE, and each category names its
            // group in C_GROUP.
            fN[0] = "Property_ID"; fT[0] = "IntegerData";
            fL[0] = 8; fNL[0] = true;
            fN[1] = "C_CODE"; fT[1] = "TextData"; fL[1] = 6; fNL[1] = true;
            fN[2] = "C_NAME"; fT[2] = "TextData"; fL[2] = 50;
            // C_GROUP is 6 characters, the width of G_CODE in the group master.
            fN[3] = "C_GROUP"; fT[3] = "TextData"; fL[3] = 6;
            fN[4] = "C_order"; fT[4] = "IntegerData"; fL[4] = 8;
            fN[5] = "C_Remark"; fT[5] = "TextData"; fL[5] = 50;
            fN[6] = "Status"; fT[6] = "TextData"; fL[6] = 1;
            Fields = 6;
            iN = new string[1];
            pk1 = new bool[1];
            nd1 = new bool[1];
            idx = new string[1];
            NOI = 1;
            idx[0] = "POS_BNQ_CATEGORY_MST_INDX";
            iN[0] = "Property_ID,C_CODE";
            pk1[0] = true; nd1[0] = true;
            data_table = "POS_BNQ_CATEGORY_MST";
            updateFile(data_table, Fields, fN, fT, fL, fNL, pk, NOI, idx, iN, pk1, nd1);
            fN = new string[7];
            fT = new string[7];
            fL = new int[7];
            fNL = new bool[7];
            pk = new bool[7];
            // The item master is keyed by Property_ID and I_CODE.
            fN[0] = "Property_ID";
            fT[0] = "IntegerData"; fL[0] = 8; fNL[0] = true;
            fN[1] = "I_CODE"; fT[1] = "TextData"; fL[1] = 6; fNL[1] = true;
            fN[2] = "I_NAME"; fT[2] = "TextData"; fL[2] = 50;
            // Category is 6 characters, the width of C_CODE in the category master.
            fN[3] = "Category"; fT[3] = "TextData"; fL[3] = 6;
            // I_Order is an integer position, like G_order and C_order in the two masters above.
            // None of the three is read by the procedures here.
            fN[4] = "I_Order"; fT[4] = "IntegerData"; fL[4] = 8;
            fN[5] = "Remark"; fT[5] = "TextData"; fL[5] = 50;
            fN[6] = "Status"; fT[6] = "TextData"; fL[6] = 1;
            Fields = 6;
            iN = new string[1];
            pk1 = new bool[1];
            nd1 = new bool[1];
            idx = new string[1];
            NOI = 1;
            idx[0] = "POS_BNQ_ITEM_MST_INDX";
            iN[0] = "Property_ID,I_CODE";
            pk1[0] = true; nd1[0] = true;
            data_table = "POS_BNQ_ITEM_MST";
            updateFile(data_table, Fields, fN, fT, fL, fNL, pk, NOI, idx, iN, pk1, nd1);
            fN = new string[6];
            fT = new string[6];
            fL = new int[6];
            fNL = new bool[6];
            pk = new bool[6];
            // In the menu master, each row pairs a menu CODE with one ItemCode under a property.
            fN[0] = "Property_ID";
            fT[0] = "IntegerData"; fL[0] = 8; fNL[0] = true;
            // CODE is 10 characters, the width of the MENU column in POS_BNQ_Tran and the Menu
            // columns in both venue tables.
            fN[1] = "CODE"; fT[1] = "TextData"; fL[1] = 10; fNL[1] = true;
            fN[2] = "NAME"; fT[2] = "TextData"; fL[2] = 50;
            fN[3] = "Remark"; fT[3] = "TextData"; fL[3] = 50;
            fN[4] = "Status"; fT[4] = "TextData"; fL[4] = 1;
            // ItemCode is declared after the general columns but belongs to the key. A menu code
            // keeps one row per item, so one menu spans several rows.
            fN[5] = "ItemCode"; fT[5] = "TextData";
            // ItemCode is 6 characters, the width of I_CODE in the item master.
            fL[5] = 6; fNL[5] = true;
            // Fields is 5 because ItemCode sits at index 5, the last of six columns.
            Fields = 5;
            iN = new string[1];
            pk1 = new bool[1];
            nd1 = new bool[1];
            idx = new string[1];
            NOI = 1;
            idx[0] = "POS_BNQ_MENU_MST_INDX";
            // The key includes ItemCode because the same menu CODE repeats once for each item it
            // contains.
            iN[0] = "Property_ID,CODE,ItemCode";
            pk1[0] = true; nd1[0] = true;
            data_table = "POS_BNQ_MENU_MST";
            updateFile(data_table, Fields, fN, fT, fL, fNL, pk, NOI, idx, iN, pk1, nd1);
            fN = new string[18];
            fT = new string[18];
            fL = new int[18];
            fNL = new bool[18];
            pk = new bool[18];
            // POS_BNQ_Tran holds the header of every enquiry, reservation and bill. Detail rows in
            // the venue, extras and open-item tables match a header through REFNO and the matching
            // Flag letter.
            fN[0] = "Property_ID"; fT[0] = "IntegerData"; fL[0] = 8; fNL[0] = true;
            // REF_NO is 10 characters, the width of the counter columns it is filled from.
            fN[1] = "REF_NO"; fT[1] = "TextData"; fL[1] = 10; fNL[1] = true;
            // TRN_TYP separates the document kinds that share this table. The procedures below
            // write 'E' for enquiries, 'R' for reservations and 'B' for bills.
            fN[2] = "TRN_TYP"; fT[2] = "TextData"; fL[2] = 1; fNL[2] = true;
            // DT is the document date. The procedures also copy it into each detail row's REFDATE,
            // and BIDP purges headers by it.
            fN[3] = "DT"; fT[3] = "DateData"; fL[3] = 8;
            fN[4] = "GuestID"; fT[4] = "IntegerData"; fL[4] = 20;
            fN[5] = "CompID"; fT[5] = "TextData"; fL[5] = 20;
            // Fun_Code holds the document's function code, up to 10 characters.
            fN[6] = "Fun_Code"; fT[6] = "TextData"; fL[6] = 10;
            // STS is one character. The insert procedures set it from @STS, ADDBOK and the bill
            // procedures set it to 'B' on the earlier document they were raised from, and
            // BNQBILLCANCEL sets 'C' on bill headers.
            fN[7] = "STS"; fT[7] = "TextData"; fL[7] = 1;
            // TRN_NO links a document to the one it was raised from. A reservation stores its
            // enquiry number here, and a bill stores its reservation number.
            fN[8] = "TRN_NO"; fT[8] = "TextData"; fL[8] = 10;
            // The four insert statements in this method that write headers all store Status as an
            // empty string.
            fN[9] = "Status"; fT[9] = "TextData"; fL[9] = 1;
            // Remark1 takes the caller's @remark, and Remark2 is inserted empty.
            fN[10] = "Remark1"; fT[10] = "TextData"; fL[10] = 50;
            fN[11] = "Remark2"; fT[11] = "TextData"; fL[11] = 50;
            // TOTAL, Taxes and Discount are inserted as 0 for enquiries. ADDBOK stores the
            // caller's @Total, and the bill procedures store the sums they compute over all lines.
            fN[12] = "TOTAL"; fT[12] = "DoubleData"; fL[12] = 8;
            fN[13] = "Taxes"; fT[13] = "DoubleData"; fL[13] = 8;
            // On bills, Discount receives @totaldisc, an amount of money rather than a percentage.
            fN[14] = "Discount"; fT[14] = "DoubleData"; fL[14] = 8;
            // UID is the user id passed to each procedure. INCH takes the @Inch or @INCH
            // parameter.
            fN[15] = "UID"; fT[15] = "TextData"; fL[15] = 10;
            fN[16] = "INCH"; fT[16] = "TextData"; fL[16] = 10;
            // MENU is the document's menu code, 10 characters wide like CODE in the menu master.
            fN[17] = "MENU"; fT[17] = "TextData"; fL[17] = 10;
            Fields = 17;
            iN = new string[1];
            pk1 = new bool[1];
            nd1 = new bool[1];
            idx = new string[1];
            NOI = 1;
            idx[0] = "POS_BNQ_Tran_INDX";
            // The same REF_NO can appear once for each TRN_TYP, because enquiry, reservation and
            // bill numbers come from separate counters.
            iN[0] = "Property_ID,REF_NO,TRN_TYP";
            pk1[0] = true; nd1[0] = true;
            data_table = "POS_BNQ_Tran";
            updateFile(data_table, Fields, fN, fT, fL, fNL, pk, NOI, idx, iN, pk1, nd1);
            fN = new string[18];
            fT = new string[18];
            fL = new int[18];
            fNL = new bool[18];
            pk = new bool[18];
            // This is a per-workstation staging table. Every procedure filters it by Property_ID
            // and IPADD, so rows from other terminals are never picked up.
            fN[0] = "IPADD";
            // IPADD is 20 characters, and every procedure here that takes an @IPADD parameter
            // declares it as nvarchar(20) to match.
            fT[0] = "TextData"; fL[0] = 20;
            // VCODE is the venue code. It becomes VENUE in POS_BNQ_VENUE_TRN.
            fN[1] = "VCODE"; fT[1] = "TextData"; fL[1] = 10;
            // FUN_DAT, FROM_TIME and TO_TIME are copied unchanged into the same-named columns of
            // the venue transaction.
            fN[2] = "FUN_DAT"; fT[2] = "DateData"; fL[2] = 8;
            fN[3] = "FROM_TIME"; fT[3] = "DateData"; fL[3] = 8;
            fN[4] = "TO_TIME"; fT[4] = "DateData"; fL[4] = 8;
            // RATE is the venue charge. The bill procedures add it to the total once per row and
            // take its discount as RATE times Disc divided by 100.
            fN[5] = "RATE"; fT[5] = "DoubleData"; fL[5] = 8;
            fN[6] = "TAX_STRU"; fT[6] = "TextData"; fL[6] = 10;
            fN[7] = "Property_ID"; fT[7] = "IntegerData"; fL[7] = 8;
            fN[8] = "Remark"; fT[8] = "TextData"; fL[8] = 50;
            // Disc is a percentage. A staged value of 10 on a RATE of 8000 gives a discount of 800
            // in the bill procedures.
            fN[9] = "Disc"; fT[9] = "DoubleData"; fL[9] = 8;
            fN[10] = "Func"; fT[10] = "TextData"; fL[10] = 10;
            // Pax and Pax_Charge make up the per-person part of a venue row. The bill procedures
            // use Pax times Pax_Charge as its base.
            fN[11] = "Pax"; fT[11] = "IntegerData"; fL[11] = 8;
            fN[12] = "Pax_Charge"; fT[12] = "DoubleData"; fL[12] = 8;
            // Pax_Taxstr is the tax structure applied to the per-person base. TAX_STRU is the one
            // applied to RATE.
            fN[13] = "Pax_Taxstr"; fT[13] = "TextData"; fL[13] = 10;
            fN[14] = "Menu"; fT[14] = "TextData"; fL[14] = 10;
            // MemoData columns have no length limit, so fL is 0. The procedures move these values
            // through nvarchar(MAX) variables.
            fN[15] = "Menu_Items"; fT[15] = "MemoData"; fL[15] = 0;
            fN[16] = "Menu_Remark"; fT[16] = "MemoData"; fL[16] = 0;
            // Pax_Disc is the percentage discount on the per-person base. InsertFP stores 0 in its
            // place, while ADDBOK, UPDATEBOK and both bill procedures copy the staged value.
            fN[17] = "Pax_Disc"; fT[17] = "DoubleData"; fL[17] = 8;
            Fields = 17;
            iN = new string[1];
            pk1 = new bool[1];
            nd1 = new bool[1];
            idx = new string[1];
            NOI = 0;
            // The staging table has no index (NOI = 0), so duplicate staging rows are allowed and
            // are all copied.
            data_table = "POS_BNQ_TMP_VENUE_MST";
            updateFile(data_table, Fields, fN, fT, fL, fNL, pk, NOI, idx, iN, pk1, nd1);
            fN = new string[9];
            fT = new string[9];
            fL = new int[9];
            fNL = new bool[9];
            pk = new bool[9];
            // Extras and open items for a workstation are staged together in this table. IPADD and
            // Property_ID scope the rows, and FLAG picks the target table.
            fN[0] = "IPADD";
            fT[0] = "TextData"; fL[0] = 20;
            // ACCCODE holds either an extras code or an open-item code, depending on FLAG. For 'O'
            // rows the value lands in OPENCODE.
            fN[1] = "ACCCODE"; fT[1] = "TextData"; fL[1] = 10;
            // QTY multiplies RATE in the bill procedures' tax and discount figures. For example,
            // QTY 3 at RATE 200 gives a base of 600.
            fN[2] = "QTY"; fT[2] = "DoubleData"; fL[2] = 8;
            fN[3] = "RATE"; fT[3] = "DoubleData"; fL[3] = 8;
            fN[4] = "TAX_STRU"; fT[4] = "TextData"; fL[4] = 10;
            // FLAG splits the shared staging rows. 'A' rows go to POS_BNQ_ACC_TRN, and 'O' rows go
            // to POS_BNQ_OPEN_TRN.
            fN[5] = "FLAG"; fT[5] = "TextData"; fL[5] = 1;
            fN[6] = "Property_ID"; fT[6] = "IntegerData"; fL[6] = 8;
            fN[7] = "Remark"; fT[7] = "TextData"; fL[7] = 50;
            // In the bill procedures, Disc is a percentage of RATE times QTY. The enquiry
            // procedures do not read it and store 0 instead.
            fN[8] = "Disc"; fT[8] = "DoubleData"; fL[8] = 8;
            Fields = 8;
            iN = new string[1];
            pk1 = new bool[1];
            nd1 = new bool[1];
            idx = new string[1];
            NOI = 0;
            data_table = "POS_BNQ_TMP_OTHER_MST";
            updateFile(data_table, Fields, fN, fT, fL, fNL, pk, NOI, idx, iN, pk1, nd1);
            fN = new string[22];
            fT = new string[22];
            fL = new int[22];
            fNL = new bool[22];
            pk = new bool[22];
            // Venue transaction lines for all three document stages share this table and are told
            // apart by REFNO and Flag.
            fN[0] = "Property_ID";
            fT[0] = "IntegerData"; fL[0] = 8; fNL[0] = true;
            fN[1] = "ID";
            // ID is LongData and, besides Property_ID, the only column in this table's index. The
            // insert statements below list no ID column.
            fT[1] = "LongData"; fL[1] = 8; fNL[1] = true;
            // ID is the only column marked in pk. The detail rows are keyed by Property_ID and ID,
            // not by REFNO, so one document can have any number of lines.
            pk[1] = true;
            // REFNO stores the REF_NO of the header the line belongs to.
            fN[2] = "REFNO"; fT[2] = "TextData"; fL[2] = 10;
            // REFDATE repeats the header date, and BIDP purges venue lines by this column.
            fN[3] = "REFDATE"; fT[3] = "DateData"; fL[3] = 8;
            fN[4] = "VENUE"; fT[4] = "TextData"; fL[4] = 10;
            fN[5] = "FUN_DAT"; fT[5] = "DateData"; fL[5] = 8;
            fN[6] = "FROM_TIME"; fT[6] = "DateData"; fL[6] = 8;
            fN[7] = "TO_TIME"; fT[7] = "DateData"; fL[7] = 8;
            // RATE, TAX_STRU and Disc keep the staged values, except that enquiry lines store Disc
            // as 0.
            fN[8] = "RATE"; fT[8] = "DoubleData"; fL[8] = 8;
            fN[9] = "TAX_STRU"; fT[9] = "TextData"; fL[9] = 10;
            // Flag records which document stage the line belongs to, 'E', 'R' or 'B'. The update
            // procedures delete and rebuild lines by REFNO and Flag.
            fN[10] = "Flag"; fT[10] = "TextData"; fL[10] = 1;
            fN[11] = "Remark"; fT[11] = "TextData"; fL[11] = 50;
            fN[12] = "Disc"; fT[12] = "DoubleData"; fL[12] = 8;
            fN[13] = "Func"; fT[13] = "TextData"; fL[13] = 10;
            // STS is set to 'B' on enquiry and reservation venue lines once they have been
            // converted. The bill procedures also write 'B' on their own lines.
            fN[14] = "STS"; fT[14] = "TextData"; fL[14] = 1;
            fN[15] = "Pax"; fT[15] = "IntegerData"; fL[15] = 8;
            fN[16] = "Pax_Charge"; fT[16] = "DoubleData"; fL[16] = 1;
            fN[17] = "Pax_TaxStr"; fT[17] = "TextData"; fL[17] = 10;
            // Menu and the two MemoData columns carry the staged menu code, item list and menu
            // remark unchanged.
            fN[18] = "Menu"; fT[18] = "TextData"; fL[18] = 10;
            fN[19] = "Menu_Items"; fT[19] = "MemoData"; fL[19] = 0;
            fN[20] = "Menu_Remark"; fT[20] = "MemoData"; fL[20] = 0;
            fN[21] = "Pax_Disc"; fT[21] = "DoubleData"; fL[21] = 8;
            Fields = 21;
            iN = new string[1];
            pk1 = new bool[1];
            nd1 = new bool[1];
            idx = new string[1];
            NOI = 1;
            idx[0] = "POS_BNQ_VENUE_TrN_INDX";
            iN[0] = "Property_ID,ID";
            pk1[0] = true; nd1[0] = true;
            data_table = "POS_BNQ_VENUE_TRN";
            updateFile(data_table, Fields, fN, fT, fL, fNL, pk, NOI, idx, iN, pk1, nd1);
            fN = new string[12];
            fT = new string[12];
            fL = new int[12];
            fNL = new bool[12];
            pk = new bool[12];
            // The extras lines for every stage are keyed by Property_ID and ID, like the venue
            // lines.
            fN[0] = "Property_ID"; fT[0] = "IntegerData";
            fL[0] = 8; fNL[0] = true;
            fN[1] = "ID"; fT[1] = "LongData"; fL[1] = 8; fNL[1] = true;
            pk[1] = true;
            fN[2] = "REFNO"; fT[2] = "TextData"; fL[2] = 10;
            fN[3] = "REFDATE"; fT[3] = "DateData"; fL[3] = 8;
            // ACCCODE is 10 characters, matching the staging column it is copied from.
            fN[4] = "ACCCODE"; fT[4] = "TextData"; fL[4] = 10;
            fN[5] = "QTY"; fT[5] = "DoubleData"; fL[5] = 8;
            fN[6] = "RATE"; fT[6] = "DoubleData"; fL[6] = 8;
            fN[7] = "TAX_STRU"; fT[7] = "TextData"; fL[7] = 8;
            fN[8] = "FLAG"; fT[8] = "TextData"; fL[8] = 1;
            fN[9] = "Remark"; fT[9] = "TextData"; fL[9] = 50;
            fN[10] = "Disc"; fT[10] = "DoubleData"; fL[10] = 8;
            // InsertFP leaves Taxes out of its extras insert, UpdateFP, ADDBOK and UPDATEBOK write
            // 0, and the bill procedures write @taxes.
            fN[11] = "Taxes"; fT[11] = "DoubleData"; fL[11] = 8;
            Fields = 11;
            iN = new string[1];
            pk1 = new bool[1];
            nd1 = new bool[1];
            idx = new string[1];
            NOI = 1;
            idx[0] = "POS_BNQ_ACC_TrN_INDX";
            iN[0] = "Property_ID,ID";
            pk1[0] = true; nd1[0] = true;
            data_table = "POS_BNQ_ACC_TRN";
            updateFile(data_table, Fields, fN, fT, fL, fNL, pk, NOI, idx, iN, pk1, nd1);
            fN = new string[12];
            fT = new string[12];
            fL = new int[12];
            fNL = new bool[12];
            pk = new bool[12];
            // The open-item lines have the same layout as the extras lines, except that the code
            // column is OPENCODE.
            fN[0] = "Property_ID"; fT[0] = "IntegerData";
            fL[0] = 8; fNL[0] = true;
            fN[1] = "ID"; fT[1] = "LongData"; fL[1] = 8; fNL[1] = true;
            pk[1] = true;
            fN[2] = "REFNO"; fT[2] = "TextData"; fL[2] = 10;
            fN[3] = "REFDATE"; fT[3] = "DateData"; fL[3] = 8;
            // OPENCODE receives the staged ACCCODE of 'O' rows.
            fN[4] = "OPENCODE"; fT[4] = "TextData"; fL[4] = 10;
            fN[5] = "QTY"; fT[5] = "DoubleData"; fL[5] = 8;
            fN[6] = "RATE"; fT[6] = "DoubleData"; fL[6] = 8;
            fN[7] = "TAX_STRU"; fT[7] = "TextData"; fL[7] = 8;
            fN[8] = "FLAG"; fT[8] = "TextData"; fL[8] = 1;
            fN[9] = "Remark"; fT[9] = "TextData"; fL[9] = 50;
            fN[10] = "Disc"; fT[10] = "DoubleData"; fL[10] = 8;
            fN[11] = "Taxes"; fT[11] = "DoubleData"; fL[11] = 8;
            Fields = 11;
            iN = new string[1];
            pk1 = new bool[1];
            nd1 = new bool[1];
            idx = new string[1];
            NOI = 1;
            idx[0] = "POS_BNQ_OPEN_TrN_INDX";
            iN[0] = "Property_ID,ID";
            pk1[0] = true; nd1[0] = true;
            data_table = "POS_BNQ_OPEN_TRN";
            updateFile(data_table, Fields, fN, fT, fL, fNL, pk, NOI, idx, iN, pk1, nd1);
            fN = new string[6];
            fT = new string[6];
            fL = new int[6];
            fNL = new bool[6];
            pk = new bool[6];
            // Menu item lines per document, keyed by Property_ID and ID. No procedure in this
            // method writes to this table.
            fN[0] = "Property_ID";
            fT[0] = "IntegerData"; fL[0] = 8; fNL[0] = true;
            fN[1] = "ID";
            fT[1] = "LongData"; fL[1] = 8; fNL[1] = true;
            pk[1] = true;
            fN[2] = "REFNO"; fT[2] = "TextData"; fL[2] = 10;
            fN[3] = "REFDATE"; fT[3] = "DateData"; fL[3] = 8;
            // ITEMCODE is 10 characters, wider than the 6-character ItemCode in the menu master.
            fN[4] = "ITEMCODE"; fT[4] = "TextData"; fL[4] = 10;
            fN[5] = "FLAG"; fT[5] = "TextData"; fL[5] = 1;
            Fields = 5;
            iN = new string[1];
            pk1 = new bool[1];
            nd1 = new bool[1];
            idx = new string[1];
            NOI = 1;
            idx[0] = "POS_BNQ_MENU_TrN_INDX";
            iN[0] = "Property_ID,ID";
            pk1[0] = true; nd1[0] = true;
            data_table = "POS_BNQ_MENU_TRN";
            updateFile(data_table, Fields, fN, fT, fL, fNL, pk, NOI, idx, iN, pk1, nd1);
            fN = new string[6];
            fT = new string[6];
            fL = new int[6];
            fNL = new bool[6];
            pk = new bool[6];
            // Reservation notes, one row per Property_ID and REF_NO.
            fN[0] = "Property_ID";
            fT[0] = "IntegerData"; fL[0] = 8; fNL[0] = true;
            // There is one note row per reservation number. ADDBOK and UPDATEBOK copy it from the
            // staging note table.
            fN[1] = "REF_NO"; fT[1] = "TextData";
            fL[1] = 10; fNL[1] = true;
            // Note1 to Note4 are MemoData with length 0, so no note has a length cap.
            fN[2] = "Note1"; fT[2] = "MemoData"; fL[2] = 0;
            fN[3] = "Note2"; fT[3] = "MemoData"; fL[3] = 0;
            fN[4] = "Note3"; fT[4] = "MemoData"; fL[4] = 0;
            fN[5] = "Note4"; fT[5] = "MemoData"; fL[5] = 0;
            Fields = 5;
            iN = new string[1];
            pk1 = new bool[1];
            nd1 = new bool[1];
            idx = new string[1];
            NOI = 1;
            idx[0] = "POS_BNQ_RES_NOTE_INDX";
            iN[0] = "Property_ID,REF_NO";
            pk1[0] = true; nd1[0] = true;
            data_table = "POS_BNQ_RES_NOTE";
            updateFile(data_table, Fields, fN, fT, fL, fNL, pk, NOI, idx, iN, pk1, nd1);
            fN = new string[6];
            fT = new string[6];
            fL = new int[6];
            fNL = new bool[6];
            pk = new bool[6];
            // The staging notes table has no REF_NO. Rows are tied to a workstation through IPADD,
            // and ADDBOK and UPDATEBOK pick them up from there.
            fN[0] = "Property_ID"; fT[0] = "IntegerData";
            fL[0] = 8; fNL[0] = true;
            fN[1] = "IPADD"; fT[1] = "TextData"; fL[1] = 20;
            fN[2] = "Note1"; fT[2] = "MemoData"; fL[2] = 0;
            fN[3] = "Note2"; fT[3] = "MemoData"; fL[3] = 0;
            fN[4] = "Note3"; fT[4] = "MemoData"; fL[4] = 0;
            fN[5] = "Note4"; fT[5] = "MemoData"; fL[5] = 0;
            Fields = 5;
            iN = new string[1];
            pk1 = new bool[1];
            nd1 = new bool[1];
            idx = new string[1];
            NOI = 0;
            // This is the staging copy of the notes, scoped by IPADD like the other staging
            // tables.
            data_table = "POS_BNQ_TMP_RES_NOTE";
            updateFile(data_table, Fields, fN, fT, fL, fNL, pk, NOI, idx, iN, pk1, nd1);
            fN = new string[8];
            fT = new string[8];
            fL = new int[8];
            fNL = new bool[8];
            pk = new bool[8];
            // Tax totals for bills, one row per tax code per bill and date.
            fN[0] = "PROPERTY_ID"; fT[0] = "IntegerData";
            fL[0] = 8; fNL[0] = true;
            // DT is the bill date, and BIDP purges tax rows by it.
            fN[1] = "DT"; fT[1] = "DateData"; fL[1] = 8; fNL[1] = true;
            fN[2] = "BILL_NO"; fT[2] = "TextData";
            fL[2] = 10; fNL[2] = true;
            // TAXCODE receives the taxcode grouped from #temp in the bill procedures.
            fN[3] = "TAXCODE"; fT[3] = "TextData";
            fL[3] = 8; fNL[3] = true;
            // Tax totals use CurrencyData. The bill procedures sum taxable amount and tax per tax
            // code in money variables before inserting them here.
            fN[4] = "TAXONAMT"; fT[4] = "CurrencyData";
            fL[4] = 8; fNL[4] = true;
            // TAXAMT receives the summed tax for the code.
            fN[5] = "TAXAMT"; fT[5] = "CurrencyData";
            fL[5] = 8; fNL[5] = true;
            // TAXEDIT is a BooleanData flag with length 0. Both bill procedures insert 0 into it.
            fN[6] = "TAXEDIT"; fT[6] = "BooleanData"; fL[6] = 0;
            // Flag is 'B' on every row the bill procedures insert.
            fN[7] = "Flag"; fT[7] = "TextData"; fL[7] = 1;
            fNL[7] = true;
            Fields = 7;
            iN = new string[1];
            pk1 = new bool[1];
            nd1 = new bool[1];
            idx = new string[1];
            NOI = 1;
            idx[0] = "POS_BNQ_TAX_TRN_INDX";
            // The unique key allows only one row per bill, date, tax code and Flag. The bill
            // procedures therefore group the per-line tax rows by tax code before inserting.
            iN[0] = "PROPERTY_ID,DT,BILL_NO,TAXCODE,Flag";
            pk1[0] = true; nd1[0] = true;
            data_table = "POS_BNQ_TAX_TRN";
            updateFile(data_table, Fields, fN, fT, fL, fNL, pk, NOI, idx, iN, pk1, nd1);
            fN = new string[16];
            fT = new string[16];
            fL = new int[16];
            fNL = new bool[16];
            pk = new bool[16];
            // The receipts table has one row per property, receipt number and date.
            fN[0] = "PROPERTY_ID";
            fT[0] = "IntegerData"; fL[0] = 8; fNL[0] = true;
            // REC_NO receives the counter value from POS_BNQ_CONFIG when ADREC inserts a receipt.
            fN[1] = "REC_NO"; fT[1] = "TextData";
            fL[1] = 10; fNL[1] = true;
            fN[2] = "DT"; fT[2] = "DateData"; fL[2] = 8; fNL[2] = true;
            // TRN_NO links the receipt to the document it pays and is taken from ADREC's @refno.
            fN[3] = "TRN_NO"; fT[3] = "TextData";
            fL[3] = 10; fNL[3] = true;
            fN[4] = "SETT_CODE"; fT[4] = "IntegerData";
            fL[4] = 10; fNL[4] = true;
            fN[5] = "Amount"; fT[5] = "CurrencyData";
            // This sets fNL[4] again, not fNL[5], so Amount is not marked in fNL.
            fL[5] = 20; fNL[4] = true;
            // TRN_TYPE is one character, taken from @typ.
            fN[6] = "TRN_TYPE"; fT[6] = "TextData";
            fL[6] = 1;
            // GCODE takes the guest id and CCODE the company id passed to ADREC.
            fN[7] = "GCODE"; fT[7] = "IntegerData"; fL[7] = 8;
            fN[8] = "CC_No"; fT[8] = "TextData"; fL[8] = 50;
            // BANKNAME and REL_DATE are written by neither ADREC nor UPDATEBNQREC.
            fN[9] = "BANKNAME"; fT[9] = "TextData";
            fL[9] = 30;
            fN[10] = "REL_DATE"; fT[10] = "DateData"; fL[10] = 10;
            fN[11] = "UID"; fT[11] = "TextData"; fL[11] = 10;
            // IPADD records the workstation that posted the receipt. UPDATEBNQREC overwrites it
            // with the @IPADD passed to it.
            fN[12] = "IPADD"; fT[12] = "TextData"; fL[12] = 20;
            fN[13] = "Remark"; fT[13] = "TextData"; fL[13] = 50;
            fN[14] = "CCODE"; fT[14] = "TextData"; fL[14] = 12;
            // STS is 'P' when ADREC inserts a receipt and is set to 'C' by CANCELBNQREC.
            fN[15] = "STS"; fT[15] = "TextData"; fL[15] = 1;
            Fields = 15;
            iN = new string[1];
            pk1 = new bool[1];
            nd1 = new bool[1];
            idx = new string[1];
            NOI = 1;
            idx[0] = "POS_BNQ_REC_TRN_INDX";
            // Receipts are unique per property, receipt number and date.
            iN[0] = "PROPERTY_ID,REC_NO,DT";
            pk1[0] = true; nd1[0] = true;
            data_table = "POS_BNQ_REC_TRN";
            updateFile(data_table, Fields, fN, fT, fL, fNL, pk, NOI, idx, iN, pk1, nd1);
            // Each SQL Server branch below starts its text with a plain assignment, not an append,
            // so no text from the previous procedure carries over.
            string Proc = "";


            // Only the SQL Server branch builds the procedure text. On MYSQL, Proc stays as it
            // was, and CreateProcedure is still called with that text.
            if (BackEnd == "MYSQL") { /*************MYSQL************/ }
            else
            {
                /************** INSERTFP ***************/
                Proc = "Create procedure [dbo].[InsertFP](@PropertyID int,@IPADD NVARCHAR(20),@DT DATETIME,@GUEST NVARCHAR(20),@COMP NVARCHAR(20),@STS NVARCHAR(1),@remark nvarchar(50),@UID nvarchar(10),@FUN NVARCHAR(10),@menu nvarchar(10),@Inch nvarchar(10)) \n";
                Proc = Proc + " WITH ENCRYPTION \n";
                Proc = Proc + " as \n";
                // Every statement from here to the final IF runs in one transaction, so the
                // counter read, the inserts and the counter update are committed or rolled back
                // together.
                Proc = Proc + " Begin tran \n";
                Proc = Proc + "    declare @REFNO nvarchar(20) \n";
                // The current FP_NO is the number given to this enquiry. The counter only advances
                // after every detail row has been written with it.
                Proc = Proc + "    set @REFNO=(select FP_No from POS_BNQ_Config) \n";
                // These variables receive the staged Pax, Pax_Charge, Pax_Taxstr, Menu_Items and
                // Menu_Remark values of each venue row.
                Proc = Proc + "    declare @PAX FLOAT \n";
                Proc = Proc + "    declare @CHARGE FLOAT \n";
                Proc = Proc + "    declare @paxtax nvarchar(10)\n";
                Proc = Proc + "    declare @menudetail nvarchar(MAX)\n";
                Proc = Proc + "    declare @menuremark nvarchar(MAX)\n";

                // Totals, taxes and discount start at 0 for an enquiry. Only bills compute them.
                Proc = Proc + "    insert into POS_BNQ_Tran(Property_ID,REF_NO,TRN_TYP,DT,GuestID,CompID,STS,TRN_NO,Status,Remark1,Remark2,Total,Taxes,Discount,UID,Inch,Fun_Code,Menu) values(@PropertyID,@REFNO,'E',@DT,@GUEST,@COMP,@STS,'','',@remark,'',0,0,0,@UID,@Inch,@Fun,@menu)\n";
                Proc = Proc + "    declare @VCODE nvarchar(10) \n";
                Proc = Proc + "    declare @IRemark nvarchar(50) \n";
                Proc = Proc + "    declare @FUN_DAT datetime \n";
                Proc = Proc + "    declare @FROM_TIME datetime \n";
                Proc = Proc + "    declare @TO_TIME datetime \n";
                Proc = Proc + "    declare @RATE float \n";
                Proc = Proc + "    declare @tax_Stru nvarchar(10) \n";

                // Each staged venue row becomes one 'E' venue line. The cursor walks the rows in
                // whatever order the select returns them.
                Proc = Proc + "    declare item  cursor \n";
                Proc = Proc + "    for \n";
                // The cursor reads only this property's and this workstation's staged venues. An
                // empty staging table gives a header row with no venue lines.
                Proc = Proc + "    (select  VCODE,FUN_DAT,FROM_TIME,TO_TIME,RATE,tax_Stru,Remark,Func,Pax,Pax_Charge,Pax_Taxstr,Menu,Menu_Items,Menu_Remark  from POS_BNQ_TMP_VENUE_MST where Property_ID=@PropertyID and IPADD=@IPADD) \n";
                Proc = Proc + "    open item \n";
                // The fetch before the loop loads the first row. The loop body then inserts and
                // fetches again, so both fetch lists must keep the same variable order as the
                // select list.
                Proc = Proc + "    fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@IRemark,@Fun,@Pax,@Charge,@paxtax,@Menu,@menuDetail,@menuRemark \n";
                // @@fetch_status is 0 only while the last fetch returned a row, so the loop stops
                // after the final staged row.
                Proc = Proc + "    while @@fetch_status =0 \n";
                Proc = Proc + "    begin \n";
                // Enquiry venue lines are stored with Disc and Pax_Disc fixed at 0, whatever was
                // staged.
                Proc = Proc + "       insert into POS_BNQ_VENUE_TRN(Property_ID,REFNO,REFDATE,VENUE,FUN_DAT,FROM_TIME,TO_TIME,RATE,TAX_STRU,FLAG,Remark,Disc,Func,STS,Pax,Pax_Charge,Pax_Taxstr,Menu,Menu_Items,Menu_Remark,Pax_Disc) values(@PropertyID,@REFNO,@DT,@VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,'E',@IRemark,0,@Fun,@STS,@Pax,@Charge,@paxtax,@Menu,@MenuDetail,@MenuRemark,0) \n";
                Proc = Proc + "       fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@IRemark,@Fun ,@Pax,@Charge,@paxtax,@Menu,@menuDetail,@menuRemark\n";
                Proc = Proc + "    end \n";
                Proc = Proc + "    close item \n";
                Proc = Proc + "    deallocate item \n";
                // The 'A' and 'O' loops declare the same cursor name, item. Each loop must
                // deallocate it before the next declare, or the redeclaration fails.
                Proc = Proc + "    declare @ACCCODE nvarchar(10) \n";
                Proc = Proc + "    declare @QTY float \n";
                Proc = Proc + "    declare item  cursor \n";
                Proc = Proc + "    for \n";
                // Only rows with Flag 'A' feed the extras lines. The same staging table is queried
                // again below for the 'O' rows.
                Proc = Proc + "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID and IPADD=@IPADD and Flag='A') \n";
                Proc = Proc + "    open item \n";
                Proc = Proc + "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark \n";
                Proc = Proc + "    while @@fetch_status =0 \n";
                Proc = Proc + "    begin \n";
                // Enquiry extras keep QTY, RATE and TAX_STRU but store Disc as 0, and the Taxes
                // column is not listed.
                Proc = Proc + "       insert into POS_BNQ_ACC_TRN(Property_ID,REFNO,REFDATE,ACCCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'E',@IRemark,0) \n";
                Proc = Proc + "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark \n";
                Proc = Proc + "    end \n";
                Proc = Proc + "    close item \n";
                Proc = Proc + "    deallocate item \n";
                Proc = Proc + "    declare item  cursor \n";
                Proc = Proc + "    for \n";
                // The open-item loop reads the 'O' rows with the same column list and writes them
                // to POS_BNQ_OPEN_TRN.
                Proc = Proc + "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID and IPADD=@IPADD and Flag='O') \n";
                Proc = Proc + "    open item \n";
                Proc = Proc + "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark \n";
                Proc = Proc + "    while @@fetch_status =0 \n";
                Proc = Proc + "    begin \n";
                // The staged ACCCODE goes into OPENCODE, and Disc and Taxes are both stored as 0
                // for enquiry open items.
                Proc = Proc + "       insert into POS_BNQ_OPEN_TRN(Property_ID,REFNO,REFDATE,OPENCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc,Taxes) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'E',@IRemark,0,0) \n";
                Proc = Proc + "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@Iremark \n";
                Proc = Proc + "    end \n";
                Proc = Proc + "    close item \n";
                Proc = Proc + "    deallocate item \n";
                // The number used for this enquiry goes back to the caller as a result set before
                // the counter is advanced.
                Proc = Proc + "    select @REFNO \n";
                // dbo.OrderNo produces the next number from the current one. The config row is
                // then updated with it.
                Proc = Proc + "    set @REFNO = (select dbo.OrderNo(@REFNO)) \n";
                Proc = Proc + "    update POS_BNQ_Config Set FP_NO=@REFNO \n";
                Proc = Proc + "    IF (@@ERROR = 0) \n";
                Proc = Proc + "      commit tran \n";
                Proc = Proc + "    Else \n";
                Proc = Proc + "      Rollback tran \n";
            }
            // CreateProcedure installs the text under the name passed, which matches the name in
            // the Create statement.
            CreateProcedure("InsertFP", Proc);

            /************** UPDATE FP BOOKING ***************/
            if (BackEnd == "MYSQL") { /*************MYSQL************/ }
            else
            {
                // UpdateFP rewrites an existing enquiry. It updates the header, then replaces the
                // detail lines with the current staging contents: old lines are deleted and new
                // ones inserted.
                Proc = "Create procedure [dbo].[UpdateFP](@PropertyID int, @IPADD NVARCHAR(20),@DT DATETIME,@GUEST NVARCHAR(20),@COMP NVARCHAR(20), @STS NVARCHAR(1),@remark nvarchar(50),@UID nvarchar(10),@REFNO nvarchar(10),@Inch nvarchar(10),@menu nvarchar(10),@FUN NVARCHAR(10)) \n";
                Proc = Proc + " WITH ENCRYPTION \n";
                Proc = Proc + " as \n";
                // One transaction covers the header update, the deletes and the reinserts, and the
                // IF at the end closes it.
                Proc = Proc + " Begin tran \n";
                // CompID and DT are not among the updated columns, so they keep their values from
                // InsertFP.
                Proc = Proc + "    Update POS_BNQ_Tran set GuestID=@GUEST,Fun_Code=@FUN,STS=@STS,UID=@UID,INCH=@Inch,Menu=@menu,Remark1=@remark where REF_NO=@REFNO and Property_ID=@PropertyID and TRN_TYP='E'\n";
                Proc = Proc + "    declare @VCODE nvarchar(10) \n";
                Proc = Proc + "    declare @IRemark nvarchar(50) \n";
                Proc = Proc + "    declare @FUN_DAT datetime \n";
                Proc = Proc + "    declare @FROM_TIME datetime \n";
                Proc = Proc + "    declare @TO_TIME datetime \n";
                Proc = Proc + "    declare @RATE float \n";
                Proc = Proc + "    declare @tax_Stru nvarchar(10) \n";
                Proc = Proc + "    declare @PAX FLOAT \n";
                Proc = Proc + "    declare @CHARGE FLOAT \n";
                Proc = Proc + "    declare @paxtax nvarchar(10)\n";
                Proc = Proc + "    declare @menudetail nvarchar(MAX) \n";
                Proc = Proc + "    declare @menuremark nvarchar(MAX) \n";
                // The old enquiry venue lines are removed first so that lines dropped from staging
                // disappear and kept ones are not duplicated.
                Proc = Proc + "    delete from POS_BNQ_VENUE_TRN where REFNO=@REFNO and Flag='E' and Property_ID=@PropertyID \n";
                Proc = Proc + "    declare item  cursor \n";
                Proc = Proc + "    for \n";
                // This is the same staging select as in InsertFP. The rows staged at this
                // workstation become the enquiry's complete new venue set.
                Proc = Proc + "    (select  VCODE,FUN_DAT,FROM_TIME,TO_TIME,RATE,tax_Stru,Remark,Func,Pax,Pax_Charge,Pax_Taxstr,Menu,Menu_Items,Menu_Remark  from POS_BNQ_TMP_VENUE_MST where Property_ID=@PropertyID and IPADD=@IPADD) \n";
                Proc = Proc + "    open item \n";
                Proc = Proc + "    fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@IRemark,@Fun,@Pax,@Charge,@paxtax,@Menu,@menuDetail,@menuRemark \n";
                Proc = Proc + "    while @@fetch_status =0 \n";
                Proc = Proc + "    begin \n";
                // This insert sets Disc to 0 and leaves Pax_Disc out of its column list.
                Proc = Proc + "       insert into POS_BNQ_VENUE_TRN(Property_ID,REFNO,REFDATE,VENUE,FUN_DAT,FROM_TIME,TO_TIME,RATE,TAX_STRU,FLAG,Remark,Disc,Func,STS,Pax,Pax_Charge,Pax_Taxstr,Menu,Menu_Items,Menu_Remark) values(@PropertyID,@REFNO,@DT,@VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,'E',@IRemark,0,@Fun,@STS,@Pax,@Charge,@paxtax,@Menu,@MenuDetail,@MenuRemark) \n";
                Proc = Proc + "       fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@IRemark,@Fun ,@Pax,@Charge,@paxtax,@Menu,@menuDetail,@menuRemark\n";
                Proc = Proc + "    end \n";
                Proc = Proc + "    close item \n";
                Proc = Proc + "    deallocate item \n";
                Proc = Proc + "    declare @ACCCODE nvarchar(10) \n";
                Proc = Proc + "    declare @QTY float \n";
                // This delete and the open-items delete below match on REFNO and Flag only,
                // without Property_ID.
                Proc = Proc + "    delete from POS_BNQ_ACC_TRN where REFNO=@REFNO and Flag='E' \n";
                Proc = Proc + "    declare item  cursor \n";
                Proc = Proc + "    for \n";
                Proc = Proc + "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID and IPADD=@IPADD and Flag='A') \n";
                Proc = Proc + "    open item \n";
                Proc = Proc + "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark \n";
                Proc = Proc + "    while @@fetch_status =0 \n";
                Proc = Proc + "    begin \n";
                // Rewritten enquiry extras store Disc and Taxes as 0.
                Proc = Proc + "       insert into POS_BNQ_ACC_TRN(Property_ID,REFNO,REFDATE,ACCCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc,Taxes) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'E',@IRemark,0,0) \n";
                Proc = Proc + "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark \n";
                Proc = Proc + "    end \n";
                Proc = Proc + "    close item \n";
                Proc = Proc + "    deallocate item \n";
                Proc = Proc + "    delete from POS_BNQ_OPEN_TRN where REFNO=@REFNO and Flag='E' \n";
                Proc = Proc + "    declare item  cursor \n";
                Proc = Proc + "    for \n";
                Proc = Proc + "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID and IPADD=@IPADD and Flag='O') \n";
                Proc = Proc + "    open item \n";
                Proc = Proc + "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark \n";
                Proc = Proc + "    while @@fetch_status =0 \n";
                Proc = Proc + "    begin \n";
                Proc = Proc + "       insert into POS_BNQ_OPEN_TRN(Property_ID,REFNO,REFDATE,OPENCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc,Taxes) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'E',@IRemark,0,0) \n";
                Proc = Proc + "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark \n";
                Proc = Proc + "    end \n";
                Proc = Proc + "    close item \n";
                Proc = Proc + "    deallocate item \n";
                // REFNO is passed in and returned unchanged. No counter is read or advanced on
                // update.
                Proc = Proc + "    select @REFNO \n";
                Proc = Proc + "    IF (@@ERROR = 0) \n";
                Proc = Proc + "      commit tran \n";
                Proc = Proc + "    Else \n";
                Proc = Proc + "      Rollback tran \n";
            }
            CreateProcedure("UpdateFP", Proc);


            /************** INSERTBOOKING ***************/
            if (BackEnd == "MYSQL") { /*************MYSQL************/ }
            else
            {
                // ADDBOK records a reservation (TRN_TYP 'R') under the next RES number. When
                // @EnqNo is given, it also marks that enquiry as booked.
                Proc = "Create procedure [dbo].[ADDBOK](@PropertyID int,@IPADD NVARCHAR(20),@DT DATETIME,@GUEST NVARCHAR(20),@COMP NVARCHAR(20),@STS NVARCHAR(1),@remark nvarchar(50),@UID nvarchar(10),@Total float,@EnqNo nvarchar(20),@FUN NVARCHAR(10),@INCH nvarchar(10),@Menu nvarchar(10)) \n";
                Proc = Proc + " WITH ENCRYPTION \n";
                Proc = Proc + " as \n";
                // The transaction covers the counter read, the header, the lines, the enquiry
                // marking, the notes and the counter update.
                Proc = Proc + " begin tran \n";
                Proc = Proc + "    declare @REFNO nvarchar(20) \n";
                // The current RES_No becomes this reservation's number. The config row is updated
                // only at the end.
                Proc = Proc + "    set @REFNO=(select RES_No from POS_BNQ_Config) \n";
                // @EnqNo is kept in TRN_NO, so the reservation records which enquiry it came from.
                Proc = Proc + "    insert into POS_BNQ_Tran(Property_ID,REF_NO,TRN_TYP,DT,GuestID,CompID,Fun_Code,STS,TRN_NO,Status,Remark1,Remark2,Total,UID,Inch,Menu) values(@PropertyID,@REFNO,'R',@DT,@GUEST,@COMP,@FUN,@STS,@EnqNo,'',@remark,'',@Total,@UID,@INCH,@Menu)\n";
                Proc = Proc + "    declare @VCODE nvarchar(10) \n";
                Proc = Proc + "    declare @FUN_DAT datetime \n";
                Proc = Proc + "    declare @FROM_TIME datetime \n";
                Proc = Proc + "    declare @TO_TIME datetime \n";
                Proc = Proc + "    declare @RATE float \n";
                Proc = Proc + "    declare @Disc float \n";
                Proc = Proc + "    declare @IRemark nvarchar(50) \n";
                Proc = Proc + "    declare @tax_Stru nvarchar(10) \n";
                Proc = Proc + "    declare @PAX FLOAT \n";
                Proc = Proc + "    declare @CHARGE FLOAT \n";
                Proc = Proc + "    declare @paxtax nvarchar(10)\n";
                Proc = Proc + "    declare @paxdisc float\n";
                Proc = Proc + "    declare @menudetail nvarchar(MAX) \n";
                Proc = Proc + "    declare @menuremark nvarchar(MAX) \n";
                Proc = Proc + "    declare item  cursor \n";
                Proc = Proc + "    for \n";
                // This select also reads Disc and Pax_Disc, which the enquiry procedures do not.
                Proc = Proc + "    (select  VCODE,FUN_DAT,FROM_TIME,TO_TIME,RATE,tax_Stru,Remark,Func,Disc,Pax,Pax_Charge,Pax_Taxstr,Menu,Menu_Items,Menu_Remark,Pax_Disc  from POS_BNQ_TMP_VENUE_MST where Property_ID=@PropertyID and IPADD=@IPADD) \n";
                Proc = Proc + "    open item \n";
                Proc = Proc + "    fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@IRemark,@Fun,@Disc,@Pax,@Charge,@paxtax,@Menu,@menudetail,@menuremark,@paxdisc \n";
                Proc = Proc + "    while @@fetch_status =0 \n";
                Proc = Proc + "    begin \n";
                // Unlike enquiries, reservation lines keep the staged Disc and Pax_Disc values.
                Proc = Proc + "       insert into POS_BNQ_VENUE_TRN(Property_ID,REFNO,REFDATE,VENUE,FUN_DAT,FROM_TIME,TO_TIME,RATE,TAX_STRU,FLAG,Remark,Disc,Func,STS,Pax,Pax_Charge,Pax_TaxStr,Menu,Menu_Items,Menu_Remark,Pax_Disc) values(@PropertyID,@REFNO,@DT,@VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,'R',@IRemark,@Disc,@Fun,@STS,@Pax,@Charge,@paxtax,@Menu,@menudetail,@menuremark,@paxdisc) \n";
                Proc = Proc + "       fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@IRemark,@Fun,@Disc,@Pax,@Charge,@paxtax,@Menu,@menudetail,@menuremark,@paxdisc \n";
                Proc = Proc + "    end \n";
                Proc = Proc + "    close item \n";
                Proc = Proc + "    deallocate item \n";
                Proc = Proc + "    declare @ACCCODE nvarchar(10) \n";
                Proc = Proc + "    declare @QTY float \n";
                Proc = Proc + "    declare item  cursor \n";
                Proc = Proc + "    for \n";
                Proc = Proc + "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark,Disc  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID and IPADD=@IPADD and Flag='A') \n";
                Proc = Proc + "    open item \n";
                Proc = Proc + "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark,@Disc \n";
                Proc = Proc + "    while @@fetch_status =0 \n";
                Proc = Proc + "    begin \n";
                // Reservation extras keep the staged Disc and store Taxes as 0.
                Proc = Proc + "       insert into POS_BNQ_ACC_TRN(Property_ID,REFNO,REFDATE,ACCCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc,Taxes) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'R',@IRemark,@Disc,0) \n";
                Proc = Proc + "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@Iremark,@Disc \n";
                Proc = Proc + "    end \n";
                Proc = Proc + "    close item \n";
                Proc = Proc + "    deallocate item \n";
                Proc = Proc + "    declare item  cursor \n";
                Proc = Proc + "    for \n";
                Proc = Proc + "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark,Disc  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID  and IPADD=@IPADD and Flag='O') \n";
                Proc = Proc + "    open item \n";
                Proc = Proc + "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark,@Disc \n";
                Proc = Proc + "    while @@fetch_status =0 \n";
                Proc = Proc + "    begin \n";
                // Open items take the same values, with ACCCODE written to OPENCODE under Flag
                // 'R'.
                Proc = Proc + "       insert into POS_BNQ_OPEN_TRN(Property_ID,REFNO,REFDATE,OPENCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc,Taxes) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'R',@Iremark,@Disc,0) \n";
                Proc = Proc + "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark,@Disc \n";
                Proc = Proc + "    end \n";
                Proc = Proc + "    close item \n";
                Proc = Proc + "    deallocate item \n";
                // An empty @EnqNo means a direct booking, and no enquiry rows are touched.
                Proc = Proc + "    if @EnqNo<>'' \n";
                Proc = Proc + "    Begin \n";
                // Setting STS to 'B' on both the enquiry header and its venue lines marks the
                // enquiry as converted. These updates match on number and type only, without
                // Property_ID.
                Proc = Proc + "         Update POS_BNQ_TRAN set STS='B' where REF_No=@EnqNo and TRN_TYP='E' \n";
                Proc = Proc + "         Update POS_BNQ_VENUE_TRN set STS='B' where REFNo=@EnqNo and Flag='E' \n";
                Proc = Proc + "    End \n";
                // The notes typed at this workstation are attached to the new reservation number.
                Proc = Proc + "    insert into POS_BNQ_RES_NOTE select Property_ID,@REFNO,Note1,Note2,Note3,Note4,BoardToRead,BillingInstruction,SeatingArrangements,SpecialInstruction from POS_BNQ_TMP_RES_NOTE where Property_ID=@PropertyID and ipadd =@IPADD \n";
                // The reservation number is returned as a one-row result set before it is
                // advanced.
                Proc = Proc + "    select @REFNO \n";
                // The counter advances only after the returned number has been used for every row.
                Proc = Proc + "    set @REFNO = (select dbo.OrderNo(@REFNO)) \n";
                Proc = Proc + "    update POS_BNQ_Config Set RES_No=@REFNO \n";
                Proc = Proc + " IF (@@ERROR = 0) \n";
                Proc = Proc + "     commit tran \n";
                Proc = Proc + " Else \n";
                Proc = Proc + "     Rollback tran \n";
            }
            CreateProcedure("ADDBOK", Proc);

            /************ UPDATE BOOKING *********************/
            if (BackEnd == "MYSQL") { /*************MYSQL************/ }
            else
            {
                // UPDATEBOK rewrites a reservation in the same way as UpdateFP. It updates the
                // header, then deletes and reinserts the 'R' lines and the notes from staging.
                Proc = "Create procedure [dbo].[UPDATEBOK](@PropertyID int, @IPADD NVARCHAR(20),@DT DATETIME,@GUEST NVARCHAR(20),@COMP NVARCHAR(20),@STS NVARCHAR(1),@remark nvarchar(50),@UID nvarchar(10),@REFNO nvarchar(10),@Total float,@FUN NVARCHAR(10),@MENU nvarchar(10),@INCH nvarchar(10)) \n";
                Proc = Proc + " WITH ENCRYPTION \n";
                Proc = Proc + " as \n";
                Proc = Proc + " begin tran \n";
                // The header is matched by Property_ID, REF_NO and TRN_TYP 'R'. DT and CompID are
                // not among the updated columns.
                Proc = Proc + "    Update POS_BNQ_Tran set GuestID=@GUEST,Fun_Code=@FUN,STS=@STS,Remark1=@remark,UID=@UID,Total=@Total,Inch=@Inch where Property_ID=@PropertyID and REF_NO=@REFNO and TRN_TYP='R'\n";
                Proc = Proc + "    declare @VCODE nvarchar(10) \n";
                Proc = Proc + "    declare @FUN_DAT datetime \n";
                Proc = Proc + "    declare @FROM_TIME datetime \n";
                Proc = Proc + "    declare @TO_TIME datetime \n";
                Proc = Proc + "    declare @RATE float \n";
                Proc = Proc + "    declare @Disc float \n";
                Proc = Proc + "    declare @IRemark nvarchar(50) \n";
                Proc = Proc + "    declare @tax_Stru nvarchar(10) \n";
                Proc = Proc + "    declare @PAX FLOAT \n";
                Proc = Proc + "    declare @CHARGE FLOAT \n";
                Proc = Proc + "    declare @paxdisc float\n";
                Proc = Proc + "    declare @paxtax nvarchar(10)\n";
                Proc = Proc + "    declare @menudetail nvarchar(MAX) \n";
                Proc = Proc + "    declare @menuremark nvarchar(MAX) \n";
                // This delete has no Property_ID filter, while the extras and open-items deletes
                // below have one.
                Proc = Proc + "    delete from POS_BNQ_VENUE_TRN where REFNO=@REFNO and Flag='R' \n";
                Proc = Proc + "    declare item  cursor \n";
                Proc = Proc + "    for \n";
                Proc = Proc + "    (select  VCODE,FUN_DAT,FROM_TIME,TO_TIME,RATE,tax_Stru,Remark,Func,Disc,Pax,Pax_Charge,Pax_Taxstr,Menu,Menu_Items,Menu_Remark,Pax_Disc  from POS_BNQ_TMP_VENUE_MST where Property_ID=@PropertyID and IPADD=@IPADD) \n";
                Proc = Proc + "    open item \n";
                Proc = Proc + "    fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@IRemark,@Fun,@Disc,@Pax,@Charge,@paxtax,@Menu,@menudetail,@menuremark,@paxdisc \n";
                Proc = Proc + "    while @@fetch_status =0 \n";
                Proc = Proc + "    begin \n";
                // The reinserted venue lines keep Disc and Pax_Disc, as in ADDBOK.
                Proc = Proc + "       insert into POS_BNQ_VENUE_TRN(Property_ID,REFNO,REFDATE,VENUE,FUN_DAT,FROM_TIME,TO_TIME,RATE,TAX_STRU,FLAG,Remark,Disc,Func,STS,Pax,Pax_Charge,Pax_TaxStr,Menu,Menu_Items,Menu_Remark,Pax_Disc) values(@PropertyID,@REFNO,@DT,@VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,'R',@IRemark,@Disc,@Fun,@STS,@Pax,@Charge,@paxtax,@Menu,@menudetail,@menuremark,@paxdisc) \n";
                Proc = Proc + "       fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@IRemark,@Fun,@Disc,@Pax,@Charge,@paxtax,@Menu,@menudetail,@menuremark,@paxdisc \n";
                Proc = Proc + "    end \n";
                Proc = Proc + "    close item \n";
                Proc = Proc + "    deallocate item \n";
                Proc = Proc + "    declare @ACCCODE nvarchar(10) \n";
                Proc = Proc + "    declare @QTY float \n";
                // Extras lines for this reservation are deleted by property, number and Flag 'R',
                // then rebuilt from the 'A' staging rows.
                Proc = Proc + "    delete from POS_BNQ_ACC_TRN where Property_ID=@PropertyID and REFNO=@REFNO and Flag='R' \n";
                Proc = Proc + "    declare item  cursor \n";
                Proc = Proc + "    for \n";
                Proc = Proc + "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark,Disc  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID and IPADD=@IPADD and Flag='A') \n";
                Proc = Proc + "    open item \n";
                Proc = Proc + "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark,@Disc \n";
                Proc = Proc + "    while @@fetch_status =0 \n";
                Proc = Proc + "    begin \n";
                Proc = Proc + "       insert into POS_BNQ_ACC_TRN(Property_ID,REFNO,REFDATE,ACCCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc,Taxes) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'R',@IRemark,@Disc,0) \n";
                Proc = Proc + "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark,@Disc \n";
                Proc = Proc + "    end \n";
                Proc = Proc + "    close item \n";
                Proc = Proc + "    deallocate item \n";
                // Open-item lines are replaced the same way, from the 'O' staging rows.
                Proc = Proc + "    delete from POS_BNQ_OPEN_TRN where Property_ID=@PropertyID and REFNO=@REFNO and Flag='R' \n";
                Proc = Proc + "    declare item  cursor \n";
                Proc = Proc + "    for \n";
                Proc = Proc + "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark,Disc  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID and IPADD=@IPADD and Flag='O') \n";
                Proc = Proc + "    open item \n";
                Proc = Proc + "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@Iremark,@Disc \n";
                Proc = Proc + "    while @@fetch_status =0 \n";
                Proc = Proc + "    begin \n";
                Proc = Proc + "       insert into POS_BNQ_OPEN_TRN(Property_ID,REFNO,REFDATE,OPENCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc,Taxes) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'R',@IRemark,@Disc,0) \n";
                Proc = Proc + "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@Iremark,@Disc \n";
                Proc = Proc + "    end \n";
                Proc = Proc + "    close item \n";
                Proc = Proc + "    deallocate item \n";
                // Notes are replaced as a whole. With no staged note for this workstation, the
                // reservation ends up with none.
                Proc = Proc + "    delete from POS_BNQ_RES_NOTE where Property_id=@PropertyID and REF_NO=@REFNO \n";
                Proc = Proc + "    insert into POS_BNQ_RES_NOTE select Property_ID,@REFNO,Note1,Note2,Note3,Note4,BoardToRead,BillingInstruction,SeatingArrangements,SpecialInstruction from POS_BNQ_TMP_RES_NOTE where Property_ID=@PropertyID and ipadd =@IPADD \n";
                // The unchanged reservation number is returned, and RES_No in the config row stays
                // as it is.
                Proc = Proc + "    select @REFNO \n";
                Proc = Proc + " IF (@@ERROR = 0) \n";
                Proc = Proc + "     commit tran \n";
                Proc = Proc + " Else \n";
                Proc = Proc + "     Rollback tran \n";
            }
            CreateProcedure("UPDATEBOK", Proc);

            /*****************INSERT BILL *********************/


            if (BackEnd == "MYSQL") { /*************MYSQL************/ }
            else
            {
                // INSBILL creates a bill under the next BILL number. It computes tax for every
                // staged venue, per-person charge, extra and open item, and stores tax totals per
                // tax code together with the bill header.
                Proc = "Create procedure [dbo].[INSBILL](@PropertyID int,@IPADD NVARCHAR(20),@DT DATETIME,@GUEST NVARCHAR(20),@COMP NVARCHAR(20),@STS NVARCHAR(1),@remark nvarchar(50),@UID nvarchar(10),@RESNO nvarchar(10),@FunC nvarchar(10),@MENU NVARCHAR(10),@INCH nvarchar(10)) \n";
                Proc = Proc + " WITH ENCRYPTION \n";
                Proc = Proc + " as \n";
                // @REFNO receives the current BILL_NO and is used for the header, every line and
                // every tax row.
                Proc = Proc + "    declare @REFNO nvarchar(20) \n";
                Proc = Proc + "    declare @FUN NVARCHAR(10) \n";
                // #temp gathers one row per tax code for each line. The rows are summed by tax
                // code at the end, so several lines using the same code produce a single
                // POS_BNQ_TAX_TRN row.
                Proc = Proc + "    Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int,taxper float) \n";
                // @Amt and @tax receive the taxable amount and the tax for one tax code from the
                // calculation function, and @taxtype receives that code's type.
                Proc = Proc + "    declare @Amt money \n";
                Proc = Proc + "    declare @taxtype int \n";
                Proc = Proc + "    declare @taxcode nvarchar(10) \n";
                Proc = Proc + "    declare @tax money \n";
                Proc = Proc + "    declare @disc float \n";
                Proc = Proc + "    declare @CalcType nvarchar(1) \n";
                // The current BILL_NO is read before any line is written, so that every row of the
                // bill carries the same number.
                Proc = Proc + "    set @REFNO=(select BILL_NO from POS_BNQ_Config) \n";
                Proc = Proc + "    declare @IRemark nvarchar(50) \n";
                Proc = Proc + "    declare @VCODE nvarchar(10) \n";
                Proc = Proc + "    declare @FUN_DAT datetime \n";
                Proc = Proc + "    declare @FROM_TIME datetime \n";
                Proc = Proc + "    declare @TO_TIME datetime \n";
                Proc = Proc + "    declare @RATE float \n";
                Proc = Proc + "    declare @Total float \n";
                Proc = Proc + "    declare @taxes float \n";
                Proc = Proc + "    declare @tax_Stru nvarchar(10) \n";
                Proc = Proc + "    declare @PAX FLOAT \n";
                Proc = Proc + "    declare @CHARGE FLOAT \n";
                Proc = Proc + "    declare @paxtax nvarchar(10)\n";
                Proc = Proc + "    declare @menudetail nvarchar(MAX)\n";
                Proc = Proc + "    declare @menuremark nvarchar(MAX)\n";
                Proc = Proc + "    declare @paxdisc float\n";
                Proc = Proc + "    declare @totaldisc float\n";
                // @Total starts at 0 and accumulates venue rates, per-person bases, extras and
                // open items through the loops below.
                Proc = Proc + "    set @Total=0 \n";

                // @tmptax holds the tax codes of the tax structure currently being evaluated and
                // is passed to dbo.dblTax_Calculation. It has to be emptied between structures.
                Proc = Proc + "    declare @tmptax POS_TMP_TAX_TYPE \n";


                Proc = Proc + "    declare item  cursor \n";
                Proc = Proc + "    for \n";
                // Each staged venue row is taxed twice: once for RATE under TAX_STRU, and once for
                // the per-person base under Pax_Taxstr.
                Proc = Proc + "    (select  VCODE,FUN_DAT,FROM_TIME,TO_TIME,RATE,tax_Stru,Remark,Disc,Func,Pax,Pax_Charge,Pax_Taxstr,Menu,Menu_Items,Menu_Remark,Pax_Disc  from POS_BNQ_TMP_VENUE_MST where Property_ID=@PropertyID and IPADD=@IPADD) \n";
                Proc = Proc + "    open item \n";
                Proc = Proc + "    fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@Iremark,@disc,@Fun,@Pax,@Charge,@Paxtax,@Menu,@menudetail,@menuremark,@paxdisc \n";
                Proc = Proc + "    while @@fetch_status =0 \n";
                Proc = Proc + "    begin \n";
                // A cursor declared inside the loop is deallocated before the next pass, so the
                // name taxm can be declared again on each row.
                Proc = Proc + "     declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@tax_Stru \n";
                Proc = Proc + "     open taxm \n";
                // The taxm loop loads every tax code of the venue's structure into @tmptax before
                // the calculation function is called.
                Proc = Proc + "     fetch next from taxm into @taxcode \n";
                Proc = Proc + "     while @@FETCH_STATUS =0 \n";
                Proc = Proc + "     begin \n";
                // Only the taxcode column of the POS_TMP_TAX_TYPE row is filled.
                Proc = Proc + "       insert into @tmptax(taxcode) values(@taxcode) \n";
                Proc = Proc + "       fetch next from taxm into @taxcode \n";
                Proc = Proc + "     end \n";
                Proc = Proc + "     close taxm \n";
                Proc = Proc + "     deallocate taxm \n";
                // A venue's RATE is added to the bill total once per venue line, with no quantity.
                Proc = Proc + "           set @Total=@Total+@RATE \n";
                // This is the discount on the venue rate, for example a rate of 10000 at Disc 10
                // gives 1000. The assignment resets @totaldisc on every venue row.
                Proc = Proc + "           set @totaldisc =  @RATE*@Disc/100 \n";
                // The function receives the gross amount and the discount amount separately and
                // returns each tax code with its taxable amount (x) and tax (y).
                Proc = Proc + "           declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@tax_Stru, @rate, @rate * @disc / 100, @tmptax) \n";
                Proc = Proc + "           open taxd \n";
                // Each row the function returns is one tax code, with its tax type, taxable amount
                // x and tax y.
                Proc = Proc + "           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
                Proc = Proc + "           while @@FETCH_STATUS =0 \n";
                Proc = Proc + "           Begin \n";
                // taxper is set to 0 on every #temp row. Only taxcode, taxable and tax are read
                // back when the rows are grouped.
                Proc = Proc + "               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
                Proc = Proc + "               fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
                Proc = Proc + "           End \n";
                Proc = Proc + "           Close taxd \n";
                Proc = Proc + "           Deallocate taxd \n";
                // The venue structure's codes are cleared so that the per-person structure below
                // is evaluated with its own codes only.
                Proc = Proc + "           delete from @tmptax \n";

                // The same load is repeated for the per-person structure in @PaxTax.
                Proc = Proc + "     declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@PaxTax \n";
                Proc = Proc + "     open taxm \n";
                Proc = Proc + "     fetch next from taxm into @taxcode \n";
                Proc = Proc + "     while @@FETCH_STATUS =0 \n";
                Proc = Proc + "     begin \n";
                Proc = Proc + "       insert into @tmptax(taxcode) values(@taxcode) \n";
                Proc = Proc + "       fetch next from taxm into @taxcode \n";
                Proc = Proc + "     end \n";
                Proc = Proc + "     close taxm \n";
                Proc = Proc + "     deallocate taxm \n";
                // The per-person base is Pax times Pax_Charge, for example 100 guests at 500 gives
                // 50000. Its discount is that base times Pax_Disc/100, so 5 percent gives 2500.
                Proc = Proc + "           declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@PaxTax, @PAX*@CHARGE, @PAX*@CHARGE*@paxdisc/100, @tmptax) \n";
                Proc = Proc + "           open taxd \n";
                Proc = Proc + "           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
                Proc = Proc + "           while @@FETCH_STATUS =0 \n";
                Proc = Proc + "           Begin \n";
                // Per-person tax rows go into the same #temp, so a tax code shared by both
                // structures is summed at the end. For example, taxable 10000 from the venue and
                // 50000 from the per-person base under one code become a single taxable amount of
                // 60000.
                Proc = Proc + "               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
                Proc = Proc + "               fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
                Proc = Proc + "           End \n";
                Proc = Proc + "           Close taxd \n";
                Proc = Proc + "           Deallocate taxd \n";

                // The per-person discount is added to the venue discount, so the discount running
                // into the next venue row is venue plus per-person.
                Proc = Proc + "           set @totaldisc =  @totaldisc+@PAX*@CHARGE*@paxdisc/100 \n";
                // The per-person base is added to the total without its discount. With 100 guests
                // at 500, @Total grows by 50000.
                Proc = Proc + "           set @Total=@Total+@PAX*@CHARGE \n";
                // Bill venue lines are written with both Flag and STS set to 'B'.
                Proc = Proc + "           insert into POS_BNQ_VENUE_TRN(Property_ID,REFNO,REFDATE,VENUE,FUN_DAT,FROM_TIME,TO_TIME,RATE,TAX_STRU,FLAG,Remark,Disc,Func,STS,Pax,Pax_Charge,Pax_Taxstr,Menu,Menu_Items,Menu_Remark,Pax_Disc) values(@PropertyID,@REFNO,@DT,@VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,'B',@IRemark,@disc,@Fun,'B',@Pax,@charge,@paxtax,@Menu,@menudetail,@menuremark,@paxdisc) \n";
                Proc = Proc + "           fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@IRemark,@disc,@Fun,@Pax,@Charge,@Paxtax,@Menu,@menudetail,@menuremark,@paxdisc \n";
                Proc = Proc + "    end \n";
                Proc = Proc + "    close item \n";
                Proc = Proc + "    deallocate item \n";
                // @taxes stays 0 through the item loops in this procedure, so the Taxes column of
                // bill extras and open items is written as 0.
                Proc = Proc + "    set @taxes=0 \n";
                Proc = Proc + "    declare @ACCCODE nvarchar(10) \n";
                Proc = Proc + "    declare @QTY float \n";
                Proc = Proc + "    declare item  cursor \n";
                Proc = Proc + "    for \n";
                // The extras loop reads the 'A' staging rows together with their Disc.
                Proc = Proc + "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark,Disc  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID and IPADD=@IPADD and Flag='A') \n";
                Proc = Proc + "    open item \n";
                Proc = Proc + "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@Iremark,@disc \n";
                Proc = Proc + "    while @@fetch_status =0 \n";
                Proc = Proc + "    begin \n";
                // @tmptax is cleared at the start of each item. The last per-person structure's
                // codes are still in it when the extras loop begins.
                Proc = Proc + "     delete from @tmptax \n";
                Proc = Proc + "     declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@tax_Stru \n";
                Proc = Proc + "     open taxm \n";
                Proc = Proc + "     fetch next from taxm into @taxcode \n";
                Proc = Proc + "     while @@FETCH_STATUS =0 \n";
                Proc = Proc + "     begin \n";
                Proc = Proc + "       insert into @tmptax(taxcode) values(@taxcode) \n";
                Proc = Proc + "       fetch next from taxm into @taxcode \n";
                Proc = Proc + "     end \n";
                Proc = Proc + "     close taxm \n";
                Proc = Proc + "     deallocate taxm \n";
                // Extras are taxed on RATE times QTY, with the discount passed as the third
                // argument. With QTY 3, RATE 200 and Disc 10, the function receives 600 and 60.
                Proc = Proc + "           declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@tax_Stru, @RATE*@QTY, @RATE*@QTY*@disc/100, @tmptax) \n";
                Proc = Proc + "           open taxd \n";
                Proc = Proc + "           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
                Proc = Proc + "           while @@FETCH_STATUS =0 \n";
                Proc = Proc + "           Begin \n";
                Proc = Proc + "               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
                Proc = Proc + "               fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
                Proc = Proc + "           End \n";
                Proc = Proc + "           Close taxd \n";
                Proc = Proc + "           Deallocate taxd \n";

                // Extras add RATE to the total, while their tax and discount use RATE times QTY.
                Proc = Proc + "           set @Total=@Total+@RATE \n";
                // An extra's discount uses the same RATE times QTY base as its tax, so the example
                // above adds 60 to @totaldisc.
                Proc = Proc + "           set @totaldisc =  @totaldisc+@RATE*@QTY*@disc/100 \n";
                // Bill extras are written with Flag 'B' and the staged Disc.
                Proc = Proc + "       insert into POS_BNQ_ACC_TRN(Property_ID,REFNO,REFDATE,ACCCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc,Taxes) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'B',@Iremark,@disc,@taxes) \n";

                Proc = Proc + "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@Iremark,@disc \n";
                Proc = Proc + "    end \n";
                Proc = Proc + "    close item \n";
                Proc = Proc + "    deallocate item \n";
                Proc = Proc + "    set @taxes=0 \n";
                Proc = Proc + "    declare item  cursor \n";
                Proc = Proc + "    for \n";
                // Open items are read from the 'O' staging rows and taxed the same way as extras.
                Proc = Proc + "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark,Disc  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID and IPADD=@IPADD and Flag='O') \n";
                Proc = Proc + "    open item \n";
                Proc = Proc + "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark,@disc \n";
                Proc = Proc + "    while @@fetch_status =0 \n";
                Proc = Proc + "    begin \n";
                // @tmptax is emptied for each open item too, so the last extra's codes do not
                // carry into the first open item.
                Proc = Proc + "     delete from @tmptax \n";
                Proc = Proc + "     declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@tax_Stru \n";
                Proc = Proc + "     open taxm \n";
                Proc = Proc + "     fetch next from taxm into @taxcode \n";
                Proc = Proc + "     while @@FETCH_STATUS =0 \n";
                Proc = Proc + "     begin \n";
                Proc = Proc + "       insert into @tmptax(taxcode) values(@taxcode) \n";
                Proc = Proc + "       fetch next from taxm into @taxcode \n";
                Proc = Proc + "     end \n";
                Proc = Proc + "     close taxm \n";
                Proc = Proc + "     deallocate taxm \n";
                Proc = Proc + "           declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@tax_Stru, @RATE*@QTY, @RATE*@QTY*@disc/100, @tmptax) \n";
                Proc = Proc + "           open taxd \n";
                Proc = Proc + "           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
                Proc = Proc + "           while @@FETCH_STATUS =0 \n";
                Proc = Proc + "           Begin \n";
                Proc = Proc + "               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
                Proc = Proc + "               fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
                Proc = Proc + "           End \n";
                Proc = Proc + "           Close taxd \n";
                Proc = Proc + "           Deallocate taxd \n";
                // Open items add RATE times QTY to the total.
                Proc = Proc + "           set @Total=@Total+@RATE*@QTY \n";
                // With QTY 2, RATE 1500 and Disc 5, @Total grows by 3000 and @totaldisc by 150.
                Proc = Proc + "           set @totaldisc =  @totaldisc+@RATE*@QTY*@disc/100 \n";
                Proc = Proc + "       insert into POS_BNQ_OPEN_TRN(Property_ID,REFNO,REFDATE,OPENCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc,Taxes) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'B',@Iremark,@Disc,@taxes) \n";

                Proc = Proc + "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@Iremark,@Disc \n";
                Proc = Proc + "    end \n";
                Proc = Proc + "    close item \n";
                Proc = Proc + "    deallocate item \n";
                // @totaltax sums the grouped tax of every code and becomes the header's Taxes.
                Proc = Proc + "    declare @totaltax float \n";
                Proc = Proc + "    set @totaltax=0 \n";
                // Tax lines are grouped by tax code so that the unique key on POS_BNQ_TAX_TRN is
                // kept.
                Proc = Proc + "    declare taxtrn cursor for select taxcode,sum(taxable),sum(tax) from #temp group by taxcode \n";
                Proc = Proc + "    open taxtrn \n";
                Proc = Proc + "     declare @tottaxable money \n";
                Proc = Proc + "     declare @tottax money \n";
                Proc = Proc + "     fetch next from taxtrn into @taxcode,@tottaxable,@tottax \n";
                Proc = Proc + "     while @@FETCH_STATUS =0  \n";
                Proc = Proc + "       begin  \n";
                // The positional insert depends on the POS_BNQ_TAX_TRN column order: property,
                // date, bill, tax code, taxable amount, tax, TAXEDIT 0, Flag 'B'.
                Proc = Proc + "           insert into POS_BNQ_TAX_TRN values(@propertyid,@dt,@REFNO,@taxcode,@tottaxable,@tottax,0,'B')  \n";
                // For example, two tax codes with grouped tax of 900 each give @totaltax 1800.
                Proc = Proc + "           set @totaltax=@totaltax+@tottax \n";
                Proc = Proc + "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax \n";
                Proc = Proc + "       end  \n";
                Proc = Proc + "     Close taxtrn  \n";
                Proc = Proc + "     deallocate taxtrn  \n";
                // An empty @ResNo means a bill with no reservation, and no reservation rows are
                // marked.
                Proc = Proc + "     if @ResNo<>'' \n";
                Proc = Proc + "     Begin \n";
                // The reservation header and its venue lines are marked 'B', matched by number and
                // type only.
                Proc = Proc + "         Update POS_BNQ_TRAN set STS='B' where REF_No=@ResNo and TRN_TYP='R' \n";
                Proc = Proc + "         Update POS_BNQ_VENUE_TRN set STS='B' where REFNo=@ResNo and Flag='R' \n";
                Proc = Proc + "     End \n";
                // The header goes in last, once @Total, @totaltax and @totaldisc hold the sums
                // over all lines. Fun_Code takes @func, which is not among this procedure's
                // parameters.
                Proc = Proc + "    insert into POS_BNQ_Tran(Property_ID,REF_NO,TRN_TYP,DT,GuestID,CompID,Fun_Code,STS,TRN_NO,Status,Remark1,Remark2,Total,UID,INCH,Taxes,Discount,Menu) values(@PropertyID,@REFNO,'B',@DT,@GUEST,@COMP,@func,@STS,@ResNo,'',@remark,'',@Total,@UID,@INCH,@totaltax,@Totaldisc,@Menu)\n";
                // The bill number goes back to the caller as a one-row result set.
                Proc = Proc + "    select @REFNO \n";
                // The counter advances after the bill number has been returned and used.
                Proc = Proc + "    set @REFNO = (select dbo.OrderNo(@REFNO)) \n";
                // The config row's BILL_No is set to the next number, ready for the following
                // bill.
                Proc = Proc + "    update POS_BNQ_Config Set BILL_No=@REFNO \n";

            }
            CreateProcedure("INSBILL", Proc);

            /******************* UPDATE BILL *****************/

            Proc = "Create procedure [dbo].[UPDATEBILL](@PropertyID int,@IPADD NVARCHAR(20),@DT DATETIME,@GUEST NVARCHAR(20),@COMP NVARCHAR(20),@STS NVARCHAR(1),@remark nvarchar(50),@UID nvarchar(10),@RESNO nvarchar(10),@REFNO nvarchar(20),@func nvarchar(10),@MENU NVARCHAR(10),@Inch NVARCHAR(10)) \n";
            Proc = Proc + " WITH ENCRYPTION \n";
            Proc = Proc + " as \n";
            // The deletes, the rebuilt lines, the tax rows and the new header fall in one
            // transaction, closed by the IF at the end.
            Proc = Proc + " begin tran \n";
            // #temp here has four columns: taxcode, taxable, tax and typ.
            Proc = Proc + "    Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int) \n";
            Proc = Proc + "    declare @Amt money \n";
            Proc = Proc + "    declare @taxtype int \n";
            Proc = Proc + "    declare @taxcode nvarchar(10) \n";
            Proc = Proc + "    declare @tax money \n";
            Proc = Proc + "    declare @CalcType nvarchar(1) \n";
            Proc = Proc + "    declare @disc float \n";
            Proc = Proc + "    declare @IRemark nvarchar(50) \n";
            Proc = Proc + "    declare @VCODE nvarchar(10) \n";
            Proc = Proc + "    declare @FUN_DAT datetime \n";
            Proc = Proc + "    declare @FROM_TIME datetime \n";
            Proc = Proc + "    declare @TO_TIME datetime \n";
            Proc = Proc + "    declare @RATE float \n";
            Proc = Proc + "    declare @Total float \n";
            Proc = Proc + "    declare @taxes float \n";
            Proc = Proc + "    declare @FUN NVARCHAR(10) \n";
            Proc = Proc + "    declare @tax_Stru nvarchar(10) \n";
            Proc = Proc + "    declare @PAX FLOAT \n";
            Proc = Proc + "    declare @CHARGE FLOAT \n";
            Proc = Proc + "    declare @paxtax nvarchar(10)\n";
            Proc = Proc + "    declare @menudetail nvarchar(MAX)\n";
            Proc = Proc + "    declare @menuremark nvarchar(MAX)\n";
            Proc = Proc + "    declare @paxdisc float\n";
            Proc = Proc + "    declare @totaldisc float\n";
            Proc = Proc + "    set @Total=0 \n";
            // Every stored row for this bill number is removed first, including the header, so the
            // inserts below recreate a complete bill.
            Proc = Proc + "    Delete from POS_BNQ_Tran where REF_NO=@RefNo and TRN_TYP='B'\n";
            Proc = Proc + "    Delete from POS_BNQ_VENUE_TRN where REFNO=@RefNo and FLAG='B'\n";
            Proc = Proc + "    Delete from POS_BNQ_ACC_TRN where REFNO=@RefNo and FLAG='B'\n";
            Proc = Proc + "    Delete from POS_BNQ_OPEN_TRN where REFNO=@RefNo and FLAG='B'\n";
            // Tax rows are removed by bill number alone, so they are rebuilt from scratch with the
            // new line set.
            Proc = Proc + "    Delete from POS_BNQ_TAX_TRN where BILL_NO=@RefNo\n";
            Proc = Proc + "    declare item  cursor \n";
            Proc = Proc + "    for \n";
            // Venue rows are read from this workstation's staging rows, as in INSBILL.
            Proc = Proc + "    (select  VCODE,FUN_DAT,FROM_TIME,TO_TIME,RATE,tax_Stru,Remark,Disc,Func,Pax,Pax_Charge,Pax_Taxstr,Menu_Items,Menu_Remark,Pax_Disc  from POS_BNQ_TMP_VENUE_MST where Property_ID=@PropertyID and IPADD=@IPADD) \n";
            Proc = Proc + "    open item \n";
            Proc = Proc + "    fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@Iremark,@disc,@Fun,@Pax,@Charge,@Paxtax,@menudetail,@menuremark,@paxdisc \n";
            Proc = Proc + "    while @@fetch_status =0 \n";
            Proc = Proc + "    begin \n";
            // Here taxes are fetched one tax code at a time. The calculation is called twice per
            // code, once for y (tax) and once for X (taxable amount).
            Proc = Proc + "         declare taxc cursor for select a.taxcode,b.taxType,a.CalcType from POS_TAXSTRUTRN a,POS_TAXCODE b where TaxStruCode=@tax_Stru and a.taxcode=b.taxcode \n";
            Proc = Proc + "         open taxc \n";
            Proc = Proc + "         fetch next from taxc into @taxcode,@taxtype,@CalcType \n";
            Proc = Proc + "         while @@FETCH_STATUS =0 \n";
            Proc = Proc + "           begin \n";
            Proc = Proc + "                   set @tax=(select y from dbo.dblTax_Calculation(@tax_Stru,@RATE,@RATE*@Disc/100,@taxcode,@IPADD)) \n";
            // X, read with the same arguments, is stored in #temp as this code's taxable amount.
            Proc = Proc + "                   set @amt=(select X from dbo.dblTax_Calculation(@tax_Stru,@RATE,@RATE*@Disc/100,@taxcode,@IPADD)) \n";
            // In this procedure each code's tax is added to @Total, so the stored total includes
            // tax.
            Proc = Proc + "                   set @Total=@Total+@tax \n";
            // Each code adds one #temp row, and the rows are grouped by taxcode at the end.
            Proc = Proc + "                   insert into #temp values(@taxcode,@amt,@tax,@taxtype) \n";
            Proc = Proc + "                   fetch next from taxc into @taxcode,@taxtype,@CalcType \n";
            Proc = Proc + "           End \n";
            Proc = Proc + "           Close taxc \n";
            Proc = Proc + "           deallocate taxc \n";
            // RATE is added after the venue's taxes. If the codes returned a combined 1800 on a
            // RATE of 10000, @Total would grow by 11800 for this row before the per-person part.
            Proc = Proc + "           set @Total=@Total+@RATE \n";
            // As in INSBILL, the discount is reset on each venue row before the per-person
            // discount is added.
            Proc = Proc + "           set @totaldisc =  @RATE*@Disc/100 \n";
            // The per-person structure's codes are fetched the same way, from @PaxTax.
            Proc = Proc + "           declare taxc cursor for select a.taxcode,b.taxType,a.CalcType from POS_TAXSTRUTRN a,POS_TAXCODE b where TaxStruCode=@PaxTax and a.taxcode=b.taxcode \n";
            Proc = Proc + "           open taxc \n";
            Proc = Proc + "           fetch next from taxc into @taxcode,@taxtype,@CalcType \n";
            Proc = Proc + "           while @@FETCH_STATUS =0 \n";
            Proc = Proc + "           begin \n";
            Proc = Proc + "               set @tax=(select y from dbo.dblTax_Calculation(@PaxTax,@PAX*@CHARGE,@PAX*@CHARGE*@paxdisc/100,@taxcode,@IPADD)) \n";
            // Per-person tax is added to @Total as soon as it is computed.
            Proc = Proc + "               set @Total=@Total+@tax \n";
            Proc = Proc + "               set @amt=(select X from dbo.dblTax_Calculation(@PaxTax,@PAX*@CHARGE,@PAX*@CHARGE*@paxdisc/100,@taxcode,@IPADD)) \n";
            Proc = Proc + "               insert into #temp values(@taxcode,@amt,@tax,@taxtype) \n";
            Proc = Proc + "               fetch next from taxc into @taxcode,@taxtype,@CalcType \n";
            Proc = Proc + "           End \n";
            Proc = Proc + "           Close taxc \n";
            Proc = Proc + "           deallocate taxc \n";

            Proc = Proc + "           set @totaldisc =  @totaldisc+@PAX*@CHARGE*@paxdisc/100 \n";
            // The per-person base is added after its taxes and without its discount. 100 guests at
            // 500 add 50000.
            Proc = Proc + "           set @Total=@Total+@PAX*@CHARGE \n";
            // The rebuilt venue line is stored with Flag and STS both 'B'.
            Proc = Proc + "           insert into POS_BNQ_VENUE_TRN(Property_ID,REFNO,REFDATE,VENUE,FUN_DAT,FROM_TIME,TO_TIME,RATE,TAX_STRU,FLAG,Remark,Disc,Func,STS,Pax,Pax_Charge,Pax_Taxstr,Menu,Menu_Items,Menu_Remark,Pax_Disc) values(@PropertyID,@REFNO,@DT,@VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,'B',@IRemark,@disc,@Fun,'B',@Pax,@charge,@paxtax,@Menu,@menudetail,@menuremark,@paxdisc) \n";
            Proc = Proc + "           fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@IRemark,@disc,@Fun,@Pax,@Charge,@Paxtax,@menudetail,@menuremark,@paxdisc \n";
            Proc = Proc + "    end \n";
            Proc = Proc + "    close item \n";
            Proc = Proc + "    deallocate item \n";
            // @taxes starts at 0 for the extras loop.
            Proc = Proc + "    set @taxes=0 \n";
            Proc = Proc + "    declare @ACCCODE nvarchar(10) \n";
            Proc = Proc + "    declare @QTY float \n";
            Proc = Proc + "    declare item  cursor \n";
            Proc = Proc + "    for \n";
            Proc = Proc + "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark,Disc  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID and IPADD=@IPADD and Flag='A') \n";
            Proc = Proc + "    open item \n";
            Proc = Proc + "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@Iremark,@disc \n";
            Proc = Proc + "    while @@fetch_status =0 \n";
            Proc = Proc + "    begin \n";
            // Extras take their tax codes from the row's own TAX_STRU.
            Proc = Proc + "         declare taxc cursor for select a.taxcode,b.taxType,a.CalcType from POS_TAXSTRUTRN a,POS_TAXCODE b where TaxStruCode=@tax_Stru and a.taxcode=b.taxcode \n";
            Proc = Proc + "         open taxc \n";
            Proc = Proc + "         fetch next from taxc into @taxcode,@taxtype,@CalcType \n";
            Proc = Proc + "         while @@FETCH_STATUS =0 \n";
            Proc = Proc + "           begin \n";
            // Tax is computed on RATE times QTY, with the discount RATE times QTY times Disc
            // divided by 100.
            Proc = Proc + "                   set @tax=(select y from dbo.dblTax_Calculation(@tax_Stru,@RATE*@QTY,@RATE*@QTY*@disc/100,@taxcode,@IPADD)) \n";
            Proc = Proc + "                   set @Total=@Total+@tax \n";
            // @taxes keeps adding across all extras, so each extra line stores the running tax of
            // the extras so far. It is reset only before the open items loop.
            Proc = Proc + "                   set @taxes=@taxes+@tax \n";
            Proc = Proc + "                   set @amt=(select X from dbo.dblTax_Calculation(@tax_Stru,@RATE*@QTY,@RATE*@QTY*@disc/100,@taxcode,@IPADD)) \n";
            Proc = Proc + "                   insert into #temp values(@taxcode,@amt,@tax,@taxtype) \n";
            Proc = Proc + "                   fetch next from taxc into @taxcode,@taxtype,@CalcType \n";
            Proc = Proc + "           End \n";
            Proc = Proc + "           Close taxc \n";
            Proc = Proc + "           deallocate taxc \n";
            // Extras add RATE once to @Total. With RATE 200 and QTY 3 this adds 200, while the tax
            // above was based on 600.
            Proc = Proc + "           set @Total=@Total+@RATE \n";
            Proc = Proc + "           set @totaldisc =  @totaldisc+@RATE*@QTY*@disc/100 \n";
            // The extras line stores @taxes as it stands after this extra's codes.
            Proc = Proc + "       insert into POS_BNQ_ACC_TRN(Property_ID,REFNO,REFDATE,ACCCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc,Taxes) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'B',@Iremark,@disc,@taxes) \n";
            Proc = Proc + "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@Iremark,@disc \n";
            Proc = Proc + "    end \n";
            Proc = Proc + "    close item \n";
            Proc = Proc + "    deallocate item \n";
            // @taxes goes back to 0 before the open items.
            Proc = Proc + "    set @taxes=0 \n";
            Proc = Proc + "    declare item  cursor \n";
            Proc = Proc + "    for \n";
            Proc = Proc + "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark,Disc  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID and IPADD=@IPADD and Flag='O') \n";
            Proc = Proc + "    open item \n";
            Proc = Proc + "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark,@disc \n";
            Proc = Proc + "    while @@fetch_status =0 \n";
            Proc = Proc + "    begin \n";
            Proc = Proc + "         declare taxc cursor for select a.taxcode,b.taxType,a.CalcType from POS_TAXSTRUTRN a,POS_TAXCODE b where TaxStruCode=@tax_Stru and a.taxcode=b.taxcode \n";
            Proc = Proc + "         open taxc \n";
            Proc = Proc + "         fetch next from taxc into @taxcode,@taxtype,@CalcType \n";
            Proc = Proc + "         while @@FETCH_STATUS =0 \n";
            Proc = Proc + "           begin \n";
            Proc = Proc + "                   set @tax=(select y from dbo.dblTax_Calculation(@tax_Stru,@RATE*@QTY,@RATE*@QTY*@disc/100,@taxcode,@IPADD)) \n";
            Proc = Proc + "                   set @Total=@Total+@tax \n";
            // @taxes runs across the open items in the same way.
            Proc = Proc + "                   set @taxes=@taxes+@tax \n";
            Proc = Proc + "                   set @amt=(select X from dbo.dblTax_Calculation(@tax_Stru,@RATE*@QTY,@RATE*@QTY*@disc/100,@taxcode,@IPADD)) \n";
            Proc = Proc + "                   insert into #temp values(@taxcode,@amt,@tax,@taxtype) \n";
            Proc = Proc + "                   fetch next from taxc into @taxcode,@taxtype,@CalcType \n";
            Proc = Proc + "           End \n";
            Proc = Proc + "           Close taxc \n";
            Proc = Proc + "           deallocate taxc \n";
            // Open items add RATE times QTY, so QTY 2 at RATE 1500 adds 3000, on top of the codes'
            // tax already added.
            Proc = Proc + "           set @Total=@Total+@RATE*@QTY \n";
            Proc = Proc + "           set @totaldisc =  @totaldisc+@RATE*@QTY*@disc/100 \n";
            Proc = Proc + "       insert into POS_BNQ_OPEN_TRN(Property_ID,REFNO,REFDATE,OPENCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc,Taxes) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'B',@Iremark,@Disc,@taxes) \n";
            Proc = Proc + "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@Iremark,@Disc \n";
            Proc = Proc + "    end \n";
            Proc = Proc + "    close item \n";
            Proc = Proc + "    deallocate item \n";
            Proc = Proc + "    declare @totaltax float \n";
            Proc = Proc + "    set @totaltax=0 \n";
            // The #temp rows are summed by taxcode into one POS_BNQ_TAX_TRN row each.
            Proc = Proc + "    declare taxtrn cursor for select taxcode,sum(taxable),sum(tax) from #temp group by taxcode \n";
            Proc = Proc + "    open taxtrn \n";
            Proc = Proc + "     declare @tottaxable money \n";
            Proc = Proc + "     declare @tottax money \n";
            Proc = Proc + "     fetch next from taxtrn into @taxcode,@tottaxable,@tottax \n";
            Proc = Proc + "     while @@FETCH_STATUS =0  \n";
            Proc = Proc + "       begin  \n";
            // The tax rows use the same positional order and Flag 'B' as in INSBILL.
            Proc = Proc + "           insert into POS_BNQ_TAX_TRN values(@propertyid,@dt,@REFNO,@taxcode,@tottaxable,@tottax,0,'B')  \n";
            // @totaltax ends as the sum of all grouped tax and is stored in the header's Taxes.
            Proc = Proc + "           set @totaltax=@totaltax+@tottax \n";
            Proc = Proc + "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax \n";
            Proc = Proc + "       end  \n";
            Proc = Proc + "     Close taxtrn  \n";
            Proc = Proc + "     deallocate taxtrn  \n";
            // Re-marks the linked reservation as billed. The update has no effect if it is already
            // marked.
            Proc = Proc + "     if @ResNo<>'' \n";
            Proc = Proc + "     Begin \n";
            Proc = Proc + "         Update POS_BNQ_TRAN set STS='B' where REF_No=@ResNo and TRN_TYP='R' \n";
            Proc = Proc + "         Update POS_BNQ_VENUE_TRN set STS='B' where REFNo=@ResNo and Flag='R' \n";
            Proc = Proc + "     End \n";
            // The header is reinserted last, with the recomputed @Total, @totaltax and @Totaldisc.
            // TRN_NO takes @ResNo.
            Proc = Proc + "    insert into POS_BNQ_Tran(Property_ID,REF_NO,TRN_TYP,DT,GuestID,CompID,Fun_Code,STS,TRN_NO,Status,Remark1,Remark2,Total,UID,INCH,Taxes,Discount,Menu) values(@PropertyID,@REFNO,'B',@DT,@GUEST,@COMP,@func,@STS,@ResNo,'',@remark,'',@Total,@UID,@Inch,@totaltax,@Totaldisc,@menu)\n";
            // The unchanged bill number is returned, and no counter is advanced.
            Proc = Proc + "    select @REFNO \n";
            Proc = Proc + " IF (@@ERROR = 0) \n";
            Proc = Proc + "     commit tran \n";
            Proc = Proc + " Else \n";
            Proc = Proc + "     Rollback tran \n";
            CreateProcedure("UPDATEBILL", Proc);

            /***************DELETE BILL**********************/

            if (BackEnd == "MYSQL")
            {/*************MYSQL************/
                // Both branches install the same text. BIDP purges every banquet transaction dated
                // between @fdt and @tdt, both ends included.
                Proc = "create procedure BIDP(@fdt datetime,@tdt datetime) \n";
                Proc = Proc + " WITH ENCRYPTION \n";
                Proc = Proc + " as \n";
                Proc = Proc + " begin \n";
                // Notes are deleted first because they are found through POS_BNQ_TRAN. Deleting
                // headers before this line would leave nothing to match.
                Proc = Proc + "          Delete from POS_BNQ_RES_NOTE where Ref_No in(select REF_No from POS_BNQ_TRAN where dt>=@fdt and dt<=@tdt and TRN_Typ='B') \n";
                // Open-item lines are removed by their REFDATE, so the lines of every stage in the
                // range go, not only bills.
                Proc = Proc + "          Delete from POS_BNQ_OPEN_TRN  where REFDATE>=@fdt and REFDATE<=@tdt \n";
                // Bill tax rows are removed by their own dt.
                Proc = Proc + "          Delete from POS_BNQ_TAX_TRN  where dt>=@fdt and dt<=@tdt \n";
                // POS_TAX_TRN is a table outside the banquet set. Its rows in the same date range
                // are purged as well.
                Proc = Proc + "          Delete from POS_TAX_TRN  where dt>=@fdt and dt<=@tdt \n";
                // Headers of every TRN_TYP in the range are removed, because this delete has no
                // TRN_TYP filter. The comparisons use full datetime values, so with @tdt at
                // midnight, rows later that same day fall outside the range.
                Proc = Proc + "          Delete from POS_BNQ_TRAN  where dt>=@fdt and dt<=@tdt \n";
                // Venue lines of all stages are removed by REFDATE.
                Proc = Proc + "          Delete from POS_BNQ_VENUE_TRN  where REFDATE>=@fdt and REFDATE<=@tdt \n";
                // Receipts are purged by their own date, in the same range.
                Proc = Proc + "          Delete from POS_BNQ_REC_TRN  where dt>=@fdt and dt<=@tdt \n";
                Proc = Proc + " End \n";
            }
            else
            {
                Proc = "create procedure BIDP(@fdt datetime,@tdt datetime) \n";
                Proc = Proc + " WITH ENCRYPTION \n";
                Proc = Proc + " as \n";
                Proc = Proc + " begin \n";
                // This delete must run before the POS_BNQ_TRAN delete, for the same reason as in
                // the other branch.
                Proc = Proc + "          Delete from POS_BNQ_RES_NOTE where Ref_No in(select REF_No from POS_BNQ_TRAN where dt>=@fdt and dt<=@tdt and TRN_Typ='B') \n";
                Proc = Proc + "          Delete from POS_BNQ_OPEN_TRN  where REFDATE>=@fdt and REFDATE<=@tdt \n";
                Proc = Proc + "          Delete from POS_BNQ_TAX_TRN  where dt>=@fdt and dt<=@tdt \n";
                Proc = Proc + "          Delete from POS_TAX_TRN  where dt>=@fdt and dt<=@tdt \n";
                Proc = Proc + "          Delete from POS_BNQ_TRAN  where dt>=@fdt and dt<=@tdt \n";
                Proc = Proc + "          Delete from POS_BNQ_VENUE_TRN  where REFDATE>=@fdt and REFDATE<=@tdt \n";
                Proc = Proc + "          Delete from POS_BNQ_REC_TRN  where dt>=@fdt and dt<=@tdt \n";
                Proc = Proc + " End \n";
            }
            // CreateProcedure installs BIDP with the text from whichever branch ran.
            CreateProcedure("BIDP", Proc);



            /***************INSERT REC**********************/
            Proc = "create procedure ADREC(@IPADD nvarchar(20),@propertyid int,@recdate datetime,@refno nvarchar(20),@typ nvarchar(1),@recAmt float,@paymode nvarchar(10),@remark nvarchar(50),@ccno nvarchar(50),@guestid nvarchar(20),@compid nvarchar(20),@uid nvarchar(10)) \n";
            Proc = Proc + " WITH ENCRYPTION \n";
            Proc = Proc + " as \n";
            Proc = Proc + " begin \n";
            Proc = Proc + "    declare @RecNO nvarchar(20)\n";
            // rec_NO is read from the single config row before the insert.
            Proc = Proc + "    set @RecNO=(select rec_NO from POS_BNQ_Config) \n";
            // @paymode is stored in SETT_CODE, and @guestid in GCODE. Both columns are integers,
            // so the passed text must be numeric.
            Proc = Proc + "    insert into POS_BNQ_REC_TRN(Property_ID,REC_No,DT,TRN_No,SETT_CODE,Amount,TRN_Type,GCODE,CC_No,UID,IPADD,Remark,CCODE,STS) values(@propertyid,@RecNO,@recdate,@refno,@paymode,@recamt,@typ,@guestid,@ccno,@uid,@ipadd,@remark,@compid,'P') \n";
            // The number used is returned before the counter moves on.
            Proc = Proc + "    select @recNo \n";
            // dbo.OrderNo turns the used number into the next one, which is then stored back in
            // the config row.
            Proc = Proc + "    set @RecNO = (select dbo.OrderNo(@RecNO)) \n";
            Proc = Proc + "    update POS_BNQ_Config Set rec_NO=@RecNO \n";
            Proc = Proc + " End \n";
            CreateProcedure("ADREC", Proc);

            /***************UPDATE REC**********************/

            Proc = "create procedure UPDATEBNQREC(@IPADD nvarchar(20),@propertyid int,@recdate datetime,@refno nvarchar(20),@typ nvarchar(1),@recAmt float,@paymode nvarchar(10),@remark nvarchar(50),@ccno nvarchar(50),@guestid nvarchar(20),@compid nvarchar(20),@uid nvarchar(10),@RecNO nvarchar(20)) \n";
            Proc = Proc + " WITH ENCRYPTION \n";
            Proc = Proc + " as \n";
            Proc = Proc + " begin \n";
            // STS is not set, so a cancelled receipt keeps 'C' after this update. REC_No and the
            // config counter stay unchanged.
            Proc = Proc + "    Update POS_BNQ_REC_TRN Set DT=@recdate,TRN_No=@refno,SETT_CODE=@paymode,Amount=@recamt,TRN_Type=@typ,GCODE=@guestid,CC_No=@ccno,UID=@uid,IPADD=@ipadd,Remark=@remark where Property_ID=@propertyid and REC_No=@RecNo \n";
            Proc = Proc + " End \n";
            CreateProcedure("UPDATEBNQREC", Proc);


            /***************CANCEL REC**********************/

            Proc = "create procedure CANCELBNQREC(@propertyid int,@remark nvarchar(50),@RecNO nvarchar(20)) \n";
            Proc = Proc + " WITH ENCRYPTION \n";
            Proc = Proc + " as \n";
            Proc = Proc + " begin \n";
            // Cancelling keeps the receipt row and only sets STS to 'C' and the remark.
            Proc = Proc + "    Update POS_BNQ_REC_TRN Set STS='C',Remark=@remark where Property_ID=@propertyid and REC_No=@RecNo \n";
            Proc = Proc + " End \n";
            CreateProcedure("CANCELBNQREC", Proc);

            /***************************** CANCEL BILL *******************************/

            Proc = "create procedure BNQBILLCANCEL(@billdate datetime,@billno nvarchar(20),@remark nvarchar(50)) \n";
            Proc = Proc + " WITH ENCRYPTION \n";
            Proc = Proc + " as \n";
            Proc = Proc + " begin \n";
            // Only the header changes. The bill's lines, its tax rows and the reservation's 'B'
            // marks are left in place.
            Proc = Proc + "    Update  POS_BNQ_TRAN Set STS='C',Remark1=@remark where Ref_No=@billno and TRN_TYP='B'  \n";
            Proc = Proc + " End \n";
            CreateProcedure("BNQBILLCANCEL", Proc);

        }
    }
}
