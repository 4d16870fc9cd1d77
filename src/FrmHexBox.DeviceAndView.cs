using DrariLin.Interaction;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Be.Windows.Forms;
using DrariLin.WorkFlows;
using CommTools;

namespace DrariLin
{
    public partial class FrmHexBox : Form
    {
        #region 基本操作
        /// <summary>
        /// Shared preparation before a read or write. The steps run in a fixed order: open the
        /// device, read firmware info, check the licence token, switch mode, get authorisation,
        /// power on, optionally check the adapter and set VDD, read device info, then optionally
        /// check the chip. The first failure is returned. The target is powered off only on
        /// failures after power-on. On success it is left powered. type 0 also writes progress
        /// tips. read_write picks where the key comes from: 0 gives all 0xFF, 1 takes it from
        /// mWriteData.
        /// </summary>
        public RetMsg BasicOperation(
           IWin32Window owner,
           uint nChipType,
           bool bCheck,
           int type, //0 只升级计数   1.计数器升级+插入卡和声音 
           int read_write //0. 不加载文件 直接写
           )
        {
            Log.WriteLog("读写器件前的基本操作");

            RetMsg msg = RetMsg.ECNoErr;
            byte[] response = null;
            //1.连接设备
            if (!SpOpera.FT_IsOpen())
            {
                msg = Operation.DeviceOpen();
            }
            // If the device was already open, msg is still ECNoErr here. Any open failure is
            // reported as ECTimeOut, so the code returned by DeviceOpen is lost.
            if (msg != RetMsg.ECNoErr)
            {
                return RetMsg.ECTimeOut;
            }

            //2.读取设备固件版本   消息状态
            string devId = "";
            msg = Operation.ReadCOSInforPower(out devId, out Global.BootVer, out Global.HardVer, out Global.Status);
            if (msg != RetMsg.ECNoErr)
            {
                return msg;
            }
            Global.DevId = devId;

            //3.读取加密密文
            msg = SpOpera.ReadEndDateCount(ref Global.OriginAuthInfo);
            if (msg != RetMsg.ECNoErr)
            {
                return msg;
            }
            byte[] bToken = new byte[16];
            bToken = AesHelper.AesDecrypt(Global.OriginAuthInfo, Global.key);
            // Byte 6 of the decrypted token must be 0xC5. Otherwise DevId is set to the all-F
            // placeholder so later code does not keep the previous id. The token must hold at
            // least 7 bytes, or the indexing throws, and nothing here catches it.
            if (bToken[6] != 0xC5)
            {
                Global.DevId = "FFFFFFFFFFFFFFFF";
                return RetMsg.ECCheckFailed;
            }
            // A zero in byte 2 stops the flow before EndDate is updated, so the main window keeps
            // its old date.
            if (bToken[2] == 0)
            {
                return RetMsg.ECOffline;
            }
            Global.EndDate = Tools.ParseDate(bToken);
            // Sent only after EndDate is set, so the main window redraws the new value.
            Tools.SendMessage(Global.MainHandle.ToInt32(), Global.MY_MSG_ModifyUI, 0, 0);//修改主窗口的时间显示

            //4.进Boot模式 切换进入Boot 模式
            if (Global.Status == 181)
            {
                msg = Operation.SwitchDeviceStatus();
                if (msg != RetMsg.ECNoErr)
                {
                    return msg;
                }
            }
            //5.获取授权
            msg = Operation.GetAuthorInfo();
            if (msg != RetMsg.ECNoErr)
            {
                return msg;
            }

            //6.上电
            msg = Operation.PowerOnDevice(nChipType);
            if (msg != RetMsg.ECNoErr)
            {
                return msg;
            }
            // Chips in mSetVoltageChipTypes go through an adapter. After power-on, wait 500 ms before
            // its info can be read.
            if (mSetVoltageChipTypes.Contains(nChipType))
            {
                //6.5  IMMO待机状态   适配器是否需要升级
                System.Threading.Thread.Sleep(500);

                byte[] arrAdapterInfo = new byte[16];
                msg = SpOpera.GetDecryptAdapterInfo(ref arrAdapterInfo);
                if (msg != RetMsg.ECNoErr)
                {
                    Operation.PowerOffDevice();//断电
                    return msg;
                }
                byte[] arrAdapterAppNo = new byte[2];
                byte[] arrSN = new byte[8];
                // Adapter info layout: bytes 0–7 are the serial number and bytes 10–11 are the
                // application number. Both are shown as hex strings.
                Buffer.BlockCopy(arrAdapterInfo, 0, arrSN, 0, 8);

                Buffer.BlockCopy(arrAdapterInfo, 10, arrAdapterAppNo, 0, 2);
                string adapterAppNo = CommonTools.ByteToHexStr(arrAdapterAppNo);
                string adapterSN = CommonTools.ByteToHexStr(arrSN);
                if (type == 0)
                    MessageTips(Lang.LangSwitch("AdapterInfo_TIP").Replace("XXXXXX", adapterSN).Replace("XXXX", adapterAppNo), true);
                string str_Adapter = mAdapterAppNo;
                // This is a plain string comparison, so mAdapterAppNo must use the same letter
                // case as ByteToHexStr output, or every run asks for an upgrade.
                if (adapterAppNo != str_Adapter)
                {//弹窗提示：适配器需要进行升级
                    MessageTips(Lang.LangSwitch("AdapterNeedsUpgraded_TIP"), true);
                    // The file name comes from the expected number. For example, mAdapterAppNo
                    // "0102" gives "LOCK_APP_0102.bin".
                    string adapterFile = "LOCK_APP_XXXX.bin";
                    adapterFile = adapterFile.Replace("XXXX", str_Adapter);
                    FrmTaskProgressBar frmTaskProgress = new FrmTaskProgressBar();
                    frmTaskProgress.TaskType = 1;
                    frmTaskProgress.AdapterFile = adapterFile;
                    DialogResult upgrade = frmTaskProgress.ShowDialog(owner);
                    frmTaskProgress.Dispose();
                    // Only DialogResult.No counts as failure. Any other result of the progress
                    // dialog is reported as a successful upgrade.
                    if (upgrade == DialogResult.No)
                    {
                        MessageTips(Lang.LangSwitch("AdapterUpgradeFailed_TIP"), true);
                        Operation.PowerOffDevice();//断电
                        return RetMsg.ERUpgradeAdapterErr;
                    }
                    else
                    {
                        MessageTips(Lang.LangSwitch("AdapterUpgradeSuccessful_TIP"), true);
                    }
                }
                //9.0 适配器升级完成 断电
                Operation.PowerOffDevice();//断电

                //9.1 上电
                System.Threading.Thread.Sleep(2000);//延时2秒以上再上电
                msg = Operation.PowerOnDevice(nChipType);
                if (msg != RetMsg.ECNoErr)
                    return msg;
            }

            // Chip types 224 and 219 get a further 5 s after power-on before the next command.
            if (new uint[] { 224, 219 }.Contains(nChipType))
            {
                System.Threading.Thread.Sleep(5000);
            }

            //7. 设置VDD电压
            if (mSetVoltageChipTypes.Contains(nChipType))
            {
                System.Threading.Thread.Sleep(500);
                msg = Operation.SetVoltageValue(mVoltageID, mVDD);
                if (msg != RetMsg.ECNoErr)
                {
                    Operation.PowerOffDevice();//断电
                    return msg;
                }
                // mVDD is in tenths of a volt. For example, 50 is shown as "5.0".
                double d = mVDD / 10.0;
                d = Math.Round(d, 1);
                string str = d.ToString("F1");
                if (type == 0)
                    MessageTips(Lang.LangSwitch("SetVDDVoltage_TIP").Replace("XXX", str), true);
            }

            //8. 读取设备信息
            System.Threading.Thread.Sleep(500);
            msg = Operation.ReadDeviceInfo(nChipType, out response);
            // A one-byte response is treated as "no info" and nothing is shown. A failure here is
            // not checked on its own. When bCheck is set, CheckDevice overwrites msg. Otherwise
            // this result is what the method returns.
            if (msg == RetMsg.ECNoErr && response.Length != 1 && type == 0)
            {
                // Trailing 0xFF padding and then trailing NULs are stripped before the ASCII text
                // is shown.
                response = Tools.TrimEnd0xFF(response);
                MessageTips(Lang.LangSwitch("Device_information_TIP") + Encoding.ASCII.GetString(response).TrimEnd(new char[] { (char)0 }), true);//设备信息：
            }
            //9. 设备校验
            if (bCheck)
            {
                System.Threading.Thread.Sleep(1500);
                msg = Operation.CheckDevice(nChipType);//如果有写密钥， 则需要进行下一步
                // Only ECNoEncryption leads to writing a key. Any other CheckDevice failure drops
                // to the power-off below.
                if (msg == RetMsg.ECNoEncryption) //需要进行写密钥
                {
                    mKey = new byte[16];
                    if (read_write == 0)
                    {
                        for (int j = 0; j < 16; j++)
                            mKey[j] = (byte)255;
                    }
                    else if (read_write == 1)
                    {
                        // 0x78B0 + 16 = 0x78C0, so this length keeps the 16-byte key copy inside
                        // the write buffer.
                        if (mWriteData.Length >= 0x78C0)
                            Buffer.BlockCopy(mWriteData, 0x78B0, mKey, 0, 16);
                    }

                    byte[] version = null;
                    MessageTips(Lang.LangSwitch("Decrypting_TIP"), true); //正在进行解密...
                    System.Threading.Thread.Sleep(500);
                    msg = Operation.WriteKey(nChipType, mKey, out version);

                }
                // This covers the result of CheckDevice or WriteKey. Either failure leaves the
                // target unpowered.
                if (msg != RetMsg.ECNoErr)
                {
                    Operation.PowerOffDevice();//断电
                    return msg;
                }

                System.Threading.Thread.Sleep(1500);
            }

            return msg;
        }
        /// <summary>
        /// Preparation for reading or clearing fault codes. It runs the same steps 1–6 as
        /// BasicOperation, then measures the output voltage, checks the device, waits 8 s and reads
        /// device info. There is no adapter or VDD step.
        /// </summary>
        public RetMsg ReadFaultCodesBasicOperation(
         IWin32Window owner,
         uint nChipType     
         )
        {
            Log.WriteLog("读清故障码前的基本操作");

            RetMsg msg = RetMsg.ECNoErr;
            byte[] response = null;
            //1.连接设备
            if (!SpOpera.FT_IsOpen())
            {
                msg = Operation.DeviceOpen();
            }
            if (msg != RetMsg.ECNoErr)
            {
                return RetMsg.ECTimeOut;
            }

            //2.读取设备固件版本   消息状态
            string devId = "";
            msg = Operation.ReadCOSInforPower(out devId, out Global.BootVer, out Global.HardVer, out Global.Status);
            if (msg != RetMsg.ECNoErr)
            {
                return msg;
            }
            Global.DevId = devId;

            //3.读取加密密文
            msg = SpOpera.ReadEndDateCount(ref Global.OriginAuthInfo);
            if (msg != RetMsg.ECNoErr)
            {
                return msg;
            }
            byte[] bToken = new byte[16];
            bToken = AesHelper.AesDecrypt(Global.OriginAuthInfo, Global.key);
            if (bToken[6] != 0xC5)
            {
                Global.DevId = "FFFFFFFFFFFFFFFF";
                return RetMsg.ECCheckFailed;
            }
            if (bToken[2] == 0)
            {
                return RetMsg.ECOffline;
            }
            Global.EndDate = Tools.ParseDate(bToken);
            Tools.SendMessage(Global.MainHandle.ToInt32(), Global.MY_MSG_ModifyUI, 0, 0);//修改主窗口的时间显示

            //4.进Boot模式 切换进入Boot 模式
            if (Global.Status == 181)
            {
                msg = Operation.SwitchDeviceStatus();
                if (msg != RetMsg.ECNoErr)
                {
                    return msg;
                }
            }
            //5.获取授权
            msg = Operation.GetAuthorInfo();
            if (msg != RetMsg.ECNoErr)
            {
                return msg;
            }

            //6.上电
            msg = Operation.PowerOnDevice(nChipType);
            if (msg != RetMsg.ECNoErr)
            {
                return msg;
            }

            System.Threading.Thread.Sleep(500);
            MessageTips(Lang.LangSwitch("Detected_voltage_value_TIP"), true);
            byte[] data = null;
            msg=Operation.Measure12VOutputVoltage(nChipType, out data);
            if (msg != RetMsg.ECNoErr)
            {
                Operation.PowerOffDevice();//断电
                return msg;
            }
            // The voltage is little-endian in hundredths of a volt. For example, {0xB0, 0x04}
            // gives 0x04B0 = 1200, which is 12 V. data must hold at least 2 bytes.
            int num = (data[1] << 8) | data[0];
            double voltage = num/100.0;
            // Convert.ToString uses the current culture, so the decimal separator may be a comma.
            MessageTips(Lang.LangSwitch("Current_output_voltage_TIP")+Convert.ToString(voltage) + "V", true);


            System.Threading.Thread.Sleep(500);
            msg = Operation.CheckDevice(nChipType);
            if (msg != RetMsg.ECNoErr)
            {
                Operation.PowerOffDevice();//断电
                return msg;
            }

            System.Threading.Thread.Sleep(8000);
            // Whatever ReadDeviceInfo returns is the method's result. A failure here does not
            // power the target off.
            msg = Operation.ReadDeviceInfo(nChipType, out response);
            if (msg == RetMsg.ECNoErr && response.Length != 1)
            {
                response = Tools.TrimEnd0xFF(response);
                // This path decodes with UTF-8, while BasicOperation uses ASCII, so non-ASCII
                // bytes appear differently.
                MessageTips(Lang.LangSwitch("Device_information_TIP") + Encoding.UTF8.GetString(response).TrimEnd(new char[] { (char)0 }), true);//设备信息：
            }

            System.Threading.Thread.Sleep(50);
            return msg;
        }
           

