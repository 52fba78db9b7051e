/*
 * Declares the inventory database tables one after another by filling a set of parallel
 * column-description arrays and a set of index-description arrays, then passing them to updateFile
 * once per table. Every block follows the same order: build the five column arrays, set Fields,
 * allocate the four index arrays, set NOI and fill the index entries, set data_table, and only
 * then call updateFile. The column and index values all live in class-level members (Fields, NOI,
 * data_table, Index_Name and the rest), which each block overwrites before its call. After the
 * last table, CreateInventoryProcedure is called.
 */
namespace NetErpDll {
    public partial class ErpDll : iErpDll {
        /// <summary>
        /// Builds nineteen table definitions in sequence, each ending in its own updateFile call.
        /// It takes no parameters and returns nothing; its only effects are on the shared members
        /// and whatever updateFile and CreateInventoryProcedure do with them. To add a table, copy
        /// a whole block so that no array or counter keeps the previous table's values.
        /// </summary>
        private void InventoryTableUpdate() {
            // The five column arrays are parallel, so position i in inpName, inpType, inpSize,
            // inpKey and inpUnique all describe the same column. Here VendorID is an IntegerData
            // column of size 10, and Flag is a one-character TextData column.
            string[] inpName = { "VendorID", "ITEMID", "ITEM_RATE", "TAXID", "Flag" };
            string[] inpType = { "IntegerData", "IntegerData", "DoubleData", "IntegerData", "TextData" };
            // Sizes sit next to their types, for example 8 for the DoubleData rate and 1 for the
            // single-letter Flag.
            int[] inpSize = { 10, 20, 8, 10, 1 };
            bool[] inpKey = { false, false, false, false, false };
            bool[] inpUnique = { false, false, false, false, false };
            // In every block Fields is one less than the number of column names: five names here
            // give Fields = 4. A new column therefore needs an entry in all five arrays and Fields
            // raised by one.
            Fields = 4;
            // The index arrays are sized to the number of indexes. When NOI is 0 they still get
            // length 1 and are passed unfilled.
            Field_Index_Name = new string[1];
            Primary_Key = new bool[1];
            Unique_Key = new bool[1];
            Index_Name = new string[1];
            // No index is described for this table, so none of the index arrays is filled before
            // the call.
            NOI = 0;
            data_table = "POS_VENDOR_ITEMS";
            // Passes everything gathered above for POS_VENDOR_ITEMS; the argument list is
            // identical in every block, and only the member values differ.
            updateFile(data_table, Fields, inpName, inpType, inpSize, inpKey, inpUnique, NOI, Index_Name, Field_Index_Name, Primary_Key, Unique_Key);

            // Fresh arrays are assigned for the next table rather than writing into the old ones,
            // so shorter lists never keep trailing entries from the previous table.
            inpName = new string[] { "IPADD", "TAXCODE", "TAXAMT" };
            inpType = new string[] { "TextData", "TextData", "DoubleData" };
            inpSize = new int[] { 50, 10, 8 };
            inpKey = new bool[] { false, false, false };
            inpUnique = new bool[] { false, false, false };
            // Three columns (IPADD, TAXCODE, TAXAMT) give Fields = 2.
            Fields = 2;
            Field_Index_Name = new string[1];
            Primary_Key = new bool[1];
            Unique_Key = new bool[1];
            Index_Name = new string[1];
            NOI = 0;
            data_table = "POS_TMP_INV_TAX_TRN";
            updateFile(data_table, Fields, inpName, inpType, inpSize, inpKey, inpUnique, NOI, Index_Name, Field_Index_Name, Primary_Key, Unique_Key);
            // Vendor ledger: twelve columns, with pay and receive amounts stored as CurrencyData,
            // and DT and Time both as DateData.
            inpName = new string[] { "PropertyID", "Ref_No", "DT", "PayAmount", "RecAmount", "Flag", "VendorID", "SETTID", "Time",
                "UID", "Payment_Remark", "Vendor_RefNo" };
            inpType = new string[] { "IntegerData", "TextData", "DateData", "CurrencyData", "CurrencyData", "TextData", "IntegerData", "IntegerData", "DateData",
                "TextData", "TextData", "TextData" };
            inpSize = new int[] { 6, 20, 8, 8, 8, 1, 8, 10, 8, 10 ,50, 50};
            // The first three columns are flagged as key columns, matching the three-column index
            // described further down.
            inpKey = new bool[] { true, true, true, false, false, false, false, false, false, false, false, false };
            inpUnique = new bool[] { false, false, false, false, false, false, false, false, false , false, false, false};
            // Twelve names give Fields = 11.
            Fields = 11;
            Field_Index_Name = new string[1];
            Primary_Key = new bool[1];
            Unique_Key = new bool[1];
            Index_Name = new string[1];
            /// Fill The Required Fields
            NOI = 1;
            // With NOI = 1, only slot 0 of each index array is filled.
            Index_Name[0] = "POS_INV_Vendor_Ledger_INDX";
            // An index lists its columns as one comma-separated string in Field_Index_Name, in
            // index order: here PropertyID, then Ref_No, then DT.
            Field_Index_Name[0] = "PropertyID,Ref_No,DT";
            // Primary_Key and Unique_Key are parallel to Index_Name; slot 0 is marked as both
            // primary and unique.
            Primary_Key[0] = true;
            Unique_Key[0] = true;
            data_table = "POS_INV_Vendor_Ledger";
            updateFile(data_table, Fields, inpName, inpType, inpSize, inpKey, inpUnique, NOI, Index_Name, Field_Index_Name, Primary_Key, Unique_Key);


            // Store master. About is the only MemoData column, and its size is given as 0, as with
            // every MemoData column in this method.
            inpName = new string[] { "S_CODE", "S_NAME", "Remark", "Status", "Property_ID", "About" ,"UPD_DATE"};
            inpType = new string[] { "IntegerData", "TextData", "TextData", "TextData", "IntegerData", "MemoData" ,"DateData"};
            inpSize = new int[] { 8, 40, 50, 1, 8, 0 ,8 };
            // S_CODE and Property_ID are the key columns, matching the primary index, while S_CODE
            // alone is also flagged unique.
            inpKey = new bool[] { true, false, false, false, true, false,false };
            inpUnique = new bool[] { true, false, false, false, false, false ,false};
            Fields = 6;
            // Two indexes, so every index array has length 2 and NOI is set to 2.
            Field_Index_Name = new string[2];
            Primary_Key = new bool[2];
            Unique_Key = new bool[2];
            Index_Name = new string[2];
            /// Fill The Required Fields
            NOI = 2;
            // Index 0 is the primary index over the composite S_CODE,Property_ID.
            Index_Name[0] = "POS_STORE_MST_INDX";
            Field_Index_Name[0] = "S_CODE,Property_ID";
            Primary_Key[0] = true;
            Unique_Key[0] = true;
            // Index 1 is unique but not primary, and covers only S_NAME.
            Index_Name[1] = "POS_STORE_MST_UNQ_INDX";
            Field_Index_Name[1] = "S_NAME";
            Primary_Key[1] = false;
            Unique_Key[1] = true;
            data_table = "POS_STORE_MST";
            updateFile(data_table, Fields, inpName, inpType, inpSize, inpKey, inpUnique, NOI, Index_Name, Field_Index_Name, Primary_Key, Unique_Key);

            // Department master: an integer ID plus description, remark, one-character status and
            // update date.
            inpName = new string[] { "ID", "D_DESC", "Remark", "Status" ,"UPD_DATE"};
            inpType = new string[] { "IntegerData", "TextData", "TextData", "TextData" ,"DateData"};
            inpSize = new int[] { 10, 30, 50, 1 ,8 };
            inpKey = new bool[] { true, false, false, false ,false};
            inpUnique = new bool[] { true, false, false, false ,false};
            Fields = 4;
            Field_Index_Name = new string[2];
            Primary_Key = new bool[2];
            Unique_Key = new bool[2];
            Index_Name = new string[2];
            /// Fill The Required Fields
            NOI = 2;
            // Primary index on ID, followed by a second unique, non-primary index on the
            // description text.
            Index_Name[0] = "POS_INV_DEPT_MST_INDX";
            Field_Index_Name[0] = "ID";
            Primary_Key[0] = true;
            Unique_Key[0] = true;
            Index_Name[1] = "POS_INV_DEPT_UNQ_INDX";
            Field_Index_Name[1] = "D_DESC";
            Primary_Key[1] = false;
            Unique_Key[1] = true;
            data_table = "POS_INV_DEPT_MST";
            updateFile(data_table, Fields, inpName, inpType, inpSize, inpKey, inpUnique, NOI, Index_Name, Field_Index_Name, Primary_Key, Unique_Key);


            // Category master, with the same two-index layout as the department table: primary on
            // CAT_ID and unique on CAT_DESC.
            inpName = new string[] { "CAT_ID", "CAT_DESC", "Remark", "Status", "UPD_DATE" ,"DEPT"};
            inpType = new string[] { "IntegerData", "TextData", "TextData", "TextData", "DateData" ,"TextData"};
            inpSize = new int[] { 8, 30, 50, 1, 8 ,10};
            inpKey = new bool[] { true, false, false, false, false ,false};
            inpUnique = new bool[] { true, false, false, false, false ,false};
            Fields = 5;
            Field_Index_Name = new string[2];
            Primary_Key = new bool[2];
            Unique_Key = new bool[2];
            Index_Name = new string[2];
            /// Fill The Required Fields
            NOI = 2;
            Index_Name[0] = "POS_INV_CAT_MST_INDX";
            Field_Index_Name[0] = "CAT_ID";
            Primary_Key[0] = true;
            Unique_Key[0] = true;
            Index_Name[1] = "POS_INV_CAT_MST_UNQ_INDX";
            Field_Index_Name[1] = "CAT_DESC";
            Primary_Key[1] = false;
            Unique_Key[1] = true;
            data_table = "POS_INV_CAT_MST";
            updateFile(data_table, Fields, inpName, inpType, inpSize, inpKey, inpUnique, NOI, Index_Name, Field_Index_Name, Primary_Key, Unique_Key);


            // Item master with eighteen columns, which gives Fields = 17. Columns 7 and 9 (Status
            // and BATCH_ACTIVE) are BooleanData with size 1.
            inpName = new string[] { "ID", "NAME", "CAT_CODE", "P_UOM", "I_UOM", "COST", 
            "Status", "Tax_Stru", "BATCH_ACTIVE", "Cost_Group" ,"M_Type","UPD_DATE","HSN_CODE","DEPT","SUB_Unit"
            ,"Last_Rate","MRP","Main_Unit"};
            inpType = new string[] { "IntegerData" , "TextData" , "TextData" , "IntegerData" , "IntegerData" , "DoubleData" ,
                "BooleanData", "IntegerData" , "BooleanData" , "TextData"    ,  "TextData"  ,"DateData","TextData","TextData","IntegerData"
                ,"DoubleData","DoubleData","IntegerData"};
            // The sizes follow the names in order, so the 20 at position 15 belongs to SUB_Unit
            // and the final three 8s to Last_Rate, MRP and Main_Unit.
            inpSize = new int[] { 20 , 100 , 10 , 20 , 20 , 8 ,
                1 , 8 , 1 , 10  ,  1,8,20,10,20,8,8,8 };
            inpKey = new bool[] { true,false,false,false,false,false,false,false,false,false ,false,false,false,false,false,false,false,        false};
            inpUnique = new bool[] { true,false,false,false,false,false,false,      false,false,false ,        false, false,false,false,false,false,false,false};
            Fields = 17;
            Field_Index_Name = new string[2];
            Primary_Key = new bool[2];
            Unique_Key = new bool[2];
            Index_Name = new string[2];
            /// Fill The Required Fields
            NOI = 2;
            // The primary index is on ID; the unique index on NAME makes item names distinct
            // within the table.
            Index_Name[0] = "POS_INV_ITEM_MST_INDX";
            Field_Index_Name[0] = "ID";
            Primary_Key[0] = true;
            Unique_Key[0] = true;
            Index_Name[1] = "POS_INV_ITEM_MST_UNQ_INDX";
            Field_Index_Name[1] = "NAME";
            Primary_Key[1] = false;
            Unique_Key[1] = true;
            data_table = "POS_INV_ITEM_MST";
            updateFile(data_table, Fields, inpName, inpType, inpSize, inpKey, inpUnique, NOI, Index_Name, Field_Index_Name, Primary_Key, Unique_Key);


            // Per-store stock table: quantity and value on hand as CurrencyData, reorder levels
            // and opening balance and rate as DoubleData.
            inpName = new string[] { "ID", "S_CODE", "QOH", "QOHAMT", "INACTIVE", "MAX_LEVEL", "MIN_LEVEL", "RO_LEVEL", "RO_QTY" ,"Property_ID"   ,"OP_Bal","OP_Rate"};
            inpType = new string[] { "IntegerData", "IntegerData", "CurrencyData", "CurrencyData", "BooleanData", "DoubleData", "DoubleData", "DoubleData", "DoubleData" ,"IntegerData","DoubleData","DoubleData"};
            inpSize = new int[] { 8, 8, 10, 8, 1, 8, 8, 8, 8 ,8,8,8};
            // ID and S_CODE are the only key columns, and they match the two-column primary index
            // described below.
            inpKey = new bool[] { true, true, false, false, false, false, false, false, false ,false,false,false};
            inpUnique = new bool[] { false, false, false, false, false, false, false, false, false ,false ,false,false};
            Fields = 11;
            Field_Index_Name = new string[1];
            Primary_Key = new bool[1];
            Unique_Key = new bool[1];
            Index_Name = new string[1];
            /// Fill The Required Fields
            NOI = 1;
            Index_Name[0] = "POS_INV_ITEM_QOH_INDX";
            Field_Index_Name[0] = "ID,S_CODE";
            Primary_Key[0] = true;
            Unique_Key[0] = true;
            data_table = "POS_INV_ITEM_QOH";
            updateFile(data_table, Fields, inpName, inpType, inpSize, inpKey, inpUnique, NOI, Index_Name, Field_Index_Name, Primary_Key, Unique_Key);

            // Item transaction lines: twenty-one columns, which gives Fields = 20. AUTO_ID is the
            // only LongData column.
            inpName = new string[] { "DT", "REF_NO", "S_CODE", "SNO", "CODE", "QTY", "Rate", "Amount", "TaxID", "UOM", "Remark", "TRN_TYPE",
            "DISC","Property_ID","AUTO_ID","BATCH_NO","STS","BAL_QTY","Rec_RefNo","SAL_RATE","Taxes"};
            inpType = new string[] { "DateData", "TextData", "IntegerData", "IntegerData", "IntegerData", "DoubleData", "DoubleData", "DoubleData", "IntegerData", "IntegerData", "TextData", "TextData",
            "CurrencyData","IntegerData","LongData","TextData","TextData","DoubleData","TextData","DoubleData","DoubleData"};
            inpSize = new int[] { 8, 20, 10, 8, 20, 8, 8, 8, 8, 20, 50, 2,
            8,8,8,20,1,8,20,8,8 };
            // Eight columns are flagged as key (DT, REF_NO, S_CODE, SNO, CODE, TRN_TYPE,
            // Property_ID and AUTO_ID), while the index below lists five of them.
            inpKey = new bool[] { true, true, true, true, true, false, false, false, false, false, false, true,
            false,true,true,false,false,false,false ,false,false };
            // AUTO_ID is the only column flagged unique.
            inpUnique = new bool[] { false, false, false, false, false, false, false, false, false, false ,false, false,
            false,false,true,false,false,false,false ,false,false};
            Fields = 20;
            Field_Index_Name = new string[1];
            Primary_Key = new bool[1];
            Unique_Key = new bool[1];
            Index_Name = new string[1];
            /// Fill The Required Fields
            NOI = 1;
            Index_Name[0] = "POS_INV_ITEM_TRN_INDX";
            // The primary index combines five columns in this order: REF_NO, SNO, CODE,
            // Property_ID, TRN_TYPE.
            Field_Index_Name[0] = "REF_NO,SNO,CODE,Property_ID,TRN_TYPE";
            Primary_Key[0] = true;
            Unique_Key[0] = true;
            data_table = "POS_INV_ITEM_TRN";
            updateFile(data_table, Fields, inpName, inpType, inpSize, inpKey, inpUnique, NOI, Index_Name, Field_Index_Name, Primary_Key, Unique_Key);

            // Order transaction lines: seventeen columns, including balance and sub-quantity
            // columns, which give Fields = 16.
            inpName = new string[] { "DT", "REF_NO", "S_CODE", "SNO", "CODE", "QTY", "Rate", "Amount", "TaxID", "Remark", "Property_ID", "TRN_TYPE", "UOM" ,
                "BAL","SUB_QTY","BAL_SUB_QTY","DISC"};
            inpType = new string[] { "DateData", "TextData", "IntegerData", "IntegerData", "IntegerData", "DoubleData", "DoubleData", "DoubleData", "IntegerData", "TextData", "IntegerData", "TextData", "IntegerData" ,
                "DoubleData","DoubleData","DoubleData","DoubleData"};
            inpSize = new int[] { 8, 20, 8, 8, 8, 8, 8, 8, 8, 50, 8, 2, 20,
            8,8,8,8};
            inpKey = new bool[] { true, true, true, true, true, false, false, false, false, false, true, true, false,
            false,false,false,false};
            inpUnique = new bool[] { false, false, false, false, false, false, false, false, false, false , false, false, false,
            false,false,false,false};
            Fields = 16;
            Field_Index_Name = new string[1];
            Primary_Key = new bool[1];
            Unique_Key = new bool[1];
            Index_Name = new string[1];
            /// Fill The Required Fields
            NOI = 1;
            Index_Name[0] = "POS_INV_ORDER_TRN_INDX";
            // The index matches the item transaction index without TRN_TYPE.
            Field_Index_Name[0] = "REF_NO,SNO,CODE,Property_ID";
            Primary_Key[0] = true;
            Unique_Key[0] = true;
            data_table = "POS_INV_ORDER_TRN";
            updateFile(data_table, Fields, inpName, inpType, inpSize, inpKey, inpUnique, NOI, Index_Name, Field_Index_Name, Primary_Key, Unique_Key);

            // Bill header: twenty-six columns spread over several source lines, which gives Fields
            // = 25. The tax and charge components (CGST, SGST, IGST, Freight, VAT) are DoubleData.
            inpName = new string[] { "DT", "REF_NO", "S_CODE", "TRN_TYPE", "VENDORID", "Remark", "Supp_RefNo", "Order_No",
            "Property_ID","UID","Amount","Time","Pay_Mode"
            ,"Tax","Discount","CGST","SGST","IGST","Freight","VAT","Bill_No"
            ,"Status","Gate_Entry","Gate_Date","Challan_No","Challan_Date"
            };
            inpType = new string[] { "DateData", "TextData", "IntegerData", "TextData", "IntegerData", "TextData", "TextData", "TextData",
            "IntegerData","TextData","DoubleData","DateData","TextData"
                ,"DoubleData","DoubleData","DoubleData","DoubleData","DoubleData","DoubleData","DoubleData","TextData"
            ,"TextData","TextData","TextData","TextData","TextData"
            };
            // The size list is split over two source lines; counted together it has twenty-six
            // entries, one per name.
            inpSize = new int[] { 8, 20, 10, 2, 10, 50, 20, 20, 8,
                                            10,8,8,10,8,8,8,8,8,8,8,20,1,20,20,20,20 };
            inpKey = new bool[] { true, true, true, true, false, false, false, false, true, false,false,false,false,
                                                false,false,false,false,false,false,false,false,false,false,false,false,false };
            inpUnique = new bool[] { false, false, false, false, false, false, false, false, false, false,
                                                false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false };
            Fields = 25;
            Field_Index_Name = new string[1];
            Primary_Key = new bool[1];
            Unique_Key = new bool[1];
            Index_Name = new string[1];
            /// Fill The Required Fields
            NOI = 1;
            Index_Name[0] = "POS_INV_BILL_TRN_INDX";
            // Primary index on REF_NO, Property_ID and TRN_TYPE, the three of the five key-flagged
            // columns that form the index.
            Field_Index_Name[0] = "REF_NO,Property_ID,TRN_TYPE";
            Primary_Key[0] = true;
            Unique_Key[0] = true;
            data_table = "POS_INV_BILL_TRN";
            updateFile(data_table, Fields, inpName, inpType, inpSize, inpKey, inpUnique, NOI, Index_Name, Field_Index_Name, Primary_Key, Unique_Key);
            // Order header: twenty-four columns, with delivery and payment terms as 100-character
            // text fields.
            inpName = new string[] { "DT", "REF_NO", "S_CODE", "TRN_TYPE", "VENDORID", "Remark", "UID", "BILL_No", "STS", "AUTHUID", "D_DAT",
                                                            "Property_ID","Total","Discount","CGST","SGST","IGST","Freight","OTH_TAX","VAT","Del_Terms","Pay_Terms","Cont_Person","Cont_Phone"
                                                            };
            inpType = new string[] { "DateData", "TextData", "IntegerData", "TextData", "IntegerData", "TextData", "TextData", "TextData", "TextData", "TextData", "DateData",
            "IntegerData","DoubleData","DoubleData","DoubleData","DoubleData","DoubleData","DoubleData","DoubleData","DoubleData","TextData","TextData","TextData","TextData"
            };
            inpSize = new int[] { 8, 20, 10, 2, 10, 50, 10, 20, 1, 10, 8,
                                            8,8,8,8,8,8,8,8,8,100,100,50,20 };
            inpKey = new bool[] { true, true, true, true, false, false, false, false, false, false, false,
                            true,false,false,false,false,false,false,false,false,false,false,false,false };
            inpUnique = new bool[] { false, false, false, false, false, false, false, false, false, false ,false,
                            false,false,false,false,false,false,false,false,false,false,false,false,false};
            Fields = 23;
            Field_Index_Name = new string[1];
            Primary_Key = new bool[1];
            Unique_Key = new bool[1];
            Index_Name = new string[1];
            /// Fill The Required Fields
            NOI = 1;
            Index_Name[0] = "POS_INV_ORDER_MST_INDX";
            // The primary index uses only REF_NO and Property_ID.
            Field_Index_Name[0] = "REF_NO,Property_ID";
            Primary_Key[0] = true;
            Unique_Key[0] = true;
            data_table = "POS_INV_ORDER_MST";
            updateFile(data_table, Fields, inpName, inpType, inpSize, inpKey, inpUnique, NOI, Index_Name, Field_Index_Name, Primary_Key, Unique_Key);

            // Reference table of six columns, with no index described, because NOI stays 0.
            inpName = new string[] { "S_CODE", "REF_ON", "REF_NO", "DOC_PRINT", "TRN_TYPE", "Property_ID"          };
            inpType = new string[] { "IntegerData", "TextData", "TextData", "IntegerData", "TextData", "IntegerData"           };
            inpSize = new int[] { 8, 1, 20, 1, 2, 8           };
            inpKey = new bool[] { true, false, false, false, true, false           };
            inpUnique = new bool[] { false, false, false, false, false, false           };
            Fields = 5;
            Field_Index_Name = new string[1];
            Primary_Key = new bool[1];
            Unique_Key = new bool[1];
            Index_Name = new string[1];
            /// Fill The Required Fields
            NOI = 0;
            // Index arrays of length 1 are passed unfilled, as in the first two tables.
            data_table = "POS_INV_REF";
            updateFile(data_table, Fields, inpName, inpType, inpSize, inpKey, inpUnique, NOI, Index_Name, Field_Index_Name, Primary_Key, Unique_Key);


            // Issue transaction lines: fourteen columns, including the receipt reference, code and
            // serial number (Rec_RefNo, Rec_CODE, Rec_SNO).
            inpName = new string[] { "DT", "REF_NO", "S_CODE", "SNO", "CODE", "QTY",  "Rate", "Amount", "UOM", "TRN_TYPE", "Property_ID", "Rec_RefNo",
                                                            "Rec_CODE", "Rec_SNO" };
            inpType = new string[] { "DateData", "TextData", "IntegerData", "IntegerData", "TextData", "DoubleData", "DoubleData", "DoubleData",  "TextData", "TextData", "IntegerData", "TextData",
                                                            "TextData","IntegerData" };
            inpSize = new int[] { 8, 20, 8, 8, 20, 8, 8, 8,  20, 2, 8, 20,
                                                            20,8};
            inpKey = new bool[] { true, true, true, true, true, false, false, false,  false, true, true, false, false,false };
            inpUnique = new bool[] { false, false, false, false, false, false, false, false,  false, false, false, false, false,false
                                                            };
            Fields = 13;
            Field_Index_Name = new string[1];
            Primary_Key = new bool[1];
            Unique_Key = new bool[1];
            Index_Name = new string[1];
            /// Fill The Required Fields
            NOI = 1;
            Index_Name[0] = "POS_INV_ISSUE_TRN_INDX";
            // This index is the only one here that starts with the date column, and it covers six
            // columns in all.
            Field_Index_Name[0] = "DT,REF_NO,S_CODE,SNO,CODE,TRN_TYPE";
            Primary_Key[0] = true;
            Unique_Key[0] = true;
            data_table = "POS_INV_ISSUE_TRN";
            updateFile(data_table, Fields, inpName, inpType, inpSize, inpKey, inpUnique, NOI, Index_Name, Field_Index_Name, Primary_Key, Unique_Key);

            // Tax lines for transactions: ten columns, so Fields = 9. TAXEDIT is BooleanData with
            // size 0.
            inpName = new string[] { "PROPERTY_ID", "S_CODE", "DT", "REF_NO", "TAXID", "TAXONAMT", "TAXAMT", "TAXEDIT", "TAX_PER", "TaxType" };
            inpType = new string[] { "IntegerData", "IntegerData", "DateData", "TextData", "IntegerData", "CurrencyData", "CurrencyData", "BooleanData", "CurrencyData", "IntegerData" };
            // A size of 0 appears here for a BooleanData column, whereas the other boolean columns
            // in this method use 1.
            inpSize = new int[] { 8, 10, 8, 20, 8, 8, 8, 0, 8, 8 };
            inpKey = new bool[] { true, true, true, true, true, false, false, false, false, false };
            inpUnique = new bool[] { false, false, false, false, false, false, false, false, false, false };
            Fields = 9;
            Field_Index_Name = new string[1];
            Primary_Key = new bool[1];
            Unique_Key = new bool[1];
            Index_Name = new string[1];
            /// Fill The Required Fields
            NOI = 1;
            Index_Name[0] = "POS_INV_TAX_TRN_INDX";
            // The index column list writes s_CODE in lower case, while the column is declared as
            // S_CODE.
            Field_Index_Name[0] = "PROPERTY_ID,s_CODE,DT,REF_NO";
            // Both flags are false, so this index is described as neither primary nor unique.
            Primary_Key[0] = false;
            Unique_Key[0] = false;
            data_table = "POS_INV_TAX_TRN";
            updateFile(data_table, Fields, inpName, inpType, inpSize, inpKey, inpUnique, NOI, Index_Name, Field_Index_Name, Primary_Key, Unique_Key);

            // Ingredient mapping from a sale code to inventory items: seven columns, with a
            // composite primary index.
            inpName = new string[] { "SAL_CODE", "INV_Code", "INV_UOM", "INV_Qty", "SAL_Qty", "INV_LOC","Rate" };
            inpType = new string[] { "TextData", "IntegerData", "IntegerData", "DoubleData", "DoubleData", "IntegerData" ,"DoubleData"};
            inpSize = new int[] { 20, 20, 8, 8, 8, 10 ,8};
            inpKey = new bool[] { true, true, false, true, false, false ,false};
            inpUnique = new bool[] { false, false, false, false, false, false ,false };
            Fields = 6;
            Field_Index_Name = new string[1];
            Primary_Key = new bool[1];
            Unique_Key = new bool[1];
            Index_Name = new string[1];
            /// Fill The Required Fields
            NOI = 1;
            Index_Name[0] = "POS_Ingredient_Master_Indx";
            // The primary index pairs SAL_CODE with INV_Code, which allows one row per sale code
            // and inventory item.
            Field_Index_Name[0] = "SAL_CODE,INV_Code";
            Primary_Key[0] = true;
            Unique_Key[0] = true;
            data_table = "POS_Ingredient_Master";
            updateFile(data_table, Fields, inpName, inpType, inpSize, inpKey, inpUnique, NOI, Index_Name, Field_Index_Name, Primary_Key, Unique_Key);

            // Ingredient item list: six columns, with a primary index on ITEM_CODE alone.
            inpName = new string[] { "ITEM_CODE", "ITEM_NAME", "ITEM_UOM", "INV_Qty", "SAL_RATE", "COST" };
            inpType = new string[] { "TextData", "TextData", "TextData", "DoubleData", "DoubleData", "DoubleData"
            };
            inpSize = new int[] { 20, 50 , 20, 8, 8, 8 };
            inpKey = new bool[] { true,true, false, false, false, false  };
            inpUnique = new bool[] { false,false, false, false, false, false   };
            Fields = 5;
            Field_Index_Name = new string[1];
            Primary_Key = new bool[1];
            Unique_Key = new bool[1];
            Index_Name = new string[1];
            /// Fill The Required Fields
            NOI = 1;
            Index_Name[0] = "POS_Ingredient_Indx";
            Field_Index_Name[0] = "ITEM_CODE";
            Primary_Key[0] = true;
            Unique_Key[0] = true;
            data_table = "POS_Ingredient";
            updateFile(data_table, Fields, inpName, inpType, inpSize, inpKey, inpUnique, NOI, Index_Name, Field_Index_Name, Primary_Key, Unique_Key);

            // Per-store, per-transaction-type text: HEADER and FOOTER are MemoData with size 0,
            // and no index is described.
            inpName = new string[] { "S_CODE", "TRN_TYPE", "HEADER","FOOTER" };
            inpType = new string[] { "IntegerData", "TextData", "MemoData","MemoData" };
            inpSize = new int[] { 10, 2, 0 ,0};
            inpKey = new bool[] { true, true, false,false };
            inpUnique = new bool[] { false, false, false  ,false};
            Fields = 3;
            Field_Index_Name = new string[1];
            Primary_Key = new bool[1];
            Unique_Key = new bool[1];
            Index_Name = new string[1];
            /// Fill The Required Fields
            NOI = 0;
            data_table = "POS_INV_HEADER_FOOTER";
            updateFile(data_table, Fields, inpName, inpType, inpSize, inpKey, inpUnique, NOI, Index_Name, Field_Index_Name, Primary_Key, Unique_Key);

            // The column definitions repeat those of POS_INV_TAX_TRN exactly; only the index name
            // and the table name differ.
            inpName = new string[] { "PROPERTY_ID", "S_CODE", "DT", "REF_NO", "TAXID", "TAXONAMT", "TAXAMT", "TAXEDIT", "TAX_PER", "TaxType" };
            inpType = new string[] { "IntegerData", "IntegerData", "DateData", "TextData", "IntegerData", "CurrencyData", "CurrencyData", "BooleanData", "CurrencyData", "IntegerData" };
            inpSize = new int[] { 8, 10, 8, 20, 8, 8, 8, 0, 8, 8 };
            inpKey = new bool[] { true, true, true, true, true, false, false, false, false, false };
            inpUnique = new bool[] { false, false, false, false, false, false, false, false, false, false };
            Fields = 9;
            Field_Index_Name = new string[1];
            Primary_Key = new bool[1];
            Unique_Key = new bool[1];
            Index_Name = new string[1];
            /// Fill The Required Fields
            NOI = 1;
            // A non-primary, non-unique index over the same four columns as the transaction tax
            // index.
            Index_Name[0] = "POS_INV_ORD_TAX_TRN_IDX";
            Field_Index_Name[0] = "PROPERTY_ID,s_CODE,DT,REF_NO";
            Primary_Key[0] = false;
            Unique_Key[0] = false;
            data_table = "POS_INV_ORD_TAX_TRN";
            updateFile(data_table, Fields, inpName, inpType, inpSize, inpKey, inpUnique, NOI, Index_Name, Field_Index_Name, Primary_Key, Unique_Key);

            // Runs after all nineteen table definitions have been passed to updateFile, as the
            // last step of this method.
            CreateInventoryProcedure();
        }
    }
}
