namespace DrariLin
{
    /// <summary>
    /// MCU 选择：厂商 -> 系列 -> 型号（MCU 表），界面与规则同 FrmThreeColumn
    /// </summary>
    public class FrmMcuList : FrmThreeColumn
    {
        public FrmMcuList()
        {
            table = "MCU";
            columnsCN = new[] { "厂商", "系列", "型号" };
            columnsEN = new[] { "factory", "series", "model" };
        }
    }
}
