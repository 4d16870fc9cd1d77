/*
 * Holds the single SQLite connection that DataOperation queries use. Conn is null whenever no
 * connection is open.
 */
using System;
using Mono.Data.Sqlite;

namespace CommTools
{
    /// <summary>
    /// 数据库连接（SQLite，启动时解密出的 LC_DB\data.mdb），打开后一直保持到关闭软件
    /// </summary>
    public static class Database
    {
        /// <summary>
        /// 当前打开的连接，DataOperation 的查询都走这个连接
        /// </summary>
        internal static SqliteConnection Conn;

        /// <summary>
        /// 打开数据库。文件不存在或不是数据库时打开失败，返回 false
        /// </summary>
        /// <param name="connStr">连接字符串（Global.ConnStr）</param>
        public static bool OpenDataBase(string connStr)
        {
            // Closing first means a second open replaces the earlier connection rather than
            // leaving it open.
            CloseDataBase();
            try
            {
                Conn = new SqliteConnection(connStr);
                Conn.Open();
                return true;
            }
            catch (Exception ex)
            {
                Log.WriteLog("打开数据库失败 " + ex.Message);
                // After a failed Open, this resets Conn to null, so null checks and later close
                // calls see no connection.
                CloseDataBase();
                return false;
            }
        }

        /// <summary>
        /// 关闭数据库，释放文件，之后 data.mdb 可以删除
        /// </summary>
        public static void CloseDataBase()
        {
            if (Conn == null)
                return;
            Conn.Close();
            Conn.Dispose();
            Conn = null;
        }
    }
}
