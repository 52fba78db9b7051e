
/*
 * Declares the column and index layout of each front-office table as plain arrays and hands each
 * layout in turn to updateFile, then makes one createprocedurefo call at the end. FOTableUpdate
 * works through the tables one block at a time. Each block allocates fresh parallel arrays sized
 * to that table's columns and fills slot i of X, Y and Z (and, where set, NN and PK) for column i.
 * It fills any index entries, assigns the class members Fields, NOI and data_table, and calls
 * updateFile with all twelve values. Blocks share only the reused local array variables and those
 * three members, and each block overwrites them before its own call. The tables reach updateFile
 * in the order they appear here, and createprocedurefo runs after the last of them.
 */
namespace NetErpDll
{
    public partial class ErpDll : iErpDll
    {
        /// <summary>
        /// Takes no parameters and returns nothing; all of its effects come through updateFile,
        /// createprocedurefo and the members Fields, NOI and data_table that it assigns. After it
        /// returns, those members hold the values of the final block: TTFO_TMP_RES_Type, Fields 5
        /// and NOI 0. Nothing here catches exceptions, so if any updateFile call throws, the tables
        /// after it are not processed and createprocedurefo is not reached.
        /// </summary>
        public void FOTableUpdate()
        {
            // X, Y, Z, NN and PK are parallel arrays: slot i of each one belongs to the same
            // column. A column added or moved must therefore be written at the same index in all
            // five. The length 17 fits the first table, whose highest slot is 16.
            string[] X = new string[17];
            string[] Y = new string[17];
            int[] Z = new int[17];
            // A newly allocated bool array starts all false, so a column is flagged in NN or PK
            // only where a block assigns true; every other slot is passed as false.
            bool[] PK = new bool[17];
            bool[] NN = new bool[17];

            // The four index arrays are declared here at length 2 and replaced by new arrays of
            // the same length in the first block before any slot is written. Each later block
            // allocates them again at the length its own table needs.
            string[] IDXCOL = new string[2]; bool[] IDXDESC = new bool[2]; bool[] IDXUNQ = new bool[2]; string[] IDXNAME = new string[2];

            // FO_Company_Master. Slot 0 assigns only the name, the type token and the number, so
            // both flags stay false for PropertyID in this table.
            X[0] = "PropertyID"; Y[0] = "IntegerData"; Z[0] = 6;
            // ID at slot 1 is the only PK-flagged column of this table, and it is NN-flagged as
            // well. It is also the column of the first index entry below.
            X[1] = "ID"; Y[1] = "IntegerData"; Z[1] = 12; NN[1] = true; PK[1] = true; NN[1] = true;
            X[2] = "Name"; Y[2] = "TextData"; Z[2] = 75; NN[1] = true;
            X[3] = "Phone"; Y[3] = "TextData"; Z[3] = 12;
            X[4] = "Email"; Y[4] = "TextData"; Z[4] = 50;
            X[5] = "Address_Line1"; Y[5] = "TextData"; Z[5] = 50;
            X[6] = "Address_Line2"; Y[6] = "TextData"; Z[6] = 50;
            X[7] = "City"; Y[7] = "IntegerData"; Z[7] = 8;
            X[8] = "Pin"; Y[8] = "TextData"; Z[8] = 10;
            X[9] = "Address_Line3"; Y[9] = "TextData"; Z[9] = 50;
            X[10] = "Status"; Y[10] = "TextData"; Z[10] = 1;
            X[11] = "STATE"; Y[11] = "IntegerData"; Z[11] = 8;
            X[12] = "GST_NO"; Y[12] = "TextData"; Z[12] = 20;
            X[13] = "country"; Y[13] = "IntegerData"; Z[13] = 10;
            X[14] = "Cont_Person"; Y[14] = "TextData"; Z[14] = 50;
            X[15] = "Cont_Phone"; Y[15] = "TextData"; Z[15] = 20;
            X[16] = "Remark"; Y[16] = "TextData"; Z[16] = 50;
            // Fields holds the highest slot used, which is one less than the column count: 17
            // columns in slots 0 to 16 give 16. Every block in this method follows this rule.
            // Adding a column to a table means raising both the array length and Fields by one.
            Fields = 16;
            // Replaces the index arrays with new length-2 arrays before the two entries below are
            // written. Both entries are filled, so no slot stays null.
            IDXCOL = new string[2]; IDXDESC = new bool[2]; IDXUNQ = new bool[2]; IDXNAME = new string[2];
            // NOI counts the index entries filled, two here. Entry 0 indexes the single column ID
            // with IDXUNQ and IDXDESC both true.
            NOI = 2; IDXNAME[0] = "FO_Company_Master_INDX"; IDXCOL[0] = "ID"; IDXUNQ[0] = true; IDXDESC[0] = true;
            // Entry 1 indexes Name with IDXUNQ false and IDXDESC true. These flag values are what
            // updateFile receives for this entry.
            IDXNAME[1] = "FO_Company_Master_UNQ_INDX"; IDXCOL[1] = "Name"; IDXUNQ[1] = false; IDXDESC[1] = true;
            // data_table is not a local variable, so it keeps its value between blocks. Each block
            // overwrites it just before its call and passes it as the first argument.
            data_table = "FO_Company_Master";
            // The argument order is fixed: table name, Fields, then X, Y, Z, NN, PK, then NOI,
            // then the index arrays as name, column, unique, descending. NN comes before PK in the
            // call, although the arrays are allocated PK first at the top. Every later block
            // repeats this exact call.
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            // FO_Company_Ledger. The arrays are replaced with new arrays of length 13 instead of
            // being cleared. This fits the smaller column count and resets every NN and PK slot to
            // false, so flags set for the previous table cannot carry into this one.
            X = new string[13];
            Y = new string[13];
            Z = new int[13];
            NN = new bool[13];
            PK = new bool[13];

            // Unlike in FO_Company_Master, PropertyID is NN-flagged here. Ref_No, on the next
            // line, is the table's only PK column.
            X[0] = "PropertyID"; Y[0] = "IntegerData"; Z[0] = 6; NN[0] = true;
            X[1] = "Ref_No"; Y[1] = "IntegerData"; Z[1] = 20; NN[1] = true; PK[1] = true;
            X[2] = "DT"; Y[2] = "DateData"; Z[2] = 8; NN[2] = true;
            // PayAmount and RecAmount use the CurrencyData token with 8. Rate-like and amount
            // columns in several later tables use DoubleData instead, so the token has to be
            // checked per table.
            X[3] = "PayAmount"; Y[3] = "CurrencyData"; Z[3] = 8;
            X[4] = "RecAmount"; Y[4] = "CurrencyData"; Z[4] = 8;
            X[5] = "Flag"; Y[5] = "TextData"; Z[5] = 1;
            X[6] = "CompID"; Y[6] = "IntegerData"; Z[6] = 8;
            X[7] = "SETTID"; Y[7] = "IntegerData"; Z[7] = 10;
            X[8] = "Remark"; Y[8] = "TextData"; Z[8] = 200;
            X[9] = "Time"; Y[9] = "DateData"; Z[9] = 8;
            X[10] = "UID"; Y[10] = "TextData"; Z[10] = 10;
            X[11] = "Bill_No"; Y[11] = "TextData"; Z[11] = 20;
            X[12] = "Bill_Date"; Y[12] = "DateData"; Z[12] = 8;
            // 13 columns in slots 0 to 12 give Fields 12.
            Fields = 12;
            // One index entry, so each index array has length 1 and NOI is 1. Slot 0 indexes
            // Ref_No alone, unique and descending.
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            NOI = 1; IDXNAME[0] = "FO_Company_Ledger_INDX"; IDXCOL[0] = "Ref_No"; IDXUNQ[0] = true; IDXDESC[0] = true;
            data_table = "FO_Company_Ledger";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            // FO_Operation_Log: seven columns with no NN or PK flag set and no index entry.
            X = new string[7];
            Y = new string[7];
            Z = new int[7];
            NN = new bool[7];
            PK = new bool[7];

            X[0] = "IPADD"; Y[0] = "TextData"; Z[0] = 20;
            X[1] = "DT"; Y[1] = "DateData"; Z[1] = 8;
            X[2] = "UID"; Y[2] = "TextData"; Z[2] = 10;
            X[3] = "TRN"; Y[3] = "TextData"; Z[3] = 50;
            X[4] = "Remark"; Y[4] = "TextData"; Z[4] = 50;
            X[5] = "Ref_No"; Y[5] = "TextData"; Z[5] = 50;
            X[6] = "Type"; Y[6] = "TextData"; Z[6] = 20;
            // Seven columns in slots 0 to 6 give Fields 6.
            Fields = 6;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            // NOI is 0 while the index arrays still have length 1. Their single slots are never
            // written and stay null or false. Non-null arrays are passed to updateFile even though
            // none of their slots is filled.
            NOI = 0;
            data_table = "FO_Operation_Log";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            // FO_Config: the widest table here, with 72 columns in slots 0 to 71. It has no NN or
            // PK flags and no index entry.
            X = new string[72];
            Y = new string[72];
            Z = new int[72];
            NN = new bool[72];
            PK = new bool[72];

            X[0] = "Bill_No"; Y[0] = "TextData"; Z[0] = 20;
            // Every MemoData column in FO_Config passes 0 as its number: the transaction, bill,
            // check-in print and C-form headers and footers, Receipt_Footer and Receipt_Header.
            X[1] = "Transaction_Header"; Y[1] = "MemoData"; Z[1] = 0;
            X[2] = "Transaction_Footer"; Y[2] = "MemoData"; Z[2] = 0;
            X[3] = "Reg_No"; Y[3] = "TextData"; Z[3] = 20;
            X[4] = "Rec_No"; Y[4] = "TextData"; Z[4] = 20;
            X[5] = "Pay_No"; Y[5] = "TextData"; Z[5] = 20;
            X[6] = "Agent_Codeon"; Y[6] = "TextData"; Z[6] = 10;
            X[7] = "Agent_ID"; Y[7] = "TextData"; Z[7] = 10;
            X[8] = "APP_Date"; Y[8] = "DateData"; Z[8] = 8;
            X[9] = "Res_No"; Y[9] = "TextData"; Z[9] = 20;
            X[10] = "Property_ID"; Y[10] = "IntegerData"; Z[10] = 8;
            X[11] = "Bill_Format"; Y[11] = "IntegerData"; Z[11] = 8;
            X[12] = "Bill_Header"; Y[12] = "MemoData"; Z[12] = 0;
            X[13] = "Bill_Footer"; Y[13] = "MemoData"; Z[13] = 0;
            X[14] = "Nationality"; Y[14] = "IntegerData"; Z[14] = 8;
            X[15] = "Country"; Y[15] = "IntegerData"; Z[15] = 8;
            X[16] = "State"; Y[16] = "IntegerData"; Z[16] = 8;
            X[17] = "Checkin_Type"; Y[17] = "TextData"; Z[17] = 8;
            X[18] = "Default_Title"; Y[18] = "TextData"; Z[18] = 40;
            X[19] = "Dep_Time"; Y[19] = "DateData"; Z[19] = 8;
            X[20] = "Default_MealPlan"; Y[20] = "TextData"; Z[20] = 8;
            X[21] = "Receipt_Footer"; Y[21] = "MemoData"; Z[21] = 0;
            // Slots 22 to 35 are BooleanData columns passing 1. Later BooleanData slots mostly
            // pass 1 as well, but Early_Arrival, Bill_Split and Cloud_Backup pass 8.
            X[22] = "Apply_Lodging"; Y[22] = "BooleanData"; Z[22] = 1;
            X[23] = "Address_Mandatory"; Y[23] = "BooleanData"; Z[23] = 1;
            X[24] = "City_Mandatory"; Y[24] = "BooleanData"; Z[24] = 1;
            X[25] = "State_Mandatory"; Y[25] = "BooleanData"; Z[25] = 1;
            X[26] = "Country_Mandatory"; Y[26] = "BooleanData"; Z[26] = 1;
            X[27] = "Nationality_Mandatory"; Y[27] = "BooleanData"; Z[27] = 1;
            X[28] = "Sex_Mandatory"; Y[28] = "BooleanData"; Z[28] = 1;
            X[29] = "Phone_Mandatory"; Y[29] = "BooleanData"; Z[29] = 1;
            X[30] = "Email_Mandatory"; Y[30] = "BooleanData"; Z[30] = 1;
            X[31] = "VisitP_Mandatory"; Y[31] = "BooleanData"; Z[31] = 1;
            X[32] = "ID_Mandatory"; Y[32] = "BooleanData"; Z[32] = 1;
            X[33] = "DOB_Mandatory"; Y[33] = "BooleanData"; Z[33] = 1;
            X[34] = "DOM_Mandatory"; Y[34] = "BooleanData"; Z[34] = 1;
            X[35] = "POS_Link"; Y[35] = "BooleanData"; Z[35] = 1;
            X[36] = "CheckinPrint_Format"; Y[36] = "IntegerData"; Z[36] = 8;
            X[37] = "CheckinPrint_Header"; Y[37] = "MemoData"; Z[37] = 0;
            X[38] = "CheckinPrint_Footer"; Y[38] = "MemoData"; Z[38] = 0;
            // Slots 39 to 46 are four back and fore pairs for VACANT, OCC, EXP and BLOCK, each
            // using LongData with 8.
            X[39] = "VACANT_BACKCOLOR"; Y[39] = "LongData"; Z[39] = 8;
            X[40] = "VACANT_FORECOLOR"; Y[40] = "LongData"; Z[40] = 8;
            X[41] = "OCC_BACKCOLOR"; Y[41] = "LongData"; Z[41] = 8;
            X[42] = "OCC_FORECOLOR"; Y[42] = "LongData"; Z[42] = 8;
            X[43] = "EXP_BACKCOLOR"; Y[43] = "LongData"; Z[43] = 8;
            X[44] = "EXP_FORECOLOR"; Y[44] = "LongData"; Z[44] = 8;
            X[45] = "BLOCK_BACKCOLOR"; Y[45] = "LongData"; Z[45] = 8;
            X[46] = "BLOCK_FORECOLOR"; Y[46] = "LongData"; Z[46] = 8;
            X[47] = "Receipt_Format"; Y[47] = "IntegerData"; Z[47] = 8;
            X[48] = "Transaction_Format"; Y[48] = "IntegerData"; Z[48] = 8;
            X[49] = "Receipt_Header"; Y[49] = "MemoData"; Z[49] = 0;
            X[50] = "CForm_RefNo"; Y[50] = "TextData"; Z[50] = 10;
            X[51] = "CForm_Header"; Y[51] = "MemoData"; Z[51] = 0;
            X[52] = "CForm_Footer"; Y[52] = "MemoData"; Z[52] = 0;
            X[53] = "CForm_Format"; Y[53] = "IntegerData"; Z[53] = 0;
            X[54] = "House_Keeping"; Y[54] = "BooleanData"; Z[54] = 1;
            X[55] = "Ref_By"; Y[55] = "TextData"; Z[55] = 20;
            X[56] = "Tally_Link"; Y[56] = "BooleanData"; Z[56] = 1;
            X[57] = "Tax_Template"; Y[57] = "IntegerData"; Z[57] = 8;
            X[58] = "Lodging_Departure"; Y[58] = "BooleanData"; Z[58] = 1;
            X[59] = "Settlement_Mandatory"; Y[59] = "BooleanData"; Z[59] = 1;
            X[60] = "Otp_Auth"; Y[60] = "BooleanData"; Z[60] = 1;
            X[61] = "Otp_Mobile"; Y[61] = "TextData"; Z[61] = 64;
            X[62] = "Otp_Operation"; Y[62] = "TextData"; Z[62] = 60;
            X[63] = "FO_Mobile"; Y[63] = "TextData"; Z[63] = 60;
            X[64] = "Lock_ArrDep"; Y[64] = "BooleanData"; Z[64] = 1;
            X[65] = "Arr_Time"; Y[65] = "DateData"; Z[65] = 8;
            X[66] = "Early_Arrival"; Y[66] = "BooleanData"; Z[66] = 8;
            X[67] = "Bill_Split"; Y[67] = "BooleanData"; Z[67] = 8;
            X[68] = "Def_Folio"; Y[68] = "IntegerData"; Z[68] = 8;
            X[69] = "Auto_Date"; Y[69] = "BooleanData"; Z[69] = 1;
            X[70] = "D_Time"; Y[70] = "DateData"; Z[70] = 8;
            X[71] = "Cloud_Backup"; Y[71] = "BooleanData"; Z[71] = 8;
            // The highest slot of the 72-slot arrays is 71.
            Fields = 71;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            // NOI is 0 again and the length-1 index arrays are left unwritten, as for
            // FO_Operation_Log.
            NOI = 0;
            data_table = "FO_Config";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[6];
            Y = new string[6];
            Z = new int[6];
            NN = new bool[6];
            PK = new bool[6];

            // FO_ROOM_TYPE_MST. ID uses LongData with 8 and is the table's only PK column.
            // Room_Type is the other NN-flagged column.
            X[0] = "ID"; Y[0] = "LongData"; Z[0] = 8; NN[0] = true; PK[0] = true;
            X[1] = "Room_Type"; Y[1] = "TextData"; Z[1] = 30; NN[1] = true;
            X[2] = "TotalRooms"; Y[2] = "IntegerData"; Z[2] = 8;
            X[3] = "Remark"; Y[3] = "TextData"; Z[3] = 50;
            X[4] = "Status"; Y[4] = "TextData"; Z[4] = 1;
            X[5] = "UPD_DATE"; Y[5] = "DateData"; Z[5] = 8;
            // Six columns in slots 0 to 5 give Fields 5.
            Fields = 5;
            IDXCOL = new string[2]; IDXDESC = new bool[2]; IDXUNQ = new bool[2]; IDXNAME = new string[2];
            // Two index entries follow the FO_Company_Master pattern. ID is the first entry with
            // IDXUNQ true, and Room_Type is the second with IDXUNQ false.
            NOI = 2; IDXNAME[0] = "FO_ROOM_TYPE_INDX"; IDXCOL[0] = "ID"; IDXUNQ[0] = true; IDXDESC[0] = true;
            IDXNAME[1] = "FO_ROOM_TYPE_UNQ_INDX"; IDXCOL[1] = "Room_Type"; IDXUNQ[1] = false; IDXDESC[1] = true;
            data_table = "FO_ROOM_TYPE_MST";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[8];
            Y = new string[8];
            Z = new int[8];
            NN = new bool[8];
            PK = new bool[8];

            // FO_ROOM_MST has no PK flag. RoomNo, Room_Type and Property_ID at slot 7 are its
            // NN-flagged columns. Room_Type is IntegerData here, while in FO_ROOM_TYPE_MST the
            // Room_Type column is TextData and ID is the numeric column.
            X[0] = "RoomNo"; Y[0] = "TextData"; Z[0] = 20; NN[0] = true;
            X[1] = "Room_Type"; Y[1] = "IntegerData"; Z[1] = 30; NN[1] = true;
            X[2] = "Floor"; Y[2] = "IntegerData"; Z[2] = 8;
            X[3] = "Remark"; Y[3] = "TextData"; Z[3] = 50;
            X[4] = "Status"; Y[4] = "TextData"; Z[4] = 1;
            X[5] = "UPD_DATE"; Y[5] = "DateData"; Z[5] = 8;
            X[6] = "ROOM_STATUS"; Y[6] = "TextData"; Z[6] = 1;
            X[7] = "Property_ID"; Y[7] = "IntegerData"; Z[7] = 6; NN[7] = true;
            Fields = 7;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            // A single unique entry on RoomNo alone; Property_ID is not part of this key.
            NOI = 1; IDXNAME[0] = "FO_ROOM_MST_INDX"; IDXCOL[0] = "RoomNo"; IDXUNQ[0] = true; IDXDESC[0] = true;
            data_table = "FO_ROOM_MST";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[11];
            Y = new string[11];
            Z = new int[11];
            NN = new bool[11];
            PK = new bool[11];

            // FO_TRANSACTION_HEAD_MST. Code is IntegerData, flagged in both NN and PK. Name is
            // NN-flagged only.
            X[0] = "Code"; Y[0] = "IntegerData"; Z[0] = 12; NN[0] = true; PK[0] = true;
            X[1] = "Name"; Y[1] = "TextData"; Z[1] = 30; NN[1] = true;
            X[2] = "Remark"; Y[2] = "TextData"; Z[2] = 50;
            X[3] = "Tax_Stru"; Y[3] = "TextData"; Z[3] = 8;
            X[4] = "Current_No"; Y[4] = "TextData"; Z[4] = 20;
            X[5] = "HSN"; Y[5] = "TextData"; Z[5] = 10;
            X[6] = "ORD"; Y[6] = "IntegerData"; Z[6] = 8;
            X[7] = "Status"; Y[7] = "TextData"; Z[7] = 1;
            X[8] = "UPD_DATE"; Y[8] = "DateData"; Z[8] = 8;
            X[9] = "Head"; Y[9] = "TextData"; Z[9] = 20;
            X[10] = "Series_On"; Y[10] = "TextData"; Z[10] = 1;
            Fields = 10;
            IDXCOL = new string[2]; IDXDESC = new bool[2]; IDXUNQ = new bool[2]; IDXNAME = new string[2];
            // As in the master tables above, entry 0 is the PK column Code with IDXUNQ true and
            // entry 1 is Name with IDXUNQ false.
            NOI = 2; IDXNAME[0] = "FO_TRANSACTION_HEAD_MST_INDX"; IDXCOL[0] = "Code"; IDXUNQ[0] = true; IDXDESC[0] = true;
            IDXNAME[1] = "FO_TRANSACTION_UNQ_HEAD_MST_INDX"; IDXCOL[1] = "Name"; IDXUNQ[1] = false; IDXDESC[1] = true;
            data_table = "FO_TRANSACTION_HEAD_MST";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[12];
            Y = new string[12];
            Z = new int[12];
            NN = new bool[12];
            PK = new bool[12];

            // FO_TRANSACTION_SUB_HEAD_MST. Code is TextData here and is not PK-flagged, and no
            // column in this table has a PK flag. Code, Name and Head are the NN-flagged columns.
            X[0] = "Code"; Y[0] = "TextData"; Z[0] = 12; NN[0] = true;
            X[1] = "Name"; Y[1] = "TextData"; Z[1] = 40; NN[1] = true;
            X[2] = "Head"; Y[2] = "TextData"; Z[2] = 12; NN[2] = true;
            X[3] = "Rate"; Y[3] = "DoubleData"; Z[3] = 8;
            X[4] = "Tax_Stru"; Y[4] = "TextData"; Z[4] = 8;
            X[5] = "ISOPEN"; Y[5] = "BooleanData"; Z[5] = 1;
            // Status is BooleanData in this table, while most other tables in this method make
            // Status a TextData column with 1.
            X[6] = "Status"; Y[6] = "BooleanData"; Z[6] = 1;
            X[7] = "UPD_DATE"; Y[7] = "DateData"; Z[7] = 8;
            // Rate at slot 3 and Rate1 to Rate4 at slots 8 to 11 are five DoubleData columns.
            X[8] = "Rate1"; Y[8] = "DoubleData"; Z[8] = 8;
            X[9] = "Rate2"; Y[9] = "DoubleData"; Z[9] = 8;
            X[10] = "Rate3"; Y[10] = "DoubleData"; Z[10] = 8;
            X[11] = "Rate4"; Y[11] = "DoubleData"; Z[11] = 8;
            Fields = 11;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            // IDXCOL[0] holds two column names joined with a comma in one string, "Code,Head".
            // Composite keys in this method are always written this way instead of as separate
            // entries. NOI counts entries, not columns, so it stays 1.
            NOI = 1; IDXNAME[0] = "FO_TRANSACTION_SUB_HEAD_MST_INDX"; IDXCOL[0] = "Code,Head"; IDXUNQ[0] = true; IDXDESC[0] = true;
            data_table = "FO_TRANSACTION_SUB_HEAD_MST";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[12];
            Y = new string[12];
            Z = new int[12];
            NN = new bool[12];
            PK = new bool[12];

            // FO_Agent_MST. Code is IntegerData flagged in NN and PK, and Name is NN-flagged. COMM
            // at slot 11 is the table's only DoubleData column.
            X[0] = "Code"; Y[0] = "IntegerData"; Z[0] = 12; NN[0] = true; PK[0] = true;
            X[1] = "Name"; Y[1] = "TextData"; Z[1] = 50; NN[1] = true;
            X[2] = "Address"; Y[2] = "TextData"; Z[2] = 300;
            X[3] = "City"; Y[3] = "IntegerData"; Z[3] = 8;
            X[4] = "GSTIN"; Y[4] = "TextData"; Z[4] = 20;
            X[5] = "CONT_PERSON"; Y[5] = "TextData"; Z[5] = 50;
            X[6] = "Phone"; Y[6] = "TextData"; Z[6] = 20;
            X[7] = "Email"; Y[7] = "TextData"; Z[7] = 50;
            X[8] = "State"; Y[8] = "IntegerData"; Z[8] = 1;
            X[9] = "Pin"; Y[9] = "TextData"; Z[9] = 6;
            X[10] = "Status"; Y[10] = "TextData"; Z[10] = 1;
            X[11] = "COMM"; Y[11] = "DoubleData"; Z[11] = 8;
            Fields = 11;
            IDXCOL = new string[2]; IDXDESC = new bool[2]; IDXUNQ = new bool[2]; IDXNAME = new string[2];
            // Two entries, as in the other master tables: Code with IDXUNQ true, then Name with
            // IDXUNQ false.
            NOI = 2; IDXNAME[0] = "FO_Agent_MST_INDX"; IDXCOL[0] = "Code"; IDXUNQ[0] = true; IDXDESC[0] = true;
            IDXNAME[1] = "FO_Agent_MST_UNQ_INDX"; IDXCOL[1] = "Name"; IDXUNQ[1] = false; IDXDESC[1] = true;
            data_table = "FO_Agent_MST";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[16];
            Y = new string[16];
            Z = new int[16];
            NN = new bool[16];
            PK = new bool[16];

            // FO_REC_TRN has 16 columns and no PK flag. REF_NO, TRN_TYPE and Property_ID at slot
            // 10 are NN-flagged.
            X[0] = "REF_NO"; Y[0] = "TextData"; Z[0] = 20; NN[0] = true;
            X[1] = "TRN_TYPE"; Y[1] = "TextData"; Z[1] = 3; NN[1] = true;
            X[2] = "AMOUNT"; Y[2] = "DoubleData"; Z[2] = 8;
            X[3] = "PAY_MODE"; Y[3] = "TextData"; Z[3] = 10;
            X[4] = "GR_NO"; Y[4] = "TextData"; Z[4] = 20;
            X[5] = "BILL_No"; Y[5] = "TextData"; Z[5] = 20;
            X[6] = "Remark"; Y[6] = "TextData"; Z[6] = 50;
            X[7] = "UID"; Y[7] = "TextData"; Z[7] = 10;
            X[8] = "Status"; Y[8] = "TextData"; Z[8] = 1;
            X[9] = "DT"; Y[9] = "DateData"; Z[9] = 8;
            X[10] = "Property_ID"; Y[10] = "IntegerData"; Z[10] = 6; NN[10] = true;
            X[11] = "Res_No"; Y[11] = "TextData"; Z[11] = 20;
            X[12] = "CompID"; Y[12] = "TextData"; Z[12] = 12;
            X[13] = "GuestID"; Y[13] = "TextData"; Z[13] = 12;
            X[14] = "Time"; Y[14] = "DateData"; Z[14] = 8;
            X[15] = "Room_No"; Y[15] = "TextData"; Z[15] = 20;
            Fields = 15;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            // The unique entry is the two-part key "REF_NO,Property_ID", so the same REF_NO can
            // appear under different Property_ID values as distinct key values.
            NOI = 1; IDXNAME[0] = "FO_REC_TRN_INDX"; IDXCOL[0] = "REF_NO,Property_ID"; IDXUNQ[0] = true; IDXDESC[0] = true;
            data_table = "FO_REC_TRN";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[17];
            Y = new string[17];
            Z = new int[17];
            NN = new bool[17];
            PK = new bool[17];

            // FO_REC_TRN_HIS repeats FO_REC_TRN's columns in the same order but inserts Edit_No at
            // slot 11. Every later column moves up one slot, for example Res_No from 11 to 12 and
            // Room_No from 15 to 16, so the length becomes 17 and Fields 16.
            X[0] = "REF_NO"; Y[0] = "TextData"; Z[0] = 20; NN[0] = true;
            X[1] = "TRN_TYPE"; Y[1] = "TextData"; Z[1] = 3; NN[1] = true;
            X[2] = "AMOUNT"; Y[2] = "DoubleData"; Z[2] = 8;
            X[3] = "PAY_MODE"; Y[3] = "TextData"; Z[3] = 10;
            X[4] = "GR_NO"; Y[4] = "TextData"; Z[4] = 20;
            X[5] = "BILL_No"; Y[5] = "TextData"; Z[5] = 20;
            X[6] = "Remark"; Y[6] = "TextData"; Z[6] = 50;
            X[7] = "UID"; Y[7] = "TextData"; Z[7] = 10;
            X[8] = "Status"; Y[8] = "TextData"; Z[8] = 1;
            X[9] = "DT"; Y[9] = "DateData"; Z[9] = 8;
            X[10] = "Property_ID"; Y[10] = "IntegerData"; Z[10] = 8; NN[10] = true;
            // Edit_No is IntegerData and NN-flagged, like Property_ID on the line above.
            X[11] = "Edit_No"; Y[11] = "IntegerData"; Z[11] = 8; NN[11] = true;
            X[12] = "Res_No"; Y[12] = "TextData"; Z[12] = 20;
            X[13] = "CompID"; Y[13] = "TextData"; Z[13] = 12;
            X[14] = "GuestID"; Y[14] = "TextData"; Z[14] = 12;
            X[15] = "Time"; Y[15] = "DateData"; Z[15] = 8;
            X[16] = "Room_No"; Y[16] = "TextData"; Z[16] = 20;
            Fields = 16;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            // The key is the FO_REC_TRN key with Edit_No appended. For example, REF_NO R1 and
            // Property_ID 1 with Edit_No 1 and with Edit_No 2 are two different key values.
            NOI = 1; IDXNAME[0] = "FO_REC_TRN_HIS_INDX"; IDXCOL[0] = "REF_NO,Property_ID,Edit_No"; IDXUNQ[0] = true; IDXDESC[0] = true;
            data_table = "FO_REC_TRN_HIS";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[22];
            Y = new string[22];
            Z = new int[22];
            NN = new bool[22];
            PK = new bool[22];

            // FO_CHECKIN has 22 columns in slots 0 to 21 and no PK flag. GR_NO, DT at slot 17 and
            // Property_ID at slot 18 are NN-flagged.
            X[0] = "GR_NO"; Y[0] = "TextData"; Z[0] = 20; NN[0] = true;
            X[1] = "BILL_NO"; Y[1] = "TextData"; Z[1] = 20;
            X[2] = "ARRIVAL_DATE"; Y[2] = "DateData"; Z[2] = 8;
            X[3] = "ARRIVAL_TIME"; Y[3] = "DateData"; Z[3] = 8;
            X[4] = "C_TYPE"; Y[4] = "TextData"; Z[4] = 1;
            X[5] = "UID"; Y[5] = "TextData"; Z[5] = 10;
            X[6] = "BOOKING_NO"; Y[6] = "TextData"; Z[6] = 20;
            X[7] = "RATE_TYPE"; Y[7] = "TextData"; Z[7] = 1;
            X[8] = "FD_DISC"; Y[8] = "DoubleData"; Z[8] = 8;
            X[9] = "VISIT_PURPOSE"; Y[9] = "TextData"; Z[9] = 50;
            X[10] = "REMARK"; Y[10] = "TextData"; Z[10] = 100;
            X[11] = "ABOUT"; Y[11] = "TextData"; Z[11] = 100;
            X[12] = "STATUS"; Y[12] = "TextData"; Z[12] = 1;
            X[13] = "EXP_DEP"; Y[13] = "DateData"; Z[13] = 8;
            X[14] = "EXP_TIME"; Y[14] = "DateData"; Z[14] = 8;
            X[15] = "DEP_DATE"; Y[15] = "DateData"; Z[15] = 8;
            X[16] = "DEP_TIME"; Y[16] = "DateData"; Z[16] = 8;
            X[17] = "DT"; Y[17] = "DateData"; Z[17] = 8; NN[17] = true;
            X[18] = "Property_ID"; Y[18] = "IntegerData"; Z[18] = 6; NN[18] = true;
            X[19] = "AGENTID"; Y[19] = "TextData"; Z[19] = 8;
            X[20] = "CO_UID"; Y[20] = "TextData"; Z[20] = 10;
            X[21] = "Folio"; Y[21] = "IntegerData"; Z[21] = 8;
            Fields = 21;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            // The unique entry is the two-part key GR_NO plus Property_ID.
            NOI = 1; IDXNAME[0] = "FO_CHECKIN_INDX"; IDXCOL[0] = "GR_NO,Property_ID"; IDXUNQ[0] = true; IDXDESC[0] = true;
            data_table = "FO_CHECKIN";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[21];
            Y = new string[21];
            Z = new int[21];
            NN = new bool[21];
            PK = new bool[21];

            // FO_Checkin_Detail. GR_NO, Room_No, Property_ID and SN are NN-flagged, and they are
            // exactly the four parts of its key below.
            X[0] = "GR_NO"; Y[0] = "TextData"; Z[0] = 20; NN[0] = true;
            X[1] = "DT"; Y[1] = "DateData"; Z[1] = 8;
            X[2] = "Room_No"; Y[2] = "TextData"; Z[2] = 20; NN[2] = true;
            X[3] = "MEAL_PLAN"; Y[3] = "TextData"; Z[3] = 3;
            X[4] = "ADULT"; Y[4] = "IntegerData"; Z[4] = 8;
            X[5] = "MINOR"; Y[5] = "IntegerData"; Z[5] = 8;
            X[6] = "TARIFF"; Y[6] = "DoubleData"; Z[6] = 8;
            X[7] = "ST_TARIFF"; Y[7] = "DoubleData"; Z[7] = 8;
            X[8] = "EXTRA_BED"; Y[8] = "DoubleData"; Z[8] = 8;
            X[9] = "TAX_STRU"; Y[9] = "TextData"; Z[9] = 12;
            X[10] = "DISC"; Y[10] = "DoubleData"; Z[10] = 8;
            X[11] = "GUESTID"; Y[11] = "TextData"; Z[11] = 12;
            X[12] = "COMPID"; Y[12] = "TextData"; Z[12] = 12;
            X[13] = "Property_ID"; Y[13] = "IntegerData"; Z[13] = 6; NN[13] = true;
            X[14] = "SN"; Y[14] = "IntegerData"; Z[14] = 8; NN[14] = true;
            X[15] = "Status"; Y[15] = "TextData"; Z[15] = 6;
            X[16] = "Arr_Date"; Y[16] = "DateData"; Z[16] = 8;
            X[17] = "Dep_Date"; Y[17] = "DateData"; Z[17] = 8;
            X[18] = "Arr_Time"; Y[18] = "DateData"; Z[18] = 8;
            X[19] = "Dep_Time"; Y[19] = "DateData"; Z[19] = 8;
            X[20] = "Exp_Date"; Y[20] = "DateData"; Z[20] = 8;
            Fields = 20;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            // Because the four-part key ends in SN, one GR_NO and Room_No pair can appear with
            // several SN values, each giving a distinct key value.
            NOI = 1; IDXNAME[0] = "FO_Checkin_Detail_INDX"; IDXCOL[0] = "GR_NO,Room_No,Property_ID,SN"; IDXUNQ[0] = true; IDXDESC[0] = true;
            data_table = "FO_Checkin_Detail";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[14];
            Y = new string[14];
            Z = new int[14];
            NN = new bool[14];
            PK = new bool[14];

            // FO_Checkin_PAX_Detail: 14 columns, with no NN or PK flag set and no index entry. SN
            // passes 6 here, while FO_Checkin_Detail passes 8.
            X[0] = "GR_NO"; Y[0] = "TextData"; Z[0] = 20;
            X[1] = "DT"; Y[1] = "DateData"; Z[1] = 8;
            X[2] = "Room_No"; Y[2] = "TextData"; Z[2] = 20;
            X[3] = "GUESTName"; Y[3] = "TextData"; Z[3] = 40;
            X[4] = "Property_ID"; Y[4] = "IntegerData"; Z[4] = 6;
            X[5] = "SN"; Y[5] = "IntegerData"; Z[5] = 6;
            X[6] = "Address"; Y[6] = "TextData"; Z[6] = 200;
            X[7] = "Sex"; Y[7] = "TextData"; Z[7] = 10;
            X[8] = "Age"; Y[8] = "TextData"; Z[8] = 10;
            X[9] = "Nationality"; Y[9] = "TextData"; Z[9] = 10;
            X[10] = "Relation"; Y[10] = "TextData"; Z[10] = 40;
            X[11] = "ID_TYPE"; Y[11] = "TextData"; Z[11] = 20;
            X[12] = "ID_NO"; Y[12] = "TextData"; Z[12] = 20;
            X[13] = "Title"; Y[13] = "TextData"; Z[13] = 20;
            Fields = 13;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            // NOI 0, with the length-1 index arrays left unwritten.
            NOI = 0;
            data_table = "FO_Checkin_PAX_Detail";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[20];
            Y = new string[20];
            Z = new int[20];
            NN = new bool[20];
            PK = new bool[20];

            // FO_BILL_TRN has 20 columns and no PK flag. TRN_REFNO, DT and Property_ID are
            // NN-flagged. Amount is CurrencyData, while DISC and the four tax columns CGST, SGST,
            // IGST and CESS are DoubleData.
            X[0] = "TRN_REFNO"; Y[0] = "TextData"; Z[0] = 20; NN[0] = true;
            X[1] = "DT"; Y[1] = "DateData"; Z[1] = 3; NN[1] = true;
            X[2] = "MOD_CODE"; Y[2] = "TextData"; Z[2] = 1;
            X[3] = "Amount"; Y[3] = "CurrencyData"; Z[3] = 10;
            X[4] = "TAX_STRU"; Y[4] = "TextData"; Z[4] = 12;
            X[5] = "DISC"; Y[5] = "DoubleData"; Z[5] = 8;
            X[6] = "CGST"; Y[6] = "DoubleData"; Z[6] = 8;
            X[7] = "SGST"; Y[7] = "DoubleData"; Z[7] = 8;
            X[8] = "IGST"; Y[8] = "DoubleData"; Z[8] = 8;
            X[9] = "CESS"; Y[9] = "DoubleData"; Z[9] = 8;
            X[10] = "REMARK"; Y[10] = "TextData"; Z[10] = 50;
            X[11] = "Property_ID"; Y[11] = "IntegerData"; Z[11] = 6; NN[11] = true;
            X[12] = "REG_NO"; Y[12] = "TextData"; Z[12] = 20;
            X[13] = "UID"; Y[13] = "TextData"; Z[13] = 10;
            X[14] = "TRN_TYPE"; Y[14] = "TextData"; Z[14] = 10;
            X[15] = "TRN_TIME"; Y[15] = "DateData"; Z[15] = 8;
            X[16] = "Status"; Y[16] = "TextData"; Z[16] = 1;
            X[17] = "Room_No"; Y[17] = "TextData"; Z[17] = 20;
            X[18] = "Flag"; Y[18] = "TextData"; Z[18] = 1;
            X[19] = "Bill_No"; Y[19] = "TextData"; Z[19] = 20;
            Fields = 19;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            // The unique entry is the two-part key TRN_REFNO plus Property_ID.
            NOI = 1; IDXNAME[0] = "FO_BILL_TRN_INDX"; IDXCOL[0] = "TRN_REFNO,Property_ID"; IDXUNQ[0] = true; IDXDESC[0] = true;
            data_table = "FO_BILL_TRN";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[21];
            Y = new string[21];
            Z = new int[21];
            NN = new bool[21];
            PK = new bool[21];

            // FO_BILL_TRN_HIS has the columns of FO_BILL_TRN with Edit_No inserted at slot 18.
            // Flag and Bill_No move to slots 19 and 20, so the length becomes 21 and Fields 20.
            X[0] = "TRN_REFNO"; Y[0] = "TextData"; Z[0] = 20; NN[0] = true;
            X[1] = "DT"; Y[1] = "DateData"; Z[1] = 3; NN[1] = true;
            X[2] = "MOD_CODE"; Y[2] = "TextData"; Z[2] = 1;
            X[3] = "Amount"; Y[3] = "CurrencyData"; Z[3] = 10;
            X[4] = "TAX_STRU"; Y[4] = "TextData"; Z[4] = 12;
            X[5] = "DISC"; Y[5] = "DoubleData"; Z[5] = 8;
            X[6] = "CGST"; Y[6] = "DoubleData"; Z[6] = 8;
            X[7] = "SGST"; Y[7] = "DoubleData"; Z[7] = 8;
            X[8] = "IGST"; Y[8] = "DoubleData"; Z[8] = 8;
            X[9] = "CESS"; Y[9] = "DoubleData"; Z[9] = 8;
            X[10] = "REMARK"; Y[10] = "TextData"; Z[10] = 50;
            X[11] = "Property_ID"; Y[11] = "IntegerData"; Z[11] = 8; NN[11] = true;
            X[12] = "REG_NO"; Y[12] = "TextData"; Z[12] = 20;
            X[13] = "UID"; Y[13] = "TextData"; Z[13] = 10;
            X[14] = "TRN_TYPE"; Y[14] = "TextData"; Z[14] = 10;
            X[15] = "TRN_TIME"; Y[15] = "DateData"; Z[15] = 8;
            X[16] = "Status"; Y[16] = "TextData"; Z[16] = 1;
            X[17] = "Room_No"; Y[17] = "TextData"; Z[17] = 20;
            // Edit_No is IntegerData and NN-flagged, matching FO_REC_TRN_HIS.
            X[18] = "Edit_No"; Y[18] = "IntegerData"; Z[18] = 8; NN[18] = true;
            X[19] = "Flag"; Y[19] = "TextData"; Z[19] = 1;
            X[20] = "Bill_No"; Y[20] = "TextData"; Z[20] = 20;
            Fields = 20;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            // The key is the FO_BILL_TRN key with Edit_No appended as a third part.
            NOI = 1; IDXNAME[0] = "FO_BILL_TRN_HIS_INDX"; IDXCOL[0] = "TRN_REFNO,Property_ID,Edit_No"; IDXUNQ[0] = true; IDXDESC[0] = true;
            data_table = "FO_BILL_TRN_HIS";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[18];
            Y = new string[18];
            Z = new int[18];
            NN = new bool[18];
            PK = new bool[18];

            // FO_BILL_MST has 18 columns. Bill_No, Reg_No, DT and Property_ID are NN-flagged.
            X[0] = "Bill_No"; Y[0] = "TextData"; Z[0] = 20; NN[0] = true;
            X[1] = "Reg_No"; Y[1] = "TextData"; Z[1] = 20; NN[1] = true;
            X[2] = "DT"; Y[2] = "DateData"; Z[2] = 8; NN[2] = true;
            X[3] = "Amount"; Y[3] = "DoubleData"; Z[3] = 8;
            X[4] = "Discount"; Y[4] = "DoubleData"; Z[4] = 8;
            X[5] = "Status"; Y[5] = "TextData"; Z[5] = 1;
            X[6] = "CGST"; Y[6] = "DoubleData"; Z[6] = 8;
            X[7] = "SGST"; Y[7] = "DoubleData"; Z[7] = 8;
            X[8] = "IGST"; Y[8] = "DoubleData"; Z[8] = 8;
            X[9] = "CESS"; Y[9] = "DoubleData"; Z[9] = 8;
            X[10] = "Property_ID"; Y[10] = "IntegerData"; Z[10] = 8; NN[10] = true;
            X[11] = "UID"; Y[11] = "TextData"; Z[11] = 10;
            X[12] = "TRN_TIME"; Y[12] = "DateData"; Z[12] = 8;
            X[13] = "Remark"; Y[13] = "TextData"; Z[13] = 50;
            X[14] = "Total"; Y[14] = "DoubleData"; Z[14] = 8;
            // IS_Split and IS_Food are BooleanData with 1. Main_Bill_No is a TextData column of
            // 20, the same as Bill_No.
            X[15] = "IS_Split"; Y[15] = "BooleanData"; Z[15] = 1;
            X[16] = "IS_Food"; Y[16] = "BooleanData"; Z[16] = 1;
            X[17] = "Main_Bill_No"; Y[17] = "TextData"; Z[17] = 20;
            Fields = 17;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            // The unique entry is Bill_No plus Property_ID.
            NOI = 1; IDXNAME[0] = "FO_BILL_MST_INDX"; IDXCOL[0] = "Bill_No,Property_ID"; IDXUNQ[0] = true; IDXDESC[0] = true;
            data_table = "FO_BILL_MST";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[7];
            Y = new string[7];
            Z = new int[7];
            NN = new bool[7];
            PK = new bool[7];

            // FO_TRN_TAX. Every column except TAXPER is NN-flagged. TAXONAMT and TAXAMT use
            // CurrencyData and TAXPER uses DoubleData.
            X[0] = "PROPERTY_ID"; Y[0] = "IntegerData"; Z[0] = 8; NN[0] = true;
            X[1] = "TRN_REFNO"; Y[1] = "TextData"; Z[1] = 20; NN[1] = true;
            X[2] = "DT"; Y[2] = "DateData"; Z[2] = 8; NN[2] = true;
            X[3] = "TAXCODE"; Y[3] = "TextData"; Z[3] = 10; NN[3] = true;
            X[4] = "TAXONAMT"; Y[4] = "CurrencyData"; Z[4] = 8; NN[4] = true;
            X[5] = "TAXAMT"; Y[5] = "CurrencyData"; Z[5] = 8; NN[5] = true;
            X[6] = "TAXPER"; Y[6] = "DoubleData"; Z[6] = 8;
            Fields = 6;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            // The four-part key runs PROPERTY_ID, TRN_REFNO, DT, TAXCODE, so one transaction on
            // one date has one key value per TAXCODE.
            NOI = 1; IDXNAME[0] = "FO_TRN_TAX_INDX"; IDXCOL[0] = "PROPERTY_ID,TRN_REFNO,DT,TAXCODE"; IDXUNQ[0] = true; IDXDESC[0] = true;
            data_table = "FO_TRN_TAX";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[19];
            Y = new string[19];
            Z = new int[19];
            NN = new bool[19];
            PK = new bool[19];

            // FO_BILL_TRN_Detail. Slots 0 to 12 repeat FO_BILL_TRN's first thirteen columns with
            // the same tokens and numbers. Slots 13 to 18 then add Item_Code, Item_Qty, Item_Rate,
            // Item_Name, SN and TYP.
            X[0] = "TRN_REFNO"; Y[0] = "TextData"; Z[0] = 20; NN[0] = true;
            X[1] = "DT"; Y[1] = "DateData"; Z[1] = 3; NN[1] = true;
            X[2] = "MOD_CODE"; Y[2] = "TextData"; Z[2] = 1;
            X[3] = "Amount"; Y[3] = "CurrencyData"; Z[3] = 10;
            X[4] = "TAX_STRU"; Y[4] = "TextData"; Z[4] = 12;
            X[5] = "DISC"; Y[5] = "DoubleData"; Z[5] = 8;
            X[6] = "CGST"; Y[6] = "DoubleData"; Z[6] = 8;
            X[7] = "SGST"; Y[7] = "DoubleData"; Z[7] = 8;
            X[8] = "IGST"; Y[8] = "DoubleData"; Z[8] = 8;
            X[9] = "CESS"; Y[9] = "DoubleData"; Z[9] = 8;
            X[10] = "REMARK"; Y[10] = "TextData"; Z[10] = 50;
            X[11] = "Property_ID"; Y[11] = "IntegerData"; Z[11] = 6; NN[11] = true;
            X[12] = "REG_NO"; Y[12] = "TextData"; Z[12] = 20;
            // Item_Code and SN (slot 17) are NN-flagged because both appear in the unique key
            // below, along with TRN_REFNO and Property_ID.
            X[13] = "Item_Code"; Y[13] = "TextData"; Z[13] = 20; NN[13] = true;
            X[14] = "Item_Qty"; Y[14] = "DoubleData"; Z[14] = 8;
            X[15] = "Item_Rate"; Y[15] = "DoubleData"; Z[15] = 8;
            X[16] = "Item_Name"; Y[16] = "TextData"; Z[16] = 40;
            X[17] = "SN"; Y[17] = "IntegerData"; Z[17] = 8; NN[17] = true;
            X[18] = "TYP"; Y[18] = "TextData"; Z[18] = 1;
            Fields = 18;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            // With Item_Code and SN in the key, one TRN_REFNO and Property_ID pair can hold many
            // item rows.
            NOI = 1; IDXNAME[0] = "FO_BILL_TRN_Detail_INDX"; IDXCOL[0] = "TRN_REFNO,Property_ID,Item_Code,SN"; IDXUNQ[0] = true; IDXDESC[0] = true;
            data_table = "FO_BILL_TRN_Detail";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[20];
            Y = new string[20];
            Z = new int[20];
            NN = new bool[20];
            PK = new bool[20];

            // FO_BILL_TRN_Detail_His repeats the detail layout, adds Edit_No at slot 18 and moves
            // TYP to slot 19. The length becomes 20 and Fields 19.
            X[0] = "TRN_REFNO"; Y[0] = "TextData"; Z[0] = 20; NN[0] = true;
            X[1] = "DT"; Y[1] = "DateData"; Z[1] = 3; NN[1] = true;
            X[2] = "MOD_CODE"; Y[2] = "TextData"; Z[2] = 1;
            X[3] = "Amount"; Y[3] = "CurrencyData"; Z[3] = 10;
            X[4] = "TAX_STRU"; Y[4] = "TextData"; Z[4] = 12;
            X[5] = "DISC"; Y[5] = "DoubleData"; Z[5] = 8;
            X[6] = "CGST"; Y[6] = "DoubleData"; Z[6] = 8;
            X[7] = "SGST"; Y[7] = "DoubleData"; Z[7] = 8;
            X[8] = "IGST"; Y[8] = "DoubleData"; Z[8] = 8;
            X[9] = "CESS"; Y[9] = "DoubleData"; Z[9] = 8;
            X[10] = "REMARK"; Y[10] = "TextData"; Z[10] = 50;
            X[11] = "Property_ID"; Y[11] = "IntegerData"; Z[11] = 6; NN[11] = true;
            X[12] = "REG_NO"; Y[12] = "TextData"; Z[12] = 20;
            X[13] = "Item_Code"; Y[13] = "TextData"; Z[13] = 20; NN[13] = true;
            X[14] = "Item_Qty"; Y[14] = "DoubleData"; Z[14] = 8;
            X[15] = "Item_Rate"; Y[15] = "DoubleData"; Z[15] = 8;
            X[16] = "Item_Name"; Y[16] = "TextData"; Z[16] = 40;
            X[17] = "SN"; Y[17] = "IntegerData"; Z[17] = 8; NN[17] = true;
            // In this table Edit_No is a text column, while the other history tables
            // store it as IntegerData.
            X[18] = "Edit_No"; Y[18] = "TextData"; Z[18] = 8;
            X[19] = "TYP"; Y[19] = "TextData"; Z[19] = 1;
            Fields = 19;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            // The key is the FO_BILL_TRN_Detail key with Edit_No appended as a fifth part.
            NOI = 1; IDXNAME[0] = "FO_BILL_TRN_Detail_INDX_His"; IDXCOL[0] = "TRN_REFNO,Property_ID,Item_Code,SN,Edit_No"; IDXUNQ[0] = true; IDXDESC[0] = true;
            data_table = "FO_BILL_TRN_Detail_His";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[7];
            Y = new string[7];
            Z = new int[7];
            NN = new bool[7];
            PK = new bool[7];

            // FO_BILL_TAX has the same seven-column shape as FO_TRN_TAX, with BILL_NO in place of
            // TRN_REFNO. TAXPER is CurrencyData here, while FO_TRN_TAX makes it DoubleData.
            X[0] = "PROPERTY_ID"; Y[0] = "IntegerData"; Z[0] = 8; NN[0] = true;
            X[1] = "BILL_NO"; Y[1] = "TextData"; Z[1] = 20; NN[1] = true;
            X[2] = "DT"; Y[2] = "DateData"; Z[2] = 8; NN[2] = true;
            X[3] = "TAXCODE"; Y[3] = "TextData"; Z[3] = 10; NN[3] = true;
            X[4] = "TAXONAMT"; Y[4] = "CurrencyData"; Z[4] = 8; NN[4] = true;
            X[5] = "TAXAMT"; Y[5] = "CurrencyData"; Z[5] = 8; NN[5] = true;
            X[6] = "TAXPER"; Y[6] = "CurrencyData"; Z[6] = 8;
            Fields = 6;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            // The key order differs from FO_TRN_TAX: DT comes before BILL_NO here, while
            // FO_TRN_TAX puts TRN_REFNO before DT.
            NOI = 1; IDXNAME[0] = "FO_BILL_TAX_INDX"; IDXCOL[0] = "PROPERTY_ID,DT,BILL_NO,TAXCODE"; IDXUNQ[0] = true; IDXDESC[0] = true;
            data_table = "FO_BILL_TAX";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[9];
            Y = new string[9];
            Z = new int[9];
            NN = new bool[9];
            PK = new bool[9];

            // FO_Transfer_Room. Slots 0 to 5 are all NN-flagged, the tariff pair is CurrencyData,
            // and there is no PK flag.
            X[0] = "PROPERTY_ID"; Y[0] = "IntegerData"; Z[0] = 8; NN[0] = true;
            X[1] = "Reg_No"; Y[1] = "TextData"; Z[1] = 20; NN[1] = true;
            X[2] = "DT"; Y[2] = "DateData"; Z[2] = 8; NN[2] = true;
            X[3] = "From_Room"; Y[3] = "TextData"; Z[3] = 20; NN[3] = true;
            X[4] = "To_Room"; Y[4] = "TextData"; Z[4] = 20; NN[4] = true;
            X[5] = "UID"; Y[5] = "TextData"; Z[5] = 10; NN[5] = true;
            X[6] = "From_Tariff"; Y[6] = "CurrencyData"; Z[6] = 8;
            X[7] = "To_Tariff"; Y[7] = "CurrencyData"; Z[7] = 8;
            X[8] = "Remark"; Y[8] = "TextData"; Z[8] = 50;
            Fields = 8;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            // NOI 0: no index entry for this table.
            NOI = 0;
            data_table = "FO_Transfer_Room";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[9];
            Y = new string[9];
            Z = new int[9];
            NN = new bool[9];
            PK = new bool[9];

            // FO_Block_Room. Slots 0 to 5, including the From_Date and To_Date range, are
            // NN-flagged. B_Type, Remark and Res_No are not.
            X[0] = "PROPERTY_ID"; Y[0] = "IntegerData"; Z[0] = 8; NN[0] = true;
            X[1] = "Room_No"; Y[1] = "TextData"; Z[1] = 20; NN[1] = true;
            X[2] = "DT"; Y[2] = "DateData"; Z[2] = 8; NN[2] = true;
            X[3] = "From_Date"; Y[3] = "DateData"; Z[3] = 8; NN[3] = true;
            X[4] = "To_Date"; Y[4] = "DateData"; Z[4] = 8; NN[4] = true;
            X[5] = "UID"; Y[5] = "TextData"; Z[5] = 10; NN[5] = true;
            X[6] = "B_Type"; Y[6] = "TextData"; Z[6] = 20;
            X[7] = "Remark"; Y[7] = "TextData"; Z[7] = 50;
            X[8] = "Res_No"; Y[8] = "TextData"; Z[8] = 20;
            Fields = 8;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            // NOI 0 with unwritten length-1 index arrays.
            NOI = 0;
            data_table = "FO_Block_Room";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[7];
            Y = new string[7];
            Z = new int[7];
            NN = new bool[7];
            PK = new bool[7];

            // FO_HouseKeeping_Detail. The first five columns are NN-flagged. Time is TextData with
            // 10, while most time columns in this method are DateData.
            X[0] = "PROPERTY_ID"; Y[0] = "IntegerData"; Z[0] = 8; NN[0] = true;
            X[1] = "Room_No"; Y[1] = "TextData"; Z[1] = 20; NN[1] = true;
            X[2] = "DT"; Y[2] = "DateData"; Z[2] = 8; NN[2] = true;
            X[3] = "STS"; Y[3] = "TextData"; Z[3] = 8; NN[3] = true;
            X[4] = "Cleaner"; Y[4] = "TextData"; Z[4] = 40; NN[4] = true;
            X[5] = "Remark"; Y[5] = "TextData"; Z[5] = 50;
            X[6] = "Time"; Y[6] = "TextData"; Z[6] = 10;
            Fields = 6;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            NOI = 0;
            // No index entry for this table.
            data_table = "FO_HouseKeeping_Detail";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[18];
            Y = new string[18];
            Z = new int[18];
            NN = new bool[18];
            PK = new bool[18];

            // FO_Reservation. PROPERTY_ID, Res_No, DT, Arrival_Date and Departure_Date are
            // NN-flagged. Arrival_Time and Departure_Time are not.
            X[0] = "PROPERTY_ID"; Y[0] = "IntegerData"; Z[0] = 8; NN[0] = true;
            X[1] = "Res_No"; Y[1] = "TextData"; Z[1] = 20; NN[1] = true;
            X[2] = "DT"; Y[2] = "DateData"; Z[2] = 8; NN[2] = true;
            X[3] = "Arrival_Date"; Y[3] = "DateData"; Z[3] = 8; NN[3] = true;
            X[4] = "Departure_Date"; Y[4] = "DateData"; Z[4] = 8; NN[4] = true;
            X[5] = "Arrival_Time"; Y[5] = "DateData"; Z[5] = 8;
            X[6] = "Departure_Time"; Y[6] = "DateData"; Z[6] = 8;
            X[7] = "LD_DISC"; Y[7] = "DoubleData"; Z[7] = 8;
            X[8] = "FD_DISC"; Y[8] = "DoubleData"; Z[8] = 8;
            X[9] = "Remark"; Y[9] = "TextData"; Z[9] = 50;
            X[10] = "Status"; Y[10] = "TextData"; Z[10] = 1;
            X[11] = "GR_No"; Y[11] = "TextData"; Z[11] = 20;
            X[12] = "UID"; Y[12] = "TextData"; Z[12] = 10;
            X[13] = "Agent"; Y[13] = "TextData"; Z[13] = 12;
            X[14] = "GuestID"; Y[14] = "TextData"; Z[14] = 12;
            X[15] = "Tax_Stru"; Y[15] = "TextData"; Z[15] = 10;
            X[16] = "Rate_Type"; Y[16] = "TextData"; Z[16] = 20;
            X[17] = "Company"; Y[17] = "TextData"; Z[17] = 12;
            Fields = 17;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            // The unique entry is PROPERTY_ID plus Res_No, in that order.
            NOI = 1; IDXNAME[0] = "FO_Reservation_INDX"; IDXCOL[0] = "PROPERTY_ID,Res_No"; IDXUNQ[0] = true; IDXDESC[0] = true;
            data_table = "FO_Reservation";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[9];
            Y = new string[9];
            Z = new int[9];
            NN = new bool[9];
            PK = new bool[9];

            // FO_Reservation_Detail. PROPERTY_ID, Res_No, DT and Room_Type are NN-flagged, and
            // Room_Type is IntegerData, as in FO_ROOM_MST.
            X[0] = "PROPERTY_ID"; Y[0] = "IntegerData"; Z[0] = 8; NN[0] = true;
            X[1] = "Res_No"; Y[1] = "TextData"; Z[1] = 20; NN[1] = true;
            X[2] = "DT"; Y[2] = "DateData"; Z[2] = 8; NN[2] = true;
            X[3] = "Room_Type"; Y[3] = "IntegerData"; Z[3] = 8; NN[3] = true;
            X[4] = "Tot_Rooms"; Y[4] = "IntegerData"; Z[4] = 8;
            X[5] = "Adult"; Y[5] = "IntegerData"; Z[5] = 8;
            X[6] = "Minor"; Y[6] = "IntegerData"; Z[6] = 8;
            X[7] = "Tariff"; Y[7] = "DoubleData"; Z[7] = 8;
            X[8] = "Meal_Plan"; Y[8] = "TextData"; Z[8] = 8;
            Fields = 8;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            // Room_Type is the third key part, so one PROPERTY_ID and Res_No pair gives one key
            // value per room type.
            NOI = 1; IDXNAME[0] = "FO_Reservation_Detail_INDX"; IDXCOL[0] = "PROPERTY_ID,Res_No,Room_Type"; IDXUNQ[0] = true; IDXDESC[0] = true;
            data_table = "FO_Reservation_Detail";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[10];
            Y = new string[10];
            Z = new int[10];
            NN = new bool[10];
            PK = new bool[10];

            // FO_Room_Rate holds eight DoubleData rates: prefixes EP, CP, MAP and AP, each in a
            // Single and a Double form. Only PROPERTY_ID, Room_No, EP_Single and CP_Single are
            // NN-flagged.
            X[0] = "PROPERTY_ID"; Y[0] = "IntegerData"; Z[0] = 8; NN[0] = true;
            X[1] = "Room_No"; Y[1] = "TextData"; Z[1] = 20; NN[1] = true;
            X[2] = "EP_Single"; Y[2] = "DoubleData"; Z[2] = 8; NN[2] = true;
            X[3] = "CP_Single"; Y[3] = "DoubleData"; Z[3] = 8; NN[3] = true;
            X[4] = "MAP_Single"; Y[4] = "DoubleData"; Z[4] = 8;
            X[5] = "AP_Single"; Y[5] = "DoubleData"; Z[5] = 8;
            X[6] = "EP_Double"; Y[6] = "DoubleData"; Z[6] = 8;
            X[7] = "CP_Double"; Y[7] = "DoubleData"; Z[7] = 8;
            X[8] = "MAP_Double"; Y[8] = "DoubleData"; Z[8] = 8;
            X[9] = "AP_Double"; Y[9] = "DoubleData"; Z[9] = 8;
            Fields = 9;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            // The unique entry is PROPERTY_ID plus Room_No, which gives one rate row per room and
            // property.
            NOI = 1; IDXNAME[0] = "FO_Room_Rate_INDX"; IDXCOL[0] = "PROPERTY_ID,Room_No"; IDXUNQ[0] = true; IDXDESC[0] = true;
            data_table = "FO_Room_Rate";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[4];
            Y = new string[4];
            Z = new int[4];
            NN = new bool[4];
            PK = new bool[4];

            // FO_TALLY_LINK: four TextData columns with no flags and no index entry. Path is the
            // longest at 100.
            X[0] = "Voucher_Posting"; Y[0] = "TextData"; Z[0] = 1;
            X[1] = "Ledger_On"; Y[1] = "TextData"; Z[1] = 1;
            X[2] = "Path"; Y[2] = "TextData"; Z[2] = 100;
            X[3] = "OP"; Y[3] = "TextData"; Z[3] = 1;
            Fields = 3;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            NOI = 0;
            data_table = "FO_TALLY_LINK";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[4];
            Y = new string[4];
            Z = new int[4];
            NN = new bool[4];
            PK = new bool[4];

            // FO_TALLY_LINK_TRN: four TextData columns, with LEDGER at 150. No flags are set and
            // there is no index entry.
            X[0] = "CODE"; Y[0] = "TextData"; Z[0] = 40;
            X[1] = "LEDGER"; Y[1] = "TextData"; Z[1] = 150;
            X[2] = "FLAG"; Y[2] = "TextData"; Z[2] = 1;
            X[3] = "OP"; Y[3] = "TextData"; Z[3] = 1;
            Fields = 3;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            NOI = 0;
            data_table = "FO_TALLY_LINK_TRN";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[3];
            Y = new string[3];
            Z = new int[3];
            NN = new bool[3];
            PK = new bool[3];

            // FO_TAX_TEMPLATE: three columns in slots 0 to 2, so Fields is 2. The two amount
            // bounds are DoubleData and TAXID is IntegerData.
            X[0] = "From_Amount"; Y[0] = "DoubleData"; Z[0] = 8;
            X[1] = "To_Amount"; Y[1] = "DoubleData"; Z[1] = 8;
            X[2] = "TAXID"; Y[2] = "IntegerData"; Z[2] = 8;
            Fields = 2;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            NOI = 0;
            data_table = "FO_TAX_TEMPLATE";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[3];
            Y = new string[3];
            Z = new int[3];
            NN = new bool[3];
            PK = new bool[3];

            // FO_Folio_Master. ID is the only column flagged in NN and PK, and it is also the
            // single unique index entry.
            X[0] = "ID"; Y[0] = "IntegerData"; Z[0] = 8; NN[0] = true; PK[0] = true;
            X[1] = "Name"; Y[1] = "TextData"; Z[1] = 20;
            X[2] = "No"; Y[2] = "IntegerData"; Z[2] = 8;
            Fields = 2;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            NOI = 1; IDXNAME[0] = "FO_Folio_Master_INDX"; IDXCOL[0] = "ID"; IDXUNQ[0] = true; IDXDESC[0] = true;
            data_table = "FO_Folio_Master";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[4];
            Y = new string[4];
            Z = new int[4];
            NN = new bool[4];
            PK = new bool[4];

            // FO_Folio_Detail: four columns with no flags and no index entry. Prefix is TextData
            // with 2.
            X[0] = "ID"; Y[0] = "IntegerData"; Z[0] = 8;
            X[1] = "Prefix"; Y[1] = "TextData"; Z[1] = 2;
            X[2] = "Head"; Y[2] = "IntegerData"; Z[2] = 8;
            X[3] = "SN"; Y[3] = "IntegerData"; Z[3] = 8;
            Fields = 3;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            NOI = 0;
            data_table = "FO_Folio_Detail";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[17];
            Y = new string[17];
            Z = new int[17];
            NN = new bool[17];
            PK = new bool[17];

            // FO_CFORM_Detail. The passport and visa dates are TextData with 12, and only DT at
            // slot 16 is DateData. PROPERTY_ID and Ref_No are the NN-flagged columns.
            X[0] = "PROPERTY_ID"; Y[0] = "IntegerData"; Z[0] = 8; NN[0] = true;
            X[1] = "Ref_No"; Y[1] = "TextData"; Z[1] = 20; NN[1] = true;
            X[2] = "Nationality"; Y[2] = "TextData"; Z[2] = 50;
            X[3] = "Arrived_From"; Y[3] = "TextData"; Z[3] = 50;
            X[4] = "Proceed_to"; Y[4] = "TextData"; Z[4] = 50;
            X[5] = "Stay_Duration"; Y[5] = "TextData"; Z[5] = 8;
            X[6] = "PassPort_No"; Y[6] = "TextData"; Z[6] = 50;
            X[7] = "PIssue_Place"; Y[7] = "TextData"; Z[7] = 50;
            X[8] = "PIssue_Date"; Y[8] = "TextData"; Z[8] = 12;
            X[9] = "PExpiry_Date"; Y[9] = "TextData"; Z[9] = 12;
            X[10] = "Visa_Type"; Y[10] = "TextData"; Z[10] = 30;
            X[11] = "Visa_RegNo"; Y[11] = "TextData"; Z[11] = 30;
            X[12] = "Visa_Issue_Place"; Y[12] = "TextData"; Z[12] = 50;
            X[13] = "Visa_Issue_Date"; Y[13] = "TextData"; Z[13] = 12;
            X[14] = "Visa_Expiry_Date"; Y[14] = "TextData"; Z[14] = 12;
            X[15] = "GR_No"; Y[15] = "TextData"; Z[15] = 20;
            X[16] = "DT"; Y[16] = "DateData"; Z[16] = 8;
            Fields = 16;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            // The unique entry is PROPERTY_ID plus Ref_No.
            NOI = 1; IDXNAME[0] = "FO_CFORM_Detail_INDX"; IDXCOL[0] = "PROPERTY_ID,Ref_No"; IDXUNQ[0] = true; IDXDESC[0] = true;
            data_table = "FO_CFORM_Detail";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[6];
            Y = new string[6];
            Z = new int[6];
            NN = new bool[6];
            PK = new bool[6];

            // TTFO_TMP_ROOM_Type uses lowercase column names. adult and child are TextData here,
            // while the adult and minor counts in the other tables are IntegerData.
            X[0] = "Room_No"; Y[0] = "TextData"; Z[0] = 20;
            X[1] = "mealplan"; Y[1] = "TextData"; Z[1] = 10;
            X[2] = "adult"; Y[2] = "TextData"; Z[2] = 8;
            X[3] = "child"; Y[3] = "TextData"; Z[3] = 8;
            X[4] = "tariff"; Y[4] = "DoubleData"; Z[4] = 8;
            X[5] = "taxstru"; Y[5] = "TextData"; Z[5] = 10;
            Fields = 5;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            NOI = 0;
            // NOI 0 with unwritten length-1 index arrays; the TTFO tables below follow the same
            // pattern.
            data_table = "TTFO_TMP_ROOM_Type";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[11];
            Y = new string[11];
            Z = new int[11];
            NN = new bool[11];
            PK = new bool[11];

            // TTFO_TMP_Extra_Pax_Type has 11 columns and no flags. sn is IntegerData with 8 and is
            // the only non-text column.
            X[0] = "Room_No"; Y[0] = "TextData"; Z[0] = 20;
            X[1] = "Title"; Y[1] = "TextData"; Z[1] = 10;
            X[2] = "Name"; Y[2] = "TextData"; Z[2] = 40;
            X[3] = "address"; Y[3] = "TextData"; Z[3] = 200;
            X[4] = "nationality"; Y[4] = "TextData"; Z[4] = 20;
            X[5] = "age"; Y[5] = "TextData"; Z[5] = 6;
            X[6] = "sex"; Y[6] = "TextData"; Z[6] = 6;
            X[7] = "relation"; Y[7] = "TextData"; Z[7] = 50;
            X[8] = "sn"; Y[8] = "IntegerData"; Z[8] = 8;
            X[9] = "ID_TYPE"; Y[9] = "TextData"; Z[9] = 20;
            X[10] = "ID_NO"; Y[10] = "TextData"; Z[10] = 20;
            Fields = 10;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            NOI = 0;
            data_table = "TTFO_TMP_Extra_Pax_Type";
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);

