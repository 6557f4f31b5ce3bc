using System;
using System.Configuration;
using System.Data;
using System.Data.Odbc;

namespace MVPClassLib.General
{
    /// <summary>
    /// Reaches the database over ODBC; the connection string is the values of the two appSettings keys given.
    /// </summary>
    public class DataAccess
    {
        private string ConnectionString;

        public DataAccess(string serverKey, string credentialKey)
        {
            ConnectionString = ConfigurationManager.AppSettings[serverKey] + ConfigurationManager.AppSettings[credentialKey];
        }

        /// <summary>
        /// Fills a DataSet with the query's rows; null when the query fails.
        /// </summary>
        public DataSet GetDataSet(string sql, params object[] values)
        {
            try
            {
                DataSet ds = new DataSet();
                using (OdbcConnection con = new OdbcConnection(ConnectionString))
                {
                    new OdbcDataAdapter(GetCommand(con, sql, values)).Fill(ds);
                }
                return ds;
            }
            catch (OdbcException)
            {
                return null;
            }
        }

        /// <summary>
        /// Runs a command; values fill its ? parameters in order. Returns the first column of the first row.
        /// </summary>
        public object ExecuteScalar(string sql, params object[] values)
        {
            using (OdbcConnection con = new OdbcConnection(ConnectionString))
            {
                con.Open();
                return GetCommand(con, sql, values).ExecuteScalar();
            }
        }

        private OdbcCommand GetCommand(OdbcConnection con, string sql, object[] values)
        {
            OdbcCommand cmd = new OdbcCommand(sql, con);
            foreach (object value in values)
            {
                cmd.Parameters.AddWithValue("?", value);
            }
            return cmd;
        }
    }
}
