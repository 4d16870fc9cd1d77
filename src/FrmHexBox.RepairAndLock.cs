/*
 * Runs the repair, lock and unlock workflows of the hex editor form against a connected device:
 * airbag repair in several flow modes, ECU repair, and chip lock and unlock. Most repair paths
 * read the chip, show the dump and save it to a file, and ask the user to confirm. They then send
 * the dump to a remote algorithm service, which returns a 16-byte key and an encrypted image. That
 * image is AES-decrypted into mWriteData and written back through WriteChip. Every device call
 * returns a RetMsg, and a flow goes on only while that value is TProgMsgSendingFailed; any other
 * value is shown as a localized message and dialog, and the flow stops. Form fields such as
 * mChipType, mChipSize, mFlowMode, mAlgNum, mReadData and mWriteData carry state between these
 * methods and the form's read and write helpers, and every method here except AirBagRepair4 ends
 * in a finally block that powers off and closes the device and re-enables the controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using CommTools;
using DrariLin.WorkFlows;
using DrariLin.Interaction;

namespace DrariLin
{
    public partial class FrmHexBox : Form
    {
        /// <summary>
        /// Airbag repair, chosen by mFlowMode. Mode "1" gets the image from the server without
        /// reading the chip. Mode "2" reads fault codes, reads and uploads the chip, and after
        /// writing clears and re-reads the fault codes to compare them. Mode "4" is handed entirely
        /// to AirBagRepair4. Any other value reads, saves and uploads. Modes "1", "2" and the
        /// default share the decrypt-and-write tail after the branches.
        /// </summary>
        private void AirBagRepair()
        {
            try
            {
                // Controls stay disabled for the whole flow; only the finally block below turns
                // them back on, so every early return in the body still re-enables them.
                ControlEnable(false);
                // TProgMsgSendingFailed is the value every check in this file treats as the
                // go-ahead; starting with it means a branch that sets nothing still passes the
                // later checks.
                RetMsg retMsg = RetMsg.TProgMsgSendingFailed;
                uint chipType = mChipType;
                byte[] key, iv, readData, data;
                key = new byte[16];
                iv = new byte[16];
                // Receives the encrypted image cut out of the server reply, then is replaced by
                // its decrypted form before it becomes mWriteData.
                readData = new byte[mChipSize];
                chipType = mChipType;
                data = null;
                // faultcodesList holds the display text of the codes read before repair and
                // FaultCodesRepair those read after; only mode "2" fills them, and they are
                // compared at the end of that mode.
                List<string> faultcodesList = new List<string>();
                List<string> FaultCodesRepair = new List<string>();
                // 气囊修复流程 ===================================================================================================
                if (mFlowMode == "1")
                {
                    MessageTips(Lang.LangSwitch("SRestoreData_TIP"), true);
                    // Mode "1" only checks the device here; the chip is not read before the upload
                    // below.
                    retMsg = BasicOperation(this, mChipType, true, 0, 0);
                    if (retMsg != RetMsg.TProgMsgSendingFailed)
                    {
                        MessageTips(Lang.LangSwitch(retMsg.ToString()), false);
                        Dlg.ShowTips(this, Lang.LangSwitch(retMsg.ToString()));
                        ControlEnable(true);

                        DrariLin.WorkFlows.Operation.DeviceClose();
                        return;
                    }
                    // Nothing has been read in this mode, so the payload handed to GetSendByte is
                    // a zero-filled buffer of mChipSize bytes.
                    byte[] encryData = new byte[mChipSize];
                    byte[] rData = null;

                    // If GetSendByte cannot build the request, the flow closes the device and
                    // returns without a message of its own.
                    if (GetSendByte(mAlgNum, 0, 0, 1, encryData, out rData))
                    {
                        int retError = 0;
                        // The reply is requested with a length of mChipSize + 34 bytes; for a
                        // 4096-byte chip that is 4130 bytes. retError 1 means the reply carries an
                        // error that ErrCode reports instead of an image.
                        if (ReqAlgServer(true, rData, (int)mChipSize + 34, out byte[] retData, out retError))
                        {
                            if (retError == 1)
                            {
                                ErrCode(retData);
                                return;
                            }
                            else
                            {
                                // Reply layout: bytes 0 to 15 are the key, 16 to 31 the iv, and
                                // the image starts at byte 32; with mChipSize 4096 the image is
                                // bytes 32 to 4127.
                                Buffer.BlockCopy(retData, 0, key, 0, 16);
                                Buffer.BlockCopy(retData, 16, iv, 0, 16);
                                Buffer.BlockCopy(retData, 32, readData, 0, (int)mChipSize);
                            }
                        }
                        else
                        {
                            ControlEnable(true);

                            DrariLin.WorkFlows.Operation.DeviceClose();
                            return;
                        }
                    }
                    else
                    {
                        ControlEnable(true);

                        DrariLin.WorkFlows.Operation.DeviceClose();
                        return;
                    }
                    // 流程2 ------------------------------------------------------------------------------------------------
                }
                else if (mFlowMode == "2")
                {
                    MessageTips(Lang.LangSwitch("Start_TIP"), true);
                    MessageTips(Lang.LangSwitch("Read_fault_codes_TIP"), true);
                    MessageTips(Lang.LangSwitch("CheckingDevice_TIP"), true);
                    // The device check must return the go-ahead before ReadFaultCodes is tried; a
                    // failure of either call falls through to the check after this block.
                    retMsg = ReadFaultCodesBasicOperation(this, chipType);

                    if (retMsg == RetMsg.TProgMsgSendingFailed)
                    {
                        retMsg = Operation.ReadFaultCodes(chipType, out data);
                        if (retMsg == RetMsg.TProgMsgSendingFailed)
                        {
                            MessageTips(Lang.LangSwitch("fault_code_TIP"), true);
                            // Each fault code is a 4-byte record, and integer division drops a
                            // partial record: 10 bytes give 2 codes, and the last 2 bytes are
                            // ignored.
                            int num = data.Length / 4;
                            for (int i = 0; i < num; i++)
                            {
                                byte[] newData = new byte[4];
                                Buffer.BlockCopy(data, i * 4, newData, 0, 4);
                                string tmpFaultCodes = "";
                                // The returned display text is what is listed and later compared;
                                // the out string is only used for the mRedFaultCodes lookup.
                                string FaultCodes = Tools.GetFaultCodesInfo(newData, out tmpFaultCodes);
                                faultcodesList.Add(FaultCodes);
                                string tipText = "Num " + (i + 1).ToString() + ":" + FaultCodes;
                                // Codes found in mRedFaultCodes are printed with the false flag,
                                // the same flag the error messages use.
                                if (mRedFaultCodes.Contains(tmpFaultCodes))
                                {
                                    MessageTips(tipText, false);
                                }
                                else
                                {
                                    MessageTips(tipText, true);
                                }
                            }
                            MessageTips(Lang.LangSwitch(retMsg.ToString()), true);
                        }
                    }

                    // Reached with the first non-go-ahead value from either call; returning leaves
                    // the device cleanup to the finally block.
                    if (retMsg != RetMsg.TProgMsgSendingFailed)
                    {
                        MessageTips(Lang.LangSwitch(retMsg.ToString()), false);
                        Dlg.ShowTips(this, Lang.LangSwitch(retMsg.ToString()));
                        return;
                    }

                    // The repair runs only after the user has seen the fault code list and
                    // confirmed.
                    if (Dlg.YesOrNoTips(this, Lang.LangSwitch("ClickRepair_TIP")) == DialogResult.No)
                    {
                        MessageTips(Lang.LangSwitch("UserCancelHexs_Tip"), false);
                        return;
                    }

                    // 执行修复
                    MessageTips(Lang.LangSwitch("PrepareToReadData_TIP"), true);
                    // Waits 10 seconds on the calling thread before the chip is read.
                    System.Threading.Thread.Sleep(10000);
                    // Clearing mReadData lets the null check after ReadChip catch a read that
                    // returned the go-ahead but stored no data.
                    mReadData = null;
                    retMsg = ReadChip(1);
                    if (retMsg != RetMsg.TProgMsgSendingFailed)
                    {
                        MessageTips(Lang.LangSwitch(retMsg.ToString()), false);
                        Dlg.ShowTips(this, Lang.LangSwitch(retMsg.ToString()));
                        return;
                    }

                    if (mReadData == null)
                        return;

                    HexShow(mReadData);
                    MessageTips(Lang.LangSwitch("ReadComplete_TIP"), true);
                    // Chip types listed in mWaitAfterRead get an extra 30 s pause after the read,
                    // before the dump is saved and sent.
                    if (mWaitAfterRead.Contains(mChipType))
                    {
                        MessageTips(Lang.LangSwitch("waite_minute_TIP"), true);
                        System.Threading.Thread.Sleep(30000);
                    }

                    // Invoke runs the save on the form's UI thread and waits for it, so the dump
                    // is on disk before the upload starts. The file name is mSaveName, a space,
                    // and a timestamp that uses hyphens in place of colons, which Windows file
                    // names do not allow.
                    this.Invoke(new Action(() =>
                    {
                        FileHandle.SaveFile(this, true, Global.DevId, mChipType, mReadData, mSaveName + " " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                        MessageTips(Lang.LangSwitch("FileSaveOKHexs_Tip"), true);
                    }));

                    MessageTips(Lang.LangSwitch("SRestoreData_TIP"), true);
                    byte[] encryData = null;
                    // Unlike mode "1", the payload here is the dump just read; the reply is cut up
                    // the same way: key, iv, then the image from byte 32.
                    if (GetSendByte(mAlgNum, 0, 0, 1, mReadData, out encryData))
                    {
                        int retError = 0;
                        Log.WriteLog("远程算法调用气囊修复");
                        if (ReqAlgServer(true, encryData, (int)mChipSize + 34, out byte[] retData, out retError))
                        {
                            if (retError == 1)
                            {
                                ErrCode(retData);
                                return;
                            }
                            else
                            {
                                Buffer.BlockCopy(retData, 0, key, 0, 16);
                                Buffer.BlockCopy(retData, 16, iv, 0, 16);
                                Buffer.BlockCopy(retData, 32, readData, 0, (int)mChipSize);
                            }
                        }
                        else
                        {
                            // Failures of the server call or of GetSendByte return without a
                            // message here; the finally block still powers off and closes the
                            // device.
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // 流程4 ------------------------------------------------------------------------------------------------
                }
                else if (mFlowMode == "4")
                {
                    // The finally block of this method still runs after AirBagRepair4 returns, so
                    // the device is powered off and closed again and the controls re-enabled.
                    AirBagRepair4();
                    return;
                }
                else
                {
                    // Default mode: read, save, an extra write for chip type 821, then the user's
                    // confirmation and the upload.
                    mReadData = null;
                    retMsg = ReadChip(1);
                    if (retMsg != RetMsg.TProgMsgSendingFailed)
                    {
                        MessageTips(Lang.LangSwitch(retMsg.ToString()), false);
                        Dlg.ShowTips(this, Lang.LangSwitch(retMsg.ToString()));
                        return;
                    }

                    if (mReadData == null)
                        return;

                    HexShow(mReadData);
                    MessageTips(Lang.LangSwitch("ReadComplete_TIP"), true);
                    if (mWaitAfterRead.Contains(mChipType))
                    {
                        MessageTips(Lang.LangSwitch("waite_minute_TIP"), true);
                        System.Threading.Thread.Sleep(30000);
                    }

                    this.Invoke(new Action(() =>
                    {
                        FileHandle.SaveFile(this, true, Global.DevId, mChipType, mReadData, mSaveName + " " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                        MessageTips(Lang.LangSwitch("FileSaveOKHexs_Tip"), true);
                    }));

                    // For chip type 821, the current hex box contents from GetHexData are written
                    // through Write before the user is asked about the repair. The controls are
                    // then disabled and the device reopened before this flow goes on.
                    if (mChipType == 821)
                    {
                        mWriteData = GetHexData();
                        Write();
                        ControlEnable(false);
                        DrariLin.WorkFlows.Operation.DeviceOpen();
                    }

                    // The question comes after the save, so a declined repair still leaves the
                    // saved dump on disk.
                    if (Dlg.YesOrNoTips(this, Lang.LangSwitch("AskIsRepair_caption")) == DialogResult.No)
                    {
                        MessageTips(Lang.LangSwitch("UserCancelHexs_Tip"), false);
                        return;
                    }

                    MessageTips(Lang.LangSwitch("SRestoreData_TIP"), true);
                    byte[] encryData = null;
                    if (GetSendByte(mAlgNum, 0, 0, 1, mReadData, out encryData))
                    {
                        int retError = 0;
                        Log.WriteLog("远程算法调用气囊修复");
                        if (ReqAlgServer(true, encryData, (int)mChipSize + 34, out byte[] retData, out retError))
                        {
                            if (retError == 1)
                            {
                                ErrCode(retData);
                                return;
                            }
                            else
                            {
                                Buffer.BlockCopy(retData, 0, key, 0, 16);
                                Buffer.BlockCopy(retData, 16, iv, 0, 16);
                                Buffer.BlockCopy(retData, 32, readData, 0, (int)mChipSize);
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                // 解密 ------------------------------------------------------
                readData = CommTools.AesHelper.AesDecrypt(readData, key);
                // Mode "1" writes the decrypted image without showing it in the hex box.
                if (mFlowMode != "1")
                {
                    HexShow(readData);
                }
                mWriteData = readData;
                // 写入 --------------------------------------------------------------------------
                MessageTips(Lang.LangSwitch("StartWriteDataHexs_Tip"), true);
                retMsg = WriteChip(1);
                if (retMsg == RetMsg.TProgMsgSendingFailed)
                {
                    // Mode "2" reports success only in the message list, because it goes on to
                    // clear and re-read fault codes; the other modes end here with a dialog.
                    if (mFlowMode == "2")
                    {
                        MessageTips(Lang.LangSwitch("WriteComplete_TIP"), true);

                        MessageTips(Lang.LangSwitch("RepairSuccess_TIP"), true);
                    }
                    else
                    {
                        MessageTips(Lang.LangSwitch("WriteComplete_TIP"), true);

                        MessageTips(Lang.LangSwitch("RepairSuccess_TIP"), true);
                        Dlg.ShowTips(this, Lang.LangSwitch("RepairSuccess_TIP"));
                    }
                }
                else
                {
                    MessageTips(Lang.LangSwitch(retMsg.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(retMsg.ToString()));
                }

                // The after-repair fault code steps run only when the write returned the go-ahead.
                if (mFlowMode == "2")
                {

                    if (retMsg != RetMsg.TProgMsgSendingFailed)
                    {
                        return;
                    }
                    MessageTips(Lang.LangSwitch("Clear_fault_code_TIP"), true);
                    MessageTips(Lang.LangSwitch("CheckingDevice_TIP"), true);
                    // Same two-step pattern as the first fault code read: the device check, then
                    // the clear, with the first non-go-ahead value reported at the check below.
                    retMsg = ReadFaultCodesBasicOperation(this, chipType);
                    if (retMsg == RetMsg.TProgMsgSendingFailed)
                    {
                        retMsg = Operation.ClearFaultCodes(chipType);
                        if (retMsg == RetMsg.TProgMsgSendingFailed)
                        {
                            MessageTips(Lang.LangSwitch(retMsg.ToString()), true);
                        }
                    }
                    if (retMsg != RetMsg.TProgMsgSendingFailed)
                    {
                        MessageTips(Lang.LangSwitch(retMsg.ToString()), false);
                        Dlg.ShowTips(this, Lang.LangSwitch(retMsg.ToString()));
                        return;
                    }
                    // Waits 5 seconds between clearing the fault codes and reading them again.
                    System.Threading.Thread.Sleep(5000);
                    MessageTips(Lang.LangSwitch("Read_fault_codes_TIP"), true);
                    MessageTips(Lang.LangSwitch("CheckingDevice_TIP"), true);
                    retMsg = ReadFaultCodesBasicOperation(this, chipType);
                    if (retMsg == RetMsg.TProgMsgSendingFailed)
                    {
                        retMsg = Operation.ReadFaultCodes(chipType, out data);
                        if (retMsg == RetMsg.TProgMsgSendingFailed)
                        {
                            MessageTips(Lang.LangSwitch("fault_code_TIP"), true);
                            int num = data.Length / 4;
                            for (int i = 0; i < num; i++)
                            {
                                byte[] newData = new byte[4];
                                Buffer.BlockCopy(data, i * 4, newData, 0, 4);
                                string tmpFaultCodes = "";
                                string FaultCodes = Tools.GetFaultCodesInfo(newData, out tmpFaultCodes);
                                // Decoded exactly like the first read, 4 bytes per code, so the
                                // two lists can be compared by their display text.
                                FaultCodesRepair.Add(FaultCodes);
                                string tipText = "Num " + (i + 1).ToString() + ":" + FaultCodes;
                                if (mRedFaultCodes.Contains(tmpFaultCodes))
                                {
                                    MessageTips(tipText, false);
                                }
                                else
                                {
                                    MessageTips(tipText, true);
                                }
                            }
                            MessageTips(Lang.LangSwitch(retMsg.ToString()), true);
                            Dlg.ShowTips(this, Lang.LangSwitch(retMsg.ToString()));
                        }
                    }
                    if (retMsg != RetMsg.TProgMsgSendingFailed)
                    {
                        MessageTips(Lang.LangSwitch(retMsg.ToString()), false);
                        Dlg.ShowTips(this, Lang.LangSwitch(retMsg.ToString()));
                        return;
                    }
                    MessageTips(Lang.LangSwitch("AllOperationsCompleted_TIP"), true);
                    // 比对修复前后
                    MessageTips(Lang.LangSwitch("BeforeRepair_TIP") + faultcodesList.Count.ToString(), true);
                    MessageTips(Lang.LangSwitch("AfterRepair_TIP") + FaultCodesRepair.Count.ToString(), true);
                    // Compared with Contains on the display text. Before [A, B, C] and after [B,
                    // D] give reduced A, C and added D. Each entry is checked on its own: A listed
                    // twice before and absent after is reported twice, and A present once after is
                    // not reported.
                    List<string> reducedList = new List<string>();
                    List<string> addedList = new List<string>();
                    foreach (string fault in faultcodesList)
                    {
                        if (!FaultCodesRepair.Contains(fault))
                        {
                            reducedList.Add(fault);
                        }
                    }
                    // 输出减少的故障码
                    int reducedIndex = 0;
                    if (reducedList.Count > 0)
                    {
                        MessageTips(Lang.LangSwitch("ReducedFaultCodes_TIP") + reducedList.Count.ToString(), true);
                        foreach (string reducedFault in reducedList)
                        {
                            reducedIndex++;
                            string reducedOutput = "Num " + reducedIndex.ToString() + ":" + reducedFault;
                            MessageTips(reducedOutput, true);
                        }
                    }
                    // 输出新增加的故障码
                    foreach (string fault in FaultCodesRepair)
                    {
                        if (!faultcodesList.Contains(fault))
                        {
                            addedList.Add(fault);
                        }
                    }
                    int addedIndex = 0;
                    if (addedList.Count > 0)
                    {
                        MessageTips(Lang.LangSwitch("NewlyAddedFaultCodes_TIP") + addedList.Count.ToString(), true);
                        foreach (string addedFault in addedList)
                        {
                            addedIndex++;
                            string addedOutput = "Num " + addedIndex.ToString() + ":" + addedFault;
                            MessageTips(addedOutput, true);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception in the flow, including those thrown inside AirBagRepair4, is
                // logged with its message and shown in a dialog; cleanup is left to the finally
                // block.
                Log.WriteLog("气囊修复错误：" + err.Message);
                Dlg.ShowTips(this, err.Message);
            }
            finally
            {
                // Runs on every way out of the method, early returns included, so the device
                // always ends powered off and closed and the controls enabled.
                DrariLin.WorkFlows.Operation.PowerOffDevice();
                DrariLin.WorkFlows.Operation.DeviceClose();
                ControlEnable(true);
            }
        }
        // 气囊修复 流程4
        private void AirBagRepair4()
        {
            // Airbag flow "4": read, save, confirm, then send the dump to AlgWebService1, which
            // returns a list of regions to erase. The regions are erased on chip type 1274, then
            // the device is powered off and the method waits three minutes. It has no try block of
            // its own and relies on the caller's catch and finally.
            RetMsg retMsg = RetMsg.TProgMsgSendingFailed;
            uint chipType = mChipType;

            byte[] readData = new byte[mChipSize];

            // 读气囊数据
            mReadData = null;
            retMsg = ReadChip(1);
            if (retMsg != RetMsg.TProgMsgSendingFailed)
            {
                MessageTips(Lang.LangSwitch(retMsg.ToString()), false);
                Dlg.ShowTips(this, Lang.LangSwitch(retMsg.ToString()));
                return;
            }
            // A read that returned the go-ahead but stored no data ends the flow silently.
            if (mReadData == null)
                return;
            HexShow(mReadData);
            MessageTips(Lang.LangSwitch("ReadComplete_TIP"), true);
            if (mWaitAfterRead.Contains(mChipType))
            {
                MessageTips(Lang.LangSwitch("waite_minute_TIP"), true);
                System.Threading.Thread.Sleep(30000);
            }
            this.Invoke(new Action(() =>
            {
                FileHandle.SaveFile(this, true, Global.DevId, mChipType, mReadData, mSaveName + " " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                MessageTips(Lang.LangSwitch("FileSaveOKHexs_Tip"), true);
            }));
            // Nothing is sent to the service until the user confirms; the dump has already been
            // saved at this point.
            if (Dlg.YesOrNoTips(this, Lang.LangSwitch("ClickRepair_TIP")) == DialogResult.No)
            {
                MessageTips(Lang.LangSwitch("UserCancelHexs_Tip"), false);
                return;
            }

            MessageTips(Lang.LangSwitch("SRestoreData_TIP"), true);

            // 验证算法
            int retError = 0;
            object[] objArr = new object[10];

            // The whole dump and its length are sent. A false result returns silently, and on
            // success newData holds the erase list used below.
            if (!AlgWebService1(0, mAlgNum, mReadData, mReadData.Length, out byte[] newData, out retError, out objArr))
            {
                return;
            }
            // The device check and the erasing use the fixed chip type 1274, not mChipType.
            chipType = 1274;
            // 检测
            MessageTips(Lang.LangSwitch("CheckingDevice_TIP"), true);
            retMsg = ODOBasicOperation(this, chipType);
            if (retMsg != RetMsg.TProgMsgSendingFailed)
            {
                MessageTips(Lang.LangSwitch(retMsg.ToString()), false);
                Dlg.ShowTips(this, Lang.LangSwitch(retMsg.ToString()));
                return;
            }
            // 擦除数据
            MessageTips(Lang.LangSwitch("EraseData_Tip"), true);
            // Each 8-byte record is a big-endian address followed by a big-endian length. For
            // example, 00 01 00 00 00 00 10 00 gives address 0x10000 and length 0x1000 (4096). The
            // first block that fails stops the loop, and the blocks before it stay erased.
            for (uint i = 0; i < newData.Length; i += 8)
            {
                uint addr = (((uint)newData[i]) << 24) + (((uint)newData[i + 1]) << 16) +
                    (((uint)newData[i + 2]) << 8) + newData[i + 3];
                uint len = (((uint)newData[i + 4]) << 24) + (((uint)newData[i + 5]) << 16) +
                    (((uint)newData[i + 6]) << 8) + newData[i + 7];
                retMsg = Operation.BlockEraseData(chipType, addr, len);
                if (retMsg != RetMsg.TProgMsgSendingFailed)
                {
                    MessageTips(Lang.LangSwitch(retMsg.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(retMsg.ToString()));
                    return;
                }
            }
            // The device is powered off and closed before the wait; the caller's finally block
            // does the same again afterwards.
            Operation.PowerOffDevice();
            Operation.DeviceClose();
            // The "n%" placeholder in the localized text is replaced by the number. The loop
            // prints 3, 2, 1 and sleeps 60 seconds after each, blocking the thread for three
            // minutes in all.
            MessageTips(Lang.LangSwitch("WaitXMinutesOperation_TIP").Replace("n%", 3.ToString()), false);
            for (int i = 3; i > 0; i--)
            {
                MessageTips(Lang.LangSwitch("WaitMinutes_TIP").Replace("n%", i.ToString()), true);
                System.Threading.Thread.Sleep(60000);
            }
            MessageTips(Lang.LangSwitch("AllOperationsCompleted_TIP"), true);
            Dlg.ShowTips(this, Lang.LangSwitch("AllOperationsCompleted_TIP"));
        }


        /// <summary>
        /// ECU repair follows the airbag default flow: read, save, confirm, upload, then decrypt
        /// and write. It reads no fault codes and passes 4 instead of 1 as the fourth GetSendByte
        /// argument. In mode "4", chip type 172 is checked and then read as chip type 1325.
        /// </summary>
        private void ECURepair()
        {
            try
            {
                ControlEnable(false);
                RetMsg retMsg = RetMsg.TProgMsgSendingFailed;
                // chipSize and chipType are local copies, so the 172 path can switch to chip type
                // 1325 and a 0x8000-byte read without changing mChipType or mChipSize.
                uint chipSize = mChipSize;
                uint chipType = mChipType;
                byte[] key, iv, readData;
                key = new byte[16];
                iv = new byte[16];
                readData = new byte[mChipSize];
                if (mFlowMode == "4")
                {
                    // 获取芯片
                    if (mChipType == 172)
                    {
                        uint readSize = 0;
                        MessageTips(Lang.LangSwitch("CheckingDevice_TIP"), true);
                        // For chip 172, BasicOperation must return the go-ahead, but
                        // DetectingDeviceStatus must not: a go-ahead from that call is reported as
                        // DataError and ends the flow.
                        retMsg = BasicOperation(this, chipType, true, 0, 0);
                        if (retMsg != RetMsg.TProgMsgSendingFailed)
                        {
                            MessageTips(Lang.LangSwitch(retMsg.ToString()), false);
                            Dlg.ShowTips(this, Lang.LangSwitch(retMsg.ToString()));
                            return;
                        }
                        retMsg = Operation.DetectingDeviceStatus(chipType);
                        if (retMsg == RetMsg.TProgMsgSendingFailed)
                        {
                            MessageTips(Lang.LangSwitch("DataError_TIP"), false);
                            Dlg.ShowTips(this, Lang.LangSwitch("DataError_TIP"));
                            return;
                        }
                        // The chip is then read as type 1325 with a size of 0x8000, which is 32768
                        // bytes.
                        chipType = 1325;
                        readSize = 0x8000;
                        chipSize = readSize;
                    }
                    mReadData = null;
                    // This path is taken from the 172 switch or when mChipType is already 1325.
                    // HexReadDataAddrSub reads chipSize bytes from mBAddr into mReadData, and the
                    // power-off and 2-second pause follow the read whatever its result.
                    if (chipType == 1325)
                    {
                        MessageTips(Lang.LangSwitch("Reading_TIP"), true);
                        retMsg = HexReadDataAddrSub(out mReadData, chipType, 0, 0, mBAddr, chipSize);
                        Operation.PowerOffDevice();
                        System.Threading.Thread.Sleep(2000);
                    }
                    else
                    {
                        retMsg = ReadChip(1);
                    }
                    if (retMsg != RetMsg.TProgMsgSendingFailed)
                    {
                        MessageTips(Lang.LangSwitch(retMsg.ToString()), false);
                        Dlg.ShowTips(this, Lang.LangSwitch(retMsg.ToString()));
                        return;
                    }
                    if (mReadData == null)
                        return;
                    HexShow(mReadData);
                    MessageTips(Lang.LangSwitch("ReadComplete_TIP"), true);
                    this.Invoke(new Action(() =>
                    {
                        // The file is tagged with chipType, which is 1325 on the type 172 path
                        // and mChipType otherwise.
                        FileHandle.SaveFile(this, true, Global.DevId, chipType, mReadData, mSaveName + " " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                        MessageTips(Lang.LangSwitch("FileSaveOKHexs_Tip"), true);
                    }));
                    if (Dlg.YesOrNoTips(this, Lang.LangSwitch("AskIsRepair_caption")) == DialogResult.No)
                    {
                        MessageTips(Lang.LangSwitch("UserCancelHexs_Tip"), false);
                        return;
                    }
                    MessageTips(Lang.LangSwitch("SRestoreData_TIP"), true);

                    byte[] encryData = null;
                    readData = new byte[mChipSize];
                    // The reply is cut up as in the airbag flows: key in bytes 0 to 15, iv in 16
                    // to 31, and mChipSize image bytes from byte 32.
                    if (GetSendByte(mAlgNum, 0, 0, 4, mReadData, out encryData))
                    {
                        int retError = 0;
                        Log.WriteLog("远程算法调用ECU修复");
                        if (ReqAlgServer(true, encryData, (int)mChipSize + 34, out byte[] retData, out retError))
                        {
                            if (retError == 1)
                            {
                                ErrCode(retData);
                                return;
                            }
                            else
                            {
                                Buffer.BlockCopy(retData, 0, key, 0, 16);
                                Buffer.BlockCopy(retData, 16, iv, 0, 16);
                                Buffer.BlockCopy(retData, 32, readData, 0, (int)mChipSize);
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    mReadData = null;
                    // Outside mode "4", chip type 172 is read through CodeReadChip and the others
                    // through ReadChip(1); either must leave data in mReadData or the flow stops
                    // at the null check.
                    if (mChipType == 172)
                    {
                        retMsg = CodeReadChip();
                    }
                    else
                    {
                        retMsg = ReadChip(1);
                    }
                    if (retMsg != RetMsg.TProgMsgSendingFailed)
                    {
                        MessageTips(Lang.LangSwitch(retMsg.ToString()), false);
                        Dlg.ShowTips(this, Lang.LangSwitch(retMsg.ToString()));
                        return;
                    }
                    if (mReadData == null)
                        return;
                    HexShow(mReadData);
                    MessageTips(Lang.LangSwitch("ReadComplete_TIP"), true);
                    if (mReadData != null)
                    {
                        this.Invoke(new Action(() =>
                        {
                            FileHandle.SaveFile(this, true, Global.DevId, mChipType, mReadData, mSaveName + " " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                            MessageTips(Lang.LangSwitch("FileSaveOKHexs_Tip"), true);
                        }));
                    }
                    if (Dlg.YesOrNoTips(this, Lang.LangSwitch("AskIsRepair_caption")) == DialogResult.No)
                    {
                        MessageTips(Lang.LangSwitch("UserCancelHexs_Tip"), false);
                        return;
                    }
                    MessageTips(Lang.LangSwitch("SRestoreData_TIP"), true);

                    byte[] encryData = null;
                    if (GetSendByte(mAlgNum, 0, 0, 4, mReadData, out encryData))
                    {
                        int retError = 0;
                        if (ReqAlgServer(true, encryData, (int)mChipSize + 34, out byte[] retData, out retError))
                        {
                            if (retError == 1)
                            {
                                ErrCode(retData);
                                return;
                            }
                            else
                            {
                                Buffer.BlockCopy(retData, 0, key, 0, 16);
                                Buffer.BlockCopy(retData, 16, iv, 0, 16);
                                Buffer.BlockCopy(retData, 32, readData, 0, (int)mChipSize);
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                // 解密 ------------------------------------------------------
                readData = CommTools.AesHelper.AesDecrypt(readData, key);
                HexShow(readData);
                mWriteData = readData;
                // 写入 --------------------------------------------------------------------------
                MessageTips(Lang.LangSwitch("StartWriteDataHexs_Tip"), true);
                retMsg = WriteChip(1);
                if (retMsg == RetMsg.TProgMsgSendingFailed)
                {
                    MessageTips(Lang.LangSwitch("WriteComplete_TIP"), true);

                    Dlg.ShowTips(this, Lang.LangSwitch("WriteComplete_TIP"));
                }
                else
                {
                    MessageTips(Lang.LangSwitch(retMsg.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(retMsg.ToString()));
                }
            }
            catch (Exception err)
            {
                // Exceptions are logged and shown in a dialog; the finally block below always
                // powers off, closes the device and re-enables the controls.
                Log.WriteLog("ECU修复错误：" + err.Message);
                Dlg.ShowTips(this, err.Message);
            }
            finally
            {
                DrariLin.WorkFlows.Operation.PowerOffDevice();
                DrariLin.WorkFlows.Operation.DeviceClose();
                ControlEnable(true);
            }
        }

        /// <summary>
        /// Runs a device check and then Operation.SetLock with the form's chip type and size. A
        /// go-ahead from SetLock is reported as a normal message and dialog; any other value from
        /// either call is reported with the error flag.
        /// </summary>
        private void DoLock()
        {
            ControlEnable(false);
            try
            {
                uint chipSize = mChipSize;
                uint chipType = mChipType;
                RetMsg retMsg = RetMsg.TProgMsgSendingFailed;

                MessageTips(Lang.LangSwitch("CheckingDevice_TIP"), true);
                retMsg = BasicOperation(this, chipType, true, 0, 0);
                // SetLock is tried only after the device check returns the go-ahead; a failed
                // check skips it and is reported by the check below.
                if (retMsg == RetMsg.TProgMsgSendingFailed)
                {
                    retMsg = Operation.SetLock(chipType, chipSize);
                    if (retMsg == RetMsg.TProgMsgSendingFailed)
                    {
                        MessageTips(Lang.LangSwitch(retMsg.ToString()), true);
                        Dlg.ShowTips(this, Lang.LangSwitch(retMsg.ToString()));
                    }
                }
                // Catches the first non-go-ahead value from BasicOperation or SetLock; the return
                // still runs the finally cleanup.
                if (retMsg != RetMsg.TProgMsgSendingFailed)
                {
                    MessageTips(Lang.LangSwitch(retMsg.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(retMsg.ToString()));
                    return;
                }
            }
            catch (Exception err)
            {
                Log.WriteLog("加锁异常 " + err.Message);
                Dlg.ShowTips(this, err.Message);
            }
            finally
            {
                DrariLin.WorkFlows.Operation.PowerOffDevice();
                DrariLin.WorkFlows.Operation.DeviceClose();
                ControlEnable(true);
            }
        }

        /// <summary>
        /// Mirrors DoLock, with Operation.SetUnLock in place of SetLock: a device check, the unlock
        /// call, and the same reporting and cleanup.
        /// </summary>
        private void UnLock()
        {
            ControlEnable(false);
            try
            {
                uint chipSize = mChipSize;
                uint chipType = mChipType;
                RetMsg retMsg = RetMsg.TProgMsgSendingFailed;

                MessageTips(Lang.LangSwitch("CheckingDevice_TIP"), true);
                retMsg = BasicOperation(this, chipType, true, 0, 0);
                // SetUnLock runs only after a successful device check; either call's failure is
                // reported by the check below with the false flag.
                if (retMsg == RetMsg.TProgMsgSendingFailed)
                {
                    retMsg = Operation.SetUnLock(chipType, chipSize);
                    if (retMsg == RetMsg.TProgMsgSendingFailed)
                    {
                        MessageTips(Lang.LangSwitch(retMsg.ToString()), true);
                        Dlg.ShowTips(this, Lang.LangSwitch(retMsg.ToString()));
                    }
                }
                if (retMsg != RetMsg.TProgMsgSendingFailed)
                {
                    MessageTips(Lang.LangSwitch(retMsg.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(retMsg.ToString()));
                    return;
                }
            }
            catch (Exception err)
            {
                Log.WriteLog("解锁异常 " + err.Message);
                Dlg.ShowTips(this, err.Message);
            }
            finally
            {
                DrariLin.WorkFlows.Operation.PowerOffDevice();
                DrariLin.WorkFlows.Operation.DeviceClose();
                ControlEnable(true);
            }
        }

        /// <summary>
        /// Disables the controls, then the finally block powers off and closes the device and
        /// re-enables the controls, whether or not the body throws.
        /// </summary>
        private void Begin()
        {
            try
            {
                ControlEnable(false);
            }
            catch (Exception err)
            {
                Log.WriteLog("连接目标板异常 " + err.Message);
                Dlg.ShowTips(this, err.Message);
            }
            finally
            {
                DrariLin.WorkFlows.Operation.PowerOffDevice();
                DrariLin.WorkFlows.Operation.DeviceClose();
                ControlEnable(true);
            }
        }
    }
}
