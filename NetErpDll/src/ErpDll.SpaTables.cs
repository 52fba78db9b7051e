/*
 * Sets up the column layout and index of eight SPA_ tables and passes each one to updateFile in
 * turn, all inside a single method. For each table, the method fills five parallel arrays indexed
 * by column position: name, type name, size, nullable flag and key flag. It then fills four index
 * arrays and sets the class members Fields, NOI and data_table before making the call. Every array
 * is allocated fresh for each table, so any slot a table leaves unset keeps its default instead of
 * a value from the table before. The whole run sits in one try block with an empty catch, so an
 * exception stops the run silently and no later table is passed on.
 */
using System;

namespace NetErpDll
{
    public partial class ErpDll : iErpDll
    {
        /// <summary>
        /// The tables go out in a fixed order: category, product, bill master, bill lines, bill
        /// receipts, config, slip master, slip lines. Each call runs only if every earlier one
        /// returned without throwing.
        /// </summary>
        private void SpaTableUpdate()
        {
            // The catch below takes every exception and does nothing with it. A caller therefore
            // cannot tell a full run from one that stopped partway.
            try
            {
                // These five arrays are parallel, so entry i in each one describes the same
                // column. They must be the same length and at least Fields + 1 long; here that is
                // five slots with Fields = 4.
                string[] fields = new string[5];
                string[] fieldtype = new string[5];
                int[] fieldsize = new int[5];
                bool[] nullable = new bool[5];
                bool[] key = new bool[5];
                //CATEGORY
                fields[0] = "ID";
                // Category table: ID is the only column marked as key. Nullable is set only for
                // ID, Name and Group_Name, so the Inc and Remark entries keep the false they got
                // when the arrays were created.
                fieldtype[0] = "IntegerData";
                fieldsize[0] = 8;
                nullable[0] = true;
                key[0] = true;
                fields[1] = "Name";
                fieldtype[1] = "TextData";
                fieldsize[1] = 50;
                nullable[1] = true;

                fields[2] = "Group_Name";
                fieldtype[2] = "TextData";
                fieldsize[2] = 30;
                nullable[2] = true;

                fields[3] = "Inc";
                fieldtype[3] = "DoubleData";
                fieldsize[3] = 8;
                fields[4] = "Remark";
                fieldtype[4] = "TextData";
                fieldsize[4] = 50;
                // Fields holds the position of the last column, not the column count. Five columns
                // sit at positions 0 to 4, so it is 4. The same rule gives 9, 17, 13, 6, 4, 8 and
                // 7 for the tables that follow.
                Fields = 4;
                // The index arrays are parallel as well, one slot per index, and NOI says how many
                // slots are used. Every table in this method allocates exactly one slot.
                string[] indx_name = new string[1];
                bool[] ascending_indx = new bool[1];
                bool[] primary_indx = new bool[1];
                string[] indx_table = new string[1];
                NOI = 1;
                indx_table[0] = "SPA_CAT_MST_INDX";
                // indx_table names the index and indx_name lists its columns. For category that is
                // just ID.
                indx_name[0] = "ID";
                // Category is the only table whose index goes out with ascending and primary both
                // false. Every later index that is used gets true for both.
                ascending_indx[0] = false;
                primary_indx[0] = false;
                // data_table is a class member passed to updateFile as its first argument. It is
                // reassigned right before each call so it names the table described by the arrays
                // just built.
                data_table = "SPA_CAT_MST";
                // The call gets the arrays as they stand. The next block points the local
                // variables at new arrays instead of clearing these ones.
                updateFile(data_table, Fields, fields, fieldtype, fieldsize, nullable, key, NOI, indx_table, indx_name, ascending_indx, primary_indx);

                // Ten new slots per array for the product table. Because the arrays are new, the
                // nullable and key flags set for category cannot carry over here.
                fields = new string[10];
                fieldtype = new string[10];
                fieldsize = new int[10];
                nullable = new bool[10];
                key = new bool[10];
                //PRODUCT
                fields[0] = "ID";
                // Product table: ID is again the only column marked as key, and nullable is set
                // only for ID, Name and CATID. CATID is an 8-size integer column, the same type
                // and size as the category ID.
                fieldtype[0] = "IntegerData";
                fieldsize[0] = 8;
                nullable[0] = true;
                key[0] = true;
                fields[1] = "Name";
                fieldtype[1] = "TextData";
                fieldsize[1] = 80;
                nullable[1] = true;

                fields[2] = "CATID";
                fieldtype[2] = "IntegerData";
                fieldsize[2] = 8;
                nullable[2] = true;

                fields[3] = "Unit";
                fieldtype[3] = "IntegerData";
                fieldsize[3] = 8;


                fields[4] = "Rate";
                fieldtype[4] = "DoubleData";
                fieldsize[4] = 8;

                fields[5] = "TAXID";
                fieldtype[5] = "IntegerData";
                fieldsize[5] = 8;


                fields[6] = "Is_Open";
                fieldtype[6] = "BooleanData";
                fieldsize[6] = 2;
                fields[7] = "Is_Discount";
                fieldtype[7] = "BooleanData";
                fieldsize[7] = 8;

                fields[8] = "Remark";
                fieldtype[8] = "TextData";
                fieldsize[8] = 50;
                fields[9] = "Status";
                fieldtype[9] = "TextData";
                fieldsize[9] = 1;
                // Ten columns at positions 0 to 9 give Fields = 9.
                Fields = 9;
                indx_name = new string[1];
                ascending_indx = new bool[1];
                primary_indx = new bool[1];
                indx_table = new string[1];
                NOI = 1;
                indx_table[0] = "SPA_PRODUCT_MST_INDX";
                indx_name[0] = "ID";
                // Unlike the category index, this index is passed as ascending and primary.
                ascending_indx[0] = true;
                primary_indx[0] = true;
                data_table = "SPA_PRODUCT_MST";
                updateFile(data_table, Fields, fields, fieldtype, fieldsize, nullable, key, NOI, indx_table, indx_name, ascending_indx, primary_indx);


                //*********BILL	
                fields = new string[18];
                // Bill master has 18 columns. Nothing is written into this new key array, so no
                // column is marked as key. The same holds for every later table, where only the
                // index arrays name the leading columns.
                fieldtype = new string[18];
                fieldsize = new int[18];
                nullable = new bool[18];
                key = new bool[18];

                fields[0] = "DT";
                fieldtype[0] = "DateData";
                fieldsize[0] = 8;
                // Nullable is set for DT, Bill_No and Flag only. The other fifteen entries stay
                // false.
                nullable[0] = true;

                fields[1] = "Bill_No";
                fieldtype[1] = "TextData";
                fieldsize[1] = 20;
                nullable[1] = true;

                fields[2] = "Flag";
                fieldtype[2] = "TextData";
                fieldsize[2] = 1;
                nullable[2] = true;

                fields[3] = "Status";
                fieldtype[3] = "TextData";
                fieldsize[3] = 1;

                fields[4] = "UserID";
                fieldtype[4] = "TextData";
                fieldsize[4] = 10;

                fields[5] = "Time";
                fieldtype[5] = "DateData";
                fieldsize[5] = 8;

                fields[6] = "Sub_Total";
                fieldtype[6] = "DoubleData";
                fieldsize[6] = 8;

                fields[7] = "Discount";
                fieldtype[7] = "DoubleData";
                fieldsize[7] = 8;

                fields[8] = "CGST";
                fieldtype[8] = "DoubleData";
                fieldsize[8] = 8;

                fields[9] = "SGST";
                fieldtype[9] = "DoubleData";
                fieldsize[9] = 8;

                fields[10] = "RoundOff";
                fieldtype[10] = "DoubleData";
                fieldsize[10] = 8;

                fields[11] = "Total";
                fieldtype[11] = "DoubleData";
                fieldsize[11] = 8;



                fields[12] = "CardNo";
                fieldtype[12] = "TextData";
                fieldsize[12] = 20;

                fields[13] = "Extra1";
                fieldtype[13] = "TextData";
                fieldsize[13] = 50;

                fields[14] = "Extra2";
                fieldtype[14] = "TextData";
                fieldsize[14] = 50;

                fields[15] = "Extra3";
                fieldtype[15] = "TextData";
                fieldsize[15] = 50;

                fields[16] = "Oth";
                fieldtype[16] = "DoubleData";
                fieldsize[16] = 8;
                fields[17] = "Client_ID";
                fieldtype[17] = "IntegerData";
                fieldsize[17] = 8;
                // Eighteen columns at positions 0 to 17 give Fields = 17.
                Fields = 17;
                indx_name = new string[1];
                ascending_indx = new bool[1];
                primary_indx = new bool[1];
                indx_table = new string[1];
                NOI = 1;
                indx_table[0] = "SPA_BILL_MST_INDX";
                // The index column list is a single comma-separated string, here DT followed by
                // Bill_No. Both are declared as columns above.
                indx_name[0] = "DT,Bill_No";
                ascending_indx[0] = true;
                primary_indx[0] = true;
                data_table = "SPA_BILL_MST";
                updateFile(data_table, Fields, fields, fieldtype, fieldsize, nullable, key, NOI, indx_table, indx_name, ascending_indx, primary_indx);

                fields = new string[14];
                fieldtype = new string[14];
                fieldsize = new int[14];
                nullable = new bool[14];
                key = new bool[14];

                //*********BILL TRANS	
                fields[0] = "DT";
                // Bill lines: DT, Bill_No, SN and ID lead the table and are its nullable-flagged
                // columns. The same four, in that order, form this table's index.
                fieldtype[0] = "DateData";
                fieldsize[0] = 8;
                nullable[0] = true;

                fields[1] = "Bill_No";
                fieldtype[1] = "TextData";
                fieldsize[1] = 20;
                nullable[1] = true;

                fields[2] = "SN";
                fieldtype[2] = "IntegerData";
                fieldsize[2] = 8;
                nullable[2] = true;

                fields[3] = "ID";
                fieldtype[3] = "IntegerData";
                fieldsize[3] = 8;
                nullable[3] = true;

                fields[4] = "Qty";
                fieldtype[4] = "IntegerData";
                fieldsize[4] = 8;

                fields[5] = "Rate";
                fieldtype[5] = "DoubleData";
                fieldsize[5] = 8;

                fields[6] = "Disc";
                fieldtype[6] = "DoubleData";
                fieldsize[6] = 8;

                fields[7] = "Amount";
                fieldtype[7] = "DoubleData";
                fieldsize[7] = 8;


                fields[8] = "CGST";
                fieldtype[8] = "DoubleData";
                fieldsize[8] = 8;

                fields[9] = "SGST";
                fieldtype[9] = "DoubleData";
                fieldsize[9] = 8;

                fields[10] = "Remark";
                fieldtype[10] = "TextData";
                fieldsize[10] = 10;

                fields[11] = "TECHNICIAN";
                fieldtype[11] = "TextData";
                fieldsize[11] = 20;
                
                fields[12] = "Oth";
                fieldtype[12] = "DoubleData";
                fieldsize[12] = 8;
                
                fields[13] = "TAXID";
                fieldtype[13] = "IntegerData";
                fieldsize[13] = 8;

                // Fourteen columns at positions 0 to 13 give Fields = 13.
                Fields = 13;
                indx_name = new string[1];
                ascending_indx = new bool[1];
                primary_indx = new bool[1];
                indx_table = new string[1];
                NOI = 1;
                indx_table[0] = "SPA_BILL_TRN_INDX";
                // The four-column index starts with the two bill-master index columns, DT and
                // Bill_No, then adds SN and ID.
                indx_name[0] = "DT,Bill_No,SN,ID";
                ascending_indx[0] = true;
                primary_indx[0] = true;
                data_table = "SPA_BILL_TRN";
                updateFile(data_table, Fields, fields, fieldtype, fieldsize, nullable, key, NOI, indx_table, indx_name, ascending_indx, primary_indx);

                fields = new string[7];
                fieldtype = new string[7];
                fieldsize = new int[7];
                nullable = new bool[7];
                key = new bool[7];

                //*********BILL RECEPIT TRANS	
                fields[0] = "DT";
                // Receipt table: it repeats the DT, Bill_No, SN, ID opening of the bill lines and
                // indexes the same four columns under its own index name, SPA_REC_TRN_INDX.
                fieldtype[0] = "DateData";
                fieldsize[0] = 8;
                nullable[0] = true;

                fields[1] = "Bill_No";
                fieldtype[1] = "TextData";
                fieldsize[1] = 20;
                nullable[1] = true;

                fields[2] = "SN";
                fieldtype[2] = "IntegerData";
                fieldsize[2] = 8;
                nullable[2] = true;

                fields[3] = "ID";
                fieldtype[3] = "IntegerData";
                fieldsize[3] = 8;
                nullable[2] = true;
                

                fields[4] = "AMOUNT";
                fieldtype[4] = "DoubleData";
                fieldsize[4] = 8;


                fields[5] = "CARDNO";
                fieldtype[5] = "TextData";
                fieldsize[5] = 20;


                fields[6] = "REMARK";
                fieldtype[6] = "TextData";
                fieldsize[6] = 20;




                // Seven columns at positions 0 to 6 give Fields = 6.
                Fields = 6;
                indx_name = new string[1];
                ascending_indx = new bool[1];
                primary_indx = new bool[1];
                indx_table = new string[1];
                NOI = 1;
                indx_table[0] = "SPA_REC_TRN_INDX";
                indx_name[0] = "DT,Bill_No,SN,ID";
                ascending_indx[0] = true;
                primary_indx[0] = true;
                data_table = "SPA_REC_TRN";
                updateFile(data_table, Fields, fields, fieldtype, fieldsize, nullable, key, NOI, indx_table, indx_name, ascending_indx, primary_indx);


                fields = new string[5];
                fieldtype = new string[5];
                fieldsize = new int[5];
                nullable = new bool[5];
                key = new bool[5];

                //CONFIG
                fields[0] = "App_Date";
                // Config: none of its five columns gets a nullable or key entry, so all ten flags
                // stay false.
                fieldtype[0] = "DateData";
                fieldsize[0] = 8;

                fields[1] = "Auto_Date";
                fieldtype[1] = "BooleanData";
                fieldsize[1] = 1;

                fields[2] = "SSlip_No";
                fieldtype[2] = "TextData";
                fieldsize[2] = 20;

                fields[3] = "SBill_No";
                fieldtype[3] = "TextData";
                fieldsize[3] = 20;


                fields[4] = "PBill_No";
                fieldtype[4] = "TextData";
                fieldsize[4] = 20;

                Fields = 4;
                indx_name = new string[1];
                ascending_indx = new bool[1];
                primary_indx = new bool[1];
                indx_table = new string[1];
                // NOI is 0 here. The one-slot index arrays are still allocated and passed, but
                // indx_table and indx_name stay null and both flags stay false, with zero slots
                // reported as used.
                NOI = 0;
               
                // Config is the only table in this method passed with no index at all.
                data_table = "SPA_CONFIG";
                updateFile(data_table, Fields, fields, fieldtype, fieldsize, nullable, key, NOI, indx_table, indx_name, ascending_indx, primary_indx);


                fields = new string[9];
                fieldtype = new string[9];
                fieldsize = new int[9];
                nullable = new bool[9];
                key = new bool[9];

                //*********SLIP		
                fields[0] = "DT";
                // Slip master shares several columns with the bill master, such as DT, Status,
                // UserID, Time, Sub_Total and Extra1. It has no tax, discount or total columns,
                // and its number column is SLIP_No.
                fieldtype[0] = "DateData";
                fieldsize[0] = 8;
                nullable[0] = true;

                fields[1] = "SLIP_No";
                fieldtype[1] = "TextData";
                fieldsize[1] = 20;
                nullable[1] = true;

                fields[2] = "CLIENT_ID";
                fieldtype[2] = "IntegerData";
                fieldsize[2] = 8;
                // Nullable is set only for DT, SLIP_No and CLIENT_ID, the first three columns.
                nullable[2] = true;

                fields[3] = "Status";
                fieldtype[3] = "TextData";
                fieldsize[3] = 1;

                fields[4] = "UserID";
                fieldtype[4] = "TextData";
                fieldsize[4] = 10;

                fields[5] = "Time";
                fieldtype[5] = "DateData";
                fieldsize[5] = 8;

                fields[6] = "Sub_Total";
                fieldtype[6] = "DoubleData";
                fieldsize[6] = 8;              

                fields[7] = "Remark";
                fieldtype[7] = "TextData";
                fieldsize[7] = 50;

                fields[8] = "Extra1";
                fieldtype[8] = "TextData";
                fieldsize[8] = 50;


                // Nine columns at positions 0 to 8 give Fields = 8.
                Fields = 8;
                indx_name = new string[1];
                ascending_indx = new bool[1];
                primary_indx = new bool[1];
                indx_table = new string[1];
                NOI = 1;
                indx_table[0] = "SPA_SLIP_MST_INDX";
                // Two-column index in the same form as the bill master: date first, then the slip
                // number, written exactly as the column is declared above.
                indx_name[0] = "DT,SLIP_No";
                ascending_indx[0] = true;
                primary_indx[0] = true;
                data_table = "SPA_SLIP_MST";
                updateFile(data_table, Fields, fields, fieldtype, fieldsize, nullable, key, NOI, indx_table, indx_name, ascending_indx, primary_indx);


                fields = new string[8];
                fieldtype = new string[8];
                fieldsize = new int[8];
                nullable = new bool[8];
                key = new bool[8];

                //*********SLIP TRANS	
                fields[0] = "DT";
                // Slip lines: the same four leading nullable columns and index shape as the bill
                // lines, but with eight columns and no discount, amount, tax or Oth fields.
                fieldtype[0] = "DateData";
                fieldsize[0] = 8;
                nullable[0] = true;

                fields[1] = "Slip_No";
                fieldtype[1] = "TextData";
                fieldsize[1] = 20;
                nullable[1] = true;

                fields[2] = "SN";
                fieldtype[2] = "IntegerData";
                fieldsize[2] = 8;
                nullable[2] = true;

                fields[3] = "ID";
                fieldtype[3] = "IntegerData";
                fieldsize[3] = 8;
                nullable[3] = true;

                fields[4] = "Qty";
                fieldtype[4] = "IntegerData";
                fieldsize[4] = 8;

                fields[5] = "Rate";
                fieldtype[5] = "DoubleData";
                fieldsize[5] = 8;                              

                fields[6] = "Remark";
                fieldtype[6] = "TextData";
                fieldsize[6] = 10;

                fields[7] = "TECHNICIAN";
                fieldtype[7] = "TextData";
                fieldsize[7] = 20;

                // Eight columns at positions 0 to 7 give Fields = 7.
                Fields = 7;
                indx_name = new string[1];
                ascending_indx = new bool[1];
                primary_indx = new bool[1];
                indx_table = new string[1];
                NOI = 1;
                indx_table[0] = "SPA_SLIP_TRN_INDX";
                // The index string spells the number column Slip_No, matching this table's own
                // column rather than the SLIP_No column of the slip master.
                indx_name[0] = "DT,Slip_No,SN,ID";
                ascending_indx[0] = true;
                primary_indx[0] = true;
                data_table = "SPA_SLIP_TRN";
                // Last call of the run. If it returns normally, the method ends with Fields, NOI
                // and data_table still holding the slip-line values.
                updateFile(data_table, Fields, fields, fieldtype, fieldsize, nullable, key, NOI, indx_table, indx_name, ascending_indx, primary_indx);


            }
            catch (Exception)
            {
            }

        }

    }
}