        /// <summary>
        /// Preparation for ODO reads and writes. It runs steps 1–6 and the device check only, with
        /// no voltage, adapter or device-info steps.
        /// </summary>
        public RetMsg ODOBasicOperation(IWin32Window owner, uint nChipType)
        {
            Log.WriteLog("ODO读写前的基本操作");
            RetMsg msg = RetMsg.ECNoErr;
            //1.连接设备
            if (!SpOpera.FT_IsOpen())
            {
                msg = Operation.DeviceOpen();
            }
            if (msg != RetMsg.ECNoErr)
            {
                return RetMsg.ECTimeOut;
            }
            string devId = "";
            msg = Operation.ReadCOSInforPower(out devId, out Global.BootVer, out Global.HardVer, out Global.Status);
            if (msg != RetMsg.ECNoErr)
            {
                return msg;
            }
            Global.DevId = devId;

            //3.读取加密密文
            msg = SpOpera.ReadEndDateCount(ref Global.OriginAuthInfo);
            if (msg != RetMsg.ECNoErr)
            {
                return msg;
            }
            byte[] bToken = new byte[16];
            bToken = AesHelper.AesDecrypt(Global.OriginAuthInfo, Global.key);
            if (bToken[6] != 0xC5)
            {
                Global.DevId = "FFFFFFFFFFFFFFFF";
                return RetMsg.ECCheckFailed;
            }
            if (bToken[2] == 0)
            {
                return RetMsg.ECOffline;
            }
            Global.EndDate = Tools.ParseDate(bToken);
            Tools.SendMessage(Global.MainHandle.ToInt32(), Global.MY_MSG_ModifyUI, 0, 0);//修改主窗口的时间显示

            //4.进Boot模式 切换进入Boot 模式
            if (Global.Status == 181)
            {
                msg = Operation.SwitchDeviceStatus();
                if (msg != RetMsg.ECNoErr)
                {
                    return msg;
                }
            }
            //5.获取授权
            msg = Operation.GetAuthorInfo();
            if (msg != RetMsg.ECNoErr)
            {
                return msg;
            }

            //6.上电
            msg = Operation.PowerOnDevice(nChipType);
            if (msg != RetMsg.ECNoErr)
            {
                return msg;
            }

            System.Threading.Thread.Sleep(50);
            msg = Operation.CheckDevice(nChipType);
            if (msg != RetMsg.ECNoErr)
            {
                Operation.PowerOffDevice();//断电
                return msg;
            }

            System.Threading.Thread.Sleep(50);
            return msg;
        }
        #endregion