            X = new string[6];
            Y = new string[6];
            Z = new int[6];
            NN = new bool[6];
            PK = new bool[6];

            // TTFO_TMP_RES_Type repeats slots 3 to 8 of FO_Reservation_Detail with the same tokens
            // and numbers, without PROPERTY_ID, Res_No and DT. Room_Type is NN-flagged in both.
            X[0] = "Room_Type"; Y[0] = "IntegerData"; Z[0] = 8; NN[0] = true;
            X[1] = "Tot_Rooms"; Y[1] = "IntegerData"; Z[1] = 8;
            X[2] = "Adult"; Y[2] = "IntegerData"; Z[2] = 8;
            X[3] = "Minor"; Y[3] = "IntegerData"; Z[3] = 8;
            X[4] = "Tariff"; Y[4] = "DoubleData"; Z[4] = 8;
            X[5] = "Meal_Plan"; Y[5] = "TextData"; Z[5] = 8;
            Fields = 5;
            IDXCOL = new string[1]; IDXDESC = new bool[1]; IDXUNQ = new bool[1]; IDXNAME = new string[1];
            NOI = 0;
            data_table = "TTFO_TMP_RES_Type";
            // This is the final updateFile call. From here on, Fields, NOI and data_table keep
            // this table's values.
            updateFile(data_table, Fields, X, Y, Z, NN, PK, NOI, IDXNAME, IDXCOL, IDXUNQ, IDXDESC);
            // createprocedurefo is called once, with no arguments, after every updateFile call
            // above has returned. A block added below this line would run after it rather than
            // before.
            createprocedurefo();
        }
    }
}
