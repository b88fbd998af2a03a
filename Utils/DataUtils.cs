/*
 * Runs the InsertData stored procedure with one string on the database named by the
 * ConnectionString setting, and reports whether any row was affected.
 */
using System.Data.SqlClient;
using System.Web.Configuration;
using System;

namespace Utils
{
    public class DataUtils
    {
        public static bool SaveCustomsData(string str)
        {
            bool returnVal = false;
            string connStr = WebConfigurationManager.ConnectionStrings["ConnectionString"].ToString();
            SqlConnection conn = new SqlConnection(connStr);
            SqlCommand comm = new SqlCommand();
            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.Connection = conn;
            comm.CommandText = "InsertData";
            SqlParameter pstr = new SqlParameter("@str", str);
            comm.Parameters.Add(pstr);
            try
            {
                conn.Open();
                int res = comm.ExecuteNonQuery();
                // ExecuteNonQuery returns -1 when the procedure sets NOCOUNT ON, which yields
                // false even though the call succeeded.
                if (res > 0) { returnVal = true; }
            }
            catch (Exception exc)
            {
                // Failures are rethrown with the original exception's full text as the message.
                throw new Exception(exc.ToString());
            }
            finally
            {
                // Runs on success and failure alike.
                conn.Close();
                comm.Dispose();
            }
            return returnVal;
        }
    }
}