        private bool ReqAlgServer(bool loop, byte[] inData, int buff_len, out byte[] out_data, out int retError)
        {
            return AlgWebService(loop, inData, buff_len, out out_data, out retError);
        }

        /// <summary>
        /// Builds a request frame. It has a 4-byte big-endian length of the packet, the packet
        /// encrypted by JiaMi (a 24-byte header plus the payload), and a 2-byte CRC over everything
        /// before it. For example, a 10-byte payload gives packLen 34 (length bytes 00 00 00 22), a
        /// 40-byte frame, and the CRC at offset 38. Any exception returns false with out_data null.
        /// </summary>
        private bool GetSendByte(uint algNum, uint gls, uint hev, byte type, byte[] inData, out byte[] out_data)
        {
            out_data = null;
            try
            {
                if (inData == null)
                {
                    // A null payload produces the same 30-byte frame as an empty one.
                    byte[] bSend = new byte[4 + 24 + 2];
                    UInt32 packLen = (UInt32)(24);
                    bSend[0] = (byte)(packLen >> 24);
                    bSend[1] = (byte)(packLen >> 16);
                    bSend[2] = (byte)(packLen >> 8);
                    bSend[3] = (byte)(packLen);
                    byte[] arrPack = new byte[packLen];
                    byte[] arrID = CommonTools.StrToHexByte(Global.DevId);
                    // Global.DevId must convert to at least 8 bytes. Otherwise BlockCopy throws
                    // and the catch below returns false.
                    Buffer.BlockCopy(arrID, 0, arrPack, 0, 8);
                    arrPack[8] = type;
                    // Only the low 16 bits of algNum are sent. gls, hev and ItemID are sent as 4
                    // bytes each, big-endian.
                    arrPack[9] = (byte)(algNum >> 8);
                    arrPack[10] = (byte)(algNum);
                    arrPack[11] = (byte)(gls >> 24);
                    arrPack[12] = (byte)(gls >> 16);
                    arrPack[13] = (byte)(gls >> 8);
                    arrPack[14] = (byte)(gls);
                    arrPack[15] = (byte)(hev >> 24);
                    arrPack[16] = (byte)(hev >> 16);
                    arrPack[17] = (byte)(hev >> 8);
                    arrPack[18] = (byte)(hev);
                    // ItemID must be a decimal integer string. Otherwise Convert throws and the
                    // request is abandoned.
                    arrPack[19] = (byte)(Convert.ToInt32(Global.ItemID) >> 24);
                    arrPack[20] = (byte)(Convert.ToInt32(Global.ItemID) >> 16);
                    arrPack[21] = (byte)(Convert.ToInt32(Global.ItemID) >> 8);
                    arrPack[22] = (byte)(Convert.ToInt32(Global.ItemID));
                    arrPack[23] = mVer;//IMMO标识
                    arrPack = Tools.JiaMi(arrPack, (int)packLen);
                    // This copies packLen bytes, so JiaMi must return at least packLen bytes.
                    System.Buffer.BlockCopy(arrPack, 0, bSend, 4, (int)packLen);
                    byte[] bCRC2 = new byte[2];
                    if (CRC.CRC16CheckSum(bSend, 28, bCRC2, 2))
                    {
                        System.Buffer.BlockCopy(bCRC2, 0, bSend, 28, 2);
                        out_data = bSend;
                    }
                    else
                    {
                        Dlg.ShowTips(CommTools.Lang.LangSwitch("CRCCheckFailed_tips"));
                        MessageTips(CommTools.Lang.LangSwitch("CRCCheckFailed_tips"), false);//CRC校验错误
                        return false;
                    }
                    return true;
                }
                else
                {
                    byte[] bSend = new byte[4 + 24 + inData.Length + 2];
                    UInt32 packLen = (UInt32)(24 + inData.Length);
                    bSend[0] = (byte)(packLen >> 24);
                    bSend[1] = (byte)(packLen >> 16);//PC-->SERVER UID_ICAS3|(8BYTE) 11(04)自定义返回2字节|4字节偏移|4字节长度|附带数据
                    bSend[2] = (byte)(packLen >> 8);
                    bSend[3] = (byte)(packLen);
                    byte[] arrPack = new byte[packLen];
                    byte[] arrID = CommonTools.StrToHexByte(Global.DevId);
                    Buffer.BlockCopy(arrID, 0, arrPack, 0, 8);
                    arrPack[8] = type;
                    arrPack[9] = (byte)(algNum >> 8);
                    arrPack[10] = (byte)(algNum);
                    arrPack[11] = (byte)(gls >> 24);
                    arrPack[12] = (byte)(gls >> 16);
                    arrPack[13] = (byte)(gls >> 8);
                    arrPack[14] = (byte)(gls);
                    arrPack[15] = (byte)(hev >> 24);
                    arrPack[16] = (byte)(hev >> 16);
                    arrPack[17] = (byte)(hev >> 8);
                    arrPack[18] = (byte)(hev);
                    arrPack[19] = (byte)(Convert.ToInt32(Global.ItemID) >> 24);
                    arrPack[20] = (byte)(Convert.ToInt32(Global.ItemID) >> 16);
                    arrPack[21] = (byte)(Convert.ToInt32(Global.ItemID) >> 8);
                    arrPack[22] = (byte)(Convert.ToInt32(Global.ItemID));
                    arrPack[23] = mVer;//IMMO标识
                    System.Buffer.BlockCopy(inData, 0, arrPack, 24, inData.Length);
                    arrPack = Tools.JiaMi(arrPack, (int)packLen);
                    System.Buffer.BlockCopy(arrPack, 0, bSend, 4, (int)packLen);
                    byte[] bCRC2 = new byte[2];
                    if (CRC.CRC16CheckSum(bSend, 28 + inData.Length, bCRC2, 2))
                    {
                        System.Buffer.BlockCopy(bCRC2, 0, bSend, 28 + inData.Length, 2);
                        out_data = bSend;
                    }
                    else
                    {
                        Dlg.ShowTips(this, CommTools.Lang.LangSwitch("CRCCheckFailed_tips"));
                        MessageTips(CommTools.Lang.LangSwitch("CRCCheckFailed_tips"), false);//CRC校验错误
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex.Message);
                Dlg.ShowTips(this, ex.Message);
                MessageTips(ex.Message, false);
                return false;
            }
        }

        #region UI
        /// <summary>
        /// Shows a loaded file and offers to write it. Base address and size are read as hex, and
        /// only when both boxes are filled; otherwise the earlier values stay. Text that is not
        /// hex, or longer than 8 digits, throws and is not caught here. A null data does nothing.
        /// </summary>
        private void OpenFile(byte[] data, string path)
        {
            if (tbBA.Text.Trim() != "" && tbSize.Text.Trim() != "")
            {
                mChipSize = (uint)Convert.ToInt32(tbSize.Text, 16);
                mBAddr = (uint)Convert.ToInt32(tbBA.Text, 16);
            }

            if (data != null)
            {
                if (data.Length == 0)
                {
                    MessageTips(Lang.LangSwitch("EmptyDataFileHexs_Tip"), false);
                    Dlg.ShowTips(Lang.LangSwitch("EmptyDataFileHexs_Tip"));
                    return;
                }

                if (mArrEEPROM.Contains(mChipType))
                {
                    // EEPROM sizes must be 0x100–0x1000 and a whole multiple of 0x100. For
                    // example, 0x800 passes and 0x180 fails. The file length itself is not
                    // compared to the size on this path.
                    if ((mChipSize < 0x100 || 0x1000 < mChipSize) || (mChipSize % 0x100) != 0)
                    {
                        MessageTips(Lang.LangSwitch("HEXSelDataAgain_TIP"), false);
                        Dlg.ShowTips(Lang.LangSwitch("HEXSelDataAgain_TIP"));
                        return;
                    }
                    HexShow(data);
                    MessageTips(Lang.LangSwitch("FileOpenOKHexs_Tip") + "(" + path + ")", true);
                    // PerformClick raises Click only if the button can be selected, so a hidden or
                    // disabled write button makes "Yes" do nothing.
                    if (Dlg.YesOrNoTips(Lang.LangSwitch("FileOpenOKHexs1_Tip")) == DialogResult.Yes)
                    {
                        btnWrite.PerformClick();
                        return;
                    }
                }
                else
                {
                    // For all other chips the file must match the chip size exactly.
                    if (data.Length != mChipSize)
                    {
                        MessageTips(Lang.LangSwitch("HEXSelDataAgain_TIP"), false);
                        Dlg.ShowTips(Lang.LangSwitch("HEXSelDataAgain_TIP"));
                        return;
                    }
                    HexShow(data);
                    MessageTips(Lang.LangSwitch("FileOpenOKHexs_Tip") + "(" + path + ")", true);
                    if (Dlg.YesOrNoTips(Lang.LangSwitch("FileOpenOKHexs1_Tip")) == DialogResult.Yes)
                    {
                        btnWrite.PerformClick();
                    }
                }
            }
        }
        #endregion

        #region Tips


        /// <summary>
        /// 消息提示:将相关操作步骤信息写入框内显示
        /// </summary>
        /// <param name="msg">提示消息</param>
        /// <param name="normal">是否是正常消息(true,正常消息；false,错误消息)</param>
        private void MessageTips(string msg, bool normal = true)
        {
            // A job's worker thread hands the message to the form's thread: under Mono a log box
            // scrolled from another thread can deadlock with the form's message loop.
            if (InvokeRequired)
            {
                Invoke(new Action(() => MessageTips(msg, normal)));
                return;
            }
            Log.WriteLog(msg);
            //加入时间
            msg = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  " + msg;
            //所有附加文本都将显示为黑色，所以定位末尾处，方可改变字符色。
            rtbMessage.SelectionStart = rtbMessage.Text.Length; //Set the current caret position at the end
            rtbMessage.SelectionLength = 0;
            if (normal)
            {
                rtbMessage.SelectionColor = Color.Black;
                rtbMessage.AppendText(msg + Environment.NewLine);                         //Now insert text with the set color
            }
            else
            {
                rtbMessage.SelectionColor = Color.Red;                   //Set the color
                rtbMessage.AppendText(msg + Environment.NewLine);                         //Now insert text with the set color
            }

            rtbMessage.SelectionStart = rtbMessage.TextLength; //文本末尾
            rtbMessage.ScrollToCaret();
            // The log is stored as RTF after every message, so Global.HexMessage always matches
            // the box.
            Global.HexMessage = rtbMessage.Rtf;
        }

        /// <summary>
        /// 16进制显示
        /// </summary>
        /// <param name="data"></param>
        private void HexShow(byte[] data)
        {
            // From a job's worker thread the view is filled on the form's thread (see MessageTips).
            if (InvokeRequired)
            {
                Invoke(new Action(() => HexShow(data)));
                return;
            }
            try
            {
                if (data == null)
                {
                    return;
                }
                hexBox.ByteProvider = new DynamicFileByteProvider(new MemoryStream(data));

                // Global.HexData is set only after the provider is attached. A failure above
                // leaves the previous data in place.
                Global.HexData = data;

            }
            catch (Exception ex)
            {
                Log.WriteLog(ex.Message);
                Dlg.ShowTips(this, ex.Message);
            }
        }

        /// <summary>
        /// data must hold at least len bytes, and start + len must not go past the provider's
        /// length.
        /// </summary>
        private void ReplaceData(byte[] data, uint start, uint len)
        {
            for (int i = 0; i < len; i++)
            {
                hexBox.ByteProvider.WriteByte(start + i, data[i]);
            }
            hexBox.Refresh();
        }
        /// <summary>
        /// Returns a copy of the bytes currently in the hex view, including unsaved edits.
        /// </summary>
        private byte[] GetHexData()
        {
            byte[] bSpecify = new byte[hexBox.ByteProvider.Length];
            for (int i = 0; i < hexBox.ByteProvider.Length; i++)
            {
                bSpecify[i] = hexBox.ByteProvider.ReadByte(i);
            }
            return bSpecify;
        }
        /// <summary>
        /// Sets which buttons are visible for the chip and flow, then enables or disables all of
        /// them. The blocks run in order and later ones override earlier ones: PP unlock, FICA MPC
        /// and fault-code projects replace the whole layout. Global.HexHandle is true while the
        /// controls are disabled.
        /// </summary>
        private void ControlEnable(bool enable)
        {
            if (!mSetVoltageChipTypes.Contains(mChipType))
            {
                // The voltage panel is detached for chips without VDD setting. Nothing here
                // reattaches it.
                plMidRight.Parent = null;
            }

            cbXTAL.Enabled = false;
            uint[] m_XTAL = new uint[] { };
            if (m_XTAL.Contains(mChipType))
            {
                cbXTAL.Enabled = true;
            }

            btnOpen.Visible = true;//hexbox打开显示  读取和写入允许打开 其他基本上不允许
            btnSave.Visible = true;
            btnRead.Visible = true;
            btnWrite.Visible = true;
            btnCheck.Visible = true;
            //---------------------
            btnErase.Visible = false;
            btnDoLock.Visible = false;
            btnUnLock.Visible = false;
            btnReadBoardInfo.Visible = false;
            btnClearBoardInfo.Visible = false;
            btnWriteFlashAndData.Visible = false;
            btnBegin.Visible = false;
            btnStop.Visible = false;
            btnReadFaultCodes.Visible = false;
            btnCearFaultCodes.Visible = false;
            btnClearCollisionRecords.Visible = false;
            btnExit.Visible = true;




            //1.控制校验按键
            string[] m_PP_ASProject = new string[]{
                              "3012",  "3013",  "3014",  "3015",  "3016",  "3018"
                                                      };
            string[] m_FICA_MPCProject = new string[]{
                                             "1947",  "1948",  "1949",  "1950",  "1951",
                                        "1952",  "1953",  "1954",  "1955",  "1956",  "1957",
                                        };
            uint[] noCheck_ChipTypes = new uint[]{};
            uint[] onlyErase_ChipTypes = new uint[]{
                                 1001,1000,
                                 989,988,
                                 991,990,
                                 996,994,
                                 987,
                                 1002,1003,
                                 993,992,
                                 995,
                                 999,
                                 997,
                                 998,
                                 1041,1042,1043,1044,1045,1046,1047,1048,
                                 1049, 1050, 1051, 1052, 1053,
                                 1054,1055,1056,1057,1058,1059,1060,1061,
                                 1062,1063,1064,1065,1066,1067,1068,1069,
                                 1070,1071,1072,1073,1074,1075,1076,1077,
                                 1078,1079,1080,1081,1082,1083,1084,1085,
                                 1086,1087,1088,1089,1090,1091,1092,1093,
                                 1094,1095,1096,1097,1098,1099,1100,1101,
                                 1102,1103,1104,1105,1106,
                
                868, //25P80 K3 FLASH
                864, //2MB版本 25P16， 4MB版本 25P32
                866,
                869,
                865,
                870,
                871,
                872
                              };


            if (mChipType == 210 || mChipType == 211 || mChipType == 1616)
            {
                btnSave.Visible = false;
                btnRead.Visible = false;
                btnCheck.Visible = false;
            }

            //允许擦除
            if (mArrBtnErase.Contains(mChipType) || onlyErase_ChipTypes.Contains(mChipType) && Global.FlowStyle == FlowStyle.PP)
            {
                btnErase.Visible = true;
            }


            //不能写入的情况                   
            if (noCheck_ChipTypes.Contains(mChipType))
            {
                btnWrite.Visible = false;
                btnCheck.Visible = false;
            }

            //DD  可以读清故障码
            if (mFlowMode == "2" && Global.FlowStyle == FlowStyle.DD)
            {
                btnReadFaultCodes.Visible = true;
                btnCearFaultCodes.Visible = true;
            }

            //DD  不显示写入和校验
            if (mFlowMode == "4" && Global.FlowStyle == FlowStyle.DD)
            {
                btnWrite.Visible = false;
                btnCheck.Visible = false;
            }



            //FICA DD TD
            if (Global.FlowStyle == FlowStyle.FICA || Global.FlowStyle == FlowStyle.DD || Global.FlowStyle == FlowStyle.TD)
            {
                //控制写擦除
                btnErase.Visible = true;
                //控制模块擦除
                if (mCarSeries == "4")//模块只能写不能擦
                {
                    btnErase.Visible = false;
                }
            }



            //PP解锁
            if (m_PP_ASProject.Contains(Global.ItemID) && Global.FlowStyle == FlowStyle.PP)
            {
                btnOpen.Visible = false;
                btnSave.Visible = false;
                btnRead.Visible = false;
                btnWrite.Visible = false;
                btnCheck.Visible = false;
                btnErase.Visible = false;

                btnDoLock.Visible = true;
                btnUnLock.Visible = true;
                btnReadBoardInfo.Visible = false;
                btnClearBoardInfo.Visible = false;
                btnWriteFlashAndData.Visible = false;

                btnBegin.Visible = false;
                btnStop.Visible = false;
                btnReadFaultCodes.Visible = false;
                btnCearFaultCodes.Visible = false;
                btnClearCollisionRecords.Visible = false;

                btnExit.Visible = true;
            }

            //FICA  只允许擦除
            if (m_FICA_MPCProject.Contains(Global.ItemID) && Global.FlowStyle == FlowStyle.FICA)
            {
                btnOpen.Visible = false;
                btnSave.Visible = false;
                btnRead.Visible = false;
                btnWrite.Visible = false;
                btnCheck.Visible = false;
                btnErase.Visible = true;

                btnDoLock.Visible = false;
                btnUnLock.Visible = false;
                btnReadBoardInfo.Visible = false;
                btnClearBoardInfo.Visible = false;
                btnWriteFlashAndData.Visible = false;

                btnBegin.Visible = false;
                btnStop.Visible = false;
                btnReadFaultCodes.Visible = false;
                btnCearFaultCodes.Visible = false;
                btnClearCollisionRecords.Visible = false;

                btnExit.Visible = true;

            }

            //故障码相关按键
            if (mFaultCodeCarTypes.Contains(mCarType) && Global.FlowStyle == FlowStyle.DD)
            {
                btnOpen.Visible = false;
                if (mCarType == "5")
                {
                    btnSave.Visible = false;
                }
                else
                {
                    btnSave.Visible = true;
                }
                if (mCarType == "4")
                {
                    btnRead.Visible = true;
                }
                else
                {
                    btnRead.Visible = false;
                }
                btnWrite.Visible = false;
                btnCheck.Visible = false;
                btnErase.Visible = false;
                btnDoLock.Visible = false;
                btnUnLock.Visible = false;
                btnReadBoardInfo.Visible = false;
                btnClearBoardInfo.Visible = false;
                btnWriteFlashAndData.Visible = false;
                btnBegin.Visible = false;
                btnStop.Visible = false;
                if (mCarType == "3")
                {
                    btnReadFaultCodes.Visible = false;
                    btnCearFaultCodes.Visible = false;
                }
                else
                {
                    btnReadFaultCodes.Visible = true;
                    btnCearFaultCodes.Visible = true;
                }
                if (mCarType == "5")
                {
                    btnClearCollisionRecords.Visible = false;
                }
                else
                {
                    btnClearCollisionRecords.Visible = true;
                }
                btnExit.Visible = true;
            }


            // Enabling clears Global.HexHandle and disabling sets it, so the flag shows that an
            // operation holds the form.
            if (enable)
            {
                btnOpen.Enabled = true;
                btnSave.Enabled = true;
                btnRead.Enabled = true;
                btnWrite.Enabled = true;
                btnCheck.Enabled = true;
                btnErase.Enabled = true;
                btnDoLock.Enabled = true;
                btnUnLock.Enabled = true;
                btnWriteFlashAndData.Enabled = true;
                btnReadBoardInfo.Enabled = true;
                btnClearBoardInfo.Enabled = true;
                btnExit.Enabled = true;

                btnBegin.Enabled = true;
                btnStop.Enabled = true;
                btnReadFaultCodes.Enabled = true;
                btnCearFaultCodes.Enabled = true;
                btnClearCollisionRecords.Enabled = true;


                Global.HexHandle = false;
            }
            else
            {
                btnOpen.Enabled = false;
                btnSave.Enabled = false;
                btnRead.Enabled = false;
                btnWrite.Enabled = false;
                btnCheck.Enabled = false;
                btnErase.Enabled = false;
                btnDoLock.Enabled = false;
                btnUnLock.Enabled = false;
                btnWriteFlashAndData.Enabled = false;
                btnReadBoardInfo.Enabled = false;
                btnClearBoardInfo.Enabled = false;
                btnExit.Enabled = false;

                btnBegin.Enabled = false;
                btnStop.Enabled = false;
                btnReadFaultCodes.Enabled = false;
                btnCearFaultCodes.Enabled = false;
                btnClearCollisionRecords.Enabled = false;
                Global.HexHandle = true;
            }



        }
        #endregion

        #region 错误码处理

        /// <summary>
        /// The first byte of the reply selects the error message. Values above 4 show "unknown".
        /// Every branch re-enables the controls. arrMsgRev must not be empty.
        /// </summary>
        private void ErrCode(byte[] arrMsgRev)
        {
            if (arrMsgRev[0] == 0)//文件异常
            {
                MessageTips(Lang.LangSwitch("FileAbnormalData_Tip"), false);              //"文件异常");
                Dlg.ShowTips(this, Lang.LangSwitch("FileAbnormalData_Tip"));              //"文件异常");
                ControlEnable(true);
            }
            else if (arrMsgRev[0] == 1)//网络异常（密文校验异常）
            {
                MessageTips(Lang.LangSwitch("NetworkDataCheckErro_Tip"), false);          //"网络异常（密文校验错误）");
                Dlg.ShowTips(this, Lang.LangSwitch("NetworkDataCheckErro_Tip"));          //"网络异常（密文校验错误）");
                ControlEnable(true);
            }
            else if (arrMsgRev[0] == 2)//黑名单
            {
                MessageTips(Lang.LangSwitch("Blacklisted_Tip"), false);                   //"设备被加入黑名单");
                Dlg.ShowTips(this, Lang.LangSwitch("Blacklisted_Tip"));                   //"设备被加入黑名单");
                ControlEnable(true);
            }
            else if (arrMsgRev[0] == 3)//没授权
            {
                MessageTips(Lang.LangSwitch("Unauthorized_Tip"), false);                  //"设备授权失败");
                Dlg.ShowTips(this, Lang.LangSwitch("Unauthorized_Tip"));                  //"设备授权失败");
                ControlEnable(true);
            }
            else if (arrMsgRev[0] == 4)//本地数据读取异常
            {
                MessageTips(Lang.LangSwitch("OpenLocalDBErr_Tip"), false);                //"打开本地数据库失败");
                Dlg.ShowTips(this, Lang.LangSwitch("OpenLocalDBErr_Tip"));                //"打开本地数据库失败");
                ControlEnable(true);
            }
            else
            {
                MessageTips(Lang.LangSwitch("UnknownError_Tip"), false);                  //"未知错误!");
                Dlg.ShowTips(this, Lang.LangSwitch("UnknownError_Tip"));                  //"未知错误!");
                ControlEnable(true);
            }
        }
        #endregion
    }
}
