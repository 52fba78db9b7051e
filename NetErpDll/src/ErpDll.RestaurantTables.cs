
/*
 * Declares the point-of-sale table layouts that RUpdateTable, inside the partial ErpDll class,
 * passes to updateFile one table at a time. Each table is a self-contained brace block. It fills
 * local parallel arrays for the columns and the indexes, sets the shared members Fields, NOI and
 * data_table, and then calls updateFile with all of them in a fixed argument order. Every block
 * overwrites Fields, NOI and data_table, so their values only hold for a table between that
 * block's assignments and its own call. After the last table block, four more class methods run in
 * sequence, and writelog receives any exception raised along the way.
 */
namespace NetErpDll
{
    public partial class ErpDll : iErpDll
    {

        /// <summary>
        /// Brings every point-of-sale table and index up to the layout declared below, one block
        /// per table, then runs the inventory, procedure, quantity and view steps. Each block
        /// builds parallel arrays where one index describes one column, and passes them to
        /// updateFile together with the index arrays. Blocks run in the order written, and an
        /// exception in any of them skips every later block and the four closing steps.
        /// </summary>
        private void RUpdateTable()
        {
            // Any exception is written to the update log. Tables declared after the failing block
            // are not touched, and the closing steps do not run.
            try
            {
                //================ POS_ITEM_DEL ===============
                {
                    // The five column arrays are parallel: position i in each describes the same
                    // column. All five must be sized to the same column count.
                    string[] sFieldName = new string[5];
                    // Each column's type is a plain string such as IntegerData or DateData. A
                    // misspelt type name still compiles, so copy the exact spellings used
                    // elsewhere in this method when adding a column.
                    string[] sFieldType = new string[5];
                    // The length value travels with each column's type. Every column in this block
                    // uses 8. Across the method, text columns get their own widths, such as 20, 50
                    // or 100.
                    int[] lFieldlen = new int[5];
                    bool[] bAllowDBnull = new bool[5];
                    // bIsPrimary is never assigned in this block, so every column reaches
                    // updateFile as false. This table's key is expressed only through the index
                    // arrays below.
                    bool[] bIsPrimary = new bool[5];

                    // bAllowDBnull is set only on the leading columns, which here are the columns
                    // named in the index below. Columns left unset keep the array default of
                    // false.
                    sFieldName[0] = "ItemID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    // DT is declared second but comes first in the index key below. Column order
                    // in the table and column order in a key are set independently.
                    sFieldName[1] = "DT"; sFieldType[1] = "DateData"; lFieldlen[1] = 8; bAllowDBnull[1] = true;
                    sFieldName[2] = "OutletID"; sFieldType[2] = "IntegerData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    // Qty and Rate are DoubleData columns outside the index, so neither carries
                    // the bAllowDBnull flag.
                    sFieldName[3] = "Qty"; sFieldType[3] = "DoubleData"; lFieldlen[3] = 8;
                    sFieldName[4] = "Rate"; sFieldType[4] = "DoubleData"; lFieldlen[4] = 8;

                    // Fields holds the highest column index, not the column count. With five
                    // columns (0..4) it is 4. The same pattern holds in every block below.
                    Fields = 4;

                    // The index arrays are parallel in the same way: position i gives one index's
                    // name, its comma-separated column list, and its primary and unique flags.
                    string[] iIndx = new string[1];
                    // Each index array has length 1 because this table declares one index. Master
                    // tables further down declare two indexes and allocate length 2 for all four
                    // index arrays.
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    // NOI is the number of entries in the index arrays that updateFile is given to
                    // use. Zero means the table is declared with no index.
                    NOI = 1;
                    // Index names are chosen per index rather than derived. Here the name is the
                    // table name with an _INDX suffix, and it stays independent of the table name
                    // passed later.
                    sName[0] = "POS_Item_Del_INDX";
                    // The column list is a single comma-separated string whose order is the key
                    // order, so "DT,ItemID" sorts by date first.
                    iIndx[0] = "DT,ItemID";
                    // This is a plain index with no primary or unique flag, so repeated DT and
                    // ItemID pairs are accepted.
                    bPri[0] = false;
                    bUni[0] = false;

                    // data_table is a shared field that each block overwrites just before its
                    // call. It must be set again in every block.
                    data_table = "POS_Item_Del";
                    // The arrays are passed in this order: names, types, lengths, null flags and
                    // column primary flags, then NOI, sName, iIndx, bPri and bUni. sName is passed
                    // before iIndx even though iIndx is declared first, so keep this order when
                    // writing a new block.
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //================ POS_Guest_Order ===============
                {
                    // Ten columns, so Fields below is 9.
                    string[] sFieldName = new string[10];
                    // These locals reuse the names from the block above. The bare braces around
                    // each table give it its own scope, so the redeclaration compiles and no array
                    // carries over into the next table.
                    string[] sFieldType = new string[10];
                    int[] lFieldlen = new int[10];
                    bool[] bAllowDBnull = new bool[10];
                    bool[] bIsPrimary = new bool[10];

                    // Order_ID, DT and POSID all carry bAllowDBnull, yet only Order_ID is in the
                    // key below. The flag array and the index arrays are filled independently of
                    // each other.
                    sFieldName[0] = "Order_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "DT"; sFieldType[1] = "DateData"; lFieldlen[1] = 8; bAllowDBnull[1] = true;
                    sFieldName[2] = "POSID"; sFieldType[2] = "IntegerData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "Guest_Name"; sFieldType[3] = "TextData"; lFieldlen[3] = 50;
                    // Phone is TextData of length 10, so the number is stored as text rather than
                    // as IntegerData.
                    sFieldName[4] = "Phone"; sFieldType[4] = "TextData"; lFieldlen[4] = 10;
                    sFieldName[5] = "Order_No";  sFieldType[5] = "TextData"; lFieldlen[5] = 20;
                    // Status here has length 2. Every other Status column in this method uses
                    // length 1.
                    sFieldName[6] = "Status"; sFieldType[6] = "TextData"; lFieldlen[6] = 2;
                    sFieldName[7] = "Order_Remark"; sFieldType[7] = "TextData"; lFieldlen[7] = 50;
                    sFieldName[8] = "AR_Remark"; sFieldType[8] = "TextData"; lFieldlen[8] = 50;
                    // TBL is declared last, after the two remark columns. The position of a name
                    // in sFieldName is the column order handed to updateFile.
                    sFieldName[9] = "TBL"; sFieldType[9] = "TextData"; lFieldlen[9] = 20;

                    Fields = 9;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_Guest_Order_INDX";
                    // Order_ID alone is the primary unique key, so one guest order row exists per
                    // Order_ID.
                    iIndx[0] = "Order_ID";
                    bPri[0] = true;
                    bUni[0] = true;

                    // This string names the table for updateFile. The index name set above is
                    // passed separately and does not have to contain it.
                    data_table = "POS_Guest_Order";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //================ POS_Guest_Order_Item ===============
                {
                    // Four columns, indexes 0..3, so Fields below is 3.
                    string[] sFieldName = new string[4];
                    string[] sFieldType = new string[4];
                    int[] lFieldlen = new int[4];
                    bool[] bAllowDBnull = new bool[4];
                    bool[] bIsPrimary = new bool[4];

                    // The flag is also set on ITEMQTY at index 2, although the key below uses only
                    // Order_ID and ITEMID.
                    sFieldName[0] = "Order_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "ITEMID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 8; bAllowDBnull[1] = true;
                    sFieldName[2] = "ITEMQTY"; sFieldType[2] = "DoubleData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    // Item_Remark is the only column in this table without the flag.
                    sFieldName[3] = "Item_Remark"; sFieldType[3] = "TextData"; lFieldlen[3] = 50;

                    Fields = 3;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_Guest_Order_Item_INDX";
                    // The key pairs order and item, so the same item appears at most once per
                    // guest order. Repeat quantities have to go into ITEMQTY rather than a second
                    // row.
                    iIndx[0] = "Order_ID,ITEMID";
                    bPri[0] = true;
                    bUni[0] = true;

                    data_table = "POS_Guest_Order_Item";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }
                //================ POS_Agg_order ===============
                {
                    // Twenty-three columns, indexes 0..22, so Fields is 22.
                    string[] sFieldName = new string[23];
                    // sFieldType is one of the five column arrays. Each must keep length 23 here
                    // so that indexes 0..22 exist in all of them.
                    string[] sFieldType = new string[23];
                    int[] lFieldlen = new int[23];
                    bool[] bAllowDBnull = new bool[23];
                    bool[] bIsPrimary = new bool[23];

                    // Order_No is TextData of length 20, so order numbers in this table are
                    // strings. The guest order tables above use an IntegerData Order_ID instead.
                    sFieldName[0] = "Order_No"; sFieldType[0] = "TextData"; lFieldlen[0] = 20; bAllowDBnull[0] = true;
                    sFieldName[1] = "DT"; sFieldType[1] = "DateData"; lFieldlen[1] = 8; bAllowDBnull[1] = true;
                    // Flag has length 1 and forms half of the key. Two rows with the same Order_No
                    // can therefore differ only by this one-character value.
                    sFieldName[2] = "Flag"; sFieldType[2] = "TextData"; lFieldlen[2] = 1; bAllowDBnull[2] = true;
                    sFieldName[3] = "Bill_No"; sFieldType[3] = "TextData"; lFieldlen[3] = 20;
                    sFieldName[4] = "Status"; sFieldType[4] = "TextData"; lFieldlen[4] = 1;
                    // Order_Time, Ready_Time and Pickup_Time are three separate DateData columns
                    // on the same row, and none of them is in the key.
                    sFieldName[5] = "Order_Time"; sFieldType[5] = "DateData"; lFieldlen[5] = 8;
                    sFieldName[6] = "Ready_Time"; sFieldType[6] = "DateData"; lFieldlen[6] = 8;
                    sFieldName[7] = "Pickup_Time"; sFieldType[7] = "DateData"; lFieldlen[7] = 8;
                    sFieldName[8] = "Order_Remark"; sFieldType[8] = "TextData"; lFieldlen[8] = 100;
                    sFieldName[9] = "Otp"; sFieldType[9] = "TextData"; lFieldlen[9] = 10;
                    sFieldName[10] = "GuestID"; sFieldType[10] = "TextData"; lFieldlen[10] = 20;
                    sFieldName[11] = "GuestName"; sFieldType[11] = "TextData"; lFieldlen[11] = 50;
                    sFieldName[12] = "Address"; sFieldType[12] = "TextData"; lFieldlen[12] = 100;
                    sFieldName[13] = "Locality"; sFieldType[13] = "TextData"; lFieldlen[13] = 100;
                    // The money-like columns in this table (Total, Discount, Pack_Charge,
                    // Del_Charge) use DoubleData, not the CurrencyData used by the bill tables
                    // further down.
                    sFieldName[14] = "Total"; sFieldType[14] = "DoubleData"; lFieldlen[14] = 8;
                    sFieldName[15] = "Discount"; sFieldType[15] = "DoubleData"; lFieldlen[15] = 8;
                    sFieldName[16] = "SOrder_No"; sFieldType[16] = "TextData"; lFieldlen[16] = 20;
                    sFieldName[17] = "Pay_Mode"; sFieldType[17] = "TextData"; lFieldlen[17] = 50;
                    sFieldName[18] = "Pack_Charge"; sFieldType[18] = "DoubleData"; lFieldlen[18] = 8;
                    sFieldName[19] = "Del_Charge"; sFieldType[19] = "DoubleData"; lFieldlen[19] = 8;
                    sFieldName[20] = "Process"; sFieldType[20] = "TextData"; lFieldlen[20] = 1;
                    sFieldName[21] = "Rider_Name"; sFieldType[21] = "TextData"; lFieldlen[21] = 100;
                    sFieldName[22] = "Rider_Phone"; sFieldType[22] = "TextData"; lFieldlen[22] = 20;

                    Fields = 22;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_Agg_Order_INDX";
                    // Order_No alone is not unique here. The key is the pair with Flag, so the
                    // same order number can appear once per Flag value.
                    iIndx[0] = "Order_No,Flag";
                    bPri[0] = true;
                    bUni[0] = true;

                    // The name passed to updateFile is POS_Agg_Order, written in a different case
                    // from the block heading. Only this string reaches the call.
                    data_table = "POS_Agg_Order";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //================ POS_Agg_ITEM ===============
                {
                    // Ten columns, indexes 0..9, so Fields is 9.
                    string[] sFieldName = new string[10];
                    string[] sFieldType = new string[10];
                    int[] lFieldlen = new int[10];
                    bool[] bAllowDBnull = new bool[10];
                    bool[] bIsPrimary = new bool[10];

                    // The first three columns repeat the Order_No, DT and Flag lead of
                    // POS_Agg_Order and carry the flag, but no index is declared on them in this
                    // table.
                    sFieldName[0] = "Order_No"; sFieldType[0] = "TextData"; lFieldlen[0] = 20; bAllowDBnull[0] = true;
                    sFieldName[1] = "DT"; sFieldType[1] = "DateData"; lFieldlen[1] = 8; bAllowDBnull[1] = true;
                    sFieldName[2] = "Flag"; sFieldType[2] = "TextData"; lFieldlen[2] = 1; bAllowDBnull[2] = true;
                    // ITEM_CODE is TextData, so items here are referenced by a text code rather
                    // than by the IntegerData item IDs used in the transaction tables.
                    sFieldName[3] = "ITEM_CODE"; sFieldType[3] = "TextData"; lFieldlen[3] = 20;
                    sFieldName[4] = "ITEM_QTY"; sFieldType[4] = "DoubleData"; lFieldlen[4] = 1;
                    sFieldName[5] = "ITEM_RATE"; sFieldType[5] = "DoubleData"; lFieldlen[5] = 8;
                    sFieldName[6] = "DISC"; sFieldType[6] = "DoubleData"; lFieldlen[6] = 8;
                    sFieldName[7] = "ITEM_FLAG"; sFieldType[7] = "TextData"; lFieldlen[7] = 8;
                    sFieldName[8] = "ITEM_Remark"; sFieldType[8] = "TextData"; lFieldlen[8] = 100;
                    sFieldName[9] = "ITEM_Name"; sFieldType[9] = "TextData"; lFieldlen[9] = 100;

                    Fields = 9;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    // NOI is zero, so the index arrays are allocated but left empty and the table
                    // is declared with no index.
                    NOI = 0;
                    data_table = "POS_Agg_ITEM";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //================ POS_ITEM_LINK ===============
                {
                    // Three columns, indexes 0..2, so Fields is 2.
                    string[] sFieldName = new string[3];
                    string[] sFieldType = new string[3];
                    int[] lFieldlen = new int[3];
                    bool[] bAllowDBnull = new bool[3];
                    bool[] bIsPrimary = new bool[3];

                    // Only ITEM_CODE carries the flag, and it is also the sole key column of the
                    // index below.
                    sFieldName[0] = "ITEM_CODE"; sFieldType[0] = "TextData"; lFieldlen[0] = 20; bAllowDBnull[0] = true;
                    sFieldName[1] = "ZOMATO_ID"; sFieldType[1] = "TextData"; lFieldlen[1] = 20;
                    sFieldName[2] = "SWIGGY_ID"; sFieldType[2] = "TextData"; lFieldlen[2] = 20;

                    Fields = 2;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_ITEM_LINK_INDX";
                    // The column list differs in case from the declared ITEM_CODE column. It is
                    // passed to updateFile exactly as written.
                    iIndx[0] = "ITEM_code";
                    bPri[0] = true;
                    bUni[0] = true;

                    data_table = "POS_ITEM_LINK";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //===================Group Master ==================
                {
                    // Eight columns, indexes 0..7, so Fields is 7.
                    string[] sFieldName = new string[8];
                    string[] sFieldType = new string[8];
                    int[] lFieldlen = new int[8];
                    bool[] bAllowDBnull = new bool[8];
                    bool[] bIsPrimary = new bool[8];

                    // bIsPrimary marks ID at column level. The primary index below names the same
                    // column.
                    sFieldName[0] = "ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 10; bAllowDBnull[0] = true; bIsPrimary[0] = true;
                    // Grp_Desc carries the flag and is the only column of the second, unique
                    // index.
                    sFieldName[1] = "Grp_Desc"; sFieldType[1] = "TextData"; lFieldlen[1] = 30; bAllowDBnull[1] = true;
                    sFieldName[2] = "Remark"; sFieldType[2] = "TextData"; lFieldlen[2] = 40;
                    // Status is flagged as well, although it is in neither index. This shows the
                    // flag is not tied to index membership.
                    sFieldName[3] = "Status"; sFieldType[3] = "TextData"; lFieldlen[3] = 1; bAllowDBnull[3] = true;
                    sFieldName[4] = "ORD"; sFieldType[4] = "IntegerData"; lFieldlen[4] = 8;
                    sFieldName[5] = "UPD_DATE"; sFieldType[5] = "DateData"; lFieldlen[5] = 8;
                    // The two colour columns use LongData with length 8, not IntegerData.
                    sFieldName[6] = "BACKCOLOR"; sFieldType[6] = "LongData"; lFieldlen[6] = 8;
                    sFieldName[7] = "FORECOLOR"; sFieldType[7] = "LongData"; lFieldlen[7] = 8;

                    Fields = 7;

                    // Each index array has two slots here, to match NOI = 2 below. Entry 0 is the
                    // primary index and entry 1 the unique one.
                    string[] iIndx = new string[2];
                    bool[] bPri = new bool[2];
                    bool[] bUni = new bool[2];
                    string[] sName = new string[2];

                    // Two indexes: ID as the primary key and Grp_Desc as a unique secondary key.
                    // No two groups may share a description.
                    NOI = 2;
                    sName[0] = "POS_GROUP_MST_INDX";
                    // Setting bPri and bUni together on ID makes entry 0 the primary key index.
                    // The other two-index master blocks below begin the same way.
                    iIndx[0] = "ID"; bPri[0] = true; bUni[0] = true;
                    sName[1] = "POS_GROUP_MST_UNQ_INDX";
                    // bPri[1] keeps its default of false, so this second index is unique but not
                    // primary.
                    iIndx[1] = "Grp_Desc"; bUni[1] = true;

                    data_table = "POS_GROUP_MST";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //==========================  Category master ==================
                {
                    // Nine columns, so Fields is 8.
                    string[] sFieldName = new string[9];
                    string[] sFieldType = new string[9];
                    int[] lFieldlen = new int[9];
                    bool[] bAllowDBnull = new bool[9];
                    bool[] bIsPrimary = new bool[9];

                    sFieldName[0] = "ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 10; bAllowDBnull[0] = true; bIsPrimary[0] = true;
                    // CAT_Desc is flagged and is the column of the unique second index.
                    sFieldName[1] = "CAT_Desc"; sFieldType[1] = "TextData"; lFieldlen[1] = 30; bAllowDBnull[1] = true;
                    sFieldName[2] = "Remark"; sFieldType[2] = "TextData"; lFieldlen[2] = 40;
                    sFieldName[3] = "Position"; sFieldType[3] = "IntegerData"; lFieldlen[3] = 8;
                    sFieldName[4] = "Status"; sFieldType[4] = "TextData"; lFieldlen[4] = 1;
                    // GrpID is a plain IntegerData column with no flag and no index in this table.
                    sFieldName[5] = "GrpID"; sFieldType[5] = "IntegerData"; lFieldlen[5] = 8;
                    sFieldName[6] = "UPD_DATE"; sFieldType[6] = "DateData"; lFieldlen[6] = 8;
                    sFieldName[7] = "BACKCOLOR"; sFieldType[7] = "LongData"; lFieldlen[7] = 8;
                    sFieldName[8] = "FORECOLOR"; sFieldType[8] = "LongData"; lFieldlen[8] = 8;

                    Fields = 8;

                    string[] iIndx = new string[2];
                    bool[] bPri = new bool[2];
                    bool[] bUni = new bool[2];
                    string[] sName = new string[2];

                    // ID is the primary key, and CAT_Desc must be unique across all categories.
                    NOI = 2;
                    sName[0] = "POS_CAT_MST_INDX";
                    iIndx[0] = "ID"; bPri[0] = true; bUni[0] = true;
                    sName[1] = "POS_CAT_MST_UNQ_INDX";
                    iIndx[1] = "CAT_Desc"; bUni[1] = true;

                    data_table = "POS_CAT_MST";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //===================POS_POS_MST==================
                {
                    // Nineteen columns, indexes 0..18, so Fields is 18.
                    string[] sFieldName = new string[19];
                    string[] sFieldType = new string[19];
                    int[] lFieldlen = new int[19];
                    bool[] bAllowDBnull = new bool[19];
                    bool[] bIsPrimary = new bool[19];

                    sFieldName[0] = "Property_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    // ID is the second column here, and it is the one marked primary. Property_ID
                    // comes before it.
                    sFieldName[1] = "ID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 10; bAllowDBnull[1] = true; bIsPrimary[1] = true;
                    // POS_DESC is flagged because it is the second column of the unique index
                    // below. The three flagged columns are exactly the union of both index column
                    // lists.
                    sFieldName[2] = "POS_DESC"; sFieldType[2] = "TextData"; lFieldlen[2] = 40; bAllowDBnull[2] = true;
                    // Bill_Format through Order_After are IntegerData columns with no flag and no
                    // index.
                    sFieldName[3] = "Bill_Format"; sFieldType[3] = "IntegerData"; lFieldlen[3] = 8;
                    sFieldName[4] = "Order_Format"; sFieldType[4] = "IntegerData"; lFieldlen[4] = 8;
                    sFieldName[5] = "Bill_After"; sFieldType[5] = "IntegerData"; lFieldlen[5] = 8;
                    sFieldName[6] = "Order_After"; sFieldType[6] = "IntegerData"; lFieldlen[6] = 8;
                    sFieldName[7] = "CST"; sFieldType[7] = "TextData"; lFieldlen[7] = 40;
                    sFieldName[8] = "LST"; sFieldType[8] = "TextData"; lFieldlen[8] = 40;
                    sFieldName[9] = "POS_TYP"; sFieldType[9] = "IntegerData"; lFieldlen[9] = 8;
                    // MemoData columns are given length 0 here, as are the Header and Footer pair.
                    sFieldName[10] = "Header"; sFieldType[10] = "MemoData"; lFieldlen[10] = 0;
                    sFieldName[11] = "Footer"; sFieldType[11] = "MemoData"; lFieldlen[11] = 0;
                    sFieldName[12] = "Status"; sFieldType[12] = "TextData"; lFieldlen[12] = 1;
                    sFieldName[13] = "Order_Before"; sFieldType[13] = "IntegerData"; lFieldlen[13] = 8;
                    sFieldName[14] = "Bill_Before"; sFieldType[14] = "IntegerData"; lFieldlen[14] = 8;
                    // Boolean columns are given length 1.
                    sFieldName[15] = "COMPANY_CARD"; sFieldType[15] = "BooleanData"; lFieldlen[15] = 1;
                    sFieldName[16] = "UPD_DATE"; sFieldType[16] = "DateData"; lFieldlen[16] = 8;
                    // PACK_CHG and DEL_CHG are IntegerData here, while POS_Agg_Order above holds
                    // its charge columns as DoubleData.
                    sFieldName[17] = "PACK_CHG"; sFieldType[17] = "IntegerData"; lFieldlen[17] = 8;
                    sFieldName[18] = "DEL_CHG"; sFieldType[18] = "IntegerData"; lFieldlen[18] = 8;

                    Fields = 18;

                    string[] iIndx = new string[2];
                    bool[] bPri = new bool[2];
                    bool[] bUni = new bool[2];
                    string[] sName = new string[2];

                    NOI = 2;
                    // The first index makes ID the primary key.
                    sName[0] = "POS_POS_MST_INDX";
                    iIndx[0] = "ID"; bPri[0] = true; bUni[0] = true;
                    sName[1] = "POS_POS_MST_UNQ_INDX";
                    // The second index spans Property_ID and POS_DESC, so one description per
                    // property is the intended uniqueness scope.
                    iIndx[1] = "Property_ID,POS_DESC"; bUni[1] = true;

                    data_table = "POS_POS_MST";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //==========================  KIT master ==================
                {
                    // Five columns, so Fields is 4.
                    string[] sFieldName = new string[5];
                    string[] sFieldType = new string[5];
                    int[] lFieldlen = new int[5];
                    bool[] bAllowDBnull = new bool[5];
                    bool[] bIsPrimary = new bool[5];

                    sFieldName[0] = "ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 10; bAllowDBnull[0] = true; bIsPrimary[0] = true;
                    // KIT_Desc is flagged and is the column of the unique second index.
                    sFieldName[1] = "KIT_Desc"; sFieldType[1] = "TextData"; lFieldlen[1] = 30; bAllowDBnull[1] = true;
                    sFieldName[2] = "Remark"; sFieldType[2] = "TextData"; lFieldlen[2] = 40;
                    sFieldName[3] = "Status"; sFieldType[3] = "TextData"; lFieldlen[3] = 1;
                    sFieldName[4] = "UPD_DATE"; sFieldType[4] = "DateData"; lFieldlen[4] = 8;

                    Fields = 4;

                    string[] iIndx = new string[2];
                    bool[] bPri = new bool[2];
                    bool[] bUni = new bool[2];
                    string[] sName = new string[2];

                    // ID is the primary key and KIT_Desc must be unique.
                    NOI = 2;
                    sName[0] = "POS_KIT_MST_INDX";
                    iIndx[0] = "ID"; bPri[0] = true; bUni[0] = true;
                    sName[1] = "POS_KIT_MST_UNQ_INDX";
                    iIndx[1] = "KIT_Desc"; bUni[1] = true;

                    data_table = "POS_KIT_MST";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //======================= rDisc master ===================
                {
                    // Five columns, so Fields is 4.
                    string[] sFieldName = new string[5];
                    string[] sFieldType = new string[5];
                    int[] lFieldlen = new int[5];
                    bool[] bAllowDBnull = new bool[5];
                    bool[] bIsPrimary = new bool[5];

                    // ID has length 8 here, where several other master tables use 10 for their ID
                    // column.
                    sFieldName[0] = "ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true; bIsPrimary[0] = true;
                    sFieldName[1] = "D_Name"; sFieldType[1] = "TextData"; lFieldlen[1] = 40; bAllowDBnull[1] = true;
                    // D_Type is a one-character TextData column, and D_Percent beside it is
                    // DoubleData.
                    sFieldName[2] = "D_Type"; sFieldType[2] = "TextData"; lFieldlen[2] = 1;
                    sFieldName[3] = "D_Percent"; sFieldType[3] = "DoubleData"; lFieldlen[3] = 8;
                    sFieldName[4] = "D_Status"; sFieldType[4] = "TextData"; lFieldlen[4] = 1;

                    Fields = 4;

                    string[] iIndx = new string[2];
                    bool[] bPri = new bool[2];
                    bool[] bUni = new bool[2];
                    string[] sName = new string[2];

                    // ID is the primary key and D_Name must be unique.
                    NOI = 2;
                    sName[0] = "POS_ITEM_DISC_MST_INDX";
                    iIndx[0] = "ID"; bPri[0] = true; bUni[0] = true;
                    sName[1] = "POS_ITEM_DISC_MST_UNQ_INDX";
                    iIndx[1] = "D_Name"; bUni[1] = true;

                    // The block heading is only a comment. updateFile receives POS_ITEM_DISC_MST,
                    // the name given here.
                    data_table = "POS_ITEM_DISC_MST";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //======================= Item master ===================
                {
                    // Twenty-six columns, indexes 0..25, so Fields is 25.
                    string[] sFieldName = new string[26];
                    string[] sFieldType = new string[26];
                    int[] lFieldlen = new int[26];
                    bool[] bAllowDBnull = new bool[26];
                    bool[] bIsPrimary = new bool[26];

                    // ID is IntegerData with length 20. It is marked primary both at column level
                    // and through the first index below.
                    sFieldName[0] = "ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 20; bAllowDBnull[0] = true; bIsPrimary[0] = true;
                    // ITEM_DESC has width 120. Only Remark, at 200, is wider in this table.
                    sFieldName[1] = "ITEM_DESC"; sFieldType[1] = "TextData"; lFieldlen[1] = 120; bAllowDBnull[1] = true;
                    sFieldName[2] = "ITEM_SCODE"; sFieldType[2] = "TextData"; lFieldlen[2] = 10;
                    sFieldName[3] = "ITEM_BARCODE"; sFieldType[3] = "TextData"; lFieldlen[3] = 25;
                    // CATID here and KITID further down are IntegerData columns with no flag and
                    // no index in this table.
                    sFieldName[4] = "CATID"; sFieldType[4] = "IntegerData"; lFieldlen[4] = 8; 
                    // ITEM_DISC, ITEM_OPEN, Status and IS_Decimal are BooleanData switches, each
                    // with length 1.
                    sFieldName[5] = "ITEM_DISC"; sFieldType[5] = "BooleanData"; lFieldlen[5] = 1;
                    sFieldName[6] = "ITEM_OPEN"; sFieldType[6] = "BooleanData"; lFieldlen[6] = 1;
                    sFieldName[7] = "Status"; sFieldType[7] = "BooleanData"; lFieldlen[7] = 1;
                    // ITEM_COMBO is TextData of length 1, not BooleanData like the switches around
                    // it.
                    sFieldName[8] = "ITEM_COMBO"; sFieldType[8] = "TextData"; lFieldlen[8] = 1;
                    sFieldName[9] = "KITID"; sFieldType[9] = "IntegerData"; lFieldlen[9] = 8; 
                    sFieldName[10] = "FontName"; sFieldType[10] = "TextData"; lFieldlen[10] = 50;
                    sFieldName[11] = "Fontsize"; sFieldType[11] = "IntegerData"; lFieldlen[11] = 50;
                    sFieldName[12] = "BACKCOLOR"; sFieldType[12] = "LongData"; lFieldlen[12] = 8;
                    sFieldName[13] = "FORECOLOR"; sFieldType[13] = "LongData"; lFieldlen[13] = 8;
                    sFieldName[14] = "Position"; sFieldType[14] = "IntegerData"; lFieldlen[14] = 8;
                    sFieldName[15] = "ITEM_UOM"; sFieldType[15] = "IntegerData"; lFieldlen[15] = 20;
                    sFieldName[16] = "Remark"; sFieldType[16] = "TextData"; lFieldlen[16] = 200;
                    // LongDataBinary holds the picture and is given length 0, like the memo
                    // columns.
                    sFieldName[17] = "Item_Picture"; sFieldType[17] = "LongDataBinary"; lFieldlen[17] = 0;
                    // Packing uses LongData, like the two colour columns above it.
                    sFieldName[18] = "Packing"; sFieldType[18] = "LongData"; lFieldlen[18] = 8; 
                    sFieldName[19] = "Veg_NonVeg"; sFieldType[19] = "TextData"; lFieldlen[19] = 1;
                    sFieldName[20] = "IS_Decimal"; sFieldType[20] = "BooleanData"; lFieldlen[20] = 1;
                    // CR_DATE and UPD_DATE are both DateData and sit next to each other.
                    sFieldName[21] = "CR_DATE"; sFieldType[21] = "DateData"; lFieldlen[21] = 8; 
                    sFieldName[22] = "UPD_DATE"; sFieldType[22] = "DateData"; lFieldlen[22] = 8;
                    sFieldName[23] = "HSN_CODE"; sFieldType[23] = "TextData"; lFieldlen[23] = 20;
                    // ITEM_COST uses CurrencyData while Qty beside it uses DoubleData.
                    sFieldName[24] = "ITEM_COST"; sFieldType[24] = "CurrencyData"; lFieldlen[24] = 8;
                    sFieldName[25] = "Qty"; sFieldType[25] = "DoubleData"; lFieldlen[25] = 8;

                    Fields = 25;

                    string[] iIndx = new string[2];
                    bool[] bPri = new bool[2];
                    bool[] bUni = new bool[2];
                    string[] sName = new string[2];

                    // ID is the primary key, and ITEM_DESC is unique, so two items cannot share a
                    // description.
                    NOI = 2;
                    sName[0] = "POS_ITEM_MST_INDX";
                    iIndx[0] = "ID"; bPri[0] = true; bUni[0] = true;
                    // The second index name ends in DESC_INDX, where the other masters use
                    // UNQ_INDX for their unique description index.
                    sName[1] = "POS_ITEM_MST_DESC_INDX";
                    iIndx[1] = "ITEM_DESC"; bUni[1] = true;

                    data_table = "POS_ITEM_MST";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //=========================== POS_ITEM_RATE =========================
                {
                    // Seven columns, so Fields is 6.
                    string[] sFieldName = new string[7];
                    string[] sFieldType = new string[7];
                    int[] lFieldlen = new int[7];
                    bool[] bAllowDBnull = new bool[7];
                    bool[] bIsPrimary = new bool[7];

                    // PROPERTY_ID, POSID and ID carry the flag and are exactly the three key
                    // columns below.
                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 8; bAllowDBnull[1] = true;
                    sFieldName[2] = "ID"; sFieldType[2] = "IntegerData"; lFieldlen[2] = 20; bAllowDBnull[2] = true;
                    // FROM_DATE is DateData without the flag.
                    sFieldName[3] = "FROM_DATE"; sFieldType[3] = "DateData"; lFieldlen[3] = 8;
                    sFieldName[4] = "ITEM_RATE"; sFieldType[4] = "DoubleData"; lFieldlen[4] = 8;
                    // Status is BooleanData here, unlike the one-character TextData Status of the
                    // group and category masters.
                    sFieldName[5] = "Status"; sFieldType[5] = "BooleanData"; lFieldlen[5] = 1;
                    // TAXID is an IntegerData column stored on each rate row.
                    sFieldName[6] = "TAXID"; sFieldType[6] = "IntegerData"; lFieldlen[6] = 8; 

                    Fields = 6;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_ITEM_RATE_INDX";
                    // One rate row per property, outlet and item. FROM_DATE is not part of the
                    // key, so only one dated rate per item and outlet can be stored.
                    iIndx[0] = "PROPERTY_ID,POSID,ID";
                    bPri[0] = true;
                    bUni[0] = true;

                    data_table = "POS_ITEM_RATE";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //=========================== POS_RealTime_ITEM_RATE =========================
                {
                    // Eleven columns, indexes 0..10, so Fields is 10.
                    string[] sFieldName = new string[11];
                    string[] sFieldType = new string[11];
                    int[] lFieldlen = new int[11];
                    bool[] bAllowDBnull = new bool[11];
                    bool[] bIsPrimary = new bool[11];

                    // Same three flagged leading columns as POS_ITEM_RATE, with the same types and
                    // lengths.
                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 8; bAllowDBnull[1] = true;
                    sFieldName[2] = "ID"; sFieldType[2] = "IntegerData"; lFieldlen[2] = 20; bAllowDBnull[2] = true;
                    sFieldName[3] = "ITEM_RATE"; sFieldType[3] = "DoubleData"; lFieldlen[3] = 8;
                    // MIN_RATE, MAX_RATE, INC_RATE and INC_QTY are DoubleData columns with length
                    // 8.
                    sFieldName[4] = "MIN_RATE"; sFieldType[4] = "DoubleData"; lFieldlen[4] = 8;
                    sFieldName[5] = "MAX_RATE"; sFieldType[5] = "DoubleData"; lFieldlen[5] = 8;
                    sFieldName[6] = "INC_RATE"; sFieldType[6] = "DoubleData"; lFieldlen[6] = 8;
                    sFieldName[7] = "INC_QTY"; sFieldType[7] = "DoubleData"; lFieldlen[7] = 8;
                    sFieldName[8] = "P_RATE"; sFieldType[8] = "DoubleData"; lFieldlen[8] = 1;
                    sFieldName[9] = "C_RATE"; sFieldType[9] = "DoubleData"; lFieldlen[9] = 1;
                    sFieldName[10] = "S_Qty"; sFieldType[10] = "DoubleData"; lFieldlen[10] = 1;

                    Fields = 10;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_RealTime_ITEM_RATE_INDX";
                    // Same three-part key as POS_ITEM_RATE: one live rate row per property, outlet
                    // and item.
                    iIndx[0] = "PROPERTY_ID,POSID,ID";
                    bPri[0] = true;
                    bUni[0] = true;
                    data_table = "POS_RealTime_ITEM_RATE";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //========================== Table Setup ==========================
                {
                    // Twelve columns, indexes 0..11, so Fields is 11.
                    string[] sFieldName = new string[12];
                    string[] sFieldType = new string[12];
                    int[] lFieldlen = new int[12];
                    bool[] bAllowDBnull = new bool[12];
                    bool[] bIsPrimary = new bool[12];

                    // ID, POSID and Table_No carry the flag, matching the union of the two index
                    // column lists filled below.
                    sFieldName[0] = "ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 10; bAllowDBnull[0] = true; bIsPrimary[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 10; bAllowDBnull[1] = true;
                    // Table_No is TextData of length 20, so table labels need not be numeric.
                    sFieldName[2] = "Table_No"; sFieldType[2] = "TextData"; lFieldlen[2] = 20; bAllowDBnull[2] = true;
                    sFieldName[3] = "Floor"; sFieldType[3] = "TextData"; lFieldlen[3] = 10;
                    sFieldName[4] = "Status"; sFieldType[4] = "TextData"; lFieldlen[4] = 1;
                    sFieldName[5] = "UPD_DATE"; sFieldType[5] = "DateData"; lFieldlen[5] = 8;
                    sFieldName[6] = "STS"; sFieldType[6] = "TextData"; lFieldlen[6] = 1;
                    sFieldName[7] = "STW"; sFieldType[7] = "TextData"; lFieldlen[7] = 30;
                    // Property_ID sits at index 8 here, late in the layout, rather than first as
                    // in the transaction tables.
                    sFieldName[8] = "Property_ID"; sFieldType[8] = "IntegerData"; lFieldlen[8] = 8;
                    sFieldName[9] = "Table_Group"; sFieldType[9] = "IntegerData"; lFieldlen[9] = 8;
                    // TTop is IntegerData and TInst after it is TextData. Neither is flagged.
                    sFieldName[10] = "TTop"; sFieldType[10] = "IntegerData"; lFieldlen[10] = 8;
                    sFieldName[11] = "TInst"; sFieldType[11] = "TextData"; lFieldlen[11] = 50;

                    Fields = 11;

                    string[] iIndx = new string[2];
                    bool[] bPri = new bool[2];
                    bool[] bUni = new bool[2];
                    string[] sName = new string[2];

                    // NOI counts how many entries of the index arrays are used. With 1, only entry
                    // 0 is described to updateFile even though both slots are filled.
                    NOI = 1;
                    sName[0] = "POS_TABLE_MST_INDX";
                    iIndx[0] = "ID"; bPri[0] = true; bUni[0] = true;
                    sName[1] = "POS_TABLE_MST_UnQ_INDX";
                    iIndx[1] = "POSID,Table_No"; bUni[1] = true;

                    // The table name is mixed case, POS_Table_MST, while both of its index names
                    // are upper case apart from UnQ.
                    data_table = "POS_Table_MST";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //=====================Device Setup================
                {
                    // Two columns, so Fields is 1.
                    string[] sFieldName = new string[2];
                    string[] sFieldType = new string[2];
                    int[] lFieldlen = new int[2];
                    bool[] bAllowDBnull = new bool[2];
                    bool[] bIsPrimary = new bool[2];

                    // DeviceID is TextData of length 50 rather than a number.
                    sFieldName[0] = "DeviceID"; sFieldType[0] = "TextData"; lFieldlen[0] = 50;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 8;

                    // No column has bAllowDBnull set and NOI below is 0, so this table has no
                    // index.
                    Fields = 1;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 0;
                    data_table = "POS_Device_Setup";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //=======================FLOOR_MST==================
                {
                    // Six columns, so Fields is 5.
                    string[] sFieldName = new string[6];
                    string[] sFieldType = new string[6];
                    int[] lFieldlen = new int[6];
                    bool[] bAllowDBnull = new bool[6];
                    bool[] bIsPrimary = new bool[6];

                    sFieldName[0] = "ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 10; bAllowDBnull[0] = true; bIsPrimary[0] = true; bAllowDBnull[0] = true;
                    // POSID and FLOOR_DESC are flagged and make up the second index's column list.
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 10; bAllowDBnull[1] = true;
                    sFieldName[2] = "FLOOR_DESC"; sFieldType[2] = "TextData"; lFieldlen[2] = 30; bAllowDBnull[2] = true;
                    sFieldName[3] = "Status"; sFieldType[3] = "TextData"; lFieldlen[3] = 1;
                    sFieldName[4] = "UPD_DATE"; sFieldType[4] = "DateData"; lFieldlen[4] = 8;
                    // Property_ID is the last column, at index 5, and is not flagged.
                    sFieldName[5] = "Property_ID"; sFieldType[5] = "IntegerData"; lFieldlen[5] = 8;

                    Fields = 5;

                    string[] iIndx = new string[2];
                    bool[] bPri = new bool[2];
                    bool[] bUni = new bool[2];
                    string[] sName = new string[2];

                    // Two index entries are used: the primary one on ID and the one on POSID with
                    // FLOOR_DESC.
                    NOI = 2;
                    sName[0] = "POS_FLOOR_MST_INDX";
                    iIndx[0] = "ID"; bPri[0] = true; bUni[0] = true;
                    sName[1] = "POS_FLOOR_MST_UNQ_INDX";
                    iIndx[1] = "POSID,FLOOR_DESC"; bPri[0] = true; bUni[1] = true;

                    data_table = "POS_Floor_MST";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }


                //======================POS_ITEM_TRN ============
                {
                    // Twenty-five columns, indexes 0..24, so Fields is 24.
                    string[] sFieldName = new string[25];
                    string[] sFieldType = new string[25];
                    int[] lFieldlen = new int[25];
                    bool[] bAllowDBnull = new bool[25];
                    bool[] bIsPrimary = new bool[25];

                    // PROPERTY_ID uses length 8 while POSID just below uses 10. Lengths are set
                    // per column, not per name.
                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 10; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "ORDER_NO"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; bAllowDBnull[3] = true;
                    sFieldName[4] = "S_NO"; sFieldType[4] = "IntegerData"; lFieldlen[4] = 8; bAllowDBnull[4] = true;
                    // ITEMID is IntegerData with length 20, the same length as the item master's
                    // ID column.
                    sFieldName[5] = "ITEMID"; sFieldType[5] = "IntegerData"; lFieldlen[5] = 20; bAllowDBnull[5] = true;
                    // ITEM_QTY is DoubleData, so fractional quantities can be stored.
                    sFieldName[6] = "ITEM_QTY"; sFieldType[6] = "DoubleData"; lFieldlen[6] = 8;
                    // Amounts and taxes are CurrencyData, while quantity, discount and Order_Rate
                    // are DoubleData.
                    sFieldName[7] = "ITEM_RATE"; sFieldType[7] = "CurrencyData"; lFieldlen[7] = 8;
                    sFieldName[8] = "ITEM_AMT"; sFieldType[8] = "CurrencyData"; lFieldlen[8] = 8;
                    sFieldName[9] = "ITEM_DISC"; sFieldType[9] = "DoubleData"; lFieldlen[9] = 8;
                    // ITEM_FLAG is one character long, while ITEM_DISCTYP beside it has width 10.
                    sFieldName[10] = "ITEM_FLAG"; sFieldType[10] = "TextData"; lFieldlen[10] = 1;
                    sFieldName[11] = "ITEM_DISCTYP"; sFieldType[11] = "TextData"; lFieldlen[11] = 10;
                    // ITEM_TAX1 to ITEM_TAX4 are four consecutive CurrencyData columns, the same
                    // count as TAX1 to TAX4 in the bill tables.
                    sFieldName[12] = "TAXID"; sFieldType[12] = "IntegerData"; lFieldlen[12] = 8;
                    sFieldName[13] = "ITEM_REMARK"; sFieldType[13] = "TextData"; lFieldlen[13] = 50;
                    sFieldName[14] = "ITEM_TAX1"; sFieldType[14] = "CurrencyData"; lFieldlen[14] = 8;
                    sFieldName[15] = "ITEM_TAX2"; sFieldType[15] = "CurrencyData"; lFieldlen[15] = 8;
                    sFieldName[16] = "ITEM_TAX3"; sFieldType[16] = "CurrencyData"; lFieldlen[16] = 8;
                    sFieldName[17] = "ITEM_TAX4"; sFieldType[17] = "CurrencyData"; lFieldlen[17] = 8;
                    sFieldName[18] = "Order_Rate"; sFieldType[18] = "DoubleData"; lFieldlen[18] = 8;
                    sFieldName[19] = "TAX_TYPE"; sFieldType[19] = "TextData"; lFieldlen[19] = 1;
                    sFieldName[20] = "ITEM_TYP"; sFieldType[20] = "TextData"; lFieldlen[20] = 1;
                    // MAIN_ITEM is TextData of length 20, although ITEMID in this table is
                    // IntegerData.
                    sFieldName[21] = "MAIN_ITEM"; sFieldType[21] = "TextData"; lFieldlen[21] = 20;
                    sFieldName[22] = "GrpID"; sFieldType[22] = "IntegerData"; lFieldlen[22] = 10; 
                    sFieldName[23] = "STS"; sFieldType[23] = "TextData"; lFieldlen[23] = 1; 
                    // COMP_TYPE is the last column, at index 24, which is why Fields below is 24.
                    sFieldName[24] = "COMP_TYPE"; sFieldType[24] = "TextData"; lFieldlen[24] = 50;

                    Fields = 24;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_ITEM_TRN_INDX";
                    // The six-part key matches the six leading columns that carry bAllowDBnull.
                    // S_NO lets the same item appear on several lines of one order.
                    iIndx[0] = "PROPERTY_ID,POSID,DT,ORDER_NO,S_NO,ITEMID"; 
                    bPri[0] = true; bUni[0] = true;

                    // POS_ITEM_TRN_HIS, POS_ITEM_TRN_MOD and POS_ITEM_TRN_LOG repeat this same
                    // 25-column start. A column change here needs the matching change in those
                    // blocks if they are to stay in step.
                    data_table = "POS_ITEM_TRN";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //==================POS_ITEM_DEVIATION============
                {
                    // Seven columns, so Fields is 6.
                    string[] sFieldName = new string[7];
                    string[] sFieldType = new string[7];
                    int[] lFieldlen = new int[7];
                    bool[] bAllowDBnull = new bool[7];
                    bool[] bIsPrimary = new bool[7];

                    // The six flagged leading columns are the same six as in POS_ITEM_TRN, with
                    // the same types and lengths.
                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 10; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "ORDER_NO"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; bAllowDBnull[3] = true;
                    sFieldName[4] = "S_NO"; sFieldType[4] = "IntegerData"; lFieldlen[4] = 8; bAllowDBnull[4] = true;
                    sFieldName[5] = "ITEMID"; sFieldType[5] = "IntegerData"; lFieldlen[5] = 20; bAllowDBnull[5] = true;
                    // ITEM_DESC is the only non-key column, TextData of length 50.
                    sFieldName[6] = "ITEM_DESC"; sFieldType[6] = "TextData"; lFieldlen[6] = 50;
    
                    Fields = 6;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_ITEM_DEVIATION_INDX";
                    // Uses the same six-part key as POS_ITEM_TRN, so each deviation row lines up
                    // with one item line.
                    iIndx[0] = "PROPERTY_ID,POSID,DT,ORDER_NO,S_NO,ITEMID";
                    bPri[0] = true; bUni[0] = true;

                    data_table = "POS_ITEM_DEVIATION";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }


                //===================POS_ITEM_TRN_HIS================
                {

                    // Column for column the same as POS_ITEM_TRN. Keep the two blocks aligned when
                    // either one changes.
                    string[] sFieldName = new string[25];
                    string[] sFieldType = new string[25];
                    int[] lFieldlen = new int[25];
                    bool[] bAllowDBnull = new bool[25];
                    bool[] bIsPrimary = new bool[25];

                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 10; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "ORDER_NO"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; bAllowDBnull[3] = true;
                    sFieldName[4] = "S_NO"; sFieldType[4] = "IntegerData"; lFieldlen[4] = 8; bAllowDBnull[4] = true;
                    sFieldName[5] = "ITEMID"; sFieldType[5] = "IntegerData"; lFieldlen[5] = 20; bAllowDBnull[5] = true;
                    sFieldName[6] = "ITEM_QTY"; sFieldType[6] = "DoubleData"; lFieldlen[6] = 8;
                    sFieldName[7] = "ITEM_RATE"; sFieldType[7] = "CurrencyData"; lFieldlen[7] = 8;
                    sFieldName[8] = "ITEM_AMT"; sFieldType[8] = "CurrencyData"; lFieldlen[8] = 8;
                    sFieldName[9] = "ITEM_DISC"; sFieldType[9] = "DoubleData"; lFieldlen[9] = 8;
                    sFieldName[10] = "ITEM_FLAG"; sFieldType[10] = "TextData"; lFieldlen[10] = 1;
                    sFieldName[11] = "ITEM_DISCTYP"; sFieldType[11] = "TextData"; lFieldlen[11] = 10;
                    sFieldName[12] = "TAXID"; sFieldType[12] = "IntegerData"; lFieldlen[12] = 8;
                    sFieldName[13] = "ITEM_REMARK"; sFieldType[13] = "TextData"; lFieldlen[13] = 50;
                    sFieldName[14] = "ITEM_TAX1"; sFieldType[14] = "CurrencyData"; lFieldlen[14] = 8;
                    sFieldName[15] = "ITEM_TAX2"; sFieldType[15] = "CurrencyData"; lFieldlen[15] = 8;
                    sFieldName[16] = "ITEM_TAX3"; sFieldType[16] = "CurrencyData"; lFieldlen[16] = 8;
                    sFieldName[17] = "ITEM_TAX4"; sFieldType[17] = "CurrencyData"; lFieldlen[17] = 8;
                    sFieldName[18] = "Order_Rate"; sFieldType[18] = "DoubleData"; lFieldlen[18] = 8;
                    sFieldName[19] = "TAX_TYPE"; sFieldType[19] = "TextData"; lFieldlen[19] = 1;
                    sFieldName[20] = "ITEM_TYP"; sFieldType[20] = "TextData"; lFieldlen[20] = 1;
                    sFieldName[21] = "MAIN_ITEM"; sFieldType[21] = "TextData"; lFieldlen[21] = 20;
                    sFieldName[22] = "GrpID"; sFieldType[22] = "IntegerData"; lFieldlen[22] = 10; 
                    sFieldName[23] = "STS"; sFieldType[23] = "TextData"; lFieldlen[23] = 1; 
                    sFieldName[24] = "COMP_TYPE"; sFieldType[24] = "TextData"; lFieldlen[24] = 50;

                    Fields = 24;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_ITEM_TRN_HIS_INDX";
                    // Same six-part key as the live item table.
                    iIndx[0] = "PROPERTY_ID,POSID,DT,ORDER_NO,S_NO,ITEMID";
                    bPri[0] = true; bUni[0] = true;

                    // Only the table name and the index name differ from the live item table's
                    // block.
                    data_table = "POS_ITEM_TRN_HIS";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //=============POS_ORDER_TRN==================
                {
                    // Twenty columns, indexes 0..19, so Fields is 19.
                    string[] sFieldName = new string[20];
                    string[] sFieldType = new string[20];
                    int[] lFieldlen = new int[20];
                    bool[] bAllowDBnull = new bool[20];
                    bool[] bIsPrimary = new bool[20];

                    // Only the four key columns carry the flag. Every other column in this table
                    // is left unflagged.
                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 10; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "ORDER_NO"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; bAllowDBnull[3] = true;
                    // Tbl, Stw and Room are TextData columns outside the key.
                    sFieldName[4] = "Tbl"; sFieldType[4] = "TextData"; lFieldlen[4] = 20;
                    sFieldName[5] = "Stw"; sFieldType[5] = "TextData"; lFieldlen[5] = 10;
                    sFieldName[6] = "Room"; sFieldType[6] = "TextData"; lFieldlen[6] = 20;
                    // Pax is IntegerData with length 8.
                    sFieldName[7] = "Pax"; sFieldType[7] = "IntegerData"; lFieldlen[7] = 8;
                    sFieldName[8] = "STS"; sFieldType[8] = "TextData"; lFieldlen[8] = 1; 
                    sFieldName[9] = "GUEST"; sFieldType[9] = "TextData"; lFieldlen[9] = 20; 
                    sFieldName[10] = "Shift"; sFieldType[10] = "TextData"; lFieldlen[10] = 10; 
                    sFieldName[11] = "Comp_Guest"; sFieldType[11] = "TextData"; lFieldlen[11] = 50; 
                    sFieldName[12] = "C_No"; sFieldType[12] = "TextData"; lFieldlen[12] = 20; 
                    sFieldName[13] = "Remark"; sFieldType[13] = "TextData"; lFieldlen[13] = 50; 
                    // Time is a DateData column separate from the DT key column.
                    sFieldName[14] = "Time"; sFieldType[14] = "DateData"; lFieldlen[14] = 8; 
                    sFieldName[15] = "UID"; sFieldType[15] = "TextData"; lFieldlen[15] = 10; 
                    sFieldName[16] = "AUID"; sFieldType[16] = "TextData"; lFieldlen[16] = 10; 
                    // Bill_No is TextData of length 20, the same width as BILL_NO in the bill
                    // tables.
                    sFieldName[17] = "Bill_No"; sFieldType[17] = "TextData"; lFieldlen[17] = 20;
                    // Total is DoubleData here, while the bill tables hold TOTAL as CurrencyData.
                    sFieldName[18] = "Total"; sFieldType[18] = "DoubleData"; lFieldlen[18] = 8; 
                    // DV_Time ends the layout at index 19.
                    sFieldName[19] = "DV_Time"; sFieldType[19] = "DateData"; lFieldlen[19] = 8; 

                    Fields = 19;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    // This index name ends in _INDX_ORDER. Every other index name in this method
                    // ends in _INDX.
                    sName[0] = "POS_ORDER_TRN_INDX_ORDER";
                    // One order row per property, outlet, date and order number. Order numbers may
                    // repeat on other dates.
                    iIndx[0] = "PROPERTY_ID,POSID,DT,ORDER_NO";
                    bPri[0] = true; bUni[0] = true;

                    // POS_ORDER_TRN_HIS, POS_ORDER_TRN_MOD and POS_ORDER_TRN_BOOK all start with
                    // the same four key columns as this table.
                    data_table = "POS_ORDER_TRN";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);

                }

                //============POS_ORDER_TRN_HIS=============
                {
                    // This block uses different local names (sTabCol, sTabDef, iTabLen, bAllow,
                    // bPrimary, sIndx) but passes them in the same positions as every other block.
                    string[] sTabCol = new string[20];
                    string[] sTabDef = new string[20];
                    int[] iTabLen = new int[20];
                    bool[] bAllow = new bool[20];
                    // bPrimary is never assigned, so every column is passed as false.
                    bool[] bPrimary = new bool[20];

                    // bAllow plays the role of bAllowDBnull, and the same four key columns are
                    // flagged.
                    sTabCol[0] = "PROPERTY_ID"; sTabDef[0] = "IntegerData"; iTabLen[0] = 8; bAllow[0] = true;
                    sTabCol[1] = "POSID"; sTabDef[1] = "IntegerData"; iTabLen[1] = 10; bAllow[1] = true;
                    sTabCol[2] = "DT"; sTabDef[2] = "DateData"; iTabLen[2] = 8; bAllow[2] = true;
                    sTabCol[3] = "ORDER_NO"; sTabDef[3] = "TextData"; iTabLen[3] = 20; bAllow[3] = true;
                    sTabCol[4] = "Tbl"; sTabDef[4] = "TextData"; iTabLen[4] = 20; 
                    sTabCol[5] = "Stw"; sTabDef[5] = "TextData"; iTabLen[5] = 10; 
                    sTabCol[6] = "Room"; sTabDef[6] = "TextData"; iTabLen[6] = 20; 
                    sTabCol[7] = "Pax"; sTabDef[7] = "IntegerData"; iTabLen[7] = 8; 
                    sTabCol[8] = "STS"; sTabDef[8] = "TextData"; iTabLen[8] = 1;
                    sTabCol[9] = "GUEST"; sTabDef[9] = "TextData"; iTabLen[9] = 20; 
                    sTabCol[10] = "Shift"; sTabDef[10] = "TextData"; iTabLen[10] = 10; 
                    sTabCol[11] = "Comp_Guest"; sTabDef[11] = "TextData"; iTabLen[11] = 50; 
                    sTabCol[12] = "C_No"; sTabDef[12] = "TextData"; iTabLen[12] = 20; 
                    sTabCol[13] = "Remark"; sTabDef[13] = "TextData"; iTabLen[13] = 50; 
                    sTabCol[14] = "Time"; sTabDef[14] = "DateData"; iTabLen[14] = 8; 
                    sTabCol[15] = "UID"; sTabDef[15] = "TextData"; iTabLen[15] = 10; 
                    sTabCol[16] = "AUID"; sTabDef[16] = "TextData"; iTabLen[16] = 10; 
                    sTabCol[17] = "Bill_No"; sTabDef[17] = "TextData"; iTabLen[17] = 20;
                    sTabCol[18] = "Total"; sTabDef[18] = "DoubleData"; iTabLen[18] = 8; 
                    sTabCol[19] = "DV_Time"; sTabDef[19] = "DateData"; iTabLen[19] = 8; 

                    Fields = 19;

                    // sIndx takes the place of iIndx and is passed in the same argument position.
                    string[] sIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_ORDER_TRN_HIS_INDX";
                    // Same four-part key as POS_ORDER_TRN.
                    sIndx[0] = "PROPERTY_ID,POSID,DT,ORDER_NO"; 
                    bPri[0] = true; bUni[0] = true;

                    data_table = "POS_ORDER_TRN_HIS";
                    // The call depends only on argument position, not on local names, so the
                    // renamed arrays line up with every other block.
                    updateFile(data_table, Fields, sTabCol, sTabDef, iTabLen, bAllow, bPrimary, NOI, sName, sIndx, bPri, bUni);

                }

                //==============POS_BILL_TRN============
                {
                    // Thirty-three columns, indexes 0..32, so Fields is 32.
                    string[] sFieldName = new string[33];
                    string[] sFieldType = new string[33];
                    int[] lFieldlen = new int[33];
                    bool[] bAllowDBnull = new bool[33];
                    bool[] bIsPrimary = new bool[33];

                    // The four flagged columns are the same four that make up the bill key below.
                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 8; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "BILL_NO"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; bAllowDBnull[3] = true;
                    // The amount columns in this table are CurrencyData rather than DoubleData.
                    sFieldName[4] = "Taxable"; sFieldType[4] = "CurrencyData"; lFieldlen[4] = 8; 
                    sFieldName[5] = "NonTaxable"; sFieldType[5] = "CurrencyData"; lFieldlen[5] = 8; 
                    sFieldName[6] = "TAX1"; sFieldType[6] = "CurrencyData"; lFieldlen[6] = 8; 
                    sFieldName[7] = "TAX2"; sFieldType[7] = "CurrencyData"; lFieldlen[7] = 8; 
                    sFieldName[8] = "TAX3"; sFieldType[8] = "CurrencyData"; lFieldlen[8] = 8; 
                    sFieldName[9] = "TAX4"; sFieldType[9] = "CurrencyData"; lFieldlen[9] = 8; 
                    // ROUNDOFF and TOTAL are CurrencyData columns following the four taxes.
                    sFieldName[10] = "ROUNDOFF"; sFieldType[10] = "CurrencyData"; lFieldlen[10] = 8; 
                    sFieldName[11] = "TOTAL"; sFieldType[11] = "CurrencyData"; lFieldlen[11] = 8; 
                    sFieldName[12] = "STS"; sFieldType[12] = "TextData"; lFieldlen[12] = 1; 
                    // IPADD is TextData of length 20.
                    sFieldName[13] = "IPADD"; sFieldType[13] = "TextData"; lFieldlen[13] = 20; 
                    sFieldName[14] = "SHIFT"; sFieldType[14] = "TextData"; lFieldlen[14] = 8; 
                    sFieldName[15] = "Remark"; sFieldType[15] = "TextData"; lFieldlen[15] = 50; 
                    sFieldName[16] = "Reason"; sFieldType[16] = "TextData"; lFieldlen[16] = 50; 
                    sFieldName[17] = "UID"; sFieldType[17] = "TextData"; lFieldlen[17] = 10; 
                    sFieldName[18] = "AUID"; sFieldType[18] = "TextData"; lFieldlen[18] = 10; 
                    sFieldName[19] = "Time"; sFieldType[19] = "DateData"; lFieldlen[19] = 8; 
                    sFieldName[20] = "GUEST"; sFieldType[20] = "TextData"; lFieldlen[20] = 20; 
                    // CARDNO is TextData of length 20 with no flag.
                    sFieldName[21] = "CARDNO"; sFieldType[21] = "TextData"; lFieldlen[21] = 20;
                    sFieldName[22] = "DISC"; sFieldType[22] = "CurrencyData"; lFieldlen[22] = 8; 
                    sFieldName[23] = "GFlag"; sFieldType[23] = "TextData"; lFieldlen[23] = 1; 
                    sFieldName[24] = "BILL_TYP"; sFieldType[24] = "TextData"; lFieldlen[24] = 1; 
                    sFieldName[25] = "SR_BILL"; sFieldType[25] = "TextData"; lFieldlen[25] = 10; 
                    // SUB_TOTAL is CurrencyData.
                    sFieldName[26] = "SUB_TOTAL"; sFieldType[26] = "CurrencyData"; lFieldlen[26] = 8;
                    sFieldName[27] = "DV_Time"; sFieldType[27] = "DateData"; lFieldlen[27] = 8; 
                    sFieldName[28] = "Tbl"; sFieldType[28] = "TextData"; lFieldlen[28] = 20; 
                    // Stw is TextData of length 30 here, while the order tables use 10.
                    sFieldName[29] = "Stw"; sFieldType[29] = "TextData"; lFieldlen[29] = 30; 
                    sFieldName[30] = "Room"; sFieldType[30] = "TextData"; lFieldlen[30] = 20; 
                    sFieldName[31] = "Pax"; sFieldType[31] = "IntegerData"; lFieldlen[31] = 8; 
                    // Tender at index 32 is the last column, which sets Fields to 32.
                    sFieldName[32] = "Tender"; sFieldType[32] = "CurrencyData"; lFieldlen[32] = 8; 

                    Fields = 32;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_BILL_TRN_INDX";
                    // One bill row per property, outlet, date and bill number.
                    iIndx[0] = "PROPERTY_ID,POSID,DT,BILL_NO";
                    bPri[0] = true; bUni[0] = true;

                    // POS_BILL_TRN_HIS and POS_BILL_TRN_MOD repeat this layout, the latter with
                    // SNO added at the end.
                    data_table = "POS_BILL_TRN";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //========POS_BILL_TRN_HIS===========
                {
                    // Column for column the same as POS_BILL_TRN, apart from the casing of Gflag.
                    // Keep the two aligned.
                    string[] sFieldName = new string[33];
                    string[] sFieldType = new string[33];
                    int[] lFieldlen = new int[33];
                    bool[] bAllowDBnull = new bool[33];
                    bool[] bIsPrimary = new bool[33];

                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 8; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "BILL_NO"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; bAllowDBnull[3] = true;
                    sFieldName[4] = "Taxable"; sFieldType[4] = "CurrencyData"; lFieldlen[4] = 8; 
                    sFieldName[5] = "NonTaxable"; sFieldType[5] = "CurrencyData"; lFieldlen[5] = 8; 
                    sFieldName[6] = "TAX1"; sFieldType[6] = "CurrencyData"; lFieldlen[6] = 8; 
                    sFieldName[7] = "TAX2"; sFieldType[7] = "CurrencyData"; lFieldlen[7] = 8; 
                    sFieldName[8] = "TAX3"; sFieldType[8] = "CurrencyData"; lFieldlen[8] = 8; 
                    sFieldName[9] = "TAX4"; sFieldType[9] = "CurrencyData"; lFieldlen[9] = 8; 
                    sFieldName[10] = "ROUNDOFF"; sFieldType[10] = "CurrencyData"; lFieldlen[10] = 8; 
                    sFieldName[11] = "TOTAL"; sFieldType[11] = "CurrencyData"; lFieldlen[11] = 8; 
                    sFieldName[12] = "STS"; sFieldType[12] = "TextData"; lFieldlen[12] = 1; 
                    sFieldName[13] = "IPADD"; sFieldType[13] = "TextData"; lFieldlen[13] = 20; 
                    sFieldName[14] = "SHIFT"; sFieldType[14] = "TextData"; lFieldlen[14] = 8; 
                    sFieldName[15] = "Remark"; sFieldType[15] = "TextData"; lFieldlen[15] = 50; 
                    sFieldName[16] = "Reason"; sFieldType[16] = "TextData"; lFieldlen[16] = 50; 
                    sFieldName[17] = "UID"; sFieldType[17] = "TextData"; lFieldlen[17] = 10; 
                    sFieldName[18] = "AUID"; sFieldType[18] = "TextData"; lFieldlen[18] = 10; 
                    sFieldName[19] = "Time"; sFieldType[19] = "DateData"; lFieldlen[19] = 8; 
                    sFieldName[20] = "GUEST"; sFieldType[20] = "TextData"; lFieldlen[20] = 20; 
                    sFieldName[21] = "CARDNO"; sFieldType[21] = "TextData"; lFieldlen[21] = 20;
                    sFieldName[22] = "DISC"; sFieldType[22] = "CurrencyData"; lFieldlen[22] = 8; 
                    sFieldName[23] = "Gflag"; sFieldType[23] = "TextData"; lFieldlen[23] = 1; 
                    sFieldName[24] = "BILL_TYP"; sFieldType[24] = "TextData"; lFieldlen[24] = 1; 
                    sFieldName[25] = "SR_BILL"; sFieldType[25] = "TextData"; lFieldlen[25] = 10; 
                    sFieldName[26] = "SUB_TOTAL"; sFieldType[26] = "CurrencyData"; lFieldlen[26] = 8;
                    sFieldName[27] = "DV_Time"; sFieldType[27] = "DateData"; lFieldlen[27] = 8; 
                    sFieldName[28] = "Tbl"; sFieldType[28] = "TextData"; lFieldlen[28] = 20; 
                    sFieldName[29] = "Stw"; sFieldType[29] = "TextData"; lFieldlen[29] = 30; 
                    sFieldName[30] = "Room"; sFieldType[30] = "TextData"; lFieldlen[30] = 20; 
                    sFieldName[31] = "Pax"; sFieldType[31] = "IntegerData"; lFieldlen[31] = 8; 
                    sFieldName[32] = "Tender"; sFieldType[32] = "CurrencyData"; lFieldlen[32] = 8; 

                    Fields = 32;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_BILL_TRN_HIS_INDX";
                    iIndx[0] = "PROPERTY_ID,POSID,DT,BILL_NO";
                    bPri[0] = true; bUni[0] = true;

                    // Apart from the Gflag casing, only the table name and the index name set this
                    // block apart from the live bill block.
                    data_table = "POS_BILL_TRN_HIS";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }


                //=================POS_BILL_AGENT_CUST
                {
                    // Six columns, so Fields is 5.
                    string[] sFieldName = new string[6];
                    string[] sFieldType = new string[6];
                    int[] lFieldlen = new int[6];
                    bool[] bAllowDBnull = new bool[6];
                    bool[] bIsPrimary = new bool[6];

                    // The four bill-key columns are flagged and reused as this table's key.
                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 8; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "BILL_NO"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; bAllowDBnull[3] = true;
                    // AGENT_DISC and CUST_DISC are CurrencyData, like the bill amounts.
                    sFieldName[4] = "AGENT_DISC"; sFieldType[4] = "CurrencyData"; lFieldlen[4] = 8; 
                    sFieldName[5] = "CUST_DISC"; sFieldType[5] = "CurrencyData"; lFieldlen[5] = 8; 
             
                    Fields = 5;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_BILL_AGENT_CUST_INDX";
                    // Shares the bill key, so each bill has at most one agent and customer
                    // discount row.
                    iIndx[0] = "PROPERTY_ID,POSID,DT,BILL_NO";
                    bPri[0] = true; bUni[0] = true;

                    data_table = "POS_BILL_AGENT_CUST";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //==============POS_BILL_Extra===========
                {
                    // Nine columns, so Fields is 8.
                    string[] sFieldName = new string[9];
                    string[] sFieldType = new string[9];
                    int[] lFieldlen = new int[9];
                    bool[] bAllowDBnull = new bool[9];
                    bool[] bIsPrimary = new bool[9];

                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 8; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "BILL_NO"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; bAllowDBnull[3] = true;
                    // Extra1 to Extra5 are five TextData columns of length 50 each.
                    sFieldName[4] = "Extra1"; sFieldType[4] = "TextData"; lFieldlen[4] = 50;
                    sFieldName[5] = "Extra2"; sFieldType[5] = "TextData"; lFieldlen[5] = 50;
                    sFieldName[6] = "Extra3"; sFieldType[6] = "TextData"; lFieldlen[6] = 50;
                    sFieldName[7] = "Extra4"; sFieldType[7] = "TextData"; lFieldlen[7] = 50;
                    sFieldName[8] = "Extra5"; sFieldType[8] = "TextData"; lFieldlen[8] = 50;
            
                    Fields = 8;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_BILL_Extra_INDX";
                    // Shares the bill key, so each bill has at most one row of extra text.
                    iIndx[0] = "PROPERTY_ID,POSID,DT,BILL_NO";
                    bPri[0] = true; bUni[0] = true;

                    data_table = "POS_BILL_Extra";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //===============POS_REC_TRN===============
                {
                    // Sixteen columns, indexes 0..15, so Fields is 15.
                    string[] sFieldName = new string[16];
                    string[] sFieldType = new string[16];
                    int[] lFieldlen = new int[16];
                    bool[] bAllowDBnull = new bool[16];
                    bool[] bIsPrimary = new bool[16];

                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 10; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "BILL_NO"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; bAllowDBnull[3] = true;
                    // SETTID and Amount are flagged in addition to the four bill columns, although
                    // this table declares no index.
                    sFieldName[4] = "SETTID"; sFieldType[4] = "IntegerData"; lFieldlen[4] = 10; bAllowDBnull[4] = true;
                    // Amount is CurrencyData with length 20, where the other currency columns in
                    // this method use 8.
                    sFieldName[5] = "Amount"; sFieldType[5] = "CurrencyData"; lFieldlen[5] = 20; bAllowDBnull[5] = true;
                    // SETT_TYP is one character long.
                    sFieldName[6] = "SETT_TYP"; sFieldType[6] = "TextData"; lFieldlen[6] = 1;
                    sFieldName[7] = "GCODE"; sFieldType[7] = "TextData"; lFieldlen[7] = 12; 
                    sFieldName[8] = "GFLAG"; sFieldType[8] = "TextData"; lFieldlen[8] = 1; 
                    sFieldName[9] = "CC_No"; sFieldType[9] = "TextData"; lFieldlen[9] = 20; 
                    sFieldName[10] = "SETT_DATE"; sFieldType[10] = "DateData"; lFieldlen[10] = 8; 
                    sFieldName[11] = "UID"; sFieldType[11] = "TextData"; lFieldlen[11] = 10; 
                    sFieldName[12] = "IPADD"; sFieldType[12] = "TextData"; lFieldlen[12] = 20; 
                    sFieldName[13] = "Remark"; sFieldType[13] = "TextData"; lFieldlen[13] = 50; 
                    // REF_NO near the end of the layout also carries the flag.
                    sFieldName[14] = "REF_NO"; sFieldType[14] = "TextData"; lFieldlen[14] = 20; bAllowDBnull[14] = true; 
                    // ROOM is the last column, at index 15.
                    sFieldName[15] = "ROOM"; sFieldType[15] = "TextData"; lFieldlen[15] = 20;

                    Fields = 15;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    // NOI is 0, so a bill can hold any number of settlement rows, including
                    // repeats of the same SETTID.
                    NOI = 0;

                    data_table = "POS_REC_TRN";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }


                //========POS_REC_TRN_HIS==========
                {
                    // Column for column the same as POS_REC_TRN, and likewise declared with no
                    // index.
                    string[] sFieldName = new string[16];
                    string[] sFieldType = new string[16];
                    int[] lFieldlen = new int[16];
                    bool[] bAllowDBnull = new bool[16];
                    bool[] bIsPrimary = new bool[16];

                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 10; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "BILL_NO"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; bAllowDBnull[3] = true;
                    sFieldName[4] = "SETTID"; sFieldType[4] = "IntegerData"; lFieldlen[4] = 10; bAllowDBnull[4] = true;
                    sFieldName[5] = "Amount"; sFieldType[5] = "CurrencyData"; lFieldlen[5] = 20; bAllowDBnull[5] = true;
                    sFieldName[6] = "SETT_TYP"; sFieldType[6] = "TextData"; lFieldlen[6] = 1; 
                    sFieldName[7] = "GCODE"; sFieldType[7] = "TextData"; lFieldlen[7] = 12; 
                    // This column is written Gflag here and GFLAG in the live block. Each name is
                    // passed as written.
                    sFieldName[8] = "Gflag"; sFieldType[8] = "TextData"; lFieldlen[8] = 1; 
                    sFieldName[9] = "CC_No"; sFieldType[9] = "TextData"; lFieldlen[9] = 20; 
                    sFieldName[10] = "SETT_DATE"; sFieldType[10] = "DateData"; lFieldlen[10] = 8; 
                    sFieldName[11] = "UID"; sFieldType[11] = "TextData"; lFieldlen[11] = 10; 
                    sFieldName[12] = "IPADD"; sFieldType[12] = "TextData"; lFieldlen[12] = 20; 
                    sFieldName[13] = "Remark"; sFieldType[13] = "TextData"; lFieldlen[13] = 50; 
                    sFieldName[14] = "REF_NO"; sFieldType[14] = "TextData"; lFieldlen[14] = 20; bAllowDBnull[14] = true; 
                    sFieldName[15] = "ROOM"; sFieldType[15] = "TextData"; lFieldlen[15] = 20;

                    Fields = 15;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 0;

                    data_table = "POS_REC_TRN_HIS";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //=============POS_TAX_TRN==============
                {
                    // Seven columns, so Fields is 6.
                    string[] sFieldName = new string[7];
                    string[] sFieldType = new string[7];
                    int[] lFieldlen = new int[7];
                    bool[] bAllowDBnull = new bool[7];
                    bool[] bIsPrimary = new bool[7];

                    // The first five columns, up to and including TAXID, form the key below.
                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 10; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "BILL_NO"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; bAllowDBnull[3] = true;
                    // TAXID is IntegerData with length 10 and completes the key.
                    sFieldName[4] = "TAXID"; sFieldType[4] = "IntegerData"; lFieldlen[4] = 10; bAllowDBnull[4] = true;
                    sFieldName[5] = "TAXONAMT"; sFieldType[5] = "CurrencyData"; lFieldlen[5] = 8; bAllowDBnull[4] = true; 
                    sFieldName[6] = "TAXAMT"; sFieldType[6] = "CurrencyData"; lFieldlen[6] = 8; bAllowDBnull[4] = true; 

                    Fields = 6;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_TAX_TRN_INDX";
                    // One row per bill and TAXID, so each tax appears once per bill.
                    iIndx[0] = "PROPERTY_ID,POSID,DT,BILL_NO,TAXID";
                    bPri[0] = true; bUni[0] = true;

                    data_table = "POS_TAX_TRN";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //============POS_TAX_TRN_HIS============
                {
                    // Column for column the same as POS_TAX_TRN, with the same five-part key.
                    string[] sFieldName = new string[7];
                    string[] sFieldType = new string[7];
                    int[] lFieldlen = new int[7];
                    bool[] bAllowDBnull = new bool[7];
                    bool[] bIsPrimary = new bool[7];

                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 10; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "BILL_NO"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; bAllowDBnull[3] = true;
                    sFieldName[4] = "TAXID"; sFieldType[4] = "IntegerData"; lFieldlen[4] = 10; bAllowDBnull[4] = true;
                    sFieldName[5] = "TAXONAMT"; sFieldType[5] = "CurrencyData"; lFieldlen[5] = 8; bAllowDBnull[4] = true; 
                    sFieldName[6] = "TAXAMT"; sFieldType[6] = "CurrencyData"; lFieldlen[6] = 8; bAllowDBnull[4] = true; 

                    Fields = 6;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_TAX_TRN_HIS_INDX";
                    iIndx[0] = "PROPERTY_ID,POSID,DT,BILL_NO,TAXID";
                    bPri[0] = true; bUni[0] = true;

                    // Only the table name and the index name differ from the live tax block.
                    data_table = "POS_TAX_TRN_HIS";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //============POS ORDERBILL==============
                {
                    // Ten columns, so Fields is 9.
                    string[] sFieldName = new string[10];
                    string[] sFieldType = new string[10];
                    int[] lFieldlen = new int[10];
                    bool[] bAllowDBnull = new bool[10];
                    bool[] bIsPrimary = new bool[10];

                    // PROPERTY_ID, ORD and BILL carry the flag, while POSID between them does not.
                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 10;
                    // ORD, BILL and NC are TextData columns of length 20.
                    sFieldName[2] = "ORD"; sFieldType[2] = "TextData"; lFieldlen[2] = 20; bAllowDBnull[2] = true;
                    sFieldName[3] = "BILL"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; bAllowDBnull[3] = true;
                    sFieldName[4] = "NC"; sFieldType[4] = "TextData"; lFieldlen[4] = 20; 
                    sFieldName[5] = "UPD_DATE"; sFieldType[5] = "DateData"; lFieldlen[5] = 8;
                    sFieldName[6] = "GrpID"; sFieldType[6] = "IntegerData"; lFieldlen[6] = 10; 
                    // Reset_Daily and KOT_Manual are BooleanData columns with length 1.
                    sFieldName[7] = "Reset_Daily"; sFieldType[7] = "BooleanData"; lFieldlen[7] = 1; 
                    sFieldName[8] = "KOT_Manual"; sFieldType[8] = "BooleanData"; lFieldlen[8] = 1; 
                    // Header is MemoData with length 0, the same declaration used for Header in
                    // POS_POS_MST.
                    sFieldName[9] = "Header"; sFieldType[9] = "MemoData"; lFieldlen[9] = 0; 

                    Fields = 9;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    // NOI is 0, so this table has no index.
                    NOI = 0;

                    data_table = "POS_ORDERBILL";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //=================Discount Master==================
                {
                    // Nineteen columns, indexes 0..18, so Fields is 18.
                    string[] sFieldName = new string[19];
                    string[] sFieldType = new string[19];
                    int[] lFieldlen = new int[19];
                    bool[] bAllowDBnull = new bool[19];
                    bool[] bIsPrimary = new bool[19];

                    // ID is IntegerData of length 6 and is also marked primary at column level.
                    sFieldName[0] = "ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 6; bAllowDBnull[0] = true; bIsPrimary[0] = true;
                    // The first nine columns all carry the flag, many more than the two columns
                    // named in this table's indexes.
                    sFieldName[1] = "DISC_DESC"; sFieldType[1] = "TextData"; lFieldlen[1] = 20; bAllowDBnull[1] = true; 
                    sFieldName[2] = "FROM_DATE"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true; 
                    sFieldName[3] = "TO_DATE"; sFieldType[3] = "DateData"; lFieldlen[3] = 8; bAllowDBnull[3] = true; 
                    // FROM_TIME and TO_TIME are DateData, like FROM_DATE and TO_DATE.
                    sFieldName[4] = "FROM_TIME"; sFieldType[4] = "DateData"; lFieldlen[4] = 8; bAllowDBnull[4] = true; 
                    sFieldName[5] = "TO_TIME"; sFieldType[5] = "DateData"; lFieldlen[5] = 8; bAllowDBnull[5] = true; 
                    sFieldName[6] = "DISC_TYPE"; sFieldType[6] = "TextData"; lFieldlen[6] = 1; bAllowDBnull[6] = true; 
                    sFieldName[7] = "DISC_ON"; sFieldType[7] = "TextData"; lFieldlen[7] = 1; bAllowDBnull[7] = true; 
                    sFieldName[8] = "STATUS"; sFieldType[8] = "TextData"; lFieldlen[8] = 1; bAllowDBnull[8] = true; 
                    sFieldName[9] = "NATURE"; sFieldType[9] = "TextData"; lFieldlen[9] = 1;
                    // FROM_P and TO_P are DoubleData without the flag.
                    sFieldName[10] = "FROM_P"; sFieldType[10] = "DoubleData"; lFieldlen[10] = 8;
                    sFieldName[11] = "TO_P"; sFieldType[11] = "DoubleData"; lFieldlen[11] = 8;
                    sFieldName[12] = "DISP_ORD"; sFieldType[12] = "IntegerData"; lFieldlen[12] = 8;
                    sFieldName[13] = "DISC_AP"; sFieldType[13] = "TextData"; lFieldlen[13] = 1;
                    sFieldName[14] = "DISC_IC"; sFieldType[14] = "TextData"; lFieldlen[14] = 1;
                    sFieldName[15] = "DISC_AMTPER"; sFieldType[15] = "DoubleData"; lFieldlen[15] = 8;
                    sFieldName[16] = "DISC_FO"; sFieldType[16] = "TextData"; lFieldlen[16] = 1;
                    sFieldName[17] = "UPD_DATE"; sFieldType[17] = "DateData"; lFieldlen[17] = 8;
                    // I_F is BooleanData at index 18, the last column.
                    sFieldName[18] = "I_F"; sFieldType[18] = "BooleanData"; lFieldlen[18] = 1;

                    Fields = 18;

                    string[] iIndx = new string[2];
                    bool[] bPri = new bool[2];
                    bool[] bUni = new bool[2];
                    string[] sName = new string[2];

                    // ID is the primary key and DISC_DESC must be unique.
                    NOI = 2;
                    sName[0] = "POS_DISC_MST_INDX";
                    iIndx[0] = "ID"; bPri[0] = true; bUni[0] = true;
                    sName[1] = "POS_DISC_MST_UNQ_INDX";
                    iIndx[1] = "DISC_DESC"; bUni[1] = true;

                    data_table = "POS_DISC_MST";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //===================POS_DISC_POS====================
                {
                    // Four columns, so Fields is 3.
                    string[] sFieldName = new string[4];
                    string[] sFieldType = new string[4];
                    int[] lFieldlen = new int[4];
                    bool[] bAllowDBnull = new bool[4];
                    bool[] bIsPrimary = new bool[4];


                    // DISC_FLAG leads both the layout and the index. ID follows with length 6, the
                    // same as the discount master's ID.
                    sFieldName[0] = "DISC_FLAG"; sFieldType[0] = "TextData"; lFieldlen[0] = 1; bAllowDBnull[0] = true;
                    sFieldName[1] = "ID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 6; bAllowDBnull[1] = true;
                    sFieldName[2] = "Disc_ACT"; sFieldType[2] = "TextData"; lFieldlen[2] = 20; bAllowDBnull[2] = true; 
                    // Property_ID is the only unflagged column, IntegerData of length 20.
                    sFieldName[3] = "Property_ID"; sFieldType[3] = "IntegerData"; lFieldlen[3] = 20; 


                    Fields = 3;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_DISC_POS_INDX";
                    iIndx[0] = "DISC_FLAG,ID";
                    // A plain index, so repeated DISC_FLAG and ID pairs are allowed.
                    bPri[0] = false; bUni[0] = false;

                    data_table = "POS_DISC_POS";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //=========================POS_DISC_ITEM==================
                {
                    // Seven columns, so Fields is 6.
                    string[] sFieldName = new string[7];
                    string[] sFieldType = new string[7];
                    int[] lFieldlen = new int[7];
                    bool[] bAllowDBnull = new bool[7];
                    bool[] bIsPrimary = new bool[7];

                    // ID has length 8 here, against 6 in POS_DISC_MST.
                    sFieldName[0] = "ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    // ITMID is spelt without the E used in ITEMID elsewhere, and the index string
                    // below uses this same spelling.
                    sFieldName[1] = "ITMID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 8; bAllowDBnull[1] = true;
                    sFieldName[2] = "Disc_Per"; sFieldType[2] = "DoubleData"; lFieldlen[2] = 8; 
                    sFieldName[3] = "Billed_Qty"; sFieldType[3] = "DoubleData"; lFieldlen[3] = 8; 
                    sFieldName[4] = "Free_Qty"; sFieldType[4] = "DoubleData"; lFieldlen[4] = 8; 
                    sFieldName[5] = "F_Item_Code"; sFieldType[5] = "IntegerData"; lFieldlen[5] = 8;  
                    // H_rate is CurrencyData, while Disc_Per, Billed_Qty and Free_Qty are
                    // DoubleData.
                    sFieldName[6] = "H_rate"; sFieldType[6] = "CurrencyData"; lFieldlen[6] = 8;  

                    Fields = 6;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_DISC_ITEM_INDX";
                    // One row per discount and item pair.
                    iIndx[0] = "ID,ITMID";
                    bPri[0] = true; bUni[0] = true;

                    data_table = "POS_DISC_ITEM";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //=========================POS_Keyboard_Help==================
                {
                    // Two columns, so Fields is 1.
                    string[] sFieldName = new string[2];
                    string[] sFieldType = new string[2];
                    int[] lFieldlen = new int[2];
                    bool[] bAllowDBnull = new bool[2];
                    bool[] bIsPrimary = new bool[2];

                    // Both columns are flagged, and both make up the key.
                    sFieldName[0] = "TYPE"; sFieldType[0] = "TextData"; lFieldlen[0] = 10; bAllowDBnull[0] = true;
                    sFieldName[1] = "Mod_Desc"; sFieldType[1] = "TextData"; lFieldlen[1] = 50; bAllowDBnull[1] = true;

                    Fields = 1;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_Keyboard_Help_INDX";
                    // Both columns form the primary key, so a TYPE may list many Mod_Desc values
                    // but never the same one twice.
                    iIndx[0] = "Type,Mod_desc";
                    // The column list is written Type,Mod_desc, which differs in case from the
                    // declared TYPE and Mod_Desc. It is passed to updateFile as written.
                    bPri[0] = true; bUni[0] = true;

                    data_table = "POS_Keyboard_Help";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //========POS_ITEM_TRN_MOD============
                {
                    // Twenty-seven columns, indexes 0..26, so Fields is 26. This is the item line
                    // layout plus SN and Bill_No.
                    string[] sFieldName = new string[27];
                    string[] sFieldType = new string[27];
                    int[] lFieldlen = new int[27];
                    bool[] bAllowDBnull = new bool[27];
                    bool[] bIsPrimary = new bool[27];

                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 10; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "ORDER_NO"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; bAllowDBnull[3] = true;
                    sFieldName[4] = "S_NO"; sFieldType[4] = "IntegerData"; lFieldlen[4] = 8; bAllowDBnull[4] = true;
                    sFieldName[5] = "ITEMID"; sFieldType[5] = "IntegerData"; lFieldlen[5] = 20; bAllowDBnull[5] = true;
                    sFieldName[6] = "ITEM_QTY"; sFieldType[6] = "DoubleData"; lFieldlen[6] = 8;
                    sFieldName[7] = "ITEM_RATE"; sFieldType[7] = "CurrencyData"; lFieldlen[7] = 8;
                    sFieldName[8] = "ITEM_AMT"; sFieldType[8] = "CurrencyData"; lFieldlen[8] = 8;
                    sFieldName[9] = "ITEM_DISC"; sFieldType[9] = "DoubleData"; lFieldlen[9] = 8;
                    sFieldName[10] = "ITEM_FLAG"; sFieldType[10] = "TextData"; lFieldlen[10] = 1;
                    sFieldName[11] = "ITEM_DISCTYP"; sFieldType[11] = "TextData"; lFieldlen[11] = 10;
                    sFieldName[12] = "TAXID"; sFieldType[12] = "IntegerData"; lFieldlen[12] = 8;
                    sFieldName[13] = "ITEM_REMARK"; sFieldType[13] = "TextData"; lFieldlen[13] = 50;
                    sFieldName[14] = "ITEM_TAX1"; sFieldType[14] = "CurrencyData"; lFieldlen[14] = 8;
                    sFieldName[15] = "ITEM_TAX2"; sFieldType[15] = "CurrencyData"; lFieldlen[15] = 8;
                    sFieldName[16] = "ITEM_TAX3"; sFieldType[16] = "CurrencyData"; lFieldlen[16] = 8;
                    sFieldName[17] = "ITEM_TAX4"; sFieldType[17] = "CurrencyData"; lFieldlen[17] = 8;
                    sFieldName[18] = "Order_Rate"; sFieldType[18] = "DoubleData"; lFieldlen[18] = 8;
                    sFieldName[19] = "TAX_TYPE"; sFieldType[19] = "TextData"; lFieldlen[19] = 1;
                    sFieldName[20] = "ITEM_TYP"; sFieldType[20] = "TextData"; lFieldlen[20] = 1;
                    sFieldName[21] = "MAIN_ITEM"; sFieldType[21] = "TextData"; lFieldlen[21] = 20;
                    sFieldName[22] = "GrpID"; sFieldType[22] = "IntegerData"; lFieldlen[22] = 10; 
                    sFieldName[23] = "STS"; sFieldType[23] = "TextData"; lFieldlen[23] = 1; 
                    sFieldName[24] = "COMP_TYPE"; sFieldType[24] = "TextData"; lFieldlen[24] = 50; 
                    // SN is flagged even though this table declares no index.
                    sFieldName[25] = "SN"; sFieldType[25] = "IntegerData"; lFieldlen[25] = 8; bAllowDBnull[25] = true;
                    // Bill_No at index 26 is the last column, which gives Fields = 26.
                    sFieldName[26] = "Bill_No"; sFieldType[26] = "TextData"; lFieldlen[26] = 20;


                    Fields = 26;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    // NOI is 0, so this table has no index and repeated modification rows are
                    // allowed.
                    NOI = 0;


                    data_table = "POS_ITEM_TRN_MOD";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //========POS_ORDER_TRN_MOD============
                {
                    // Twenty-one columns, so Fields is 20.
                    string[] sFieldName = new string[21];
                    string[] sFieldType = new string[21];
                    int[] lFieldlen = new int[21];
                    bool[] bAllowDBnull = new bool[21];
                    bool[] bIsPrimary = new bool[21];

                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 10; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "ORDER_NO"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; bAllowDBnull[3] = true;
                    sFieldName[4] = "Tbl"; sFieldType[4] = "TextData"; lFieldlen[4] = 20;
                    sFieldName[5] = "Stw"; sFieldType[5] = "TextData"; lFieldlen[5] = 10;
                    sFieldName[6] = "Room"; sFieldType[6] = "TextData"; lFieldlen[6] = 20;
                    sFieldName[7] = "Pax"; sFieldType[7] = "IntegerData"; lFieldlen[7] = 8;
                    sFieldName[8] = "STS"; sFieldType[8] = "TextData"; lFieldlen[8] = 1;
                    sFieldName[9] = "GUEST"; sFieldType[9] = "TextData"; lFieldlen[9] = 20;
                    sFieldName[10] = "Shift"; sFieldType[10] = "TextData"; lFieldlen[10] = 10;
                    sFieldName[11] = "Comp_Guest"; sFieldType[11] = "TextData"; lFieldlen[11] = 50;
                    sFieldName[12] = "C_No"; sFieldType[12] = "TextData"; lFieldlen[12] = 20;
                    sFieldName[13] = "Remark"; sFieldType[13] = "TextData"; lFieldlen[13] = 50;
                    sFieldName[14] = "Time"; sFieldType[14] = "DateData"; lFieldlen[14] = 8;
                    sFieldName[15] = "UID"; sFieldType[15] = "TextData"; lFieldlen[15] = 10;
                    sFieldName[16] = "AUID"; sFieldType[16] = "TextData"; lFieldlen[16] = 10;
                    sFieldName[17] = "Bill_No"; sFieldType[17] = "TextData"; lFieldlen[17] = 20;
                    sFieldName[18] = "Total"; sFieldType[18] = "DoubleData"; lFieldlen[18] = 8;
                    // SNO sits at index 19, before DV_Time. It is flagged and is the fifth column
                    // of the index.
                    sFieldName[19] = "SNO"; sFieldType[19] = "IntegerData"; lFieldlen[19] = 8; bAllowDBnull[19] = true;
                    // DV_Time moves to index 20, one place later than in POS_ORDER_TRN, because
                    // SNO is inserted ahead of it.
                    sFieldName[20] = "DV_Time"; sFieldType[20] = "DateData"; lFieldlen[20] = 8;

                    Fields = 20;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_ORDER_TRN_MOD_INDX";
                    // A plain index, so repeated key values are allowed.
                    iIndx[0] = "PROPERTY_ID,POSID,DT,ORDER_NO,SNO"; bPri[0] = false; bUni[0] = false;

                    data_table = "POS_ORDER_TRN_MOD";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //========POS_BILL_TRN_MOD============
                {
                    // Thirty-four columns, indexes 0..33, so Fields is 33. This is the bill layout
                    // with SNO appended.
                    string[] sFieldName = new string[34];
                    string[] sFieldType = new string[34];
                    int[] lFieldlen = new int[34];
                    bool[] bAllowDBnull = new bool[34];
                    bool[] bIsPrimary = new bool[34];

                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 8; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "BILL_NO"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; bAllowDBnull[3] = true;
                    sFieldName[4] = "Taxable"; sFieldType[4] = "CurrencyData"; lFieldlen[4] = 8; 
                    sFieldName[5] = "NonTaxable"; sFieldType[5] = "CurrencyData"; lFieldlen[5] = 8; 
                    sFieldName[6] = "TAX1"; sFieldType[6] = "CurrencyData"; lFieldlen[6] = 8; 
                    sFieldName[7] = "TAX2"; sFieldType[7] = "CurrencyData"; lFieldlen[7] = 8; 
                    sFieldName[8] = "TAX3"; sFieldType[8] = "CurrencyData"; lFieldlen[8] = 8; 
                    sFieldName[9] = "TAX4"; sFieldType[9] = "CurrencyData"; lFieldlen[9] = 8; 
                    sFieldName[10] = "ROUNDOFF"; sFieldType[10] = "CurrencyData"; lFieldlen[10] = 8; 
                    sFieldName[11] = "TOTAL"; sFieldType[11] = "CurrencyData"; lFieldlen[11] = 8; 
                    sFieldName[12] = "STS"; sFieldType[12] = "TextData"; lFieldlen[12] = 1; 
                    sFieldName[13] = "IPADD"; sFieldType[13] = "TextData"; lFieldlen[13] = 20; 
                    sFieldName[14] = "SHIFT"; sFieldType[14] = "TextData"; lFieldlen[14] = 8; 
                    sFieldName[15] = "Remark"; sFieldType[15] = "TextData"; lFieldlen[15] = 50; 
                    sFieldName[16] = "Reason"; sFieldType[16] = "TextData"; lFieldlen[16] = 50; 
                    sFieldName[17] = "UID"; sFieldType[17] = "TextData"; lFieldlen[17] = 10; 
                    sFieldName[18] = "AUID"; sFieldType[18] = "TextData"; lFieldlen[18] = 10; 
                    sFieldName[19] = "Time"; sFieldType[19] = "DateData"; lFieldlen[19] = 8; 
                    sFieldName[20] = "GUEST"; sFieldType[20] = "TextData"; lFieldlen[20] = 20; 
                    sFieldName[21] = "CARDNO"; sFieldType[21] = "TextData"; lFieldlen[21] = 20;
                    sFieldName[22] = "DISC"; sFieldType[22] = "CurrencyData"; lFieldlen[22] = 8; 
                    sFieldName[23] = "Gflag"; sFieldType[23] = "TextData"; lFieldlen[23] = 1; 
                    sFieldName[24] = "BILL_TYP"; sFieldType[24] = "TextData"; lFieldlen[24] = 1; 
                    sFieldName[25] = "SR_BILL"; sFieldType[25] = "TextData"; lFieldlen[25] = 10; 
                    sFieldName[26] = "SUB_TOTAL"; sFieldType[26] = "CurrencyData"; lFieldlen[26] = 8;
                    sFieldName[27] = "DV_Time"; sFieldType[27] = "DateData"; lFieldlen[27] = 8; 
                    sFieldName[28] = "Tbl"; sFieldType[28] = "TextData"; lFieldlen[28] = 20; 
                    // Stw has length 10 here, while POS_BILL_TRN uses 30.
                    sFieldName[29] = "Stw"; sFieldType[29] = "TextData"; lFieldlen[29] = 10; 
                    sFieldName[30] = "Room"; sFieldType[30] = "TextData"; lFieldlen[30] = 20; 
                    sFieldName[31] = "Pax"; sFieldType[31] = "IntegerData"; lFieldlen[31] = 8; 
                    sFieldName[32] = "Tender"; sFieldType[32] = "CurrencyData"; lFieldlen[32] = 8; 
                    // SNO is appended at index 33 and is flagged as the fifth column of the index.
                    sFieldName[33] = "SNO"; sFieldType[33] = "IntegerData"; lFieldlen[33] = 8; bAllowDBnull[33] = true;

                    Fields = 33;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_BILL_TRN_MOD_INDX";
                    // A plain index including SNO, so repeated entries for the same bill are
                    // allowed.
                    iIndx[0] = "PROPERTY_ID,POSID,DT,BILL_NO,SNO"; bPri[0] = false; bUni[0] = false;

                    data_table = "POS_BILL_TRN_MOD";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //============POS_SHIFT_OP================
                {
     
                    // Seven columns, so Fields is 6.
                    string[] sFieldName = new string[7];
                    string[] sFieldType = new string[7];
                    int[] lFieldlen = new int[7];
                    bool[] bAllowDBnull = new bool[7];
                    bool[] bIsPrimary = new bool[7];

                    // DT, S_NAME and Flag are flagged, and they are the three key columns, even
                    // though Flag sits at index 5.
                    sFieldName[0] = "DT"; sFieldType[0] = "DateData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "S_NAME"; sFieldType[1] = "TextData"; lFieldlen[1] = 10; bAllowDBnull[1] = true;
                    sFieldName[2] = "S_UID"; sFieldType[2] = "TextData"; lFieldlen[2] = 10;
                    // S_AMT is DoubleData.
                    sFieldName[3] = "S_AMT"; sFieldType[3] = "DoubleData"; lFieldlen[3] = 8;
                    sFieldName[4] = "Remark"; sFieldType[4] = "TextData"; lFieldlen[4] = 50;
                    sFieldName[5] = "Flag"; sFieldType[5] = "TextData"; lFieldlen[5] = 10; bAllowDBnull[5] = true;
                    // SYS_DT is a second DateData column, separate from the keyed DT.
                    sFieldName[6] = "SYS_DT"; sFieldType[6] = "DateData"; lFieldlen[6] = 8;

                    Fields = 6;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_SHIFT_OP_INDX";
                    // One row per date, shift name and Flag.
                    iIndx[0] = "DT,S_NAME,Flag";
                    bPri[0] = true; bUni[0] = true;

                    data_table = "POS_SHIFT_OP";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //===============POS_Printer MASTER==============
                {
                    // Seven columns, so Fields is 6.
                    string[] sFieldName = new string[7];
                    string[] sFieldType = new string[7];
                    int[] lFieldlen = new int[7];
                    bool[] bAllowDBnull = new bool[7];
                    bool[] bIsPrimary = new bool[7];

                    // The first four columns carry the flag even though no index is declared.
                    sFieldName[0] = "MachineName"; sFieldType[0] = "TextData"; lFieldlen[0] = 80; bAllowDBnull[0] = true;
                    sFieldName[1] = "Flag"; sFieldType[1] = "TextData"; lFieldlen[1] = 1; bAllowDBnull[1] = true;
                    sFieldName[2] = "SN"; sFieldType[2] = "IntegerData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "Printer"; sFieldType[3] = "TextData"; lFieldlen[3] = 50; bAllowDBnull[3] = true;
                    sFieldName[4] = "KIT_CODE"; sFieldType[4] = "TextData"; lFieldlen[4] = 10; 
                    sFieldName[5] = "Tbl"; sFieldType[5] = "TextData"; lFieldlen[5] = 20; 
                    sFieldName[6] = "POS_Code"; sFieldType[6] = "TextData"; lFieldlen[6] = 10; 

                    Fields = 6;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    // NOI is 0, so the name set on the next line is not used and the table has no
                    // index.
                    NOI = 0;
                    sName[0] = "POS_PRINTER_INDX";
                    data_table = "POS_Printer";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //==================POS_Free_Item==================
                {
                    // Four columns, so Fields is 3.
                    string[] sFieldName = new string[4];
                    string[] sFieldType = new string[4];
                    int[] lFieldlen = new int[4];
                    bool[] bAllowDBnull = new bool[4];
                    bool[] bIsPrimary = new bool[4];


                    // All four columns carry the flag. The first three make up the key below.
                    sFieldName[0] = "ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 6; bAllowDBnull[0] = true;
                    sFieldName[1] = "ITMID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 20; bAllowDBnull[1] = true;
                    sFieldName[2] = "Free_Code"; sFieldType[2] = "IntegerData"; lFieldlen[2] = 20; bAllowDBnull[2] = true;
                    sFieldName[3] = "Free_Qty"; sFieldType[3] = "DoubleData"; lFieldlen[3] = 8; bAllowDBnull[3] = true;



                    Fields = 3;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_DISC_Free_Item_INDX";
                    // The key covers discount, item and free item code, so each free item is
                    // listed once per discount and item.
                    iIndx[0] = "ID,ITMID,Free_Code"; bPri[0] = true; bUni[0] = true;

                    // The table name is POS_DISC_Free_Item, not the POS_Free_Item of the heading.
                    data_table = "POS_DISC_Free_Item";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }



                //===================POS_Loyalty_Trn============
                {
                    // Six columns, so Fields is 5. NOI below is 0, so a bill may carry several
                    // loyalty rows.
                    string[] sFieldName = new string[6];
                    string[] sFieldType = new string[6];
                    int[] lFieldlen = new int[6];
                    bool[] bAllowDBnull = new bool[6];
                    bool[] bIsPrimary = new bool[6];

                    // No column in this table carries the flag.
                    sFieldName[0] = "PropertyId"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 1;
                    sFieldName[1] = "BillNo"; sFieldType[1] = "TextData"; lFieldlen[1] = 20;
                    sFieldName[2] = "Date"; sFieldType[2] = "DateData"; lFieldlen[2] = 8;
                    sFieldName[3] = "GuestID"; sFieldType[3] = "TextData"; lFieldlen[3] = 12;
                    sFieldName[4] = "Earn_Point"; sFieldType[4] = "DoubleData"; lFieldlen[4] = 8;
                    sFieldName[5] = "Redim_Point"; sFieldType[5] = "DoubleData"; lFieldlen[5] = 8;

                    Fields = 5;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 0;

                    data_table = "POS_Loyalty_Trn";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }
                //============================POS_Group_Discount=====================
                {
                    // Five columns, so Fields is 4. This table has no index.
                    string[] sFieldName = new string[5];
                    string[] sFieldType = new string[5];
                    int[] lFieldlen = new int[5];
                    bool[] bAllowDBnull = new bool[5];
                    bool[] bIsPrimary = new bool[5];

                    // GuestID is IntegerData here, while POS_Loyalty_Trn above holds its GuestID
                    // as TextData.
                    sFieldName[0] = "GuestID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 12;
                    sFieldName[1] = "GFlag"; sFieldType[1] = "TextData"; lFieldlen[1] = 1;
                    sFieldName[2] = "Grp_Code"; sFieldType[2] = "IntegerData"; lFieldlen[2] = 10;
                    sFieldName[3] = "Discount"; sFieldType[3] = "DoubleData"; lFieldlen[3] = 8;
                    // Valid is DateData.
                    sFieldName[4] = "Valid"; sFieldType[4] = "DateData"; lFieldlen[4] = 8;

                    Fields = 4;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 0;

                    data_table = "POS_Group_Discount";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //================POS_TBL_Transfer============
                {
                    // Ten columns, indexes 0..9, so Fields is 9. This table has no index.
                    string[] sFieldName = new string[10];
                    string[] sFieldType = new string[10];
                    int[] lFieldlen = new int[10];
                    bool[] bAllowDBnull = new bool[10];
                    bool[] bIsPrimary = new bool[10];

                    // From_POS and To_POS are TextData, not the IntegerData used for POSID
                    // elsewhere.
                    sFieldName[0] = "From_POS"; sFieldType[0] = "TextData"; lFieldlen[0] = 10; 
                    sFieldName[1] = "To_POS"; sFieldType[1] = "TextData"; lFieldlen[1] = 10; 
                    sFieldName[2] = "From_Tbl"; sFieldType[2] = "TextData"; lFieldlen[2] = 20; 
                    sFieldName[3] = "To_Tbl"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; 
                    sFieldName[4] = "REF_NO"; sFieldType[4] = "TextData"; lFieldlen[4] = 20;
                    sFieldName[5] = "DT"; sFieldType[5] = "DateData"; lFieldlen[5] = 8; 
                    sFieldName[6] = "Time"; sFieldType[6] = "DateData"; lFieldlen[6] = 8; 
                    sFieldName[7] = "UID"; sFieldType[7] = "TextData"; lFieldlen[7] = 10; 
                    sFieldName[8] = "Flag"; sFieldType[8] = "TextData"; lFieldlen[8] = 1; 
                    sFieldName[9] = "Remark"; sFieldType[9] = "TextData"; lFieldlen[9] = 50; 


                    Fields = 9;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 0;
                    data_table = "POS_TBL_Transfer";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //============POS_ORDER_TRN_BOOK=======
                {
                    // Twenty-one columns, so Fields is 20.
                    string[] sFieldName = new string[21];
                    string[] sFieldType = new string[21];
                    int[] lFieldlen = new int[21];
                    bool[] bAllowDBnull = new bool[21];
                    bool[] bIsPrimary = new bool[21];

                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 10; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "ORDER_NO"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; bAllowDBnull[3] = true;
                    // DEL_DAT and DEL_Time are separate DateData columns at opposite ends of the
                    // layout.
                    sFieldName[4] = "DEL_DAT"; sFieldType[4] = "DateData"; lFieldlen[4] = 8; 
                    sFieldName[5] = "SALES_PERSON"; sFieldType[5] = "TextData"; lFieldlen[5] = 10; 
                    // The money columns in this table are DoubleData.
                    sFieldName[6] = "Total"; sFieldType[6] = "DoubleData"; lFieldlen[6] = 8; 
                    sFieldName[7] = "Taxes"; sFieldType[7] = "DoubleData"; lFieldlen[7] = 8; 
                    sFieldName[8] = "Discount"; sFieldType[8] = "DoubleData"; lFieldlen[8] = 8; 
                    sFieldName[9] = "GUEST"; sFieldType[9] = "TextData"; lFieldlen[9] = 20; 
                    sFieldName[10] = "Advance"; sFieldType[10] = "DoubleData"; lFieldlen[10] = 8; 
                    sFieldName[11] = "Balance"; sFieldType[11] = "DoubleData"; lFieldlen[11] = 8; 
                    sFieldName[12] = "PAY_MODE"; sFieldType[12] = "TextData"; lFieldlen[12] = 10; 
                    sFieldName[13] = "Remark"; sFieldType[13] = "TextData"; lFieldlen[13] = 50; 
                    sFieldName[14] = "Time"; sFieldType[14] = "DateData"; lFieldlen[14] = 8; 
                    sFieldName[15] = "UID"; sFieldType[15] = "TextData"; lFieldlen[15] = 10; 
                    sFieldName[16] = "AUID"; sFieldType[16] = "TextData"; lFieldlen[16] = 10; 
                    sFieldName[17] = "Bill_No"; sFieldType[17] = "TextData"; lFieldlen[17] = 20;
                    sFieldName[18] = "STS"; sFieldType[18] = "TextData"; lFieldlen[18] = 1; 
                    sFieldName[19] = "DV_Time"; sFieldType[19] = "DateData"; lFieldlen[19] = 8; 
                    sFieldName[20] = "DEL_Time"; sFieldType[20] = "DateData"; lFieldlen[20] = 8; 

   
                    Fields = 20;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_ORDER_TRN_BOOK_INDX";
                    // Same four-part key as POS_ORDER_TRN.
                    iIndx[0] = "PROPERTY_ID,POSID,DT,ORDER_NO";
                    // Only bPri is set, so bUni keeps its default of false for this index.
                    bPri[0] = true;

                    data_table = "POS_ORDER_TRN_BOOK";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //=============POS_ITEM_TRN_BOOK============
                {
                    // Nineteen columns, indexes 0..18, so Fields is 18.
                    string[] sFieldName = new string[19];
                    string[] sFieldType = new string[19];
                    int[] lFieldlen = new int[19];
                    bool[] bAllowDBnull = new bool[19];
                    bool[] bIsPrimary = new bool[19];

                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 10; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "ORDER_NO"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; bAllowDBnull[3] = true;
                    sFieldName[4] = "S_NO"; sFieldType[4] = "IntegerData"; lFieldlen[4] = 8; bAllowDBnull[4] = true;
                    sFieldName[5] = "ITEMID"; sFieldType[5] = "IntegerData"; lFieldlen[5] = 20; bAllowDBnull[5] = true;
                    // ITEM_UOM is inserted at index 6, so the columns after ITEMID do not line up
                    // by position with POS_ITEM_TRN.
                    sFieldName[6] = "ITEM_UOM"; sFieldType[6] = "IntegerData"; lFieldlen[6] = 8;
                    sFieldName[7] = "ITEM_QTY"; sFieldType[7] = "DoubleData"; lFieldlen[7] = 8;
                    sFieldName[8] = "ITEM_RATE"; sFieldType[8] = "CurrencyData"; lFieldlen[8] = 8;
                    sFieldName[9] = "ITEM_AMT"; sFieldType[9] = "CurrencyData"; lFieldlen[9] = 8;
                    // ITEM_TAX1 is placed apart from ITEM_TAX2 and ITEM_TAX3, and this table has
                    // no ITEM_TAX4.
                    sFieldName[10] = "ITEM_TAX1"; sFieldType[10] = "CurrencyData"; lFieldlen[10] = 8;
                    sFieldName[11] = "ITEM_DISC"; sFieldType[11] = "DoubleData"; lFieldlen[11] = 8;
                    sFieldName[12] = "ITEM_FLAG"; sFieldType[12] = "TextData"; lFieldlen[12] = 1;
                    sFieldName[13] = "ITEM_DISCTYP"; sFieldType[13] = "TextData"; lFieldlen[13] = 10;
                    sFieldName[14] = "TAXID"; sFieldType[14] = "IntegerData"; lFieldlen[14] = 8;
                    sFieldName[15] = "ITEM_REMARK"; sFieldType[15] = "TextData"; lFieldlen[15] = 50;
                    sFieldName[16] = "ITEM_TAX2"; sFieldType[16] = "CurrencyData"; lFieldlen[16] = 8;
                    sFieldName[17] = "ITEM_TAX3"; sFieldType[17] = "CurrencyData"; lFieldlen[17] = 8;
                    sFieldName[18] = "TAX_TYPE"; sFieldType[18] = "TextData"; lFieldlen[18] = 1;

                    Fields = 18;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_ITEM_TRN_BOOK_INDX";
                    iIndx[0] = "PROPERTY_ID,POSID,DT,ORDER_NO,S_NO,ITEMID";
                    // As in the booking order table, bPri is set and bUni stays false.
                    bPri[0] = true;

                    data_table = "POS_ITEM_TRN_BOOK";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //===================POS_POS_Config===============
                {
                    // Three columns, so Fields is 2. This table has no index.
                    string[] sFieldName = new string[3];
                    string[] sFieldType = new string[3];
                    int[] lFieldlen = new int[3];
                    bool[] bAllowDBnull = new bool[3];
                    bool[] bIsPrimary = new bool[3];

                    sFieldName[0] = "System_Name"; sFieldType[0] = "TextData"; lFieldlen[0] = 100;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 10;
                    // status is BooleanData and is written in lower case.
                    sFieldName[2] = "status"; sFieldType[2] = "BooleanData"; lFieldlen[2] = 1;

                    Fields = 2;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 0;

                    data_table = "POS_POS_Config";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //----------- Rate list--------------
                {
                    // Five columns, so Fields is 4. This table has no index, so duplicate rate
                    // entries are not blocked here.
                    string[] sFieldName = new string[5];
                    string[] sFieldType = new string[5];
                    int[] lFieldlen = new int[5];
                    bool[] bAllowDBnull = new bool[5];
                    bool[] bIsPrimary = new bool[5];

                    // Rate_List is TextData of length 50. No column in this table carries the
                    // flag.
                    sFieldName[0] = "Rate_List"; sFieldType[0] = "TextData"; lFieldlen[0] = 50;
                    sFieldName[1] = "ItemID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 40;
                    sFieldName[2] = "Rate"; sFieldType[2] = "DoubleData"; lFieldlen[2] = 8;
                    sFieldName[3] = "TAXID"; sFieldType[3] = "IntegerData"; lFieldlen[3] = 12;
                    sFieldName[4] = "DT"; sFieldType[4] = "DateData"; lFieldlen[4] = 1;

                    Fields = 4;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 0;

                    data_table = "POS_Rate_List";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //--------------POS_COMBO_ITEM_MST
                {
                    // Thirteen columns, indexes 0..12, so Fields is 12.
                    string[] sFieldName = new string[13];
                    string[] sFieldType = new string[13];
                    int[] lFieldlen = new int[13];
                    bool[] bAllowDBnull = new bool[13];
                    bool[] bIsPrimary = new bool[13];

                    // No column in this table carries the flag or is marked primary.
                    sFieldName[0] = "COMBO_CODE"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8;
                    sFieldName[1] = "COMBO_DESC"; sFieldType[1] = "TextData"; lFieldlen[1] = 40;
                    sFieldName[2] = "TYP"; sFieldType[2] = "TextData"; lFieldlen[2] = 1;
                    sFieldName[3] = "ITEM_CODE"; sFieldType[3] = "IntegerData"; lFieldlen[3] = 8;
                    sFieldName[4] = "ITEM_QTY"; sFieldType[4] = "DoubleData"; lFieldlen[4] = 8;
                    sFieldName[5] = "ITEM_Rate"; sFieldType[5] = "DoubleData"; lFieldlen[5] = 8;
                    sFieldName[6] = "ITEM_TaxStru"; sFieldType[6] = "TextData"; lFieldlen[6] = 10;
                    sFieldName[7] = "Status"; sFieldType[7] = "TextData"; lFieldlen[7] = 1;
                    sFieldName[8] = "UPD_Date"; sFieldType[8] = "DateData"; lFieldlen[8] = 8;
                    sFieldName[9] = "Category"; sFieldType[9] = "TextData"; lFieldlen[9] = 10;
                    sFieldName[10] = "CatMax"; sFieldType[10] = "IntegerData"; lFieldlen[10] = 8;
                    sFieldName[11] = "IsDefault"; sFieldType[11] = "BooleanData"; lFieldlen[11] = 10;
                    // CatMin is declared after IsDefault rather than next to CatMax.
                    sFieldName[12] = "CatMin"; sFieldType[12] = "IntegerData"; lFieldlen[12] = 8;

                    Fields = 12;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 0;

                    data_table = "POS_COMBO_ITEM_MST";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }
                //-------------------POS_COMBO_DETAIL----
                {
                    // Nine columns, so Fields is 8. This table has no index.
                    string[] sFieldName = new string[9];
                    string[] sFieldType = new string[9];
                    int[] lFieldlen = new int[9];
                    bool[] bAllowDBnull = new bool[9];
                    bool[] bIsPrimary = new bool[9];

                    // The five flagged leading columns follow the order-line columns without S_NO.
                    // SN at index 5 is unflagged.
                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 8; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "ORDER_NO"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; bAllowDBnull[3] = true;
                    sFieldName[4] = "ITEMID"; sFieldType[4] = "IntegerData"; lFieldlen[4] = 20; bAllowDBnull[4] = true;
                    sFieldName[5] = "SN"; sFieldType[5] = "IntegerData"; lFieldlen[5] = 8;
                    sFieldName[6] = "COMBO_CODE"; sFieldType[6] = "IntegerData"; lFieldlen[6] = 10;
                    sFieldName[7] = "COMBO_RATE"; sFieldType[7] = "DoubleData"; lFieldlen[7] = 8;
                    sFieldName[8] = "COMBO_QTY"; sFieldType[8] = "DoubleData"; lFieldlen[8] = 8;

                    Fields = 8;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 0;

                    data_table = "POS_COMBO_DETAIL";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //==================POS_CARD_TRN===================
                {
                    // Sixteen columns, indexes 0..15, so Fields is 15.
                    string[] sFieldName = new string[16];
                    string[] sFieldType = new string[16];
                    int[] lFieldlen = new int[16];
                    bool[] bAllowDBnull = new bool[16];
                    bool[] bIsPrimary = new bool[16];

                    // PropertyID is written without the underscore of PROPERTY_ID, and the key
                    // string below uses this spelling.
                    sFieldName[0] = "PropertyID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 6; bAllowDBnull[0] = true;
                    sFieldName[1] = "Ref_No"; sFieldType[1] = "TextData"; lFieldlen[1] = 20; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "Head"; sFieldType[3] = "TextData"; lFieldlen[3] = 6; 
                    // Rec and Pay are CurrencyData.
                    sFieldName[4] = "Rec"; sFieldType[4] = "CurrencyData"; lFieldlen[4] = 8; 
                    sFieldName[5] = "Pay"; sFieldType[5] = "CurrencyData"; lFieldlen[5] = 8; 
                    sFieldName[6] = "Flag"; sFieldType[6] = "TextData"; lFieldlen[6] = 1; 
                    sFieldName[7] = "Guest"; sFieldType[7] = "TextData"; lFieldlen[7] = 20; 
                    sFieldName[8] = "C_NO"; sFieldType[8] = "TextData"; lFieldlen[8] = 20; 
                    // Session is IntegerData and is not part of this table's key.
                    sFieldName[9] = "Session"; sFieldType[9] = "IntegerData"; lFieldlen[9] = 8; 
                    sFieldName[10] = "SETTID"; sFieldType[10] = "IntegerData"; lFieldlen[10] = 10; 
                    sFieldName[11] = "Remark"; sFieldType[11] = "TextData"; lFieldlen[11] = 50; 
                    sFieldName[12] = "IPADD"; sFieldType[12] = "TextData"; lFieldlen[12] = 20; 
                    sFieldName[13] = "TRN_REFNO"; sFieldType[13] = "TextData"; lFieldlen[13] = 20; 
                    sFieldName[14] = "Time"; sFieldType[14] = "DateData"; lFieldlen[14] = 8; 
                    sFieldName[15] = "UID"; sFieldType[15] = "TextData"; lFieldlen[15] = 10; 

                    Fields = 15;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_CARD_TRN_INDX";
                    // One card row per property, reference number and date.
                    iIndx[0] = "PropertyID,Ref_No,DT";
                    bPri[0] = true; bUni[0] = true;

                    data_table = "POS_CARD_TRN";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //==================POS_CARD_TRN_HIS===================
                {
                    // Column for column the same as POS_CARD_TRN, with the same key.
                    string[] sFieldName = new string[16];
                    string[] sFieldType = new string[16];
                    int[] lFieldlen = new int[16];
                    bool[] bAllowDBnull = new bool[16];
                    bool[] bIsPrimary = new bool[16];

                    sFieldName[0] = "PropertyID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 6; bAllowDBnull[0] = true;
                    sFieldName[1] = "Ref_No"; sFieldType[1] = "TextData"; lFieldlen[1] = 20; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "Head"; sFieldType[3] = "TextData"; lFieldlen[3] = 6; 
                    sFieldName[4] = "Rec"; sFieldType[4] = "CurrencyData"; lFieldlen[4] = 8; 
                    sFieldName[5] = "Pay"; sFieldType[5] = "CurrencyData"; lFieldlen[5] = 8; 
                    sFieldName[6] = "Flag"; sFieldType[6] = "TextData"; lFieldlen[6] = 1; 
                    sFieldName[7] = "Guest"; sFieldType[7] = "TextData"; lFieldlen[7] = 20; 
                    sFieldName[8] = "C_NO"; sFieldType[8] = "TextData"; lFieldlen[8] = 20; 
                    sFieldName[9] = "Session"; sFieldType[9] = "IntegerData"; lFieldlen[9] = 8; 
                    sFieldName[10] = "SETTID"; sFieldType[10] = "IntegerData"; lFieldlen[10] = 10; 
                    sFieldName[11] = "Remark"; sFieldType[11] = "TextData"; lFieldlen[11] = 50; 
                    sFieldName[12] = "IPADD"; sFieldType[12] = "TextData"; lFieldlen[12] = 20; 
                    sFieldName[13] = "TRN_REFNO"; sFieldType[13] = "TextData"; lFieldlen[13] = 20; 
                    sFieldName[14] = "Time"; sFieldType[14] = "DateData"; lFieldlen[14] = 8; 
                    sFieldName[15] = "UID"; sFieldType[15] = "TextData"; lFieldlen[15] = 10; 

                    Fields = 15;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_CARD_TRN_HIS_INDX";
                    iIndx[0] = "PropertyID,Ref_No,DT";
                    bPri[0] = true; bUni[0] = true;

                    // Only the table name and the index name differ from POS_CARD_TRN.
                    data_table = "POS_CARD_TRN_HIS";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //=================POS_CARD_MASTER=======================
                {
                    // Eleven columns, indexes 0..10, so Fields is 10.
                    string[] sFieldName = new string[11];
                    string[] sFieldType = new string[11];
                    int[] lFieldlen = new int[11];
                    bool[] bAllowDBnull = new bool[11];
                    bool[] bIsPrimary = new bool[11];

                    sFieldName[0] = "PropertyID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 6; bAllowDBnull[0] = true;
                    sFieldName[1] = "Card_No"; sFieldType[1] = "TextData"; lFieldlen[1] = 20; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "Type"; sFieldType[3] = "TextData"; lFieldlen[3] = 6; 
                    // Session is flagged at index 4, while Type at index 3 is not. The flagged
                    // columns are the three key columns plus DT.
                    sFieldName[4] = "Session"; sFieldType[4] = "IntegerData"; lFieldlen[4] = 8; bAllowDBnull[4] = true;
                    sFieldName[5] = "Time"; sFieldType[5] = "DateData"; lFieldlen[5] = 8; 
                    // Balance here and Pax_Charge further down are DoubleData.
                    sFieldName[6] = "Balance"; sFieldType[6] = "DoubleData"; lFieldlen[6] = 8; 
                    sFieldName[7] = "Guest"; sFieldType[7] = "TextData"; lFieldlen[7] = 20; 
                    // Last_Use is a DateData column separate from DT and Time.
                    sFieldName[8] = "Last_Use"; sFieldType[8] = "DateData"; lFieldlen[8] = 8; 
                    sFieldName[9] = "No_Pax"; sFieldType[9] = "IntegerData"; lFieldlen[9] = 8; 
                    sFieldName[10] = "Pax_Charge"; sFieldType[10] = "DoubleData"; lFieldlen[10] = 8; 

                    Fields = 10;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_CARD_MASTER_INDX";
                    // The key includes Session, so one card number can hold a row per session.
                    iIndx[0] = "PropertyID,Card_No,Session";
                    bPri[0] = true; bUni[0] = true;

                    data_table = "POS_CARD_MASTER";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //=================POS_CARD_MASTER_HIS=======================
                {
                    // Column for column the same as POS_CARD_MASTER, with the same key.
                    string[] sFieldName = new string[11];
                    string[] sFieldType = new string[11];
                    int[] lFieldlen = new int[11];
                    bool[] bAllowDBnull = new bool[11];
                    bool[] bIsPrimary = new bool[11];

                    sFieldName[0] = "PropertyID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 6; bAllowDBnull[0] = true;
                    sFieldName[1] = "Card_No"; sFieldType[1] = "TextData"; lFieldlen[1] = 20; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "Type"; sFieldType[3] = "TextData"; lFieldlen[3] = 6; 
                    sFieldName[4] = "Session"; sFieldType[4] = "IntegerData"; lFieldlen[4] = 8; bAllowDBnull[4] = true;
                    sFieldName[5] = "Time"; sFieldType[5] = "DateData"; lFieldlen[5] = 8; 
                    sFieldName[6] = "Balance"; sFieldType[6] = "DoubleData"; lFieldlen[6] = 8; 
                    sFieldName[7] = "Guest"; sFieldType[7] = "TextData"; lFieldlen[7] = 20; 
                    sFieldName[8] = "Last_Use"; sFieldType[8] = "DateData"; lFieldlen[8] = 8; 
                    sFieldName[9] = "No_Pax"; sFieldType[9] = "IntegerData"; lFieldlen[9] = 8; 
                    sFieldName[10] = "Pax_Charge"; sFieldType[10] = "DoubleData"; lFieldlen[10] = 8; 

                    Fields = 10;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_CARD_MASTER_HIS_INDX";
                    iIndx[0] = "PropertyID,Card_No,Session";
                    bPri[0] = true; bUni[0] = true;

                    // Only the table name and the index name differ from POS_CARD_MASTER.
                    data_table = "POS_CARD_MASTER_HIS";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //==================POS_CARD_TYPE_MST
                {
                    // Thirteen columns, so Fields is 12. This table has no index.
                    string[] sFieldName = new string[13];
                    string[] sFieldType = new string[13];
                    int[] lFieldlen = new int[13];
                    bool[] bAllowDBnull = new bool[13];
                    bool[] bIsPrimary = new bool[13];

                    // CODE, Name and First_VAL are flagged although no index is declared.
                    sFieldName[0] = "CODE"; sFieldType[0] = "TextData"; lFieldlen[0] = 6; bAllowDBnull[0] = true;
                    sFieldName[1] = "Name"; sFieldType[1] = "TextData"; lFieldlen[1] = 20; bAllowDBnull[1] = true;
                    sFieldName[2] = "First_VAL"; sFieldType[2] = "DoubleData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "Refundable"; sFieldType[3] = "DoubleData"; lFieldlen[3] = 8;
                    sFieldName[4] = "Type"; sFieldType[4] = "TextData"; lFieldlen[4] = 1;
                    sFieldName[5] = "Type_Option"; sFieldType[5] = "TextData"; lFieldlen[5] = 1;
                    // Range_validation is BooleanData, and From_No and To_No after it are
                    // TextData.
                    sFieldName[6] = "Range_validation"; sFieldType[6] = "BooleanData"; lFieldlen[6] = 1;
                    sFieldName[7] = "From_No"; sFieldType[7] = "TextData"; lFieldlen[7] = 20; 
                    sFieldName[8] = "To_No"; sFieldType[8] = "TextData"; lFieldlen[8] = 20; 
                    sFieldName[9] = "Period"; sFieldType[9] = "IntegerData"; lFieldlen[9] = 8;
                    sFieldName[10] = "UPD_DATE"; sFieldType[10] = "DateData"; lFieldlen[10] = 8;
                    sFieldName[11] = "Status"; sFieldType[11] = "TextData"; lFieldlen[11] = 1;
                    sFieldName[12] = "Pax_Charge"; sFieldType[12] = "BooleanData"; lFieldlen[12] = 8;

                    Fields = 12;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 0;

                    data_table = "POS_CARD_TYPE_MST";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //==================POS_CARD_SETT
                {
                    // Four columns, so Fields is 3.
                    string[] sFieldName = new string[4];
                    string[] sFieldType = new string[4];
                    int[] lFieldlen = new int[4];
                    bool[] bAllowDBnull = new bool[4];
                    bool[] bIsPrimary = new bool[4];

                    // No column carries the flag, and NOI below is 0, so this table has no index.
                    sFieldName[0] = "CODE"; sFieldType[0] = "TextData"; lFieldlen[0] = 6; 
                    sFieldName[1] = "SETT_CODE"; sFieldType[1] = "TextData"; lFieldlen[1] = 10; 
                    sFieldName[2] = "STS"; sFieldType[2] = "BooleanData"; lFieldlen[2] = 8; 
                    sFieldName[3] = "Flag"; sFieldType[3] = "TextData"; lFieldlen[3] = 1; 

                    Fields = 3;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 0;

                    data_table = "POS_CARD_SETT";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //===================POS_CARD_Block=======================
                {
                    // Eight columns, so Fields is 7.
                    string[] sFieldName = new string[8];
                    string[] sFieldType = new string[8];
                    int[] lFieldlen = new int[8];
                    bool[] bAllowDBnull = new bool[8];
                    bool[] bIsPrimary = new bool[8];

                    // Uses the same PropertyID, Card_No and Session names as POS_CARD_MASTER, but
                    // no column is flagged and there is no index.
                    sFieldName[0] = "PropertyID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8;
                    sFieldName[1] = "Card_No"; sFieldType[1] = "TextData"; lFieldlen[1] = 20;
                    sFieldName[2] = "Session"; sFieldType[2] = "IntegerData"; lFieldlen[2] = 8;
                    sFieldName[3] = "DT"; sFieldType[3] = "DateData"; lFieldlen[3] = 8;
                    sFieldName[4] = "UID"; sFieldType[4] = "TextData"; lFieldlen[4] = 10;
                    sFieldName[5] = "Remark"; sFieldType[5] = "TextData"; lFieldlen[5] = 50;
                    sFieldName[6] = "IPADD"; sFieldType[6] = "TextData"; lFieldlen[6] = 20;
                    sFieldName[7] = "Time"; sFieldType[7] = "DateData"; lFieldlen[7] = 8;


                    Fields = 7;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 0;

                    data_table = "POS_CARD_Block";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //==========POS_Print_Que==================
                {
                    // Six columns, so Fields is 5. This table has no index.
                    string[] sFieldName = new string[6];
                    string[] sFieldType = new string[6];
                    int[] lFieldlen = new int[6];
                    bool[] bAllowDBnull = new bool[6];
                    bool[] bIsPrimary = new bool[6];

                    // POS_CODE is TextData of length 20 here.
                    sFieldName[0] = "POS_CODE"; sFieldType[0] = "TextData"; lFieldlen[0] = 20;
                    sFieldName[1] = "REF_NO"; sFieldType[1] = "TextData"; lFieldlen[1] = 20;
                    sFieldName[2] = "FLAG"; sFieldType[2] = "TextData"; lFieldlen[2] = 1;
                    sFieldName[3] = "OB"; sFieldType[3] = "TextData"; lFieldlen[3] = 1;
                    sFieldName[4] = "DT"; sFieldType[4] = "DateData"; lFieldlen[4] = 8;
                    sFieldName[5] = "Msg"; sFieldType[5] = "TextData"; lFieldlen[5] = 100;

                    Fields = 5;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 0;

                    data_table = "POS_Print_Que";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //==========================POS_Variant_Group
                {
                    // Five columns, so Fields is 4. GRP_CODE is marked primary at column level,
                    // but NOI is 0, so no index is declared.
                    string[] sFieldName = new string[5];
                    string[] sFieldType = new string[5];
                    int[] lFieldlen = new int[5];
                    bool[] bAllowDBnull = new bool[5];
                    bool[] bIsPrimary = new bool[5];

                    // ITEM_CODE is TextData of length 20, like ITEM_CODE in POS_ITEM_LINK.
                    sFieldName[0] = "ITEM_CODE"; sFieldType[0] = "TextData"; lFieldlen[0] = 20;
                    // GRP_CODE is LongData. It is both flagged and marked primary at column level.
                    sFieldName[1] = "GRP_CODE"; sFieldType[1] = "LongData"; lFieldlen[1] = 8; bAllowDBnull[1] = true; bIsPrimary[1] = true;
                    sFieldName[2] = "GRP_NAME"; sFieldType[2] = "TextData"; lFieldlen[2] = 20;
                    sFieldName[3] = "Max_Item"; sFieldType[3] = "IntegerData"; lFieldlen[3] = 1;
                    sFieldName[4] = "Min_Item"; sFieldType[4] = "IntegerData"; lFieldlen[4] = 1;

                    Fields = 4;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 0;

                    data_table = "POS_Variant_Group";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }
                //=============================POS_Variant=======
                {
                    // Six columns, so Fields is 5. VARIANT_CODE is marked primary at column level,
                    // with no index declared.
                    string[] sFieldName = new string[6];
                    string[] sFieldType = new string[6];
                    int[] lFieldlen = new int[6];
                    bool[] bAllowDBnull = new bool[6];
                    bool[] bIsPrimary = new bool[6];

                    // GRP_CODE is IntegerData here, while POS_Variant_Group declares it as
                    // LongData.
                    sFieldName[0] = "GRP_CODE"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8;
                    sFieldName[1] = "VARIANT_CODE"; sFieldType[1] = "LongData"; lFieldlen[1] = 8; bAllowDBnull[1] = true; bIsPrimary[1] = true;
                    sFieldName[2] = "VARIANT_NAME"; sFieldType[2] = "TextData"; lFieldlen[2] = 30;
                    sFieldName[3] = "STS"; sFieldType[3] = "BooleanData"; lFieldlen[3] = 1;
                    // Qty is declared as BooleanData in this table.
                    sFieldName[4] = "Qty"; sFieldType[4] = "BooleanData"; lFieldlen[4] = 1;
                    sFieldName[5] = "IS_Defa"; sFieldType[5] = "BooleanData"; lFieldlen[5] = 1;

                    Fields = 5;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 0;

                    data_table = "POS_Variant";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }
                //========== POS_Variant_RATE==========
                {
                    // Five columns, so Fields is 4.
                    string[] sFieldName = new string[5];
                    string[] sFieldType = new string[5];
                    int[] lFieldlen = new int[5];
                    bool[] bAllowDBnull = new bool[5];
                    bool[] bIsPrimary = new bool[5];

                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 8; bAllowDBnull[1] = true;
                    // VARIANT_CODE is IntegerData here, against LongData in POS_Variant.
                    sFieldName[2] = "VARIANT_CODE"; sFieldType[2] = "IntegerData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "Variant_RATE"; sFieldType[3] = "DoubleData"; lFieldlen[3] = 8;
                    sFieldName[4] = "Status"; sFieldType[4] = "BooleanData"; lFieldlen[4] = 1;

                    Fields = 4;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_Variant_RATE_INDX";
                    // One variant rate per property, outlet and variant.
                    iIndx[0] = "PROPERTY_ID,POSID,VARIANT_CODE";
                    bPri[0] = true;
                    bUni[0] = true;

                    // The table name is upper case, POS_VARIANT_RATE, while its index name is
                    // mixed case.
                    data_table = "POS_VARIANT_RATE";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }
                //================POS_VARIANT_TRN
                {
                    // Nine columns, so Fields is 8. This table has no index.
                    string[] sFieldName = new string[9];
                    string[] sFieldType = new string[9];
                    int[] lFieldlen = new int[9];
                    bool[] bAllowDBnull = new bool[9];
                    bool[] bIsPrimary = new bool[9];


                    // No column is flagged. The order-line names here are written Property_ID,
                    // ORDER_No and S_No, each in its own casing.
                    sFieldName[0] = "Property_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 10;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8;
                    sFieldName[3] = "ORDER_No"; sFieldType[3] = "TextData"; lFieldlen[3] = 20;
                    sFieldName[4] = "ITEMID"; sFieldType[4] = "IntegerData"; lFieldlen[4] = 20;
                    sFieldName[5] = "S_No"; sFieldType[5] = "IntegerData"; lFieldlen[5] = 8;
                    // Variant_Code is LongData, matching VARIANT_CODE in POS_Variant.
                    sFieldName[6] = "Variant_Code"; sFieldType[6] = "LongData"; lFieldlen[6] = 8;
                    sFieldName[7] = "Variant_Rate"; sFieldType[7] = "DoubleData"; lFieldlen[7] = 8;
                    sFieldName[8] = "Variant_Qty"; sFieldType[8] = "DoubleData"; lFieldlen[8] = 8;



                    Fields = 8;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 0;

                    data_table = "POS_Variant_TRN";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }
                //================POS_Modifier_Mst
                {
                    // Three columns, so Fields is 2. Each item's modifiers, filled by the order
                    // taking. This table has no index.
                    string[] sFieldName = new string[3];
                    string[] sFieldType = new string[3];
                    int[] lFieldlen = new int[3];
                    bool[] bAllowDBnull = new bool[3];
                    bool[] bIsPrimary = new bool[3];

                    // mod_Code and Item_Code are flagged, but there is no index.
                    sFieldName[0] = "mod_Code"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    // Item_Code is IntegerData of length 20 here, while ITEM_CODE in
                    // POS_Variant_Group and POS_ITEM_LINK is TextData.
                    sFieldName[1] = "Item_Code"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 20; bAllowDBnull[1] = true;
                    sFieldName[2] = "Mod_Desc"; sFieldType[2] = "TextData"; lFieldlen[2] = 50;

                    Fields = 2;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 0;

                    data_table = "POS_Modifier_Mst";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }
                //================POS_MODIFIER_Detail
                {
                    // Six columns, so Fields is 5. The modifiers of an order's item line (SN is
                    // its S_NO), filled by the order taking. This table has no index.
                    string[] sFieldName = new string[6];
                    string[] sFieldType = new string[6];
                    int[] lFieldlen = new int[6];
                    bool[] bAllowDBnull = new bool[6];
                    bool[] bIsPrimary = new bool[6];

                    // POS_CODE is IntegerData here, while POS_Print_Que and the KDS tables declare
                    // a TextData POS_CODE.
                    sFieldName[0] = "POS_CODE"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "DT"; sFieldType[1] = "DateData"; lFieldlen[1] = 8; bAllowDBnull[1] = true;
                    sFieldName[2] = "Order_No"; sFieldType[2] = "TextData"; lFieldlen[2] = 20; bAllowDBnull[2] = true;
                    sFieldName[3] = "Item_Code"; sFieldType[3] = "IntegerData"; lFieldlen[3] = 20; bAllowDBnull[3] = true;
                    sFieldName[4] = "SN"; sFieldType[4] = "IntegerData"; lFieldlen[4] = 8;
                    // Modifier is IntegerData, the last column at index 5.
                    sFieldName[5] = "Modifier"; sFieldType[5] = "IntegerData"; lFieldlen[5] = 8;

                    Fields = 5;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 0;

                    data_table = "POS_MODIFIER_Detail";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }




                //=================POS_INV_MRN_BILL=============
                {
                    // Six columns, so Fields is 5.
                    string[] sFieldName = new string[6];
                    string[] sFieldType = new string[6];
                    int[] lFieldlen = new int[6];
                    bool[] bAllowDBnull = new bool[6];
                    bool[] bIsPrimary = new bool[6];

                    // The five flagged columns are exactly the five key columns below.
                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    // S_CODE is TextData of length 10.
                    sFieldName[1] = "S_CODE"; sFieldType[1] = "TextData"; lFieldlen[1] = 10; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "REF_NO"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; bAllowDBnull[3] = true;
                    sFieldName[4] = "TRN_No"; sFieldType[4] = "TextData"; lFieldlen[4] = 20; bAllowDBnull[4] = true;
                    sFieldName[5] = "Remark"; sFieldType[5] = "TextData"; lFieldlen[5] = 50;

                    Fields = 5;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_INV_MRN_BILL_INDX";
                    // The key spans all five flagged columns, so a row is unique only on property,
                    // code, date, reference and transaction number taken together.
                    iIndx[0] = "PROPERTY_ID,S_CODE,DT,REF_NO,TRN_No"; bPri[0] = true; bUni[0] = true;

                    data_table = "POS_INV_MRN_BILL";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //==================POS_PAX_CHARGE=========
                {
                    // Eight columns, one per weekday plus the card type, so Fields is 7.
                    string[] sFieldName = new string[8];
                    string[] sFieldType = new string[8];
                    int[] lFieldlen = new int[8];
                    bool[] bAllowDBnull = new bool[8];
                    bool[] bIsPrimary = new bool[8];

                    // CARD_TYP is TextData of length 6, the same width as CODE in
                    // POS_CARD_TYPE_MST.
                    sFieldName[0] = "CARD_TYP"; sFieldType[0] = "TextData"; lFieldlen[0] = 6; bAllowDBnull[0] = true;
                    // Each weekday column is DoubleData of length 8, starting with Sunday at index
                    // 1 and ending with Saturday at index 7.
                    sFieldName[1] = "Sunday"; sFieldType[1] = "DoubleData"; lFieldlen[1] = 8;
                    sFieldName[2] = "Monday"; sFieldType[2] = "DoubleData"; lFieldlen[2] = 8;
                    sFieldName[3] = "Tuesday"; sFieldType[3] = "DoubleData"; lFieldlen[3] = 8;
                    sFieldName[4] = "Wednesday"; sFieldType[4] = "DoubleData"; lFieldlen[4] = 8;
                    sFieldName[5] = "Thursday"; sFieldType[5] = "DoubleData"; lFieldlen[5] = 8;
                    sFieldName[6] = "Friday"; sFieldType[6] = "DoubleData"; lFieldlen[6] = 8;
                    sFieldName[7] = "Saturday"; sFieldType[7] = "DoubleData"; lFieldlen[7] = 8;

                    Fields = 7;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_PAX_CHARGE_INDX";
                    // One charge row per card type.
                    iIndx[0] = "CARD_TYP"; bPri[0] = true; bUni[0] = true;

                    data_table = "POS_PAX_CHARGE";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //====FO Link File==================
                {
                    // Four columns, so Fields is 3.
                    string[] sFieldName = new string[4];
                    string[] sFieldType = new string[4];
                    int[] lFieldlen = new int[4];
                    bool[] bAllowDBnull = new bool[4];
                    bool[] bIsPrimary = new bool[4];

                    // GROUP_CODE, HEAD and FLAG are TextData. POSID follows at index 3.
                    sFieldName[0] = "GROUP_CODE"; sFieldType[0] = "TextData"; lFieldlen[0] = 10;
                    sFieldName[1] = "HEAD"; sFieldType[1] = "TextData"; lFieldlen[1] = 10;
                    sFieldName[2] = "FLAG"; sFieldType[2] = "TextData"; lFieldlen[2] = 1;

                    sFieldName[3] = "POSID"; sFieldType[3] = "IntegerData"; lFieldlen[3] = 8;

                    Fields = 3;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 0;

                    data_table = "POS_FO_LINK";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //=========================KDS Order============
                {
                    // Eight columns, so Fields is 7. This table has no index.
                    string[] sFieldName = new string[8];
                    string[] sFieldType = new string[8];
                    int[] lFieldlen = new int[8];
                    bool[] bAllowDBnull = new bool[8];
                    bool[] bIsPrimary = new bool[8];

                    sFieldName[0] = "POS_CODE"; sFieldType[0] = "TextData"; lFieldlen[0] = 10;
                    // DT has length 10 here, while most DateData columns in this method use 8.
                    sFieldName[1] = "DT"; sFieldType[1] = "DateData"; lFieldlen[1] = 10;
                    sFieldName[2] = "Property_ID"; sFieldType[2] = "IntegerData"; lFieldlen[2] = 8;
                    sFieldName[3] = "Order_No"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; 
                    sFieldName[4] = "KIT"; sFieldType[4] = "TextData"; lFieldlen[4] = 10; 
                    sFieldName[5] = "Order_Time"; sFieldType[5] = "DateData"; lFieldlen[5] = 8; 
                    sFieldName[6] = "Finish_Time"; sFieldType[6] = "DateData"; lFieldlen[6] = 8; 
                    sFieldName[7] = "Status"; sFieldType[7] = "TextData"; lFieldlen[7] = 1; 


                    Fields = 7;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 0;

                    data_table = "POS_KDS_Order";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //=====================POS_KDS_Order_His=========
                {
                    // Same eight columns as POS_KDS_Order, with the same types and lengths.
                    string[] sFieldName = new string[8];
                    string[] sFieldType = new string[8];
                    int[] lFieldlen = new int[8];
                    bool[] bAllowDBnull = new bool[8];
                    bool[] bIsPrimary = new bool[8];

                    sFieldName[0] = "POS_CODE"; sFieldType[0] = "TextData"; lFieldlen[0] = 10;
                    sFieldName[1] = "DT"; sFieldType[1] = "DateData"; lFieldlen[1] = 10;
                    sFieldName[2] = "Property_ID"; sFieldType[2] = "IntegerData"; lFieldlen[2] = 8;
                    sFieldName[3] = "Order_No"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; 
                    sFieldName[4] = "KIT"; sFieldType[4] = "TextData"; lFieldlen[4] = 10; 
                    sFieldName[5] = "Order_Time"; sFieldType[5] = "DateData"; lFieldlen[5] = 8; 
                    sFieldName[6] = "Finish_Time"; sFieldType[6] = "DateData"; lFieldlen[6] = 8; 
                    sFieldName[7] = "Status"; sFieldType[7] = "TextData"; lFieldlen[7] = 1; 


                    Fields = 7;

                    // These index arrays have length zero, which is consistent with NOI of 0
                    // below.
                    string[] iIndx = new string[0];
                    bool[] bPri = new bool[0];
                    bool[] bUni = new bool[0];
                    string[] sName = new string[0];

                    NOI = 0;

                    data_table = "POS_KDS_Order_His";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //=================POS_STOCK_Operation===========
                {
                    // Ten columns, so Fields is 9.
                    string[] sFieldName = new string[10];
                    string[] sFieldType = new string[10];
                    int[] lFieldlen = new int[10];
                    bool[] bAllowDBnull = new bool[10];
                    bool[] bIsPrimary = new bool[10];

                    // Ref_No, DT, Property_ID and ItemID are flagged, matching the key columns
                    // below.
                    sFieldName[0] = "Ref_No"; sFieldType[0] = "TextData"; lFieldlen[0] = 20; bAllowDBnull[0] = true;
                    sFieldName[1] = "DT"; sFieldType[1] = "DateData"; lFieldlen[1] = 10; bAllowDBnull[1] = true;
                    sFieldName[2] = "Property_ID"; sFieldType[2] = "IntegerData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "Trn_Type"; sFieldType[3] = "TextData"; lFieldlen[3] = 1;
                    // Rec and Iss are DoubleData.
                    sFieldName[4] = "Rec"; sFieldType[4] = "DoubleData"; lFieldlen[4] = 8;
                    sFieldName[5] = "Iss"; sFieldType[5] = "DoubleData"; lFieldlen[5] = 8;
                    sFieldName[6] = "ItemID"; sFieldType[6] = "IntegerData"; lFieldlen[6] = 8; bAllowDBnull[6] = true;
                    sFieldName[7] = "Rate"; sFieldType[7] = "DoubleData"; lFieldlen[7] = 8;
                    sFieldName[8] = "Remark"; sFieldType[8] = "TextData"; lFieldlen[8] = 50;
                    // Vendor is IntegerData at index 9, the last column.
                    sFieldName[9] = "Vendor"; sFieldType[9] = "IntegerData"; lFieldlen[9] = 8;

                    Fields = 9;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_STOCK_Operation_INDX";
                    // One stock row per reference, date, property and item.
                    iIndx[0] = "Ref_No,DT,Property_ID,ItemID"; bPri[0] = true; bUni[0] = true;

                    data_table = "POS_STOCK_Operation";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //================POS_Time_Slot===================
                {
                    // Four columns, so Fields is 3.
                    string[] sFieldName = new string[4];
                    string[] sFieldType = new string[4];
                    int[] lFieldlen = new int[4];
                    bool[] bAllowDBnull = new bool[4];
                    bool[] bIsPrimary = new bool[4];

                    // ID is flagged and marked primary at column level, and the only index below
                    // is on ID.
                    sFieldName[0] = "ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true; bIsPrimary[0] = true;
                    sFieldName[1] = "S_Name"; sFieldType[1] = "TextData"; lFieldlen[1] = 30; bAllowDBnull[1] = true;
                    // From_Time is flagged while To_Time is not.
                    sFieldName[2] = "From_Time"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "To_Time"; sFieldType[3] = "DateData"; lFieldlen[3] = 8;

                    Fields = 3;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_Time_Slot_INDX";
                    iIndx[0] = "ID"; bPri[0] = true; bUni[0] = true;

                    data_table = "POS_Time_Slot";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }

                //=================POS_ITEM_TRN_LOG==============
                {
                    // Twenty-six columns, indexes 0..25, so Fields is 25. This is the item line
                    // layout with an ID column appended.
                    string[] sFieldName = new string[26];
                    string[] sFieldType = new string[26];
                    int[] lFieldlen = new int[26];
                    bool[] bAllowDBnull = new bool[26];
                    bool[] bIsPrimary = new bool[26];

                    sFieldName[0] = "PROPERTY_ID"; sFieldType[0] = "IntegerData"; lFieldlen[0] = 8; bAllowDBnull[0] = true;
                    sFieldName[1] = "POSID"; sFieldType[1] = "IntegerData"; lFieldlen[1] = 10; bAllowDBnull[1] = true;
                    sFieldName[2] = "DT"; sFieldType[2] = "DateData"; lFieldlen[2] = 8; bAllowDBnull[2] = true;
                    sFieldName[3] = "ORDER_NO"; sFieldType[3] = "TextData"; lFieldlen[3] = 20; bAllowDBnull[3] = true;
                    sFieldName[4] = "S_NO"; sFieldType[4] = "IntegerData"; lFieldlen[4] = 8; bAllowDBnull[4] = true;
                    sFieldName[5] = "ITEMID"; sFieldType[5] = "IntegerData"; lFieldlen[5] = 20; bAllowDBnull[5] = true;
                    sFieldName[6] = "ITEM_QTY"; sFieldType[6] = "DoubleData"; lFieldlen[6] = 8;
                    sFieldName[7] = "ITEM_RATE"; sFieldType[7] = "CurrencyData"; lFieldlen[7] = 8;
                    sFieldName[8] = "ITEM_AMT"; sFieldType[8] = "CurrencyData"; lFieldlen[8] = 8;
                    sFieldName[9] = "ITEM_DISC"; sFieldType[9] = "DoubleData"; lFieldlen[9] = 8;
                    sFieldName[10] = "ITEM_FLAG"; sFieldType[10] = "TextData"; lFieldlen[10] = 1;
                    sFieldName[11] = "ITEM_DISCTYP"; sFieldType[11] = "TextData"; lFieldlen[11] = 10;
                    sFieldName[12] = "TAXID"; sFieldType[12] = "IntegerData"; lFieldlen[12] = 8;
                    sFieldName[13] = "ITEM_REMARK"; sFieldType[13] = "TextData"; lFieldlen[13] = 50;
                    sFieldName[14] = "ITEM_TAX1"; sFieldType[14] = "CurrencyData"; lFieldlen[14] = 8;
                    sFieldName[15] = "ITEM_TAX2"; sFieldType[15] = "CurrencyData"; lFieldlen[15] = 8;
                    sFieldName[16] = "ITEM_TAX3"; sFieldType[16] = "CurrencyData"; lFieldlen[16] = 8;
                    sFieldName[17] = "ITEM_TAX4"; sFieldType[17] = "CurrencyData"; lFieldlen[17] = 8;
                    sFieldName[18] = "Order_Rate"; sFieldType[18] = "DoubleData"; lFieldlen[18] = 8;
                    sFieldName[19] = "TAX_TYPE"; sFieldType[19] = "TextData"; lFieldlen[19] = 1;
                    sFieldName[20] = "ITEM_TYP"; sFieldType[20] = "TextData"; lFieldlen[20] = 1;
                    sFieldName[21] = "MAIN_ITEM"; sFieldType[21] = "TextData"; lFieldlen[21] = 20;
                    sFieldName[22] = "GrpID"; sFieldType[22] = "IntegerData"; lFieldlen[22] = 10; 
                    sFieldName[23] = "STS"; sFieldType[23] = "TextData"; lFieldlen[23] = 1;
                    sFieldName[24] = "COMP_TYPE"; sFieldType[24] = "TextData"; lFieldlen[24] = 50;
                    // ID is LongData, unlike the IntegerData IDs of the master tables, and it is
                    // the only column marked primary here.
                    sFieldName[25] = "ID"; sFieldType[25] = "LongData"; lFieldlen[25] = 8; bAllowDBnull[25] = true; bIsPrimary[25] = true;


                    Fields = 25;

                    string[] iIndx = new string[1];
                    bool[] bPri = new bool[1];
                    bool[] bUni = new bool[1];
                    string[] sName = new string[1];

                    NOI = 1;
                    sName[0] = "POS_ITEM_TRN_LOG_INDX";
                    // The key is ID alone, so the same order line can be logged many times.
                    iIndx[0] = "ID";
                    bPri[0] = true; bUni[0] = true;

                    data_table = "POS_ITEM_TRN_LOG";
                    updateFile(data_table, Fields, sFieldName, sFieldType, lFieldlen, bAllowDBnull, bIsPrimary, NOI, sName, iIndx, bPri, bUni);
                }


                // These four steps run only when every table block above completed without an
                // exception. They run in this fixed order.
                InventoryTableUpdate();
                CreateProcedureFunction();
                updateInventoryQty();
                CreateView();
            }
            catch (System.Exception x)
            {
                // The timestamp from DateTime.Now.ToString() is joined straight to the exception's
                // Message with no separator, so a log line reads as the local time followed
                // immediately by the message text.
                writelog(System.DateTime.Now.ToString() + x.Message.ToString());
            }

        }

    }

}
