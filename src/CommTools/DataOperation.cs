/*
 * Runs SQL text on the shared Database.Conn and turns the rows into lists or out strings for the
 * UI, so OpenDataBase must have succeeded first. Query buffers every row before returning. Columns
 * are read by position, so each SQL must select them in the order its method expects. WithStar and
 * IsNewer compare a version column, parsed as a date, with the end date.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace CommTools
{
    /// <summary>
    /// 数据库查询（列表、项目信息、到期统计、故障码），使用 Database 打开的连接
    /// </summary>
    public static class DataOperation
    {
        /// <summary>
        /// 新增菜单的标记：版本晚于设备到期时间的项目
        /// </summary>
        private const string Star = "★";

        /// <summary>
        /// 列表数据：查询结果的第一列
        /// </summary>
        public static List<string> GetListData(string sql)
        {
            List<string> list = new List<string>();
            foreach (object[] row in Query(sql))
                list.Add(Convert.ToString(row[0]));
            return list;
        }

        /// <summary>
        /// 带★的列表数据：第一列为名称，第二列为版本。版本晚于到期时间的项目加★（OpenAll 时不加）
        /// </summary>
        public static List<string> GetListDataWithStar(DateTime endDate, bool openAll, string sql)
        {
            List<string> list = new List<string>();
            foreach (object[] row in Query(sql))
                list.Add(WithStar(Convert.ToString(row[0]), row[1], endDate, openAll));
            return list;
        }

        /// <summary>
        /// 搜索：查询的列依次为 版本、系列、厂商、编码、年款/芯片。
        /// 搜索模式（search）返回每个匹配行的编码；ser、fact、code、style 为第一个匹配行的系列、厂商、编码、年款/芯片，
        /// style 按到期时间加★。没有匹配时都为空
        /// </summary>
        public static List<string> GetSearchItemInfoFour(string sql, DateTime endDate, bool openAll, bool search, out string ser, out string fact, out string code, out string style)
        {
            // All outputs stay "" when the query returns no rows.
            ser = fact = code = style = "";
            List<string> codes = new List<string>();
            List<object[]> rows = Query(sql);
            if (rows.Count > 0)
            {
                ser = Convert.ToString(rows[0][1]);
                fact = Convert.ToString(rows[0][2]);
                code = Convert.ToString(rows[0][3]);
                // The star test uses column 0 (the version), not the style text shown. If that
                // version is after endDate and openAll is false, style gets ★ appended.
                style = WithStar(Convert.ToString(rows[0][4]), rows[0][0], endDate, openAll);
            }
            // When search is false the returned list is always empty, and only the out values
            // carry the result.
            if (search)
            {
                foreach (object[] row in rows)
                    codes.Add(Convert.ToString(row[3]));
            }
            return codes;
        }

        /// <summary>
        /// 项目信息：第一行的 适配器、接线图、ID、注意事项、名称、版本 依次输出到
        /// adapter、diagram、itemId、notice、ver（名称）、endVer（版本）。没有匹配时都为空
        /// </summary>
        public static void GetItemInfo(string sql, out string adapter, out string diagram, out string itemId, out string notice, out string ver, out string endVer)
        {
            adapter = diagram = itemId = notice = ver = endVer = "";
            List<object[]> rows = Query(sql);
            if (rows.Count == 0)
                return;
            // Only the first row is read; any further matches are ignored.
            adapter = Convert.ToString(rows[0][0]);
            diagram = Convert.ToString(rows[0][1]);
            itemId = Convert.ToString(rows[0][2]);
            notice = Convert.ToString(rows[0][3]);
            ver = Convert.ToString(rows[0][4]);
            endVer = Convert.ToString(rows[0][5]);
        }

        /// <summary>
        /// 到期后不能使用的项目数：第一列（版本）晚于到期时间的行数
        /// </summary>
        public static int GetExpireCount(DateTime endDate, string sql)
        {
            int count = 0;
            foreach (object[] row in Query(sql))
            {
                // The count ignores openAll, so it can be nonzero even when no star is shown.
                if (IsNewer(row[0], endDate))
                    count++;
            }
            return count;
        }

        /// <summary>
        /// 故障码说明：第一行的 Info1、Info2。没有记录时为空
        /// </summary>
        public static void GetFaultCodesInfo(string sql, out string info1, out string info2)
        {
            info1 = info2 = "";
            List<object[]> rows = Query(sql);
            if (rows.Count == 0)
                return;
            info1 = Convert.ToString(rows[0][0]);
            info2 = Convert.ToString(rows[0][1]);
        }

        private static string WithStar(string name, object version, DateTime endDate, bool openAll)
        {
            // With openAll true the name is returned unchanged and IsNewer is not evaluated.
            return !openAll && IsNewer(version, endDate) ? name + Star : name;
        }

        private static bool IsNewer(object version, DateTime endDate)
        {
            // The comparison is strict: a version equal to endDate is not newer, but one a day
            // later is. A value that does not parse as a date throws FormatException, so one bad
            // row aborts the whole call.
            return Convert.ToDateTime(Convert.ToString(version)) > endDate;
        }

        private static List<object[]> Query(string sql)
        {
            List<object[]> rows = new List<object[]>();
            using (SqliteCommand cmd = new SqliteCommand(sql, Database.Conn))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    // GetValues copies the current row into its own array, so rows stay valid
                    // after the reader is closed.
                    reader.GetValues(row);
                    rows.Add(row);
                }
            }
            return rows;
        }
    }
}
