// Stand-in for Enterprise Library's data block: a database reached through ODBC.
using System.Data;
using System.Data.Odbc;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public class Database
    {
        private string connectionString;

        public Database(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// Binds values by position in an ODBC call, without the stored-procedure parameter
        /// discovery that Enterprise Library does.
        /// </summary>
        public DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
        {
            OdbcDataAdapter adapter = new OdbcDataAdapter("", connectionString);
            string marks = "";
            foreach (object value in parameterValues)
            {
                adapter.SelectCommand.Parameters.AddWithValue("", value);
                marks += marks == "" ? "?" : ",?";
            }
            adapter.SelectCommand.CommandText = "{call " + storedProcedureName + "(" + marks + ")}";
            DataSet ds = new DataSet();
            adapter.Fill(ds);
            return ds;
        }
    }
}
