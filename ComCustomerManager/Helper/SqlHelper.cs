/*
 * Wraps ADO.NET access to a single SQL Server database whose connection string comes from
 * application configuration. The plain query helpers each open their own connection, bind optional
 * parameters and return affected-row counts, a scalar, a live reader, a DataTable or a DataSet.
 * The three Tran* methods move rows from a staging table into a final table inside one
 * transaction. The WHERE text the caller passes is appended to every statement, and on the failure
 * paths a file is deleted and the staging rows are removed. They report the outcome as a status
 * string and write each step's row count to a log. The two Proc/Inset methods run stored
 * procedures and reduce the outcome to a bool.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.IO;

namespace ComCustomerManager.Helper
{
    public static class SqlHelper
    {

        /// <summary>
        /// Read once, when the class is first used, from the "ConnectionString" entry; if that
        /// entry is absent the indexer yields null and the static initializer throws, so every
        /// later call to any member fails with a TypeInitializationException.
        /// </summary>
        private static readonly string conStr = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

        /// <summary>  
        /// 增、删、改    
        /// </summary>  
        public static int ExecuteNonQuery(string sql, params SqlParameter[] pms)
        {
            // Each call opens and disposes its own connection, so there is no shared connection
            // state between calls and statements from separate calls never share a transaction.
            using (SqlConnection con = new SqlConnection(conStr))
            {
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    // With params, calling with no parameters gives an empty array, but a caller
                    // can still pass null explicitly, which this check tolerates. The SqlParameter
                    // objects become owned by this command's collection, so passing the same
                    // instances to a second call throws.
                    if (pms != null)
                    {
                        cmd.Parameters.AddRange(pms);
                    }
                    // Parameters are attached before opening, and the connection is only opened
                    // right before execution to keep it open as briefly as possible.
                    con.Open();
                    // Returns the number of rows affected by INSERT/UPDATE/DELETE, or -1 for
                    // statements that report no count (for example when SET NOCOUNT ON is in
                    // effect).
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>  
        /// 查询改表第一行第一列的数据   
        /// </summary>  
        public static object ExecuteScalar(string sql, params SqlParameter[] pms)
        {
            // Same connection-per-call pattern as ExecuteNonQuery, but only the first column of
            // the first row of the first result set is returned.
            using (SqlConnection con = new SqlConnection(conStr))
            {
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    if (pms != null)
                    {
                        cmd.Parameters.AddRange(pms);
                    }
                    con.Open();
                    // The result is null when the query returns no rows and DBNull.Value when that
                    // cell holds SQL NULL, so callers must check both before casting.
                    return cmd.ExecuteScalar();
                }
            }
        }

        /// <summary>  
        /// 只读取    
        /// </summary>  
        public static SqlDataReader ExecuteReader(string sql, params SqlParameter[] pms)
        {
            // The connection is deliberately not in a using block: on success its lifetime passes
            // to the returned reader, and the caller must dispose the reader to release it.
            SqlConnection con = new SqlConnection(conStr);
            try
            {
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    if (pms != null)
                    {
                        cmd.Parameters.AddRange(pms);
                    }
                    con.Open();
                    // CloseConnection ties the connection to the reader, so closing or disposing
                    // the reader closes the connection; disposing the command here does not affect
                    // the open reader.
                    return cmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
            }
            catch
            {
                // If opening or executing fails, no reader exists to own the connection, so it is
                // closed and disposed here before the original exception is rethrown unchanged.
                con.Close();
                con.Dispose();
                throw;
            }
        }

        /// <summary>  
        /// 查询 DataTable    
        /// </summary>  
        public static DataTable ExecuteDataTable(string sql, params SqlParameter[] pms)
        {
            DataTable table = new DataTable();
            // The adapter is built from the SQL text and connection string, so it creates its own
            // connection; Fill opens it and closes it again afterwards.
            using (SqlDataAdapter dap = new SqlDataAdapter(sql, conStr))
            {
                if (pms != null)
                {
                    dap.SelectCommand.Parameters.AddRange(pms);
                }
                // Fill adds the columns and rows of the first result set to the empty table; a
                // query returning no rows still yields a table with its columns and zero rows.
                dap.Fill(table);
                return table;
            }
        }
        /// <summary>  
        /// 查询 DataSet    
        /// </summary>  
        public static DataSet ExecuteDataTable(string sql, CommandType type, params SqlParameter[] pms)
        {
            // This overload shares the name but is chosen by the CommandType argument; with
            // CommandType.StoredProcedure the sql argument is the procedure name.
            DataSet dataSet = new DataSet();
            using (SqlConnection sqlConnection = new SqlConnection(conStr))
            {
                using (SqlCommand sqlcmd = new SqlCommand())
                {
                    using (SqlDataAdapter sqlda = new SqlDataAdapter())
                    {
                        // The connection is opened explicitly, so Fill leaves it open and the
                        // enclosing using block is what closes it.
                        sqlConnection.Open();
                        sqlcmd.Connection = sqlConnection;
                        sqlcmd.CommandType = type;
                        sqlcmd.CommandText = sql;
                        sqlda.SelectCommand = sqlcmd;
                        if (pms != null)
                        {
                            sqlda.SelectCommand.Parameters.AddRange(pms);
                        }
                        // Each result set the command returns becomes its own DataTable in the
                        // DataSet (Table, Table1, ...), so a procedure with several SELECTs yields
                        // several tables.
                        sqlda.Fill(dataSet);
                    }
                }
            }
            return dataSet;
        }
        public static string TranDeleteData(string sqltxt, string filePath, string save)
        {
            // Stays empty only if no branch assigns it; every branch below either sets a status
            // text or the exception message.
            string tranRet = "";
            // sqltxt is appended directly after "where ", so it must be a complete boolean
            // condition; the same condition selects the staging rows in every statement below.
            string sqlDelComm = "Delete from ProductBarCodeTemp where " + sqltxt;
            using (SqlConnection sqlConnection = new SqlConnection(conStr))
            {

                using (SqlCommand sqlcmd = new SqlCommand())
                {
                    sqlConnection.Open();
                    sqlcmd.Connection = sqlConnection;
                    // Only the exact value "save" takes this path, which just clears the matching
                    // staging rows without copying them anywhere and without a transaction.
                    if (save == "save")
                    {
                        sqlcmd.CommandText = sqlDelComm;
                        int deleteRet = sqlcmd.ExecuteNonQuery();
                        // A positive count means at least one staging row matched and was removed,
                        // reported as "生成成功".
                        if (deleteRet > 0)
                        {
                            ServerClient.WriteLogFile.WriteLog("删除行数:" + deleteRet.ToString() + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                            tranRet = "生成成功";
                        }
                        else
                        {
                            ServerClient.WriteLogFile.WriteLog("删除失败:" + deleteRet.ToString() + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                            // When nothing was deleted, the file at filePath is removed if it
                            // exists; a missing file is skipped rather than raising an error.
                            if (System.IO.File.Exists(filePath))
                            {
                                System.IO.File.Delete(filePath);
                            }
                            // The same delete is issued a second time on this path before "删除失败"
                            // is returned.
                            sqlcmd.CommandText = sqlDelComm;
                            sqlcmd.ExecuteNonQuery();
                            tranRet = "删除失败";
                        }
                    }
                    else
                    {
                        // Any other save value copies then deletes inside one transaction, so both
                        // statements are kept together or rolled back together.
                        SqlTransaction sqlTran = sqlConnection.BeginTransaction();
                        try
                        {
                            sqlcmd.Transaction = sqlTran;
                            // SELECT * copies columns by position, so this works only while
                            // ProductBarCodeTemp and ProductBarCode have the same column count and
                            // compatible column order.
                            sqlcmd.CommandText = "insert into ProductBarCode select * from ProductBarCodeTemp where " + sqltxt;
                            int insertret = sqlcmd.ExecuteNonQuery();
                            ServerClient.WriteLogFile.WriteLog("插入行数:" + insertret.ToString() + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                            // A zero insert count means the condition matched no staging rows,
                            // which is treated as a failure with status "插入失败".
                            if (insertret > 0)
                            {
                                sqlcmd.CommandText = sqlDelComm;
                                insertret = sqlcmd.ExecuteNonQuery();
                                if (insertret > 0)
                                {
                                    ServerClient.WriteLogFile.WriteLog("删除行数:" + insertret.ToString() + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                    // Commit happens only after both the insert and the delete
                                    // affected rows; e.g. 5 rows inserted and 5 deleted commits, 5
                                    // inserted and 0 deleted rolls back the insert.
                                    sqlTran.Commit();
                                    tranRet = "生成成功";
                                }
                                else
                                {
                                    ServerClient.WriteLogFile.WriteLog("删除失败:" + insertret.ToString() + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                    sqlTran.Rollback();
                                    if (System.IO.File.Exists(filePath))
                                    {
                                        System.IO.File.Delete(filePath);
                                    }
                                    // After the rollback the staging delete is run again with the
                                    // same command, then the status for the failed step is
                                    // returned.
                                    sqlcmd.CommandText = sqlDelComm;
                                    sqlcmd.ExecuteNonQuery();
                                    tranRet = "删除失败";
                                }

                            }
                            else
                            {
                                ServerClient.WriteLogFile.WriteLog("插入失败:" + insertret.ToString() + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                sqlTran.Rollback();
                                if (System.IO.File.Exists(filePath))
                                {
                                    System.IO.File.Delete(filePath);
                                }
                                sqlcmd.CommandText = sqlDelComm;
                                sqlcmd.ExecuteNonQuery();
                                tranRet = "插入失败";
                            }
                        }
                        catch (Exception e)
                        {
                            // Any exception from the statements or the commit lands here; the
                            // exception message, not a fixed status text, becomes the return
                            // value.
                            ServerClient.WriteLogFile.WriteLog(e.Message.ToString() + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                            sqlTran.Rollback();
                            if (System.IO.File.Exists(filePath))
                            {
                                System.IO.File.Delete(filePath);
                            }
                            sqlcmd.CommandText = sqlDelComm;
                            sqlcmd.ExecuteNonQuery();
                            tranRet = e.Message.ToString();
                        }
                    }
                }
            }
            return (tranRet);
        }

        /// <summary>
        /// Same staging-to-final pattern as TranDeleteData for ProductWmsOutDtlTEMP into
        /// ProductWmsOutDtl, with an extra status update step before the copy.
        /// </summary>
        public static string TranDeleteOutData(string sqltxt, string filePath, string save)
        {
            string tranRet = "";
            string sqlDelComm = "Delete from ProductWmsOutDtlTEMP where " + sqltxt;
            using (SqlConnection sqlConnection = new SqlConnection(conStr))
            {

                using (SqlCommand sqlcmd = new SqlCommand())
                {
                    sqlConnection.Open();
                    sqlcmd.Connection = sqlConnection;
                    // As in TranDeleteData, "save" only deletes matching staging rows, outside any
                    // transaction.
                    if (save == "save")
                    {
                        sqlcmd.CommandText = sqlDelComm;
                        int deleteRet = sqlcmd.ExecuteNonQuery();
                        if (deleteRet > 0)
                        {
                            ServerClient.WriteLogFile.WriteLog("删除行数:" + deleteRet.ToString() + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                            tranRet = "生成成功";
                        }
                        else
                        {
                            ServerClient.WriteLogFile.WriteLog("删除失败:" + deleteRet.ToString() + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                            if (System.IO.File.Exists(filePath))
                            {
                                System.IO.File.Delete(filePath);
                            }
                            sqlcmd.CommandText = sqlDelComm;
                            sqlcmd.ExecuteNonQuery();
                            tranRet = "删除失败";
                        }
                    }
                    else
                    {
                        SqlTransaction sqlTran = sqlConnection.BeginTransaction();
                        try
                        {
                            sqlcmd.Transaction = sqlTran;
                            // The status update runs first in the transaction, so the following
                            // SELECT * copies rows that already carry XmlStatus='generate' into
                            // ProductWmsOutDtl.
                            sqlcmd.CommandText = "update ProductWmsOutDtlTEMP set XmlStatus='generate' where " + sqltxt;
                            int updateret = sqlcmd.ExecuteNonQuery();
                            // Zero updated rows means nothing matched the condition; the flow
                            // stops there with status "更新失败" and nothing is inserted.
                            if (updateret > 0)
                            {
                                ServerClient.WriteLogFile.WriteLog("更新行数:" + updateret.ToString() + "   " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                // Both tables must have identical column layout for this
                                // positional SELECT * copy to succeed.
                                sqlcmd.CommandText = "insert into ProductWmsOutDtl select * from ProductWmsOutDtlTEMP where " + sqltxt;
                                int insertret = sqlcmd.ExecuteNonQuery();
                                ServerClient.WriteLogFile.WriteLog("插入行数:" + insertret.ToString() + "   " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                if (insertret > 0)
                                {
                                    sqlcmd.CommandText = sqlDelComm;
                                    insertret = sqlcmd.ExecuteNonQuery();
                                    if (insertret > 0)
                                    {
                                        ServerClient.WriteLogFile.WriteLog("删除行数:" + insertret.ToString() + "   " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                        // Reached only when update, insert and delete each
                                        // affected at least one row; all three are committed
                                        // together.
                                        sqlTran.Commit();
                                        tranRet = "生成成功";
                                    }
                                    else
                                    {
                                        ServerClient.WriteLogFile.WriteLog("删除失败:" + insertret.ToString() + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                        sqlTran.Rollback();
                                        if (System.IO.File.Exists(filePath))
                                        {
                                            System.IO.File.Delete(filePath);
                                        }
                                        sqlcmd.CommandText = sqlDelComm;
                                        sqlcmd.ExecuteNonQuery();
                                        tranRet = "删除失败";
                                    }

                                }
                                else
                                {
                                    ServerClient.WriteLogFile.WriteLog("插入失败:" + insertret.ToString() + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                    sqlTran.Rollback();
                                    if (System.IO.File.Exists(filePath))
                                    {
                                        System.IO.File.Delete(filePath);
                                    }
                                    sqlcmd.CommandText = sqlDelComm;
                                    sqlcmd.ExecuteNonQuery();
                                    tranRet = "插入失败";
                                }
                            }
                            else
                            {
                                // Failure of the first step follows the same cleanup as the later
                                // ones: rollback, remove the file if present, re-run the staging
                                // delete.
                                ServerClient.WriteLogFile.WriteLog("更新失败:" + updateret.ToString() + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                sqlTran.Rollback();
                                if (System.IO.File.Exists(filePath))
                                {
                                    System.IO.File.Delete(filePath);
                                }
                                sqlcmd.CommandText = sqlDelComm;
                                sqlcmd.ExecuteNonQuery();
                                tranRet = "更新失败";
                            }

                        }
                        catch (Exception e)
                        {
                            ServerClient.WriteLogFile.WriteLog(e.Message.ToString() + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                            sqlTran.Rollback();
                            if (System.IO.File.Exists(filePath))
                            {
                                System.IO.File.Delete(filePath);
                            }
                            sqlcmd.CommandText = sqlDelComm;
                            sqlcmd.ExecuteNonQuery();
                            tranRet = e.Message.ToString();
                        }
                    }
                }
                // Returned from inside the using blocks, so the command and connection are
                // disposed after the status value is produced.
                return (tranRet);
            }
        }

        /// <summary>
        /// uploadtype "1" and "2" both move ProductBackTemp rows into ProductBack in a transaction
        /// after first removing matching rows elsewhere; any other value does nothing and returns
        /// the empty string.
        /// </summary>
        public static string TranDeleteBackData(string sqltxt, string filePath,string uploadtype)
        {
            string tranRet = "";
            string sqlDelComm = "Delete from ProductBackTemp where " + sqltxt;
            using (SqlConnection sqlConnection = new SqlConnection(conStr))
            {

                using (SqlCommand sqlcmd = new SqlCommand())
                {
                    sqlConnection.Open();
                    sqlcmd.Connection = sqlConnection;
                    // Type "1" removes the related rows from both ProductWmsOutDtl and
                    // ProductBarCode before copying, in that order inside one transaction.
                    if (uploadtype=="1")
                    {
                        SqlTransaction sqlTran = sqlConnection.BeginTransaction();
                        try
                        {
                            sqlcmd.Transaction = sqlTran;
                            // Matching is by code: ProductWmsOutDtl.Code is compared with the code
                            // column of the staging rows selected by sqltxt.
                            sqlcmd.CommandText = "Delete ProductWmsOutDtl where  Code in (select code from ProductBackTemp  where " + sqltxt + ")";
                            int delwms = sqlcmd.ExecuteNonQuery();
                            // If no ProductWmsOutDtl row matched, everything rolls back and the
                            // status is "更新失败", even though this step is a delete.
                            if (delwms > 0)
                            {
                                ServerClient.WriteLogFile.WriteLog("删除行数:" + delwms.ToString() + "   " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                // ProductBarCode rows are matched through their Code2 column
                                // against the same set of staging codes.
                                sqlcmd.CommandText = "Delete ProductBarCode where  Code2 in (select code from ProductBackTemp  where " + sqltxt + ")";
                                int delbarcode = sqlcmd.ExecuteNonQuery();
                                // When no barcode row matched, the move fails as the other steps do.
                                if (delbarcode > 0)
                                {
                                    ServerClient.WriteLogFile.WriteLog("删除行数入库行数:" + delbarcode.ToString() + "   " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                    // Positional SELECT * copy again: ProductBackTemp and
                                    // ProductBack must share the same column layout.
                                    sqlcmd.CommandText = "insert into ProductBack select * from ProductBackTemp where " + sqltxt;
                                    int insertret = sqlcmd.ExecuteNonQuery();
                                    ServerClient.WriteLogFile.WriteLog("插入行数:" + insertret.ToString() + "   " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                    if (insertret > 0)
                                    {
                                        sqlcmd.CommandText = sqlDelComm;
                                        insertret = sqlcmd.ExecuteNonQuery();
                                        if (insertret > 0)
                                        {
                                            ServerClient.WriteLogFile.WriteLog("删除行数:" + insertret.ToString() + "   " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                            // Commit requires all four steps to have affected at
                                            // least one row; e.g. 3 wms rows, 3 barcode rows, 3
                                            // inserted and 3 staging rows deleted commits all
                                            // four.
                                            sqlTran.Commit();
                                            tranRet = "生成成功";
                                        }
                                        else
                                        {
                                            ServerClient.WriteLogFile.WriteLog("删除失败:" + insertret.ToString() + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                            sqlTran.Rollback();
                                            if (System.IO.File.Exists(filePath))
                                            {
                                                System.IO.File.Delete(filePath);
                                            }
                                            sqlcmd.CommandText = sqlDelComm;
                                            sqlcmd.ExecuteNonQuery();
                                            tranRet = "删除失败";
                                        }

                                    }
                                    else
                                    {
                                        ServerClient.WriteLogFile.WriteLog("插入失败:" + insertret.ToString() + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                        sqlTran.Rollback();
                                        if (System.IO.File.Exists(filePath))
                                        {
                                            System.IO.File.Delete(filePath);
                                        }
                                        sqlcmd.CommandText = sqlDelComm;
                                        sqlcmd.ExecuteNonQuery();
                                        tranRet = "插入失败";
                                    }
                                }
                                else
                                {
                                    ServerClient.WriteLogFile.WriteLog("删除失败:" + delbarcode.ToString() + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                    sqlTran.Rollback();
                                    if (System.IO.File.Exists(filePath))
                                    {
                                        System.IO.File.Delete(filePath);
                                    }
                                    sqlcmd.CommandText = sqlDelComm;
                                    sqlcmd.ExecuteNonQuery();
                                    tranRet = "删除失败";
                                }
                            }
                            else
                            {
                                ServerClient.WriteLogFile.WriteLog("更新失败:" + delwms.ToString() + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                sqlTran.Rollback();
                                if (System.IO.File.Exists(filePath))
                                {
                                    System.IO.File.Delete(filePath);
                                }
                                sqlcmd.CommandText = sqlDelComm;
                                sqlcmd.ExecuteNonQuery();
                                tranRet = "更新失败";
                            }
                        }
                        catch (Exception e)
                        {
                            ServerClient.WriteLogFile.WriteLog(e.Message.ToString() + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                            sqlTran.Rollback();
                            if (System.IO.File.Exists(filePath))
                            {
                                System.IO.File.Delete(filePath);
                            }
                            sqlcmd.CommandText = sqlDelComm;
                            sqlcmd.ExecuteNonQuery();
                            tranRet = e.Message.ToString();
                        }
                    }

                    else if(uploadtype=="2")
                    {
                        // Type "2" is the same as type "1" without the ProductBarCode delete, so
                        // barcode rows remain in place.
                        SqlTransaction sqlTran = sqlConnection.BeginTransaction();
                        try
                        {
                            sqlcmd.Transaction = sqlTran;
                            sqlcmd.CommandText = "Delete ProductWmsOutDtl where  Code in (select code from ProductBackTemp  where " + sqltxt + ")";
                            int delwms = sqlcmd.ExecuteNonQuery();
                            if (delwms > 0)
                            {
                                ServerClient.WriteLogFile.WriteLog("删除行数:" + delwms.ToString() + "   " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                sqlcmd.CommandText = "insert into ProductBack select * from ProductBackTemp where " + sqltxt;
                                int insertret = sqlcmd.ExecuteNonQuery();
                                ServerClient.WriteLogFile.WriteLog("插入行数:" + insertret.ToString() + "   " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                if (insertret > 0)
                                {
                                    sqlcmd.CommandText = sqlDelComm;
                                    insertret = sqlcmd.ExecuteNonQuery();
                                    if (insertret > 0)
                                    {
                                        ServerClient.WriteLogFile.WriteLog("删除行数:" + insertret.ToString() + "   " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                        sqlTran.Commit();
                                        tranRet = "生成成功";
                                    }
                                    else
                                    {
                                        ServerClient.WriteLogFile.WriteLog("删除失败:" + insertret.ToString() + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                        sqlTran.Rollback();
                                        if (System.IO.File.Exists(filePath))
                                        {
                                            System.IO.File.Delete(filePath);
                                        }
                                        sqlcmd.CommandText = sqlDelComm;
                                        sqlcmd.ExecuteNonQuery();
                                        tranRet = "删除失败";
                                    }

                                }
                                else
                                {
                                    ServerClient.WriteLogFile.WriteLog("插入失败:" + insertret.ToString() + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                    sqlTran.Rollback();
                                    if (System.IO.File.Exists(filePath))
                                    {
                                        System.IO.File.Delete(filePath);
                                    }
                                    sqlcmd.CommandText = sqlDelComm;
                                    sqlcmd.ExecuteNonQuery();
                                    tranRet = "插入失败";

                                }
                            }
                            else
                            {
                                ServerClient.WriteLogFile.WriteLog("更新失败:" + delwms.ToString() + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                sqlTran.Rollback();
                                if (System.IO.File.Exists(filePath))
                                {
                                    System.IO.File.Delete(filePath);
                                }
                                sqlcmd.CommandText = sqlDelComm;
                                sqlcmd.ExecuteNonQuery();
                                tranRet = "更新失败";
                            }

                        }
                        catch (Exception e)
                        {
                            ServerClient.WriteLogFile.WriteLog(e.Message.ToString() + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                            sqlTran.Rollback();
                            if (System.IO.File.Exists(filePath))
                            {
                                System.IO.File.Delete(filePath);
                            }
                            sqlcmd.CommandText = sqlDelComm;
                            sqlcmd.ExecuteNonQuery();
                            tranRet = e.Message.ToString();
                        }
                    }
                }
                // When uploadtype is neither "1" nor "2" no statement runs and the initial empty
                // string is returned.
                return (tranRet);
            }
        }

        /// <summary>
        /// sqltxt here is a stored procedure name, not a WHERE condition; the procedure is run with
        /// no parameters.
        /// </summary>
        public static bool ProcDeleteData(string sqltxt)
        {
            bool ret = false;
            using (SqlConnection sqlConnection = new SqlConnection(conStr))
            {
                using (SqlCommand sqlcmd = new SqlCommand())
                {
                    try
                    {
                        sqlConnection.Open();
                        sqlcmd.Connection = sqlConnection;
                        sqlcmd.CommandType = CommandType.StoredProcedure;
                        sqlcmd.CommandText = sqltxt;
                        int tranret = sqlcmd.ExecuteNonQuery();
                        // true needs a positive affected-row count; a procedure that sets NOCOUNT
                        // ON reports -1, so it yields false even when it did its work.
                        ret = tranret > 0 ? true : false;
                    }
                    catch
                    {
                        // Any failure, including a failed connection open, is swallowed and
                        // reported only as false, so the cause is not available to the caller.
                        ret = false;
                    }

                }
            }
            return ret;
        }
        public static bool InsetDataToTemp(string sqlname, string sqlparam)
        {
            bool ret = false;
            using (SqlConnection sqlConnection = new SqlConnection(conStr))
            {
                using (SqlCommand sqlcmd = new SqlCommand())
                {
                    try
                    {
                        sqlConnection.Open();
                        sqlcmd.Connection = sqlConnection;
                        sqlcmd.CommandType = CommandType.StoredProcedure;
                        sqlcmd.CommandText = sqlname;
                        // The procedure must declare a parameter named @Sql; the declared size of
                        // 1024 limits the length of the value sent for it.
                        SqlParameter param = new SqlParameter("@Sql", SqlDbType.NVarChar, 1024);
                        param.Value = sqlparam;
                        sqlcmd.Parameters.Add(param);
                        int tranret = sqlcmd.ExecuteNonQuery();
                        // As in ProcDeleteData, a -1 count from NOCOUNT or a zero count both give
                        // false, and any exception is caught and also gives false.
                        ret = tranret > 0 ? true : false;
                    }
                    catch
                    {
                        ret = false;
                    }

                }
            }
            return ret;
        }
    }
}
