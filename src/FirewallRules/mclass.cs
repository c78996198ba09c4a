using System;
using System.Data.SqlClient;

namespace FirewallRules
{
    class mclass
    {
        public bool CheckDatabaseExists(SqlConnection tmpConn, string databaseName)
        {
            string sqlCreateDBQuery = null;
            bool result = false;

            try
            {
                sqlCreateDBQuery = "SELECT database_id FROM sys.databases WHERE Name = @name";

                using (tmpConn)
                {
                    using (SqlCommand sqlCmd = new SqlCommand(sqlCreateDBQuery, tmpConn))
                    {
                        sqlCmd.Parameters.AddWithValue("@name", (object)databaseName ?? DBNull.Value);

                        if (tmpConn.State == System.Data.ConnectionState.Open)
                        {
                            tmpConn.Close();
                            tmpConn.Dispose();
                        }

                        tmpConn.Open();
                        tmpConn.ChangeDatabase("master");

                        object resultObj = sqlCmd.ExecuteScalar();
                        int databaseID = (int)resultObj;

                        tmpConn.Close();

                        result = databaseID>0;
                    }

                }

            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }
    }
}
