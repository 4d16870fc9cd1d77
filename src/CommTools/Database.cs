namespace CommTools
{
    public static class Database
    {
        public static bool OpenDataBase(string connStr) { return false; }
        public static void CloseDataBase() { }
    }
}
