using CommTools;
using DrariLin.Interaction;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace DrariLin
{
    public partial class FrmFourColumn : Form
    {
        private ToolTip toolTip = new ToolTip();
        /// <summary>
        /// True while the search box holds non-blank text. The first and second list handlers skip
        /// their cascade while this is true, so that lists filled by a search are not overwritten.
        /// It must be set before MySearch runs.
        /// </summary>
        bool searchMode = false;  //是否搜索模式
        /// <summary>
        /// This is a ready-made SQL condition that is pasted after WHERE in every query. Each query
        /// appends further conditions with " and ...", so this fragment must stay valid on its own.
        /// </summary>
        string enabledFilter = "是否启用 = " + "'" + "是" + "'";   //panduan shi fou keyong
        /// <summary>
        /// These five fields hold the database column names used in every query. Load sets them per
        /// flow style and language before the first query runs. Queries built before Load use these
        /// defaults.
        /// </summary>
        string series_module = "系列_模块";   //中文或英文
        string factory = "厂商";              //中文或英文
        string type_code = "车型_气囊编码_编码";   //中文或英文
        string style_chip = "年款_芯片型号";       //中文或英文
        string notes = "注意事项";                //中文或英文

        public FrmFourColumn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles every apostrophe so a value stays inside its quoted SQL literal; for example A'B
        /// becomes A''B. A null value stays null. Every list text and search term goes through this
        /// before it is formatted into a query.
        /// </summary>
        internal static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void FrmFourColumn_Load(object sender, EventArgs e)
        {
            try
            {
                if (Global.isTest) {
                    // The parentheses are needed because the fragment is followed by " and ...".
                    // Without them, the OR would bind looser than the ANDs, and the other filters
                    // would apply to only one side.
                    enabledFilter = "(是否启用 = " + "'" + "是" + "'" + " or 是否启用 = '测试版')";
                }

                if (Global.FlowStyle == FlowStyle.FICA)
                {
                    this.Text = Lang.LangSwitch("FrmColumn_text");
                    lblFirst.Text = Lang.LangSwitch("lblFirst_ODO");
                    lblSecond.Text = Lang.LangSwitch("lblSecond_ODO");
                    lblThird.Text = Lang.LangSwitch("lblThird_ODO");
                    lblFourth.Text = Lang.LangSwitch("lblFourth_ODO");
                    lblSelect.Text = Lang.LangSwitch("lblSelect_ODO");

                    btnOK.Text = Lang.LangSwitch("btnOk");
                    btnCancel.Text = Lang.LangSwitch("btnCancel");

                    // The English layout moves and widens the lists to fit the English column
                    // texts.
                    if (Lang.CH_EN == "EN")
                    {
                        lblFirst.Location = new Point(10, 9); 
                        lblSecond.Location = new Point(116, 9); 
                        lblThird.Location = new Point(296, 9); 
                        lblFourth.Location = new Point(606, 9);

                        lstFirst.Location = new Point(10, 37);
                        lstFirst.Width = 96;
                        lstSecond.Location = new Point(116, 37);
                        lstSecond.Width = 170;
                        lstThird.Location = new Point(296, 37);
                        lstThird.Width = 300;
                        lstFourth.Location = new Point(606, 37);
                        lstFourth.Width = 370;

                        series_module = "series";
                        factory = "factory";
                        type_code = "type";
                        style_chip = "style";
                        notes = "notes";
                    }
                    else 
                    {
                        series_module = "系列";   
                        factory = "厂商";         
                        type_code = "车型";   
                        style_chip = "年款";     
                        notes = "注意事项";
                    }
                    
                    // In this flow the first list is a fixed set of six entries, not a query
                    // result. Its text is compared with the series column, so the ODO table must
                    // hold these exact strings for the current language.
                    lstFirst.Items.Clear();

                    if (Lang.CH_EN == "EN")
                    {
                        lstFirst.Items.Add("Chinese"); //class
                        lstFirst.Items.Add("Asian");
                        lstFirst.Items.Add("American");
                        lstFirst.Items.Add("European");
                        lstFirst.Items.Add("Other");
                        lstFirst.Items.Add("Motorcycle");
                    }
                    else
                    {
                        lstFirst.Items.Add("国产车系"); //class
                        lstFirst.Items.Add("亚洲车系");
                        lstFirst.Items.Add("美洲车系");
                        lstFirst.Items.Add("欧洲车系");
                        lstFirst.Items.Add("其它车型");
                        lstFirst.Items.Add("摩托车");
                    }

                    // Moving from no selection to index 0 raises lstFirst_SelectedIndexChanged.
                    // The column-name fields above must already be set before this line.
                    lstFirst.SelectedIndex = 0;
                    string sel = String.Format("SELECT {0} FROM ODO WHERE " + enabledFilter + " and {1} = '{2}' GROUP BY {3}", factory, series_module, SqlText(lstFirst.Text), factory);
                    lstSecond.DataSource = DataOperation.GetListData(sel);
                    // Setting a ListBox's Text selects the matching item and raises
                    // SelectedIndexChanged. That cascade fills the next list, so the order First,
                    // Second, Third, Fourth matters. Each list must be filled before its saved
                    // text can match an item. If the text matches nothing, that list stays as
                    // loaded.
                    lstFirst.Text = Global.FirstList;
                    lstSecond.Text = Global.SecondList;
                    lstThird.Text = Global.ThirdList;
                    lstFourth.Text = Global.FourthList;
                }
                else if (Global.FlowStyle == FlowStyle.DD) 
                {
                    this.Text = Lang.LangSwitch("FrmColumn_text");
                    lblFirst.Text = Lang.LangSwitch("lblFirst_SRS");
                    lblSecond.Text = Lang.LangSwitch("lblSecond_SRS");
                    lblThird.Text = Lang.LangSwitch("lblThird_SRS");
                    lblFourth.Text = Lang.LangSwitch("lblFourth_SRS");
                    lblSelect.Text = Lang.LangSwitch("lblSelect_SRS");

                    btnOK.Text = Lang.LangSwitch("btnOk");
                    btnCancel.Text = Lang.LangSwitch("btnCancel");

                    if (Lang.CH_EN == "EN")
                    {
                        series_module = "series";
                        factory = "factory";
                        type_code = "code";
                        style_chip = "chip";
                        notes = "notes";
                    }
                    else
                    {
                        series_module = "系列";
                        factory = "厂商";
                        type_code = "气囊编码";
                        style_chip = "芯片型号";
                        notes = "注意事项";
                    }


                    // For this flow the first list comes from the table itself, with each series
                    // or module shown once.
                    string sel = String.Format("SELECT {0} FROM SRS WHERE " + enabledFilter + " GROUP BY {1}",series_module, series_module);
                    lstFirst.DataSource = DataOperation.GetListData(sel);
                    lstFirst.Text = Global.FirstList;
                    lstSecond.Text = Global.SecondList;
                    lstThird.Text = Global.ThirdList;
                    lstFourth.Text = Global.FourthList;
                }
                else if (Global.FlowStyle == FlowStyle.TD)
                {
                    this.Text = Lang.LangSwitch("FrmColumn_text");
                    lblFirst.Text = Lang.LangSwitch("lblFirst_ECU");
                    lblSecond.Text = Lang.LangSwitch("lblSecond_ECU");
                    lblThird.Text = Lang.LangSwitch("lblThird_ECU");
                    lblFourth.Text = Lang.LangSwitch("lblFourth_ECU");
                    lblSelect.Text = Lang.LangSwitch("lblSelect_ECU");

                    btnOK.Text = Lang.LangSwitch("btnOk");
                    btnCancel.Text = Lang.LangSwitch("btnCancel");

                    if (Lang.CH_EN == "EN")
                    {
                        lblFirst.Location = new Point(10, 9);   
                        lblSecond.Location = new Point(210, 9); 
                        lblThird.Location = new Point(370, 9);  
                        lblFourth.Location = new Point(650, 9);

                        lstFirst.Location = new Point(10, 37);
                        lstFirst.Width = 190;
                        lstSecond.Location = new Point(210, 37);
                        lstSecond.Width = 150;
                        lstThird.Location = new Point(370, 37);
                        lstThird.Width = 270;
                        lstFourth.Location = new Point(650, 37);
                        lstFourth.Width = 320;

                        series_module = "unit";
                        factory = "factory";
                        type_code = "code";
                        style_chip = "chip";
                        notes = "notes";
                    }
                    else
                    {
                        series_module = "模块";       
                        factory = "厂商";            
                        type_code = "编码";
                        style_chip = "芯片型号";     
                        notes = "注意事项";
                    }

                    string sel = String.Format("SELECT {0} FROM ECU WHERE " + enabledFilter + " GROUP BY {1}", series_module, series_module);
                    lstFirst.DataSource = DataOperation.GetListData(sel);
                    lstFirst.Text = Global.FirstList;
                    lstSecond.Text = Global.SecondList;
                    lstThird.Text = Global.ThirdList;
                    lstFourth.Text = Global.FourthList;
                }


            }
            catch (Exception ex)
            {
                // Any failure during loading is shown as a tip. The form stays open with whatever
                // lists were already filled.
                Dlg.ShowTips(ex.Message);
            }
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

            // The saved selection is cleared only after the device and activation checks pass.
            // When either check fails, the previous saved selection is kept. An empty fourth entry
            // then returns with the saved selection left blank.
            Global.FirstList = "";
            Global.SecondList = "";
            Global.ThirdList = "";
            Global.FourthList = "";

            if (lstFourth.Text == "")
                return;

            // The fourth list is filled by GetListDataWithStar, which receives Global.EndDate and
            // Global.OpenAll. Entries containing ★ are refused with the end-date tip.
            if (lstFourth.Text.Contains("★"))
            {
                Dlg.ShowTips(Lang.LangSwitch("EndDate_tips"));
                return;
            }

            string ver = "";
            string endVer = "";

            // The choice is stored in Global before the query because the query reads these
            // values. Load also restores them the next time this form opens.
            Global.FirstList = lstFirst.Text;
            Global.SecondList = lstSecond.Text;
            Global.ThirdList = lstThird.Text;
            Global.FourthList = lstFourth.Text;

            if (Global.FlowStyle == FlowStyle.FICA) 
            {
                // The argument order differs from the list order. The pairs are series and First,
                // type/code and Third, factory and Second, and style/chip and Fourth.
                string sel = String.Format("SELECT 适配器,接线图,ID,{0},名称,版本 FROM ODO WHERE " + enabledFilter + " and {1}='{2}' and {3}='{4}' and {5}='{6}' and {7}='{8}'", notes, series_module, SqlText(Global.FirstList), 
                                                                                    type_code, SqlText(Global.ThirdList), factory, SqlText(Global.SecondList), style_chip, SqlText(Global.FourthList));
                // The item's adapter, diagram, ID and notice are written directly into Global for
                // FrmDetail to use.
                DataOperation.GetItemInfo(sel, out Global.Adapter, out Global.Diagram, out Global.ItemID, out Global.Notice, out ver, out endVer);
            }
            else if (Global.FlowStyle == FlowStyle.DD) 
            {
                string sel = String.Format("SELECT 适配器,接线图,ID,{0},名称,版本 FROM SRS WHERE " + enabledFilter + " and {1}='{2}' and {3}='{4}' and {5}='{6}' and {7}='{8}'", notes, series_module, SqlText(Global.FirstList), 
                                                                                    type_code, SqlText(Global.ThirdList), factory, SqlText(Global.SecondList), style_chip, SqlText(Global.FourthList));
                DataOperation.GetItemInfo(sel, out Global.Adapter, out Global.Diagram, out Global.ItemID, out Global.Notice, out ver, out endVer);
            }
            else if (Global.FlowStyle == FlowStyle.TD) 
            {
                string sel = String.Format("SELECT 适配器,接线图,ID,{0},名称,版本 FROM ECU WHERE " + enabledFilter + " and {1}='{2}' and {3}='{4}' and {5}='{6}' and {7}='{8}'", notes, series_module, SqlText(Global.FirstList), 
                                                                                    type_code, SqlText(Global.ThirdList), factory, SqlText(Global.SecondList), style_chip, SqlText(Global.FourthList));
                DataOperation.GetItemInfo(sel, out Global.Adapter, out Global.Diagram, out Global.ItemID, out Global.Notice, out ver, out endVer);
            }

            FrmDetail fr = new FrmDetail();
            fr.ShowInTaskbar = false;
            DialogResult detail = fr.ShowDialog();
            fr.Dispose();

            if (detail == DialogResult.OK) {
                // When DevVer is 2, the hex editor opens and this form stays open, because
                // DialogResult is not set. In every other case, setting DialogResult to OK closes
                // this modal form.
                if (Global.DevVer == 2) {
                    FrmHexBox frmHexBox = new FrmHexBox();
                    frmHexBox.ShowInTaskbar = false;
                    frmHexBox.ShowDialog();
                    frmHexBox.Dispose();
                    return;
                } else {
                    DialogResult = DialogResult.OK;
                }               
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmFourColumn_KeyUp(object sender, KeyEventArgs e)
        {

        }

        //车系选择事件
        private void lstFirst_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In search mode the second list is left as the search filled it.
            if (Global.FlowStyle == FlowStyle.FICA && !searchMode)
            {
                // GROUP BY on the selected column yields each maker only once for the chosen
                // category.
                string sel = String.Format("SELECT {0} FROM ODO WHERE " + enabledFilter + " and {1} = '{2}' GROUP BY {3}", factory, series_module, SqlText(lstFirst.Text), factory);
                lstSecond.DataSource = DataOperation.GetListData(sel);
            }
            else if (Global.FlowStyle == FlowStyle.DD && !searchMode)
            {
                string sel = String.Format("SELECT {0} FROM SRS WHERE " + enabledFilter + " and {1} = '{2}' GROUP BY {3}", factory, series_module, SqlText(lstFirst.Text), factory);
                lstSecond.DataSource = DataOperation.GetListData(sel);
            }
            else if (Global.FlowStyle == FlowStyle.TD && !searchMode)
            {
                string sel = String.Format("SELECT {0} FROM ECU WHERE " + enabledFilter + " and {1} = '{2}' GROUP BY {3}", factory, series_module, SqlText(lstFirst.Text), factory);
                lstSecond.DataSource = DataOperation.GetListData(sel);
            }
        }

        private void lstSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Global.FlowStyle == FlowStyle.FICA && !searchMode)
            {
                // The third list holds distinct type/code values for the chosen first and second
                // entries.
                string sel = String.Format("SELECT {0} FROM ODO WHERE " + enabledFilter + " and {1}='{2}' and {3}='{4}' GROUP BY {5}", type_code, series_module, SqlText(lstFirst.Text), factory, SqlText(lstSecond.Text), type_code);
                lstThird.DataSource = DataOperation.GetListData(sel);
            }
            else if (Global.FlowStyle == FlowStyle.DD && !searchMode)
            {
                string sel = String.Format("SELECT {0} FROM SRS WHERE " + enabledFilter + " and {1}='{2}' and {3}='{4}' GROUP BY {5}", type_code, series_module, SqlText(lstFirst.Text), factory, SqlText(lstSecond.Text), type_code);
                lstThird.DataSource = DataOperation.GetListData(sel);
            }
            else if (Global.FlowStyle == FlowStyle.TD && !searchMode)
            {
                string sel = String.Format("SELECT {0} FROM ECU WHERE " + enabledFilter + " and {1}='{2}' and {3}='{4}' GROUP BY {5}", type_code, series_module, SqlText(lstFirst.Text), factory, SqlText(lstSecond.Text), type_code);
                lstThird.DataSource = DataOperation.GetListData(sel);
            }
        }

        private void lstThird_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In search mode each code picked here is looked up again by an exact match. The first
            // two lists are reduced to the single series and factory reported for it, and the
            // fourth list is then rebuilt from those three values.
            if (Global.FlowStyle == FlowStyle.FICA)
            {
                if (searchMode)
                {
                    string ser = "";
                    string fact = "";
                    string code = "";
                    string style = "";

                    // The picked code is saved immediately, because the exact-match query below
                    // reads it from Global.
                    Global.ThirdList = lstThird.Text;

                    string sel2 = String.Format("SELECT 版本,{0},{1},{2},{3} FROM ODO WHERE " + enabledFilter + " and {4} = '{5}'", series_module, factory, type_code, style_chip, type_code, SqlText(Global.ThirdList));
                    DataOperation.GetSearchItemInfoFour(sel2, Convert.ToDateTime(Global.EndDate), Global.OpenAll, searchMode, out ser, out fact, out code, out style);
                    lstFirst.Items.Clear();
                    lstSecond.Items.Clear();
                    lstFirst.Items.Add(ser);
                    lstSecond.Items.Add(fact);
                    // These selections raise the first and second list handlers, but searchMode is true,
                    // so lstThird is not reloaded.
                    lstFirst.SelectedIndex = 0;
                    lstSecond.SelectedIndex = 0;

                    string sel = String.Format("SELECT {0},版本 FROM ODO WHERE " + enabledFilter 
                        + " and {1}='{2}' and {3}='{4}' and {5}='{6}' GROUP BY {7},版本", style_chip, series_module, SqlText(lstFirst.Text), factory, SqlText(lstSecond.Text), type_code, SqlText(lstThird.Text), style_chip);
                    List<string> ls2 = DataOperation.GetListDataWithStar(Convert.ToDateTime(Global.EndDate), Global.OpenAll, sel);
                    // The binding is dropped so Items can be cleared and filled by hand, with
                    // duplicate entries skipped.
                    lstFourth.DataSource = null;
                    lstFourth.Items.Clear();
                    if (ls2.Count > 0)
                    {
                        foreach (string str in ls2)
                        {
                            if (!lstFourth.Items.Contains(str))
                            {
                                lstFourth.Items.Add(str);
                            }
                        }

                        lstFourth.SelectedIndex = 0;
                    }
                    else
                    {
                        // A blank entry keeps SelectedIndex 0 valid when nothing matches. Pressing
                        // OK on that blank entry returns without opening details.
                        lstFourth.Items.Add("");
                        lstFourth.SelectedIndex = 0;
                    }

                }
                else {
                    string sel = String.Format("SELECT {0},版本 FROM ODO WHERE " + enabledFilter + " and {1}='{2}' and {3}='{4}' and {5}='{6}' GROUP BY {7},版本", style_chip, series_module, SqlText(lstFirst.Text), factory, SqlText(lstSecond.Text), type_code, SqlText(lstThird.Text), style_chip);
                    // Outside search mode the fourth list is rebound to the query result each time
                    // the third selection changes.
                    lstFourth.DataSource = DataOperation.GetListDataWithStar(Convert.ToDateTime(Global.EndDate), Global.OpenAll, sel);
                }
            }
            else if (Global.FlowStyle == FlowStyle.DD)
            {
                if (searchMode)
                {
                    string ser = "";
                    string fact = "";
                    string code = "";
                    string style = "";

                    Global.ThirdList = lstThird.Text;

                    string sel2 = String.Format("SELECT 版本,{0},{1},{2},{3} FROM SRS WHERE " + enabledFilter + " and {4} = '{5}'", series_module, factory, type_code, style_chip, type_code, SqlText(Global.ThirdList));
                    DataOperation.GetSearchItemInfoFour(sel2, Convert.ToDateTime(Global.EndDate), Global.OpenAll, searchMode, out ser, out fact, out code, out style);
                    lstFirst.Items.Clear();
                    lstSecond.Items.Clear();
                    lstFirst.Items.Add(ser);
                    lstSecond.Items.Add(fact);
                    lstFirst.SelectedIndex = 0;
                    lstSecond.SelectedIndex = 0;

                    string sel = String.Format("SELECT {0},版本 FROM SRS WHERE " + enabledFilter
                        + " and {1}='{2}' and {3}='{4}' and {5}='{6}' GROUP BY {7},版本", style_chip, series_module, SqlText(lstFirst.Text), factory, SqlText(lstSecond.Text), type_code, SqlText(lstThird.Text), style_chip);
                    List<string> ls2 = DataOperation.GetListDataWithStar(Convert.ToDateTime(Global.EndDate), Global.OpenAll, sel);
                    lstFourth.DataSource = null;
                    lstFourth.Items.Clear();
                    if (ls2.Count > 0)
                    {
                        foreach (string str in ls2)
                        {
                            if (!lstFourth.Items.Contains(str))
                            {
                                lstFourth.Items.Add(str);
                            }
                        }

                        lstFourth.SelectedIndex = 0;
                    }
                    else
                    {
                        lstFourth.Items.Add("");
                        lstFourth.SelectedIndex = 0;
                    }
                }
                else {
                    string sel = String.Format("SELECT {0},版本 FROM SRS WHERE " + enabledFilter + " and {1}='{2}' and {3}='{4}' and {5}='{6}' GROUP BY {7},版本", style_chip, series_module, SqlText(lstFirst.Text), factory, SqlText(lstSecond.Text), type_code, SqlText(lstThird.Text), style_chip);
                    lstFourth.DataSource = DataOperation.GetListDataWithStar(Convert.ToDateTime(Global.EndDate), Global.OpenAll, sel);
                }


            }
            else if (Global.FlowStyle == FlowStyle.TD)
            {
                if (searchMode)
                {
                    string ser = "";
                    string fact = "";
                    string code = "";
                    string style = "";

                    Global.ThirdList = lstThird.Text;

                    string sel2 = String.Format("SELECT 版本,{0},{1},{2},{3} FROM ECU WHERE " + enabledFilter + " and {4} = '{5}'", series_module, factory, type_code, style_chip, type_code, SqlText(Global.ThirdList));
                    DataOperation.GetSearchItemInfoFour(sel2, Convert.ToDateTime(Global.EndDate), Global.OpenAll, searchMode, out ser, out fact, out code, out style);
                    lstFirst.Items.Clear();
                    lstSecond.Items.Clear();
                    lstFirst.Items.Add(ser);
                    lstSecond.Items.Add(fact);
                    lstFirst.SelectedIndex = 0;
                    lstSecond.SelectedIndex = 0;

                    string sel = String.Format("SELECT {0},版本 FROM ECU WHERE " + enabledFilter
                        + " and {1}='{2}' and {3}='{4}' and {5}='{6}' GROUP BY {7},版本", style_chip, series_module, SqlText(lstFirst.Text), factory, SqlText(lstSecond.Text), type_code, SqlText(lstThird.Text), style_chip);
                    List<string> ls2 = DataOperation.GetListDataWithStar(Convert.ToDateTime(Global.EndDate), Global.OpenAll, sel);
                    lstFourth.DataSource = null;
                    lstFourth.Items.Clear();
                    if (ls2.Count > 0)
                    {
                        foreach (string str in ls2)
                        {
                            if (!lstFourth.Items.Contains(str))
                            {
                                lstFourth.Items.Add(str);
                            }
                        }

                        lstFourth.SelectedIndex = 0;
                    }
                    else
                    {
                        lstFourth.Items.Add("");
                        lstFourth.SelectedIndex = 0;
                    }
                }
                else {
                    string sel = String.Format("SELECT {0},版本 FROM ECU WHERE " + enabledFilter + " and {1}='{2}' and {3}='{4}' and {5}='{6}' GROUP BY {7},版本", style_chip, series_module, SqlText(lstFirst.Text), factory, SqlText(lstSecond.Text), type_code, SqlText(lstThird.Text), style_chip);
                    lstFourth.DataSource = DataOperation.GetListDataWithStar(Convert.ToDateTime(Global.EndDate), Global.OpenAll, sel);
                }

                
            }

        }

        private void lstFourth_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A double-click runs the same checks and steps as the OK button.
        /// </summary>
        private void lstFourth_DoubleClick(object sender, EventArgs e)
        {
            btnOK.PerformClick();
        }

        private void tbSelect_TextChanged(object sender, EventArgs e)
        {
            if (Global.FlowStyle == FlowStyle.FICA)
            {
                // Text made only of spaces counts as empty and leaves search mode.
                if (tbSelect.Text.Trim() != "")
                {
                    searchMode = true;

                    MySearch();
                }
                else
                {
                    searchMode = false;
                    // Restoring the six fixed entries and selecting the first one runs the normal
                    // cascade again, because searchMode is false at that point.
                    lstFirst.Items.Clear();

                    if (Lang.CH_EN == "EN")
                    {
                        lstFirst.Items.Add("Chinese"); //class
                        lstFirst.Items.Add("Asian");
                        lstFirst.Items.Add("American");
                        lstFirst.Items.Add("European");
                        lstFirst.Items.Add("Other");
                        lstFirst.Items.Add("Motorcycle");
                    } else {
                        lstFirst.Items.Add("国产车系"); //class
                        lstFirst.Items.Add("亚洲车系");
                        lstFirst.Items.Add("美洲车系");
                        lstFirst.Items.Add("欧洲车系");
                        lstFirst.Items.Add("其它车型");
                        lstFirst.Items.Add("摩托车");
                    }
                    lstFirst.SelectedIndex = 0;
                }
            }
            else if (Global.FlowStyle == FlowStyle.DD)
            {
                if (tbSelect.Text.Trim() != "")
                {
                    searchMode = true;

                    MySearch();
                }
                else
                {
                    searchMode = false;
                    // Rebinding the first list restores the full set of distinct series or modules
                    // in this flow.
                    string sel = String.Format("SELECT {0} FROM SRS WHERE " + enabledFilter + " GROUP BY {1}", series_module, series_module);
                    lstFirst.DataSource = DataOperation.GetListData(sel);
                }
            }
            else if (Global.FlowStyle == FlowStyle.TD)
            {
                if (tbSelect.Text.Trim() != "")
                {
                    searchMode = true;

                    MySearch();
                }
                else
                {
                    searchMode = false;
                    string sel = String.Format("SELECT {0} FROM ECU WHERE " + enabledFilter + " GROUP BY {1}", series_module, series_module);
                    lstFirst.DataSource = DataOperation.GetListData(sel);
                }
            }

        }

        private void MySearch()
        {
            if (Global.FlowStyle == FlowStyle.FICA)
            {
                string sel = String.Format("SELECT 版本,{0},{1},{2},{3} FROM ODO WHERE " + enabledFilter + " and {4} like '%{5}%'", series_module, factory, type_code, style_chip, type_code, SqlText(tbSelect.Text.Trim()));

                string ser = "";
                string fact = "";
                string code = "";
                string style = "";

                // The search matches by substring in the type/code column; for example, "ab"
                // matches "xaby". The out values give the series, factory, code and style that the
                // method reports for this search.
                List<string> ls = DataOperation.GetSearchItemInfoFour(sel,Convert.ToDateTime(Global.EndDate), Global.OpenAll, true, out ser, out fact, out code, out style);

                #region 加载
                // DataSource must be set to null before Items.Clear. WinForms does not allow the
                // Items collection to be changed while a data source is bound.
                lstFirst.DataSource = null;
                lstSecond.DataSource = null;
                lstThird.DataSource = null;
                lstFourth.DataSource = null;

                lstFirst.Items.Clear();
                lstSecond.Items.Clear();
                lstThird.Items.Clear();
                lstFourth.Items.Clear();
                // The codes are sorted and de-duplicated into the third list. If the search finds
                // nothing, the code returned through the out parameter is added instead. This
                // means the third list always has one item, so SelectedIndex 0 below is valid.
                ls.Sort();
                foreach (string str in ls)
                {
                    if (!lstThird.Items.Contains(str))
                    {
                        lstThird.Items.Add(str);
                    }
                }

                lstFirst.Items.Add(ser);
                lstSecond.Items.Add(fact);

                if (ls.Count == 0)
                {
                    lstThird.Items.Add(code);
                }

                // Selecting the third item below raises lstThird_SelectedIndexChanged. Because
                // searchMode is true, that handler clears the fourth list and refills it for the
                // selected code, replacing this entry.
                lstFourth.Items.Add(style);

                // Because searchMode is already true, these selections do not trigger the first and
                // second list cascades.
                lstFirst.SelectedIndex = 0;
                lstSecond.SelectedIndex = 0;
                lstThird.SelectedIndex = 0;
                #endregion
            }
            else if (Global.FlowStyle == FlowStyle.DD)
            {
                string sel = String.Format("SELECT 版本,{0},{1},{2},{3} FROM SRS WHERE " + enabledFilter + " and {4} like '%{5}%'", series_module, factory, type_code, style_chip, type_code, SqlText(tbSelect.Text.Trim()));

                string ser = "";
                string fact = "";
                string code = "";
                string style = "";

                List<string> ls = DataOperation.GetSearchItemInfoFour(sel, Convert.ToDateTime(Global.EndDate), Global.OpenAll, true, out ser, out fact, out code, out style);

                #region 加载
                lstFirst.DataSource = null;
                lstSecond.DataSource = null;
                lstThird.DataSource = null;
                lstFourth.DataSource = null;

                lstFirst.Items.Clear();
                lstSecond.Items.Clear();
                lstThird.Items.Clear();
                lstFourth.Items.Clear();
                ls.Sort();
                foreach (string str in ls)
                {
                    if (!lstThird.Items.Contains(str))
                    {
                        lstThird.Items.Add(str);
                    }
                }

                lstFirst.Items.Add(ser);
                lstSecond.Items.Add(fact);

                if (ls.Count == 0)
                {
                    lstThird.Items.Add(code);
                }

                lstFourth.Items.Add(style);

                lstFirst.SelectedIndex = 0;
                lstSecond.SelectedIndex = 0;
                lstThird.SelectedIndex = 0;
                #endregion
            }
            else if (Global.FlowStyle == FlowStyle.TD)
            {
                string sel = String.Format("SELECT 版本,{0},{1},{2},{3} FROM ECU WHERE " + enabledFilter + " and {4} like '%{5}%'", series_module, factory, type_code, style_chip, type_code, SqlText(tbSelect.Text.Trim()));

                string ser = "";
                string fact = "";
                string code = "";
                string style = "";

                List<string> ls = DataOperation.GetSearchItemInfoFour(sel,Convert.ToDateTime(Global.EndDate), Global.OpenAll, true, out ser, out fact, out code, out style);

                #region 加载
                lstFirst.DataSource = null;
                lstSecond.DataSource = null;
                lstThird.DataSource = null;
                lstFourth.DataSource = null;

                lstFirst.Items.Clear();
                lstSecond.Items.Clear();
                lstThird.Items.Clear();
                lstFourth.Items.Clear();
                ls.Sort();
                foreach (string str in ls)
                {
                    if (!lstThird.Items.Contains(str))
                    {
                        lstThird.Items.Add(str);
                    }
                }

                lstFirst.Items.Add(ser);
                lstSecond.Items.Add(fact);

                if (ls.Count == 0)
                {
                    lstThird.Items.Add(code);
                }

                lstFourth.Items.Add(style);

                lstFirst.SelectedIndex = 0;
                lstSecond.SelectedIndex = 0;
                lstThird.SelectedIndex = 0;
                #endregion
            }
        }

        /// <summary>
        /// This handler draws items for all four lists, which are owner-drawn. The background is
        /// filled first so that old text does not show through. Index is -1 when a list has no
        /// items, so only the background and focus rectangle are drawn then.
        /// </summary>
        private void lstFirst_DrawItem(object sender, DrawItemEventArgs e)
        {
            using (SolidBrush back = new SolidBrush(e.BackColor))
                e.Graphics.FillRectangle(back, e.Bounds);
            if (e.Index >= 0)
            {
                using (StringFormat sf = new StringFormat())
                using (SolidBrush fore = new SolidBrush(e.ForeColor))
                {
                    sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(),
                e.Font, fore, e.Bounds, sf);
                }
            }
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// KeyPreview is on, so Enter triggers OK and Escape closes the form even while focus is in
        /// the search box or a list.
        /// </summary>
        private void FrmFourColumn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                this.Close();

            else if (e.KeyData == Keys.Enter)
            {
                btnOK.PerformClick();
            }
        }

        private void lstFourth_MouseMove(object sender, MouseEventArgs e)
        {
            int hoverIndex = lstFourth.IndexFromPoint(e.Location);

            if (hoverIndex >= 0)
            {
                string txt = lstFourth.Items[hoverIndex].ToString();
                toolTip.Show(txt, lstFourth, e.Location);
            }
            else
                toolTip.Hide(lstFourth);
        }
    }
}
