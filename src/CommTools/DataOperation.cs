using System;
using System.Collections.Generic;

namespace CommTools
{
    public static class DataOperation
    {
        public static object GetListData(string sql) { return null; }
        public static List<string> GetListDataWithStar(DateTime endDate, bool openAll, string sql) { return null; }
        public static List<string> GetSearchItemInfoFour(string sql, DateTime endDate, bool openAll, bool search, out string ser, out string fact, out string code, out string style) { ser = fact = code = style = ""; return null; }
        public static void GetItemInfo(string sql, out string adapter, out string diagram, out string itemId, out string notice, out string ver, out string endVer) { adapter = diagram = itemId = notice = ver = endVer = ""; }
        public static int GetExpireCount(DateTime endDate, string sql) { return 0; }
        public static void GetFaultCodesInfo(string sql, out string info1, out string info2) { info1 = info2 = ""; }
    }
}
