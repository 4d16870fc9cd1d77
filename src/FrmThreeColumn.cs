/*
 * Lets the user pick one row of a table through three cascading list boxes. Choosing a type fills
 * the factories, and choosing a factory fills the models, each by a grouped SQL query limited to
 * enabled rows. Text in the search box switches to search mode: matching models are listed
 * directly, and the first two columns are back-filled from the selected model while the cascade
 * handlers stay idle. OK stores the three choices and the row's details in Global, then opens
 * FrmDetail. The table and column names are protected, so a subclass can point the same form at
 * another table.
 */
using CommTools;
using DrariLin.Interaction;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrariLin
{
    /// <summary>
    /// IC 选择：类型 -> 厂商 -> 型号（IC 表）；FrmMcuList 以同样的界面选 MCU 表。选中项存入
    /// Global.SecondList..FourthList，读写界面的保存名为 "IC_"/"MCU_" + Second_Third_Fourth
    /// </summary>
    public partial class FrmThreeColumn : Form
    {
        bool searchMode = false;  //是否搜索模式
        /// <summary>
        /// Base WHERE clause added to every query. Load widens it to also accept test-version rows
        /// when Global.isTest is set.
        /// </summary>
        string enabledFilter = "是否启用 = " + "'" + "是" + "'";
        /// <summary>
        /// 表名（也是标签键的后缀）与三个列表的中文、英文列名
        /// </summary>
        protected string table = "IC";
        protected string[] columnsCN = { "类型", "厂商", "型号" };
        protected string[] columnsEN = { "type", "factory", "model" };
        string type;                    //第一列
        string factory;                 //第二列
        string model;                   //第三列
        /// <summary>
        /// Name of the notes column fetched on OK. It switches to the English name together with
        /// the other column names.
        /// </summary>
        string notes = "注意事项";      //中文或英文

        public FrmThreeColumn()
        {
            InitializeComponent();
        }

        private void FrmThreeColumn_Load(object sender, EventArgs e)
        {
            try
            {
                if (Global.isTest)
                    enabledFilter = "(是否启用 = " + "'" + "是" + "'" + " or 是否启用 = '测试版')";

                this.Text = Lang.LangSwitch("FrmColumn_text");
                lblFirst.Text = Lang.LangSwitch("lblFirst_" + table);
                lblSecond.Text = Lang.LangSwitch("lblSecond_" + table);
                lblThird.Text = Lang.LangSwitch("lblThird_" + table);
                lblSelect.Text = Lang.LangSwitch("lblSelect_" + table);
                btnOK.Text = Lang.LangSwitch("btnOk");
                btnCancel.Text = Lang.LangSwitch("btnCancel");

                string[] columns = columnsCN;
                // Every query built after this point uses the English column names when Lang.CH_EN
                // is EN, so the column choice must be made before LoadFirst runs.
                if (Lang.CH_EN == "EN")
                {
                    columns = columnsEN;
                    notes = "notes";
                }
                type = columns[0];
                factory = columns[1];
                model = columns[2];

                // 上次的选择依次恢复，每个列表由上一个列表的选中事件填充
                LoadFirst();
                lstFirst.Text = Global.SecondList;
                lstSecond.Text = Global.ThirdList;
                lstThird.Text = Global.FourthList;
            }
            catch (Exception ex)
            {
                Dlg.ShowTips(ex.Message);
            }
        }

        private void LoadFirst()
        {
            string sel = String.Format("SELECT {0} FROM " + table + " WHERE " + enabledFilter + " GROUP BY {0}", type);
            // Binding the data source selects the first item, which raises SelectedIndexChanged
            // and refills the factory and model lists from it.
            lstFirst.DataSource = DataOperation.GetListData(sel);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!Global.LinkDevice)
            {
                Dlg.ShowTips(Lang.LangSwitch("NoDevice_Tip"));
                return;
            }

            if (!Global.IsActive)
            {
                Dlg.ShowTips(Lang.LangSwitch("Unauthorized_Tip"));
                return;
            }

            // The previous selection is cleared before any check. Pressing OK with no model, or
            // with a starred model, therefore leaves all four Global values empty.
            Global.FirstList = "";
            Global.SecondList = "";
            Global.ThirdList = "";
            Global.FourthList = "";

            if (lstThird.Text == "")
                return;

            // A ★ marks a model that GetListDataWithStar flagged against Global.EndDate. Such a
            // model is refused, and the dialog stays open.
            if (lstThird.Text.Contains("★"))
            {
                Dlg.ShowTips(Lang.LangSwitch("EndDate_tips"));
                return;
            }

            string ver = "";
            string endVer = "";

            Global.SecondList = lstFirst.Text;
            Global.ThirdList = lstSecond.Text;
            Global.FourthList = lstThird.Text;

            // Filters on type, factory and model together, each passed through
            // FrmFourColumn.SqlText before being placed inside the quotes.
            string sel = String.Format("SELECT 适配器,接线图,ID,{0},名称,版本 FROM " + table + " WHERE " + enabledFilter + " and {1}='{2}' and {3}='{4}' and {5}='{6}'", notes, type, FrmFourColumn.SqlText(Global.SecondList),
                                                                                factory, FrmFourColumn.SqlText(Global.ThirdList), model, FrmFourColumn.SqlText(Global.FourthList));
            // Fills Global.Adapter, Diagram, ItemID and Notice from the chosen row. The ver and
            // endVer values are read but not used here.
            DataOperation.GetItemInfo(sel, out Global.Adapter, out Global.Diagram, out Global.ItemID, out Global.Notice, out ver, out endVer);

            FrmDetail fr = new FrmDetail();
            fr.ShowInTaskbar = false;
            DialogResult detail = fr.ShowDialog();
            fr.Dispose();

            if (detail == DialogResult.OK)
            {
                // With DevVer 2 the hex editor opens modally on top of this form, and this form
                // stays open afterwards. Otherwise setting DialogResult closes this form with OK
                // for its caller.
                if (Global.DevVer == 2)
                {
                    FrmHexBox frmHexBox = new FrmHexBox();
                    frmHexBox.ShowInTaskbar = false;
                    frmHexBox.ShowDialog();
                    frmHexBox.Dispose();
                    return;
                }
                else
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //第一列选择事件
        private void lstFirst_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In search mode the lists are filled by hand, so the selection changes made there
            // must not rerun these queries.
            if (!searchMode)
            {
                string sel = String.Format("SELECT {0} FROM " + table + " WHERE " + enabledFilter + " and {1} = '{2}' GROUP BY {0}", factory, type, FrmFourColumn.SqlText(lstFirst.Text));
                lstSecond.DataSource = DataOperation.GetListData(sel);
            }
        }

        private void lstSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!searchMode)
            {
                string sel = String.Format("SELECT {0},版本 FROM " + table + " WHERE " + enabledFilter + " and {1}='{2}' and {3}='{4}' GROUP BY {0},版本", model, type, FrmFourColumn.SqlText(lstFirst.Text), factory, FrmFourColumn.SqlText(lstSecond.Text));
                // The query also selects 版本 so that GetListDataWithStar can mark each model
                // against EndDate, with OpenAll passed along.
                lstThird.DataSource = DataOperation.GetListDataWithStar(Convert.ToDateTime(Global.EndDate), Global.OpenAll, sel);
            }
        }

        /// <summary>
        /// 搜索模式下，前两列只显示所选型号（去掉★）的那一项
        /// </summary>
        private void lstThird_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (searchMode)
            {
                string ser = "";
                string fact = "";
                string code = "";
                string style = "";

                // The ★ is removed because it is only display text, not part of the stored model
                // name.
                string sel = String.Format("SELECT 版本,{0},{1},{2},{2} FROM " + table + " WHERE " + enabledFilter + " and {2} = '{3}'", type, factory, model, FrmFourColumn.SqlText(lstThird.Text.Replace("★", "")));
                DataOperation.GetSearchItemInfoFour(sel, Convert.ToDateTime(Global.EndDate), Global.OpenAll, searchMode, out ser, out fact, out code, out style);
                lstFirst.Items.Clear();
                lstSecond.Items.Clear();
                lstFirst.Items.Add(ser);
                lstSecond.Items.Add(fact);
                // Selecting index 0 makes lstFirst.Text and lstSecond.Text return these values
                // when OK reads them. Their SelectedIndexChanged handlers run but do nothing
                // because searchMode is true.
                lstFirst.SelectedIndex = 0;
                lstSecond.SelectedIndex = 0;
            }
        }

        private void lstThird_DoubleClick(object sender, EventArgs e)
        {
            btnOK.PerformClick();
        }

        private void tbSelect_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text counts as empty, so clearing the box returns to the cascading
            // lists through LoadFirst.
            if (tbSelect.Text.Trim() != "")
            {
                searchMode = true;
                MySearch();
            }
            else
            {
                searchMode = false;
                LoadFirst();
            }
        }

        /// <summary>
        /// 按型号模糊搜索，结果放入型号列表（新于到期日的带★）
        /// </summary>
        private void MySearch()
        {
            string sel = String.Format("SELECT {0},版本 FROM " + table + " WHERE " + enabledFilter + " and {0} like '%{1}%' GROUP BY {0},版本", model, FrmFourColumn.SqlText(tbSelect.Text.Trim()));
            List<string> ls = DataOperation.GetListDataWithStar(Convert.ToDateTime(Global.EndDate), Global.OpenAll, sel);

            // The data sources must be unbound before Items can change, because WinForms throws if
            // a bound list's Items collection is modified.
            lstFirst.DataSource = null;
            lstSecond.DataSource = null;
            lstThird.DataSource = null;
            lstFirst.Items.Clear();
            lstSecond.Items.Clear();
            lstThird.Items.Clear();

            // Sorting and then skipping strings already present shows each display text once. For
            // example, two version rows that both produce "AB12" appear as a single entry.
            ls.Sort();
            foreach (string str in ls)
            {
                if (!lstThird.Items.Contains(str))
                    lstThird.Items.Add(str);
            }

            // Selecting the first match back-fills the type and factory columns at once through
            // lstThird_SelectedIndexChanged. With no matches, all three lists stay empty.
            if (lstThird.Items.Count > 0)
                lstThird.SelectedIndex = 0;
        }

        private void FrmThreeColumn_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys before the focused control. KeyData equals Enter
            // only when no modifier key is held, so Ctrl+Enter does nothing here.
            if (e.KeyData == Keys.Escape)
                this.Close();
            else if (e.KeyData == Keys.Enter)
                btnOK.PerformClick();
        }
    }
}
