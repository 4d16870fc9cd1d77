/*
 * Runs the startup checks for a linked programmer device: a version check that may hand off to an
 * external updater, and a server licence check that may write renewed limits back to the device.
 * DeviceCheck calls CheckUpdate first and then compares hardware versions; either one may start
 * UpdateSoft.exe and kill the current process. ServiceCheck asks the server through Global.Client,
 * then calls WriteDevice. WriteDevice writes to the device through SpOpera and Operation and
 * refreshes Global.DevId, Global.HardVer, Global.OriginAuthInfo and Global.EndDate from the
 * device.
 */
using CommTools;
using DrariLin.Service;
using System;
using System.Windows.Forms;
using System.Diagnostics;
using DrariLin.Interaction;
using System.ServiceModel;

namespace DrariLin.WorkFlows
{
    public static class Flows
    {
        ///<summary>
        ///校验设备合法性
        ///</summary>
        ///<returns></returns>
        public static bool DeviceCheck()
        {
            Log.WriteLog("设备校验");
            // With no device linked, both version and server checks are skipped and startup goes
            // on.
            if (!Global.LinkDevice)
                return true;
            // No step here sets this to false, so every return path yields true; only the process
            // kill ends startup.
            bool ressult = true;
            try
            {
                // 校验客户端版本合法性  
                string file = "LC_Data\\upgradeData.dat";
                byte[] upgradeData = FileHandle.ReadFileData(file);
                byte[] subBytes = new byte[32];
                // This takes 32 bytes from offset 4, which is 16 UTF-16 characters. A file shorter
                // than 36 bytes throws here, and the catch below handles it.
                Buffer.BlockCopy(upgradeData, 4, subBytes, 0, 32);
                string fileVer = System.Text.Encoding.Unicode.GetString(subBytes);
                string[] temp = fileVer.Split('.');
                fileVer = temp[0];
                // This keeps the last four characters before the first dot and reads them as hex.
                // For example, "XY1A2B.bin" becomes "1A2B", which is 6699. Text shorter than four
                // characters throws.
                fileVer = fileVer.Substring(fileVer.Length - 4, 4);
                int fileHV = Convert.ToInt32(fileVer, 16);
                temp = Global.MinHardVer.Split('-');
                // Global.MinHardVer must have the form "min-max" in hex. For example, "0100-01FF"
                // gives 256 and 511. A missing '-' throws IndexOutOfRange.
                int minHV = Convert.ToInt32(temp[0], 16);
                int maxHV = Convert.ToInt32(temp[1], 16);
                // 优先检查升级文件
                Flows.CheckUpdate(fileHV);
                if (Global.HardVer < minHV || Global.HardVer > maxHV)
                {
                    // The device hardware is outside the range, but the local upgrade file fits
                    // it, so the device is updated from that file rather than by launching the
                    // external updater.
                    if (fileHV >= minHV && fileHV <= maxHV)//升级文件符合硬件要求
                    {
                        Tools.DeviceUpdate(true);
                        return ressult;
                    }
                    Dlg.ShowTips(Lang.LangSwitch("HardwareUpgrade_TIP"));
                    Log.WriteLog("启动更新");
                    string lang = CommonTools.ReadConfig("Lang");
                    // This pads to four uppercase hex digits. For example, HardVer 0x1A gives
                    // "00001A" and then "001A".
                    string ver = "0000" + Convert.ToString(Global.HardVer, 16).ToUpper();
                    ver = ver.Substring(ver.Length - 4, 4);
                    if (lang == "CN")
                    {
                        lang = "cn";
                    }
                    if (lang == "EN")
                    {
                        lang = "en";
                    }
                    // The arguments are a leading space, the language in lower case (other values
                    // pass through as read), the client version and the padded hardware version.
                    // This matches the argument line in CheckUpdate.
                    string arg = " " + lang + " " + CommonTools.ReadConfig("Version") + " " + ver;
                    Process.Start("UpdateSoft.exe", arg);
                    // The process ends here, so nothing after this runs when the updater is
                    // started.
                    Process.GetCurrentProcess().Kill();
                }
                return ressult;
            }
            catch (Exception ex)
            {
                // Any parse or read failure is only logged and still returns true.
                Log.WriteLog("设备校验时报错  " + ex.Message); 
                return ressult;
            }
        }
        public static void CheckUpdate(int fileVer)
        {
            Log.WriteLog("检查更新");
            try
            {
                string surl = CommonTools.ReadConfig("UpdateServer") + CommonTools.ReadConfig("CheckFile");
                string serverConfig = Tools.GetTxtFile(surl, "GB2312");
                // The server text must hold at least two '*'-separated fields, or indexing throws
                // into the catch; field 0 is the latest version.
                string[] temp = serverConfig.Split('*');
                string newVer = temp[0];
                string downloadAup = temp[1];
                string clientVer = CommonTools.ReadConfig("Version");
                string tipContent = "";
                bool updateFlag = false;
                // Both versions are turned into dates by adding the prefix "20" and replacing dots
                // with dashes. Only a strictly later server version sets the flag; equal versions
                // prompt nothing.
                if (Convert.ToDateTime(("20" + newVer).Replace(".", "-")) > Convert.ToDateTime(("20" + clientVer).Replace(".", "-")))
                {
                    updateFlag = true;
                    tipContent =Lang.LangSwitch("SoftUpdateVer_Tip")+ newVer + "\r\n";
                }
                if (updateFlag)
                {
                    tipContent += Lang.LangSwitch("AskUpdate_Tip");

                    FrmUpdateText frmUpdate = new FrmUpdateText(tipContent);
                    frmUpdate.ShowInTaskbar = false;
                    // The dialog is modal and blocks until the user answers; OK launches the
                    // updater with the same arguments as DeviceCheck.
                    frmUpdate.ShowDialog();
                    if (frmUpdate.DialogResult == DialogResult.OK)
                    {
                        Log.WriteLog("启动更新");
                        string lang = CommonTools.ReadConfig("Lang");
                        string ver = "0000" + Convert.ToString(Global.HardVer, 16).ToUpper();
                        ver = ver.Substring(ver.Length - 4, 4);
                        if (lang == "CN")
                        {
                            lang = "cn";
                        }
                        if (lang == "EN")
                        {
                            lang = "en";
                        }
                        string arg = " " + lang + " " + CommonTools.ReadConfig("Version") + " " + ver;
                        Process.Start("UpdateSoft.exe", arg);
                        Process.GetCurrentProcess().Kill();
                    }
                    // This is reached only when the user declines, because accepting kills the
                    // process first.
                    frmUpdate.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Network, split and date-parse failures are all only logged, so startup goes on
                // without an update.
                Log.WriteLog("检查更新时报错  "+ex.Message);
            }
        }

        ///<summary>
        ///检查器件的有效性
        ///</summary>
        ///<returns></returns>
        public static bool ServiceCheck()
        {
            Log.WriteLog("服务器校验");
            if (!Global.LinkDevice)
                return true;
            bool ressult = true;
            try
            {
                Global.Header.DevId = Global.DevId;
                byte[] countDateAuth = new byte[10];
                // The 10-byte block is built as follows: bytes 0–7 come from the 16-hex-digit
                // device id, and bytes 8–9 hold a random 16-bit value.
                Buffer.BlockCopy(CommonTools.StrToHexByte(Global.DevId), 0, countDateAuth, 0, 8);
                byte[] randomBytes = new byte[2];
                using (var rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
                {
                    rng.GetBytes(randomBytes);
                }
                // Taking the value modulo 65535 maps 65535 to 0. For example, the bytes 0x12 and
                // 0x34 give 4660, which is stored back as [8]=0x12 and [9]=0x34.
                int temp = ((randomBytes[0] << 8) | randomBytes[1]) % 65535;
                countDateAuth[8] = (byte)(temp >> 8);
                countDateAuth[9] = (byte)(temp & 0xFF);
                // The same random value goes in plain form in Param, next to the encrypted block
                // in PassWord.
                object[] parame = new object[3] {temp,
                CommonTools.ReadConfig("Version"),
                Global.DevId};
                // The password is the AES output as uppercase hex with the dashes removed.
                Global.Header.PassWord = BitConverter.ToString(AesHelper.AesEncrypt(countDateAuth, Global.key)).Replace("-", "");
                Global.Header.Param = parame;
                byte[] newCountDate = new byte[16];
                byte[] newOriginAuthInfo = new byte[16];
                // If Global.EndDate does not parse, the exception goes to the general catch, which
                // shows the link-error tip.
                DateTime endDate = Convert.ToDateTime(Global.EndDate);
                // The server writes Global.OpenAll directly; "1" means success, and any other
                // string is shown to the user as the message.
                var flag = Global.Client.GetDeviceServerState2(Global.Header, Global.DevId, endDate, Global.OriginAuthInfo, 0, out Global.OpenAll, out DrariLin.Service.DEV_STATE devState, out newCountDate, out newOriginAuthInfo);
                if (flag != "1")
                {
                    Global.IsActive = false;
                    Dlg.ShowTips(flag);
                    return false;
                }
                bool clickRet = false;
                switch (devState)
                {
                    case DEV_STATE.NoExist:
                        Dlg.ShowTips(Lang.LangSwitch("NoExist_Tip"));
                        Global.IsActive = false;
                        ressult = false;
                        break;
                    case DEV_STATE.NoAllowedActive:
                        Dlg.ShowTips(Lang.LangSwitch("NoAllowedActive_Tip"));
                        Global.IsActive = false;
                        ressult = false;
                        break;
                    // A blacklisted device is marked inactive but keeps the result true, so it
                    // still reaches the device write below.
                    case DEV_STATE.BlackList:
                        Dlg.ShowTips(Lang.LangSwitch("AbnormalDeviceStatus_Tip"));
                        Global.IsActive = false;
                        break;
                    // Activation goes through the register dialog and then a second query. Only a
                    // "1" reply restores the result, and clickRet marks this path so a success tip
                    // follows the write.
                    case DEV_STATE.NeedActive:
                        ressult = false;
                        clickRet = true;
                        FrmRegister frmRegister = new FrmRegister();
                        DialogResult register = frmRegister.ShowDialog();
                        frmRegister.Dispose();
                        if (register == DialogResult.OK)
                        {
                            flag = Global.Client.GetDeviceServerState2(Global.Header, Global.DevId, endDate, Global.OriginAuthInfo, 0, out Global.OpenAll, out devState, out newCountDate, out newOriginAuthInfo);
                            if (flag != "1")
                            {
                                Global.IsActive = false;
                                Dlg.ShowTips(flag);
                                break;
                            }
                            Global.IsActive = true;
                            ressult = true;
                            break;
                        }
                        Global.IsActive = false;
                        break;
                    case DEV_STATE.EncryptErr:
                        Dlg.ShowTips(Lang.LangSwitch("EncryptErr_Tip"));
                        // This returns at once, and the result is true.
                        return true;
                    case DEV_STATE.Normal:
                    case DEV_STATE.CountAndDate:
                    case DEV_STATE.Authorization:
                    case DEV_STATE.WriteAll:
                        break;
                    default:
                        Dlg.ShowTips(Lang.LangSwitch("UnknowState_Tip"));
                        break;
                }
                if (ressult)
                {
                    // The devState tested here is the one from the latest query, which after
                    // registration is the requery's state.
                    if (devState == DEV_STATE.WriteAll || devState == DEV_STATE.BlackList || devState == DEV_STATE.Authorization || devState == DEV_STATE.CountAndDate)
                    {
                        RetMsg comRet = WriteDevice(newCountDate, newOriginAuthInfo, devState);
                        if (comRet == RetMsg.OK)
                        {
                            Log.WriteLog("写入硬件成功");
                            // The server is told the write succeeded; any reply other than "1"
                            // turns the result false.
                            flag = Global.Client.DeviceWriteResults(Global.Header, Global.DevId, true);
                            if (flag == "1")
                            {
                                if (clickRet)
                                {
                                    Log.WriteLog("注册成功");
                                    Dlg.ShowTips(Lang.LangSwitch("RegisterSuccess_Tip"));
                                }
                            }
                            else
                            {
                                Dlg.ShowTips(flag);
                                ressult = false;
                            }
                        }
                        else
                        {
                            Log.WriteLog("写入硬件失败");
                            // The server's reply to a failed write is ignored. The tip uses the
                            // RetMsg name as the language key.
                            Global.Client.DeviceWriteResults(Global.Header, Global.DevId, false);
                            Dlg.ShowTips(Lang.LangSwitch(comRet.ToString()));
                            ressult = false;
                        }
                    }
                    else if (devState == DEV_STATE.EncryptErr)
                    {
                        Dlg.ShowTips(Lang.LangSwitch("EncryptErr_Tip"));
                        ressult = false;
                    }
                }
            }
            catch (EndpointNotFoundException)
            {
                Dlg.ShowTips(Lang.LangSwitch("LinkServiceErr_Tip"));
            }
            catch (Exception)
            {
                Dlg.ShowTips(Lang.LangSwitch("LinkServiceErr_Tip"));
            }
            // When the server cannot be reached, the catches show the tip and return whatever the
            // result holds at that point.
            return ressult;
        }
        /// <param name="countDate">到期时间和次数</param>
        /// <param name="auth">授权</param>
        public static RetMsg WriteDevice(byte[] countDate, byte[] auth, DEV_STATE state)
        {
            RetMsg comRet = RetMsg.OK;

            // For Authorization, none of these steps run, so the method returns OK without
            // touching the device.
            if (state == DEV_STATE.WriteAll || state == DEV_STATE.BlackList || state == DEV_STATE.CountAndDate)
            {
                //到期时间和次数
                Log.WriteLog("写入到期时间和次数");
                comRet = SpOpera.WriteEndDateCount(countDate);
                if (comRet != RetMsg.OK)
                {
                    return comRet;
                }
                
                // This re-reads the device identity into the shared globals, so DevId and HardVer
                // reflect the device after the write.
                comRet = Operation.ReadCOSInforPower(out Global.DevId ,out Global.BootVer,out Global.HardVer,out  Global.Status);
                if (comRet != RetMsg.OK)
                {
                    return comRet;
                }
                byte[] originAuthInfo = new byte[16];
                // The 16-byte end-date record read back replaces Global.OriginAuthInfo; it is then
                // decrypted to derive Global.EndDate.
                comRet = SpOpera.ReadEndDateCount(ref Global.OriginAuthInfo);
                if (comRet != RetMsg.OK)
                {
                    Dlg.ShowTips(Lang.LangSwitch(comRet.ToString()));
                    return comRet;
                }
                originAuthInfo = AesHelper.AesDecrypt(Global.OriginAuthInfo, Global.key);
                Global.EndDate = Tools.ParseDate(originAuthInfo);
                // This posts a message to the main window so it refreshes with the new end date.
                Tools.SendMessage(Global.MainHandle.ToInt32(),Global.MY_MSG_ModifyUI, 0, 0);
            }

            return comRet;
        }


     
    }
}
