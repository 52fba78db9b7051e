namespace NetErpDll
{
    /// <summary>
    /// What a program calls to bring its database's tables, functions, procedures and views up to
    /// date.
    /// </summary>
    public interface iErpDll
    {
        void UpdateDatabase(string ConnectionString, string Backend);
    }

    public partial class ErpDll : iErpDll
    {
        // "MYSQL" writes the MariaDB/MySQL branch of each statement; any other value SQL Server's.
        private string BackEnd;

        // Reassigned by each table block of InventoryTableUpdate and handed on to updateFile.
        private string[] Index_Name, Field_Index_Name;
        private bool[] Primary_Key, Unique_Key;

        /// <summary>
        /// Brings the restaurant database up to date: the shared tables and routines first (they
        /// create POS_TAXSTRU and the functions the POS procedures call), then the POS tables,
        /// inventory, procedures and views.
        /// </summary>
        public void UpdateDatabase(string ConnectionString, string Backend)
        {
            connectionstring = ConnectionString;
            BackEnd = Backend;
            CommonTable();
            RUpdateTable();
        }
    }
}
