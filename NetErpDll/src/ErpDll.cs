/*
 * Creates or alters database tables, indexes and table types from parallel arrays that describe
 * fields, and replaces procedures, triggers, views and functions, writing the SQL for MySQL when
 * BackEnd is "MYSQL" and for SQL Server otherwise. Table_updateFile checks whether the table
 * exists and then either alters each column (Table_Structure_UPD) or builds one CREATE statement
 * (Table_Structure_CR). On SQL Server it drops the indexes before this step and recreates them
 * afterwards. Every statement runs through ExecuteNon, ExecuteRead or GetDataSet, and each of
 * these builds a new connection from connectionstring, opens it, runs one command and closes it in
 * finally. Exceptions from the statements are caught inside these helpers: ExecuteNon logs them to
 * a text file and returns 0, and the readers return false or an empty DataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;

//Namespace of this ERPLIB
namespace NetErpDll
{
	//name of this class
	public partial class ErpDll : iErpDll
	{


			//Declare the variables
			private SqlConnection sqlconn;
			private string connectionstring;
			private int NOI,Fields;
			private string data_table;
			/// <summary>
			/// Holds query text between steps. ExecuteNon, ExecuteRead and GetDataSet take a
			/// parameter of the same name, which hides this field inside them.
			/// </summary>
			private string strsql;
	
		/// <summary>
		/// Passes every argument unchanged to Table_updateFile. Field_Not_Null and
		/// Allow_AutoIncreament become Fields_Allow_Zero_Length and Fields_Type_As_AutoNumber
		/// there.
		/// </summary>
		public void updateFile(string Table_Name,int No_of_Fields,string[] Fields_Name,string[] Fields_Type,int[] Fields_Size,bool[]  Field_Not_Null,bool[] Allow_AutoIncreament,
			int NOI,string[] Index_Name,string[] Field_Index_Name,bool[] Primary_Key,bool[] Unique_Key)
		{			
			Table_updateFile(Table_Name,No_of_Fields,Fields_Name,Fields_Type,Fields_Size,Field_Not_Null,Allow_AutoIncreament,
				NOI,Index_Name,Field_Index_Name,Primary_Key,Unique_Key);
				
		}

		//Main Function by which table will be updated or created
		public void Table_updateFile(string Table_Name,int No_of_Fields,string[] Fields_Name,string[] Fields_Type,int[] Fields_Size,bool[]  Fields_Allow_Zero_Length,bool[] Fields_Type_As_AutoNumber,
                              int NOI,string[] Index_Name,string[] Field_Index_Name,bool[] Primary_Key,bool[] Unique_Key)
		{

			//Declaration of variables

			bool Query_Invalid=false;	
		
			// The MySQL lookup is limited to the current schema by database(). The SQL Server
			// lookup matches any sysobjects entry with this name, whatever its object type.
			if (BackEnd=="MYSQL")
					strsql="SELECT * from information_schema.tables where TABLE_SCHEMA=database() and TABLE_NAME ='"+Table_Name.Replace("'", "''")+"'";
			else
			    strsql = "select * from sysobjects where name='" + Table_Name.Replace("'", "''") + "'";
			// True means at least one row came back. A lookup that throws also returns false, so
			// it leads to the CREATE branch.
			Query_Invalid=ExecuteRead(strsql);
				
			
			if (Query_Invalid)
			{

			    // SQL Server rejects ALTER COLUMN on a column that an index or key constraint
			    // depends on, so these are dropped first and rebuilt after the columns change.
			    if (BackEnd != "MYSQL")
			        DropIndexes(Table_Name, NOI, Field_Index_Name, Index_Name, Primary_Key);

			    Table_Structure_UPD(Table_Name, No_of_Fields, Fields_Name, Fields_Type, Fields_Size,
                    Fields_Allow_Zero_Length, Fields_Type_As_AutoNumber);
			}
				
			else
			{
				Table_Structure_CR(Table_Name,No_of_Fields,Fields_Name,Fields_Type,Fields_Size,
					Fields_Allow_Zero_Length,Fields_Type_As_AutoNumber);
			}

			// This runs after both branches, so a newly created table also gets its indexes.
			if (BackEnd != "MYSQL")
			    CreateIndexes(Table_Name, NOI, Field_Index_Name, Index_Name, Primary_Key, Unique_Key);
		}

		public void Table_Structure_UPD(string Table_Name,int No_of_Fields,string[] Fields_Name,string[] Fields_Type,int[] Fields_Size,
			bool[]  Fields_Allow_Zero_Length,bool[] Fields_Type_As_AutoNumber)
		{

			//Declaration of variables

		
			string Query_Structure,Datatype;
			bool Col_exists;

			DataSet tempDS = new System.Data.DataSet();
			Query_Structure="";

					
			// The bound is inclusive, so No_of_Fields is the last index and every field array
			// needs No_of_Fields+1 entries. For example, 2 processes the fields at indexes 0, 1
			// and 2.
			for(int i=0;i <= No_of_Fields;i++)
			
			{
                
                Col_exists = false;
				Datatype=RetFieldTypeString(Fields_Type[i]);
				Query_Structure="";
                
				int j;
                if (i == 0)
                {
                    // "where 1=2" returns no rows, but Fill still builds the column schema. One
                    // query at the first field therefore lists the table's current columns for the
                    // whole loop.
                    string GET_COL_COUNT = "select * from " + Table_Name + " where 1=2 ";
                        tempDS = GetDataSet(GET_COL_COUNT);
                }
                // GetDataSet returns a DataSet with no tables when it fails. In that case every
                // field counts as new and gets ADD.
                if (tempDS.Tables.Count > 0)
                {
                    for (j = 0; j < tempDS.Tables[0].Columns.Count; j++)
                    {
                        // Names are compared without regard to case, so "qty" matches an existing
                        // column "QTY".
                        if (tempDS.Tables[0].Columns[j].ToString().ToUpper() == Fields_Name[i].ToString().ToUpper())
                        {
                            Col_exists = true;
                            break;
                        }
                    }
                }


                    // Example: Fields_Name "Qty" with type "LongData" gives " Qty int ". Adding
                    // the null rule below gives " Qty int  not null".
                    Query_Structure = Query_Structure + " " + Fields_Name[i] + " " + Datatype + " ";



                if (Fields_Size[i] > 0)
                {
                    // A length is written only for these type names. TextData with size 50 gives
                    // nvarchar(50), while a size on an int field is ignored.
                    if ((Datatype == "nvarchar") || (Datatype == "text") || Datatype == "ntext")
                        Query_Structure = Query_Structure + "(" + Fields_Size[i].ToString() + ")";
                }


                // A true entry produces NOT NULL and a false entry produces NULL.
                if (Fields_Allow_Zero_Length[i])
                    Query_Structure += " not null";
                else
                    Query_Structure += " null";

                // MySQL changes an existing column with MODIFY COLUMN, while SQL Server uses ALTER
                // COLUMN. MODIFY COLUMN drops AUTO_INCREMENT unless it is given again.
                if (BackEnd == "MYSQL")
                {
                    if (!Col_exists)
                        Query_Structure = "ALTER TABLE " + Table_Name + " ADD " + Query_Structure;
                    else
                        Query_Structure = "ALTER TABLE " + Table_Name + " MODIFY COLUMN " + Query_Structure;
                    // AUTO_INCREMENT is written again only for a column that already exists, is
                    // not null, is BigInt, LongData or IntegerData, and is flagged as autonumber.
                    // A column added through ADD here never gets it.
                    if (Col_exists && Fields_Allow_Zero_Length[i] && (Fields_Type[i] == "BigInt" || Fields_Type[i] == "LongData" || Fields_Type[i] == "IntegerData") && Fields_Type_As_AutoNumber[i])
                        Query_Structure += " AUTO_INCREMENT";

                }
                else
                {
                    if (!Col_exists)
                        Query_Structure = "ALTER TABLE " + Table_Name + " ADD " + Query_Structure;
                    else
                        Query_Structure = "ALTER TABLE " + Table_Name + " ALTER COLUMN " + Query_Structure;
       
                }

                // Each field is a separate statement. If one fails, ExecuteNon logs it and the
                // loop continues with the next field.
                ExecuteNon(Query_Structure);

            }


        }

        public void CreateIndexes(string tablename, int noofindex, string[] indexfield, string[] indexname, bool[] Primary_Key,
            bool[] Unique_info)
		{
			string sqlexec,fieldname;
			int j;
            sqlexec = "";
            fieldname = "";
            for (j = 0; j < indexfield.Length; j++)
            {
                fieldname = fieldname + indexfield[j];
                if (j != indexfield.Length-1)
                {
                    fieldname = fieldname + ",";
                }
            }
				
			      

			// Entry i uses indexname[i] and the column text indexfield[i] (for example "A,B")
			// inside the parentheses. Primary_Key is checked first, so an entry flagged both
			// primary and unique becomes a primary key. Primary_Key and Unique_info need noofindex
			// entries.
			for (int i=0;i<=noofindex-1;i++)
			{
				if (Primary_Key[i]==true)
				{
					// If we want to create indexes as Primary type
					sqlexec="Alter table "+tablename+" add constraint "+indexname[i] +" primary key("+indexfield[i]+")";
					ExecuteNon(sqlexec);
				}
				else if (Unique_info[i]==true)
				{
					// If we want to create indexes as Unique type
					sqlexec="Alter table "+tablename+" add constraint "+indexname[i]+" UNIQUE("+indexfield[i]+")";
					ExecuteNon(sqlexec);
				}
				else
				{
					sqlexec="CREATE  index "+indexname[i] +" on "+tablename+" ( "+indexfield[i]+" )";	
					ExecuteNon(sqlexec);
				}
			}
						
		}
		//**************************************************************
		//Drop all the Indexes and Primary keys before altering
		public void DropIndexes(string tablename,int noofindex,string[] indexfield,string[] indexname,bool[]Primary_Key)
		{
			string sqlexec,fieldname;
			int j;

            fieldname = "";
            for (j = 0; j < indexfield.Length; j++)
            {
                fieldname= fieldname + indexfield[j];
                if (j != indexfield.Length-1)
                {
                    fieldname = fieldname + ",";
                }
            }


            // Entries flagged as primary are dropped as constraints. All others are dropped as
            // constraints when a key constraint of that name exists, otherwise with DROP INDEX.
            for (int i = 0; i <= noofindex - 1; i++)
            {
                // Primary entries are dropped without checking that they exist. If the constraint
                // is absent, the failure is logged by ExecuteNon and the loop moves on.
                if (Primary_Key[i])
                {
                    sqlexec = "Alter Table " + tablename + " Drop Constraint " + indexname[i];
                    ExecuteNon(sqlexec);	        }
                else
                {
                    // sys.key_constraints holds primary key and unique constraints, and object_id
                    // limits the match to this table. The IF…ELSE runs as one batch, so the server
                    // decides which DROP runs.
                    sqlexec = "if exists (select * from sys.key_constraints where name = '" + indexname[i].Replace("'", "''") + "' and parent_object_id = object_id('" + tablename.Replace("'", "''") + "')) Alter Table " + tablename + " Drop Constraint " + indexname[i] + " else Drop  Index " + indexname[i] + " on " + tablename;
                    ExecuteNon(sqlexec);

                }
            }
		}

		
		//Function which creates new table
		public void Table_Structure_CR(string Table_Name,int No_of_Fields,string[] Fields_Name,string[] Fields_Type,int[] Fields_Size,
			 bool[] Fields_Allow_Zero_Length,bool[] Fields_Type_As_AutoNumber)
		{

			//Declaration of variables

			bool Query_Invalid;
			
			string Datatype;
			
			string Table_Structure="";
			
			// Uses the same inclusive bound as the update path, so the arrays need No_of_Fields+1
			// entries.
			for(int i=0;i <= No_of_Fields;i++)
				
				{
				Datatype=RetFieldTypeString(Fields_Type[i]);
				Table_Structure = Table_Structure + " "+ Fields_Name[i] + " " + Datatype;
				Table_Structure = Table_Structure + " ";

			
				if (Fields_Size[i]>0)			
				{ 
                    if ((Datatype == "nvarchar") || (Datatype == "text") || Datatype == "ntext")
                        Table_Structure = Table_Structure + "(" + Fields_Size[i].ToString() + ")";
				}
			
				// Any exception raised while reading the two flag arrays is caught, and the catch
				// appends " null".
				try
				{
					if (Fields_Allow_Zero_Length[i]) 
					{
						Table_Structure = Table_Structure + " not null";
                        // Only BigInt, LongData and IntegerData fields that are also not null can
                        // become auto-numbered.
                        if ((Fields_Type[i] == "BigInt") || (Fields_Type[i] == "LongData") || (Fields_Type[i] == "IntegerData"))
                        {
                            if (Fields_Type_As_AutoNumber[i])
                            {
                                if (BackEnd == "MYSQL")
                                {
                                    Table_Structure = Table_Structure + " AUTO_INCREMENT";
                                    // MySQL requires an auto-increment column to be part of a key,
                                    // so a PRIMARY KEY element follows it in the column list.
                                    // IDENTITY(1,1) on SQL Server starts at 1 and steps by 1.
                                    Table_Structure = Table_Structure + " ,PRIMARY KEY (" + Fields_Name[i] + ")";
                                }
                                else
                                    Table_Structure = Table_Structure + " IDENTITY(1,1)";


                            }
                        }
                    }
					else
						Table_Structure=Table_Structure+" null";
				}

				catch
				{
					Table_Structure=Table_Structure+" null";
				}
			
			

				// A comma goes after every field except the last one, at index No_of_Fields.
				if (i!=No_of_Fields)
					Table_Structure=Table_Structure+ ",";
			
				

		}


		// A "TT" prefix marks a temporary structure, and the prefix is removed ("TTOrders" becomes
		// "Orders"). Table_Name needs at least two characters, because Substring(0,2) throws
		// otherwise.
		if (Table_Name.Substring(0,2)=="TT")
		{
			if (BackEnd == "MYSQL")
			{
				Table_Name=Table_Name.Substring(2);
				strsql="SELECT * from information_schema.tables where TABLE_NAME ='"+Table_Name.Replace("'", "''")+"'";
				Query_Invalid=ExecuteRead(strsql);
				if (Query_Invalid)
				{
					// Any existing temporary table of that name is dropped first, so the CREATE
					// below does not fail.
					strsql="Drop Temporary Table "+Table_Name;
					ExecuteNon (strsql);
				}
                Table_Structure = "CREATE Temporary Table " + Table_Name + "   ( " + Table_Structure + " )";
			}
			else
			{
				Table_Name=Table_Name.Substring(2);
				strsql="select * from sys.types where name='"+Table_Name.Replace("'", "''")+"'";
				Query_Invalid=ExecuteRead(strsql);
				if (Query_Invalid)
				{
					strsql="Drop Type "+Table_Name;
					ExecuteNon (strsql);
				}
				// SQL Server cannot alter a table type, so an existing type of that name is
				// dropped and the type is created again under dbo.
				Table_Structure="CREATE Type [dbo].["+Table_Name+"] AS Table  ( "+Table_Structure+" )";
			}
			
		}
		else
		{
			Table_Structure="CREATE TABLE "+Table_Name+" ( "+Table_Structure+" )";
		}

		
                ExecuteNon(Table_Structure);

		}

		//This function is used to create connection with diff mysql database
		public void my_conn(string strconn)
		{
			// Replaces the shared sqlconn with a new, unopened connection. Each executor calls
			// this before procConnOpen.
			sqlconn= new SqlConnection(strconn);
		}

		//Function used to open a connection
		public void procConnOpen()
		{
			// The connection opens only from Closed, so a call on a connection that is already
			// open does nothing.
			if (sqlconn.State == ConnectionState.Closed)
				sqlconn.Open();
		}

		//Function used to close connection
		public void procConnClosed()
		{
			// The connection closes only from Open. Any other state is left as it is.
			if (sqlconn.State == ConnectionState.Open)
				sqlconn.Close();
		}

		//This function is used to write all the errors occured while executing various query statements
		//The name of the txt file is UpdateErrorLog.txt

		private void writelog (string error)
		{
			try
			{
				// The relative path resolves against the process's current directory, and true
				// appends to the file. Errors while writing are swallowed, so logging cannot throw
				// back into ExecuteNon's catch.
				StreamWriter objwritelog=new StreamWriter("UpdateErrorLog.txt",true);
				objwritelog.WriteLine(error);
				objwritelog.Close();
			}
			catch{}
		}

		//Function used to execute the queries which are executed in non SELECT mode
		public int ExecuteNon(string strsql)
		{
			// Returns the affected row count. ExecuteNonQuery returns -1 for DDL such as CREATE or
			// ALTER, so a successful DDL statement returns -1 and a failure returns 0.
			int retval=0;
			try
			{
				my_conn(connectionstring);
				procConnOpen();
				SqlCommand oledbcom =new SqlCommand(strsql,sqlconn);
				retval=oledbcom.ExecuteNonQuery();
				return retval;
			}
			//IF there are some errors than error will be stored
			catch (Exception  x)
			{
				writelog(System.DateTime.Now.ToString()+x.Message.ToString());
				return retval;
			}
			finally
			{				
				// Runs on both the success and the error path, so every statement leaves its
				// connection closed.
				procConnClosed();				
			}


		}

		//Function used to execute the queries which are executed  in READ mode
		public bool ExecuteRead(string strsql)
		{
        
			int retval=0;
			bool tvalue=false;
			try
			{
				my_conn(connectionstring);
				procConnOpen();
				SqlCommand oledbcom =new SqlCommand(strsql,sqlconn);
				SqlDataReader oledbrdr = oledbcom.ExecuteReader();
		
				
				// Only the first row is read: true means at least one row. A query that throws
				// also returns false, so "no rows" and "error" look the same to callers.
				if (oledbrdr.Read())
				{
				
					tvalue= true;	
				}
				oledbrdr.Dispose();
				oledbcom.Dispose();
				return tvalue;
			}
			catch
			{
				return tvalue;
			}
			finally
			{				
				procConnClosed();				
			}

		}

		//Function used to read the records and return the results in the form of dataset
		public DataSet GetDataSet(string strsql)
		{
		int retval=0;
		DataSet tds=new DataSet();
		try
		{
			my_conn(connectionstring);
			procConnOpen();
			SqlDataAdapter oledbcom =new SqlDataAdapter(strsql,sqlconn);
			// Fill adds one DataTable for each result set. On failure the DataSet returned may
			// have no tables.
			oledbcom.Fill(tds);
			return tds;
		}
		catch 
		{
			return tds;
		}
		finally
		{				
			procConnClosed();				
		}
		}


		//*********************************
			//Function used to Get the Field Type String  taking Parameter as FIELDTYPE
		public string RetFieldTypeString(string FIELDTYPE)
		   {

				   // Matching is case-sensitive, and an unknown name returns null. For example,
				   // "bigint" does not match "BigInt". Concatenating null in C# adds nothing, so
				   // such a field gets no type.
				   string FIELDTYPESTRING=null;
		switch(FIELDTYPE)
					{				
		
						case "DateData":							
							FIELDTYPESTRING="datetime";
							break;
			
                        case "Varchar":
                            FIELDTYPESTRING = "nvarchar";
                            break;
						case "TextData":							
							FIELDTYPESTRING="nvarchar";														
							break;

						case "MemoData":							
                            if (BackEnd=="MYSQL")
                                FIELDTYPESTRING = "longtext";
                            else
                                FIELDTYPESTRING = "ntext";
							break;
			
						case "DoubleData":							
                            // A bare float is single precision on MySQL, double on SQL Server.
                            if (BackEnd == "MYSQL")
                                FIELDTYPESTRING = "double";
                            else
							    FIELDTYPESTRING="float";
							break;

						case "SingleData":							
							FIELDTYPESTRING="real";							
							break;
					
						 case "CurrencyData":
                            if (BackEnd == "MYSQL")
                                FIELDTYPESTRING = "decimal(19,4)";
                            else
						        FIELDTYPESTRING="money";
							break;
				   
						// IntegerData maps to smallint (16-bit), LongData to int (32-bit) and
						// BigInt to bigint (64-bit).
						case "IntegerData":							
							FIELDTYPESTRING="smallint";							
							break;
					
						case "LongData":
                            FIELDTYPESTRING = "int";
							break;			

						case "BooleanData":
                            // MySQL's bit stores the text '0' as 1; its boolean takes it as 0.
                            if (BackEnd == "MYSQL")
                                FIELDTYPESTRING = "boolean";
                            else
							    FIELDTYPESTRING="bit";
							break;

						case "LongDataBinary":								
                            if (BackEnd == "MYSQL")
                                FIELDTYPESTRING = "BLOB";
                            else
                                FIELDTYPESTRING = "image";
							break;			

						case "ByteData":							
							FIELDTYPESTRING="tinyint";							
							break;
						
						case "NtextData":							
							FIELDTYPESTRING="ntext";							
							break;

						case "BigInt":							
							FIELDTYPESTRING="bigint";							
							break;
				

					}
					return FIELDTYPESTRING;

		   }
		
//**************************************************************************************

//		Procedure to create or update Procedures in sqlserver
			private void CreateProcedure(string functionname,string query)
			{
			try
			{

				// The query replaces the routine by dropping and recreating it, so query must hold
				// the full CREATE PROCEDURE text.
				bool retvalue=false;
				my_conn(connectionstring);
				procConnOpen();
				// Existence is checked through information_schema on MySQL, through object_id
				// otherwise. Quotes in the name are doubled inside the literal.
				if (BackEnd == "MYSQL")
				    strsql = "select ROUTINE_NAME from information_schema.ROUTINES where ROUTINE_SCHEMA=database() and ROUTINE_TYPE='PROCEDURE' and ROUTINE_NAME='" + functionname.Replace("'", "''") + "'";
				else
				strsql="(select name  from sysobjects where id = object_id(N'."+"["+functionname.Replace("'", "''")+"]') )";		
				SqlCommand oledbcom =new SqlCommand(strsql,sqlconn);
				SqlDataReader oledbrdr = oledbcom.ExecuteReader();
				while (oledbrdr.Read())
				{
					retvalue= true;
				}
				oledbrdr.Close();
				// Closed here because ExecuteNon replaces sqlconn through my_conn and opens its
				// own connection for the drop and again for the create.
				procConnClosed();

				if (retvalue)
				{
					strsql="drop Procedure "+functionname;
					ExecuteNon(strsql);
				}
					

				ExecuteNon(query);
			}
			catch
			{}
			finally
			{				
				procConnClosed();				
			}
			}




		private void CreateTrigger(string functionname,string query)
		{
			try
			{

				bool retvalue=false;
				my_conn(connectionstring);
				procConnOpen();
				// Uses the sysobjects lookup whatever BackEnd is set to, then drops any trigger
				// found before running query.
				strsql="(select name  from sysobjects where id = object_id(N'."+"["+functionname.Replace("'", "''")+"]') )";		
				SqlCommand oledbcom =new SqlCommand(strsql,sqlconn);
				SqlDataReader oledbrdr = oledbcom.ExecuteReader();
				while (oledbrdr.Read())
				{
					retvalue= true;
				}
				oledbrdr.Close();
				oledbcom.Dispose();
				procConnClosed();

				if (retvalue)
				{
					strsql="drop Trigger "+functionname;
					ExecuteNon(strsql);
				}
					

				ExecuteNon(query);
			}
			catch
			{ }
			finally
			{				
				procConnClosed();				
			}



		}

		private void ViewCreate(string viewname,string query)
		{
			try
			{

				bool retvalue=false;
                // On MySQL the query itself replaces any view of that name.
                if (BackEnd == "MYSQL")
                {
                    ExecuteNon(query);
                }
                else
                {
                    my_conn(connectionstring);
                    procConnOpen();
                    // Looks the view up through sysobjects and object_id, then drops it before
                    // query recreates it.
                    strsql = "(select name  from sysobjects where id = object_id(N'." + "[" + viewname.Replace("'", "''") + "]') )";
                    SqlCommand oledbcom = new SqlCommand(strsql, sqlconn);
                    SqlDataReader oledbrdr = oledbcom.ExecuteReader();

                    while (oledbrdr.Read())
                    {
                        retvalue = true;
                    }
                    oledbrdr.Close();

                    procConnClosed();
                    if (retvalue)
                    {
                        strsql = "drop View " + viewname;
                        ExecuteNon(strsql);
                    }
                    ExecuteNon(query);
                }
			}
			catch
			{}
			finally
			{				
				procConnClosed();				
			}



		}





		private void CreateFunction(string functionname,string query)
		{
			try
			{

				bool retvalue=false;
				my_conn(connectionstring);
				procConnOpen();
                if (BackEnd == "MYSQL")
                {
                    // ROUTINE_TYPE='FUNCTION' limits the match to functions, so a procedure with
                    // the same name does not cause a drop.
                    strsql = "select ROUTINE_NAME from information_schema.ROUTINES where ROUTINE_SCHEMA=database() and ROUTINE_TYPE='FUNCTION' and ROUTINE_NAME='" + functionname.Replace("'", "''") + "'";
                }
                else
                {
                    strsql = "(select name  from sysobjects where id = object_id(N'." + "[" + functionname.Replace("'", "''") + "]') )";
                }
                    SqlCommand oledbcom = new SqlCommand(strsql, sqlconn);
                    SqlDataReader oledbrdr = oledbcom.ExecuteReader();
                    while (oledbrdr.Read())
                    {
                        retvalue = true;
                    }
                    oledbrdr.Close();

                procConnClosed();
                if (retvalue)
                {
                    strsql = "drop function " + functionname;
                    ExecuteNon(strsql);
                }
                // Runs the create whether or not a drop happened. A failure is logged by
                // ExecuteNon rather than thrown here.
                ExecuteNon(query);
			}
			catch
			{}
			finally
			{				
				procConnClosed();				
			}
		}
	}
}
