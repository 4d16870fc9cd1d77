/*
 * Loads the settings record for the currently selected item (Global.ItemID) from one of four
 * encrypted XML databases, and runs chip read, write, verify and erase jobs on the form. PPLoad,
 * FICALoad, DDLoad and TDLoad share one pattern. Each decrypts its database once into a Global
 * XmlDocument, finds the Row whose TypeGUID matches, and fills the form fields mChipSize,
 * mAutoName, mChipType and mBAddr (plus further fields in some of them). It then shows a hex
 * buffer and fills the labels. A loader must succeed before the chip jobs run, because those jobs
 * branch on mChipType. Read, Write, CheckChip and ErasureData disable the controls first, and
 * their finally blocks power off and close the device and re-enable the controls.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using CommTools;
using System.IO;
using DrariLin.Interaction;
using DrariLin.WorkFlows;

namespace DrariLin
{
    public partial class FrmHexBox : System.Windows.Forms.Form
    {
        #region 配置文件加载

        /// <summary>
        /// MCU配置文件加载
        /// </summary>
        private bool PPLoad()
        {
            // Every step below sits inside the try, so a missing file, a failed decryption, bad
            // XML or a missing child element is logged and reported as false rather than thrown.
            Log.WriteLog("MCU配置文件加载");
            try
            {
                XmlNodeList arrXmlNode;
                XmlNode xmlNodeItem;
                XmlDocument xmlDoc;

                // The decrypted document is cached in Global.xmlPP, so the file is read and
                // decrypted only on the first call; later calls for other items reuse it.
                if (Global.xmlPP == null)
                {
                    using (var fileStream = File.OpenRead(@"LC_DB\PP.dll"))
                    {
                        BinaryReader binReader = new BinaryReader(fileStream);
                        // Reads the whole file in one go; the int cast limits this to files under
                        // 2 GB.
                        byte[] bytItem = binReader.ReadBytes((int)fileStream.Length);
                        // The file content is AES-encrypted with Global.DBkey and becomes UTF-8
                        // XML text once decrypted.
                        byte[] bytXML = AesHelper.AesDecrypt(bytItem, Global.DBkey);
                        string strXML = Encoding.UTF8.GetString(bytXML);
                        // CRLF pairs and tabs are stripped before parsing, so the formatting
                        // whitespace does not turn into text nodes inside the rows.
                        strXML = strXML.Replace("\r\n", "");
                        strXML = strXML.Replace("\t", "");

                        Global.xmlPP = new XmlDocument();
                        // With no resolver, LoadXml does not fetch external DTDs or entities that
                        // the decrypted text refers to.
                        Global.xmlPP.XmlResolver = null;
                        Global.xmlPP.LoadXml(strXML);
                    }
                }

                // Takes every Row nested anywhere under a Table element, in document order; the
                // first match wins because of the break below.
                arrXmlNode = Global.xmlPP.SelectNodes("//Table//Row");
                bool bolFound = false;
                foreach (XmlNode myItem in arrXmlNode)
                {
                    // Both sides are parsed as decimal integers, so "0012" in the file matches an
                    // ItemID of "12". A row without a TypeGUID child throws, which ends the whole
                    // search in the catch.
                    if (Convert.ToInt32(myItem.SelectSingleNode("TypeGUID").InnerText) == Convert.ToInt32(Global.ItemID))
                    {
                        bolFound = true;
                        // The matched row is copied into its own small document, so the "//Row"
                        // lookup below can only find this row.
                        string strItem = myItem.OuterXml;
                        xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(strItem);
                        xmlNodeItem = xmlDoc.SelectSingleNode("//Row");

                        // Size, ChipType and BA are hexadecimal text. For example, Size "8000"
                        // gives mChipSize 32768, and "1000" gives 4096.
                        mChipSize = (uint)Convert.ToInt32(xmlNodeItem.SelectSingleNode("Size").InnerText, 16);
                        mAutoName = xmlNodeItem.SelectSingleNode("AutoName").InnerText;
                        mChipType = (uint)Convert.ToInt32(xmlNodeItem.SelectSingleNode("ChipType").InnerText, 16);
                        mBAddr = (uint)Convert.ToInt32(xmlNodeItem.SelectSingleNode("BA").InnerText, 16);
                        break;
                    }
                }
                // No row matched: the user is told the module is unknown, and no fields or labels
                // are changed.
                if (!bolFound)
                {
                    Dlg.ShowTips(Lang.LangSwitch("UnfindModule"));
                    return false;
                }

                // A zero-filled buffer of the chip's size is the fallback content when no hex data
                // has been handed in through Global.HexData.
                byte[] bytBuffer = new Byte[mChipSize];
                if (Global.HexData != null)
                {
                    HexShow(Global.HexData);
                }
                else
                {
                    HexShow(bytBuffer);
                }

                // Appends to the label, so the item name follows whatever text the label already
                // held.
                lblItem.Text += mAutoName;
                // EEPROM and data-flash chip types show a fixed size range instead of the exact
                // size from the database.
                if (mArrEEPROM.Contains(mChipType))
                {
                    lblChipSize.Text = Lang.LangSwitch("HEXChipSize_TXT") + "256-4096 Byte";
                }
                else if (mArrDFLASH.Contains(mChipType))
                {
                    lblChipSize.Text = Lang.LangSwitch("HEXChipSize_TXT") + "256-32768 Byte";
                }
                else
                {
                    // Any other type shows mChipSize formatted by ConvertFileSize.
                    lblChipSize.Text = Lang.LangSwitch("HEXChipSize_TXT") + CommonTools.ConvertFileSize(mChipSize);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Only the message is logged; the caller just sees false.
                Log.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 仪表配置文件加载
        /// </summary>
        private bool FICALoad()
        {
            Log.WriteLog("仪表配置文件加载");
            try
            {
                XmlNodeList arrXmlNode;
                XmlNode xmlNodeItem;
                XmlDocument xmlDoc;

                // Same caching and decryption as PPLoad, but for the FICA database held in
                // Global.xmlFICA.
                if (Global.xmlFICA == null)
                {
                    using (var fileStream = File.OpenRead(@"LC_DB\FICA.dll"))
                    {
                        BinaryReader binReader = new BinaryReader(fileStream);
                        byte[] bytItem = binReader.ReadBytes((int)fileStream.Length);
                        byte[] bytXML = AesHelper.AesDecrypt(bytItem, Global.DBkey);
                        string strXML = Encoding.UTF8.GetString(bytXML);
                        strXML = strXML.Replace("\r\n", "");
                        strXML = strXML.Replace("\t", "");

                        Global.xmlFICA = new XmlDocument();
                        Global.xmlFICA.XmlResolver = null;
                        Global.xmlFICA.LoadXml(strXML);
                    }
                }

                // This database is searched under a lowercase "table" element; XPath names are
                // case-sensitive, so rows under "Table" would not be found here.
                arrXmlNode = Global.xmlFICA.SelectNodes("//table//Row");
                bool bolFound = false;
                foreach (XmlNode myItem in arrXmlNode)
                {
                    if (Convert.ToInt32(myItem.SelectSingleNode("TypeGUID").InnerText) == Convert.ToInt32(Global.ItemID))
                    {
                        bolFound = true;
                        string strItem = myItem.OuterXml;
                        xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(strItem);
                        xmlNodeItem = xmlDoc.SelectSingleNode("//Row");

                        mChipSize = (uint)Convert.ToInt32(xmlNodeItem.SelectSingleNode("Size").InnerText, 16);
                        mAutoName = xmlNodeItem.SelectSingleNode("AutoName").InnerText;
                        mChipType = (uint)Convert.ToInt32(xmlNodeItem.SelectSingleNode("ChipType").InnerText, 16);
                        // AlgorithmsID is parsed as decimal, unlike the hex fields around it.
                        mAlgNum = (uint)Convert.ToInt32(xmlNodeItem.SelectSingleNode("AlgorithmsID").InnerText);
                        mBAddr = (uint)Convert.ToInt32(xmlNodeItem.SelectSingleNode("BA").InnerText, 16);
                        // CarSeries and CarType are kept as raw strings for use elsewhere on the
                        // form.
                        mCarSeries = xmlNodeItem.SelectSingleNode("CarSeries").InnerText;
                        mCarType = xmlNodeItem.SelectSingleNode("CarType").InnerText;
                        break;
                    }
                }
                if (!bolFound)
                {
                    Dlg.ShowTips(Lang.LangSwitch("UnfindModule"));
                    return false;
                }

                byte[] bytBuffer = new Byte[mChipSize];
                if (Global.HexData != null)
                {
                    HexShow(Global.HexData);
                }
                else
                {
                    HexShow(bytBuffer);
                }

                lblItem.Text += mAutoName;
                // Unlike the other loaders, the size label here always shows the exact chip size.
                lblChipSize.Text = Lang.LangSwitch("HEXChipSize_TXT") + CommonTools.ConvertFileSize(mChipSize);
                // For CarType "1", the erase button is relabelled with the SetupTime_Tip text;
                // ErasureData itself is unchanged.
                if (mCarType == "1")
                {
                    btnErase.Text = Lang.LangSwitch("SetupTime_Tip");
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 气囊配置文件加载
        /// </summary>
        private bool DDLoad()
        {
            Log.WriteLog("气囊配置文件加载");
            try
            {
                XmlNodeList arrXmlNode;
                XmlNode xmlNodeItem;
                XmlDocument xmlDoc;

                // Cached in Global.xmlDD after the first successful decryption of DD.dll.
                if (Global.xmlDD == null)
                {
                    using (var fileStream = File.OpenRead(@"LC_DB\DD.dll"))
                    {
                        BinaryReader binReader = new BinaryReader(fileStream);
                        byte[] bytItem = binReader.ReadBytes((int)fileStream.Length);
                        byte[] bytXML = AesHelper.AesDecrypt(bytItem, Global.DBkey);
                        string strXML = Encoding.UTF8.GetString(bytXML);
                        strXML = strXML.Replace("\r\n", "");
                        strXML = strXML.Replace("\t", "");

                        Global.xmlDD = new XmlDocument();
                        Global.xmlDD.XmlResolver = null;
                        Global.xmlDD.LoadXml(strXML);
                    }
                }

                // Rows are searched under "Table" again, as in PPLoad.
                arrXmlNode = Global.xmlDD.SelectNodes("//Table//Row");
                bool bolFound = false;
                foreach (XmlNode myItem in arrXmlNode)
                {
                    if (Convert.ToInt32(myItem.SelectSingleNode("TypeGUID").InnerText) == Convert.ToInt32(Global.ItemID))
                    {
                        bolFound = true;
                        string strItem = myItem.OuterXml;
                        xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(strItem);
                        xmlNodeItem = xmlDoc.SelectSingleNode("//Row");

                        mChipSize = (uint)Convert.ToInt32(xmlNodeItem.SelectSingleNode("Size").InnerText, 16);
                        mAutoName = xmlNodeItem.SelectSingleNode("AutoName").InnerText;
                        mChipType = (uint)Convert.ToInt32(xmlNodeItem.SelectSingleNode("ChipType").InnerText, 16);
                        mBAddr = (uint)Convert.ToInt32(xmlNodeItem.SelectSingleNode("BA").InnerText, 16);
                        // The algorithm number comes from the Resumefile element here, parsed as
                        // decimal.
                        mAlgNum = (uint)Convert.ToInt32(xmlNodeItem.SelectSingleNode("Resumefile").InnerText);
                        mCarSeries = xmlNodeItem.SelectSingleNode("CarSeries").InnerText;
                        mCarType = xmlNodeItem.SelectSingleNode("CarType").InnerText;
                        // FlowMode is stored as text for later use.
                        mFlowMode = xmlNodeItem.SelectSingleNode("FlowMode").InnerText;
                        break;
                    }
                }
                if (!bolFound)
                {
                    Dlg.ShowTips(Lang.LangSwitch("UnfindModule"));
                    return false;
                }

                byte[] bytBuffer = new Byte[mChipSize];
                if (Global.HexData != null)
                {
                    HexShow(Global.HexData);
                }
                else
                {
                    HexShow(bytBuffer);
                }

                lblItem.Text += mAutoName;
                // 172 is compared in decimal against a value parsed from hex, so it matches a
                // ChipType of "AC". That type shows the 256-4096 byte range.
                if (mChipType == 172)
                {
                    lblChipSize.Text = Lang.LangSwitch("HEXChipSize_TXT") + "256-4096 Byte";
                }
                else
                {
                    lblChipSize.Text = Lang.LangSwitch("HEXChipSize_TXT") + CommonTools.ConvertFileSize(mChipSize);
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// ECU配置文件
        /// </summary>
        private bool TDLoad()
        {
            Log.WriteLog("ECU配置文件加载");
            try
            {
                XmlNodeList arrXmlNode;
                XmlNode xmlNodeItem;
                XmlDocument xmlDoc;

                // Same steps as DDLoad, but for the TD database cached in Global.xmlTD.
                if (Global.xmlTD == null)
                {
                    using (var fileStream = File.OpenRead(@"LC_DB\TD.dll"))
                    {
                        BinaryReader binReader = new BinaryReader(fileStream);
                        byte[] bytItem = binReader.ReadBytes((int)fileStream.Length);
                        byte[] bytXML = AesHelper.AesDecrypt(bytItem, Global.DBkey);
                        string strXML = Encoding.UTF8.GetString(bytXML);
                        strXML = strXML.Replace("\r\n", "");
                        strXML = strXML.Replace("\t", "");

                        Global.xmlTD = new XmlDocument();
                        Global.xmlTD.XmlResolver = null;
                        Global.xmlTD.LoadXml(strXML);
                    }
                }

                arrXmlNode = Global.xmlTD.SelectNodes("//Table//Row");
                bool bolFound = false;
                foreach (XmlNode myItem in arrXmlNode)
                {
                    if (Convert.ToInt32(myItem.SelectSingleNode("TypeGUID").InnerText) == Convert.ToInt32(Global.ItemID))
                    {
                        bolFound = true;
                        string strItem = myItem.OuterXml;
                        xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(strItem);
                        xmlNodeItem = xmlDoc.SelectSingleNode("//Row");

                        mChipSize = (uint)Convert.ToInt32(xmlNodeItem.SelectSingleNode("Size").InnerText, 16);
                        mAutoName = xmlNodeItem.SelectSingleNode("AutoName").InnerText;
                        mChipType = (uint)Convert.ToInt32(xmlNodeItem.SelectSingleNode("ChipType").InnerText, 16);
                        mBAddr = (uint)Convert.ToInt32(xmlNodeItem.SelectSingleNode("BA").InnerText, 16);
                        // As in DDLoad, mAlgNum is read from Resumefile in decimal.
                        mAlgNum = (uint)Convert.ToInt32(xmlNodeItem.SelectSingleNode("Resumefile").InnerText);
                        mCarSeries = xmlNodeItem.SelectSingleNode("CarSeries").InnerText;
                        mCarType = xmlNodeItem.SelectSingleNode("CarType").InnerText;
                        mFlowMode = xmlNodeItem.SelectSingleNode("FlowMode").InnerText;
                        break;
                    }
                }
                if (!bolFound)
                {
                    Dlg.ShowTips(Lang.LangSwitch("UnfindModule"));
                    return false;
                }

                byte[] bytBuffer = new Byte[mChipSize];
                if (Global.HexData != null)
                {
                    HexShow(Global.HexData);
                }
                else
                {
                    HexShow(bytBuffer);
                }

                lblItem.Text += mAutoName;
                // Chip type 172 (hex "AC") again shows the fixed range instead of the exact size.
                if (mChipType == 172)
                {
                    lblChipSize.Text = Lang.LangSwitch("HEXChipSize_TXT") + "256-4096 Byte";
                }
                else
                {
                    lblChipSize.Text = Lang.LangSwitch("HEXChipSize_TXT") + CommonTools.ConvertFileSize(mChipSize);
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex.Message);
                return false;
            }
        }

        #endregion

        #region 读写芯片

        private void Read()
        {
            try
            {
                // Cleared first, so the null check after a successful ReadChip shows whether this
                // call actually produced data.
                mReadData = null;
                ControlEnable(false);
                // The argument 1 is passed as is. A result other than OK goes to the error branch,
                // which shows the result's name through the language table.
                RetMsg ret = ReadChip(1);
                if (ret == RetMsg.OK)
                {
                    // OK with no data returns quietly; the finally block still powers off and
                    // closes the device.
                    if (mReadData == null)
                    {
                        return;
                    }
                    HexShow(mReadData);
                    MessageTips(Lang.LangSwitch("ReadComplete_TIP"), true);
                    // For chip types in mWaitAfterRead, the calling thread is blocked for 30 000
                    // ms after the read before the dump is saved.
                    if (mWaitAfterRead.Contains(mChipType))  //部分芯片读取后需等30秒
                    {
                        MessageTips(Lang.LangSwitch("waite_minute_TIP"), true);
                        System.Threading.Thread.Sleep(30000);

                    }
                    if (mReadData != null)
                    {
                        // The save dialog and the tips run through Invoke on the form's UI thread.
                        // The HH-mm-ss time format keeps colons out of the file name, which
                        // Windows does not allow.
                        Action saveDump =
                            delegate()
                            {
                                FileHandle.SaveFile(this, true, Global.DevId, mChipType, mReadData, mSaveName + " " +
                                    DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                MessageTips(Lang.LangSwitch("FileSaveOKHexs_Tip"), true);
                                Dlg.ShowTips(this, Lang.LangSwitch("FileSaveOKHexs_Tip"));
                            };
                        Invoke(saveDump);
                        // Chip type 821 (hex "335" in the database) writes the hex view's current
                        // content straight back after saving. Write closes the device in its own
                        // finally, so the device is opened again, and this method's finally closes
                        // it once more.
                        if (mChipType == 821)
                        {
                            mWriteData = GetHexData();
                            Write();
                            ControlEnable(false);
                            Operation.DeviceOpen();
                        }

                    }

                }
                else
                {
                    // On failure, no partial data is kept.
                    mReadData = null;
                    MessageTips(Lang.LangSwitch(ret.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the save delegate or from the chained Write,
                // ends up here; the finally block still runs.
                Log.WriteLog("读芯片数据异常 " + ex.Message);
                Dlg.ShowTips(this, ex.Message);
            }
            finally
            {
                // Power-off and close run on every path out of the method, including the early
                // return.
                Operation.PowerOffDevice();
                Operation.DeviceClose();
                ControlEnable(true);
            }
        }

        private void Write()
        {
            try
            {
                ControlEnable(false);
                // Same argument 1 as ReadChip. The data written is presumably what was set in
                // mWriteData before the call.
                RetMsg ret = WriteChip(1);
                if (ret == RetMsg.OK)
                {
                    MessageTips(Lang.LangSwitch("WriteComplete_TIP"), true);
                    Dlg.ShowTips(this, Lang.LangSwitch("WriteComplete_TIP"));
                }
                else
                {
                    MessageTips(Lang.LangSwitch(ret.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                }
                // mWriteData is cleared after both success and failure, but not when an exception
                // is thrown.
                mWriteData = null;
            }
            catch (Exception ex)
            {
                Log.WriteLog("写芯片数据异常 " + ex.Message);
                Dlg.ShowTips(this, ex.Message);
            }
            finally
            {
                Operation.PowerOffDevice();
                Operation.DeviceClose();
                ControlEnable(true);

            }
        }

        /// <summary>
        /// Verify reads the chip and compares the result with the hex view's content.
        /// </summary>
        private void CheckChip()
        {
            try
            {
                ControlEnable(false);
                RetMsg ret = ReadChip(1);
                if (ret == RetMsg.OK)
                {
                    // An OK result with no data produces no message at all.
                    if (mReadData != null)
                    {
                        bool bolEqual = true;
                        byte[] bytBuffer = GetHexData();
                        // A length mismatch fails the check at once. Otherwise the bytes are
                        // compared in order, stopping at the first difference. For example, 4096
                        // read bytes against a 2048-byte view fail without any loop.
                        if (mReadData.Length != bytBuffer.Length)
                        {
                            bolEqual = false;
                        }
                        else
                        {
                            for (int i = 0; i < mReadData.Length; i++)
                            {
                                if (mReadData[i] != bytBuffer[i])
                                {
                                    bolEqual = false;
                                    break;
                                }
                            }
                        }
                        if (bolEqual)
                        {
                            MessageTips(Lang.LangSwitch("CompleteVerify_Tip"), true);
                            Dlg.ShowTips(this, Lang.LangSwitch("CompleteVerify_Tip"));
                        }
                        else
                        {
                            MessageTips(Lang.LangSwitch("FailVerifyData_Tip"), false);
                            Dlg.ShowTips(this, Lang.LangSwitch("FailVerifyData_Tip"));
                        }
                    }
                }
                else
                {
                    MessageTips(Lang.LangSwitch(ret.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("校验数据异常 " + ex.Message);
                Dlg.ShowTips(this, ex.Message);
            }
            finally
            {
                Operation.PowerOffDevice();
                Operation.DeviceClose();
                ControlEnable(true);
            }
        }

        private void ErasureData()
        {
            try
            {
                // Chip types in mArrBtnErase use an "execute" wording for the confirm prompt and
                // the result messages instead of the erase wording; the steps are the same.
                if (mArrBtnErase.Contains(mChipType))
                {
                    if (Dlg.YesOrNoTips(this, Lang.LangSwitch("Performing_TIP")) == DialogResult.No)
                    {
                        // Cancelling returns from inside the try, so the finally block still
                        // powers off and closes the device.
                        MessageTips(Lang.LangSwitch("UserCancelHexs_Tip"), false);
                        return;
                    }
                }
                else
                {
                    if (Dlg.YesOrNoTips(this, Lang.LangSwitch("DetermineErase_Tip")) == DialogResult.No)
                    {
                        MessageTips(Lang.LangSwitch("UserCancelHexs_Tip"), false);
                        return;
                    }
                }

                ControlEnable(false);
                MessageTips(Lang.LangSwitch("CheckingDevice_TIP"), true);
                RetMsg ret = RetMsg.OK;
                // The device-check step runs with this chip type and the fixed arguments true, 0,
                // 0. Any result other than OK stops before erasing.
                ret = BasicOperation(this , mChipType, true, 0, 0);
                if (ret != RetMsg.OK)
                {
                    MessageTips(Lang.LangSwitch(ret.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                    return;
                }

                MessageTips(Lang.LangSwitch("EraseData_Tip"), true);
                ret = EraseData();
                // A BREAK result from EraseData returns without any message; the cleanup in
                // finally still runs.
                if (ret == RetMsg.BREAK)
                {
                    return;
                }
                if (ret == RetMsg.OK)
                {
                    if (mArrBtnErase.Contains(mChipType))
                    {
                        MessageTips(Lang.LangSwitch("Performing_succe_TIP"), true);
                        Dlg.ShowTips(this, Lang.LangSwitch("Performing_succe_TIP"));
                    }
                    else
                    {
                        MessageTips(Lang.LangSwitch("CompleteErase_Tip"), true);
                        Dlg.ShowTips(this, Lang.LangSwitch("CompleteErase_Tip"));
                    }
                }
                else
                {
                    // Any result other than OK or BREAK counts as a failed erase.
                    if (mArrBtnErase.Contains(mChipType))
                    {
                        MessageTips(Lang.LangSwitch("Performing_failed_TIP"), false);
                        Dlg.ShowTips(this, Lang.LangSwitch("Performing_failed_TIP"));
                    }
                    else
                    {
                        MessageTips(Lang.LangSwitch("FailEraseData_Tip"), false);
                        Dlg.ShowTips(this, Lang.LangSwitch("FailEraseData_Tip"));
                    }
                    return;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("擦除数据异常：" + ex.Message);
                Dlg.ShowTips(this, ex.Message);
            }
            finally
            {
                Operation.PowerOffDevice();
                Operation.DeviceClose();
                ControlEnable(true);
            }
        }

        /// <summary>
        /// The body only disables the controls, so calling this just powers off and closes the
        /// device and re-enables the controls.
        /// </summary>
        private void ReadBoardInfo()
        {
            try
            {
                ControlEnable(false);
            }
            catch (Exception ex)
            {
                Log.WriteLog("读取版本信息异常 " + ex.Message);
                Dlg.ShowTips(this, ex.Message);
            }
            finally
            {
                Operation.PowerOffDevice();
                Operation.DeviceClose();
                ControlEnable(true);
            }
        }

        /// <summary>
        /// Same as ReadBoardInfo: the controls are disabled, then the finally block powers off and
        /// closes the device.
        /// </summary>
        private void ClearBoardInfo()
        {
            try
            {
                ControlEnable(false);
            }
            catch (Exception ex)
            {
                Log.WriteLog("清除版本信息异常 " + ex.Message);
                Dlg.ShowTips(this, ex.Message);
            }
            finally
            {
                Operation.PowerOffDevice();
                Operation.DeviceClose();
                ControlEnable(true);
            }
        }

        #endregion

    }
}
