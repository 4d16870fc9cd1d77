/*
 * Runs device activation against the server in two independent steps: submitting contact details
 * and checking an activation code. Both handlers trim input and reject blanks before any network
 * call. They send Global.Header and Global.DevId with the request, log the attempt and treat the
 * reply "1" as success. An exception from either call is logged and turned into a generic
 * connection tip, so the dialog stays open for another try. Only a verified code closes it, with
 * DialogResult.OK.
 */
using CommTools;
using DrariLin.Interaction;
using System;
using System.Windows.Forms;

namespace DrariLin
{
    /// <summary>
    /// 设备激活：填写姓名、地址、电话、邮箱申请激活；输入激活码验证，成功返回 DialogResult.OK
    /// </summary>
    public partial class FrmRegister : Form
    {
        public FrmRegister()
        {
            InitializeComponent();
        }

        private void FrmRegister_Load(object sender, EventArgs e)
        {
            Text = Global.Title;
            lblName.Text = Lang.LangSwitch("lblName_reg");
            lblAddr.Text = Lang.LangSwitch("lblAddr_reg");
            lblPhone.Text = Lang.LangSwitch("lblPhone_reg");
            lblEmail.Text = Lang.LangSwitch("lblEmail_reg");
            lblCode.Text = Lang.LangSwitch("lblCode_reg");
            btnApply.Text = Lang.LangSwitch("btnApply_reg");
            btnVerify.Text = Lang.LangSwitch("btnVerify_reg");
        }

        /// <summary>
        /// 申请激活：四项都要填写，服务器返回 "1" 表示申请已提交，否则显示服务器的答复
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            string addr = txtAddr.Text.Trim();
            string phone = txtPhone.Text.Trim();
            string email = txtEmail.Text.Trim();
            // The values are trimmed first, so fields holding only spaces count as empty; phone
            // and email get no format check.
            if (name == "" || addr == "" || phone == "" || email == "")
            {
                Dlg.ShowTips(this, Lang.LangSwitch("EmptyField_Tip"));
                return;
            }
            try
            {
                Log.WriteLog("申请激活");
                string ret = Global.Client.ApplyActiveDevice(Global.Header, Global.DevId, name, addr, phone, email);
                // Any reply other than "1" is shown as is, so the server's own text reaches the
                // user without localization.
                Dlg.ShowTips(this, ret == "1" ? Lang.LangSwitch("ApplySent_Tip") : ret);
            }
            catch (Exception ex)
            {
                Log.WriteLog("申请激活时报错  " + ex.Message);
                // The exception message goes only to the log, and the user sees the localized tip
                // instead.
                Dlg.ShowTips(this, Lang.LangSwitch("LinkServiceErr_Tip"));
            }
        }

        /// <summary>
        /// 验证激活码：服务器返回 "1" 时关闭窗口（DialogResult.OK），否则显示服务器的答复
        /// </summary>
        private void btnVerify_Click(object sender, EventArgs e)
        {
            string code = txtCode.Text.Trim();
            if (code == "")
            {
                Dlg.ShowTips(this, Lang.LangSwitch("EmptyField_Tip"));
                return;
            }
            try
            {
                Log.WriteLog("验证激活码");
                string ret = Global.Client.VerifyActiveCode(Global.Header, Global.DevId, code);
                if (ret == "1")
                {
                    // Setting DialogResult closes the modal form, and the return skips the tip.
                    DialogResult = DialogResult.OK;
                    return;
                }
                Dlg.ShowTips(this, ret);
            }
            catch (Exception ex)
            {
                Log.WriteLog("验证激活码时报错  " + ex.Message);
                Dlg.ShowTips(this, Lang.LangSwitch("LinkServiceErr_Tip"));
            }
        }
    }
}
