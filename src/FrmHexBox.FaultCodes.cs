/*
 * Drives the fault-code and collision-record workflows of the hex editor form against a connected
 * device. Each workflow disables the form's controls and prepares a session through
 * ReadFaultCodesBasicOperation or BasicOperation. It then calls WorkFlows.Operation to read or
 * clear codes, or reads and writes chip data, and reports every step through MessageTips and Dlg
 * tips. Fault codes arrive as a flat byte array cut into 4-byte records, formatted by
 * Tools.GetFaultCodesInfo and highlighted when their code string is in mRedFaultCodes. All methods
 * except ReadChip end in a finally block that powers off and closes the device and re-enables the
 * controls, so early returns also release the device.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

using CommTools;
using Dlg = DrariLin.Interaction.Dlg;

namespace DrariLin
{
    public partial class FrmHexBox : Form
    {
        /// <summary>
        /// Reads the stored fault codes once and lists them, one numbered line per 4-byte record;
        /// success and failure are both shown in the message list and in a tip dialog.
        /// </summary>
        private void ReadFaultCodes()
        {
            // Controls stay disabled until the finally block re-enables them, so the user cannot
            // start a second device operation while this one runs.
            ControlEnable(false);
            try
            {
                MessageTips(Lang.LangSwitch("Read_fault_codes_TIP"), true);
                // chipType is a local copy, so the pseudo types below can be replaced by the value
                // passed to the device calls while mChipType itself stays unchanged.
                uint chipType = this.mChipType;
                byte[] faultCodes = null;
                RetMsg ret = RetMsg.RM_OK;

                // The two checks map the form's pseudo chip types to the values the device calls
                // receive: 0xff0000 becomes 0x360 and 0xff0001 becomes 0x102e. Any other value is
                // passed through as is.
                if (mChipType == 0xff0000)
                {
                    chipType = 0x360;
                }
                if (mChipType == 0xff0001)
                {
                    chipType = 0x102e;
                }
                MessageTips(Lang.LangSwitch("CheckingDevice_TIP"), true);
                // The session must be prepared before ReadFaultCodes is called; if setup fails,
                // ret holds its error, the read is skipped, and the check after the outer block
                // reports it.
                ret = ReadFaultCodesBasicOperation(this, chipType);
                if (ret == RetMsg.RM_OK)
                {
                    ret = WorkFlows.Operation.ReadFaultCodes(chipType, out faultCodes);
                    if (ret == RetMsg.RM_OK)
                    {
                        MessageTips(Lang.LangSwitch("fault_code_TIP"), true);
                        // Integer division drops a trailing partial record: a 10-byte reply gives
                        // len 2, records at offsets 0 and 4, and the last 2 bytes are never shown.
                        int len = faultCodes.Length / 4;
                        for (int i = 0; i < len; i++)
                        {
                            byte[] record = new byte[4];
                            // Record i starts at byte i*4, so the fourth record (i = 3) is bytes
                            // 12 to 15 of the reply.
                            System.Buffer.BlockCopy(faultCodes, i * 4, record, 0, 4);
                            string tx = "Num " + (i + 1).ToString() + ":";
                            string sae;
                            // GetFaultCodesInfo returns the display text and hands back the code
                            // string through sae, which is what the highlight check below matches
                            // against.
                            tx += Tools.GetFaultCodesInfo(record, out sae);
                            // Codes listed in mRedFaultCodes are printed with the false flag, the
                            // same flag used for error messages, so they stand out from ordinary
                            // codes.
                            if (this.mRedFaultCodes.Contains(sae))
                            {
                                this.MessageTips(tx, false);
                            }
                            else
                            {
                                this.MessageTips(tx, true);
                            }
                        }
                        // Reached only when both calls succeeded, so ret is RM_OK here and the
                        // failure block below is skipped.
                        MessageTips(Lang.LangSwitch(ret.ToString()), true);
                        Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                    }
                }
                // Reports a failure from either the session setup or the read, since ret carries
                // whichever call failed first.
                if (ret != RetMsg.RM_OK)
                {
                    MessageTips(Lang.LangSwitch(ret.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged with a fixed prefix naming the operation and shown to the
                // user; the finally block still releases the device.
                Log.WriteLog("读故障码信息 " + ex.Message);
                Dlg.ShowTips(this, ex.Message);
            }
            finally
            {
                // Runs on every exit path, including a failed setup or an exception, so the device
                // is powered off and closed after the operation.
                WorkFlows.Operation.PowerOffDevice();
                WorkFlows.Operation.DeviceClose();
                ControlEnable(true);
            }
        }

        /// <summary>
        /// Clears the stored fault codes using the same session setup and pseudo chip type mapping
        /// as ReadFaultCodes, then reports the result in the list and in a dialog.
        /// </summary>
        private void ClearFaultCodes()
        {
            ControlEnable(false);
            try
            {
                MessageTips(Lang.LangSwitch("Clear_fault_code_TIP"), true);
                uint chipType = this.mChipType;
                RetMsg ret = RetMsg.RM_OK;

                // Same mapping as in ReadFaultCodes, so reading and clearing address the device
                // with the same type value.
                if (mChipType == 0xff0000)
                {
                    chipType = 0x360;
                }
                if (mChipType == 0xff0001)
                {
                    chipType = 0x102e;
                }
                MessageTips(Lang.LangSwitch("CheckingDevice_TIP"), true);
                ret = ReadFaultCodesBasicOperation(this, chipType);
                if (ret == RetMsg.RM_OK)
                {
                    // ClearFaultCodes runs only after setup returned RM_OK; its result replaces
                    // ret so the check below reports whichever step failed.
                    ret = WorkFlows.Operation.ClearFaultCodes(chipType);
                    if (ret == RetMsg.RM_OK)
                    {
                        MessageTips(Lang.LangSwitch(ret.ToString()), true);
                        Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                    }
                }

                if (ret != RetMsg.RM_OK)
                {
                    MessageTips(Lang.LangSwitch(ret.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("清除故障码(OBD) " + ex.Message);
                Dlg.ShowTips(this, ex.Message);
            }
            finally
            {
                WorkFlows.Operation.PowerOffDevice();
                WorkFlows.Operation.DeviceClose();
                ControlEnable(true);
            }
        }

        /// <summary>
        /// Collision-record repair: list fault codes, confirm with the user, clear collision
        /// records, wait 20 seconds, list the codes again, clear fault codes, then report which
        /// code texts disappeared and which appeared.
        /// </summary>
        private void ClearCollisionRecords()
        {
            ControlEnable(false);
            try
            {
                MessageTips(Lang.LangSwitch("Start_TIP"), true);
                MessageTips(Lang.LangSwitch("Read_fault_codes_TIP"), true);

                // No pseudo type mapping is done here, so mChipType is sent to the device
                // unchanged.
                uint chipType = this.mChipType;
                byte[] faultCodes = null;
                List<string> before = new List<string>();
                List<string> after = new List<string>();
                RetMsg ret = RetMsg.RM_OK;

                MessageTips(Lang.LangSwitch("CheckingDevice_TIP"), true);
                ret = ReadFaultCodesBasicOperation(this, chipType);
                if (ret == RetMsg.RM_OK)
                {
                    ret = WorkFlows.Operation.ReadFaultCodes(chipType, out faultCodes);
                    if (ret == RetMsg.RM_OK)
                    {
                        MessageTips(Lang.LangSwitch("fault_code_TIP"), true);
                        int len = faultCodes.Length / 4;
                        for (int i = 0; i < len; i++)
                        {
                            byte[] record = new byte[4];
                            System.Buffer.BlockCopy(faultCodes, i * 4, record, 0, 4);
                            string sae = "";
                            string tx = Tools.GetFaultCodesInfo(record, out sae);
                            // The text without the Num prefix is stored, so before and after can
                            // be compared later regardless of a code's position in the list.
                            before.Add(tx);
                            string line = "Num " + (i + 1).ToString() + ":" + tx;
                            if (this.mRedFaultCodes.Contains(sae))
                            {
                                this.MessageTips(line, false);
                            }
                            else
                            {
                                this.MessageTips(line, true);
                            }
                        }
                        MessageTips(Lang.LangSwitch(ret.ToString()), true);
                    }
                }
                if (ret != RetMsg.RM_OK)
                {
                    MessageTips(Lang.LangSwitch(ret.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                    // Returning here still runs the finally block, so the device is closed without
                    // touching the collision records.
                    return;
                }

                // The user must confirm before anything is cleared; answering No leaves the codes
                // and records as they were read.
                if (Dlg.YesOrNoTips(this, Lang.LangSwitch("ClickRepair_TIP")) == DialogResult.No)
                {
                    MessageTips(Lang.LangSwitch("UserCancelHexs_Tip"), false);
                    return;
                }

                MessageTips(Lang.LangSwitch("Clear_collision_records_TIP"), true);
                // No setup call precedes this one; it uses the device as left by the first read.
                ret = WorkFlows.Operation.ClearCollisionRecords(chipType);
                if (ret == RetMsg.RM_OK)
                {
                    MessageTips(Lang.LangSwitch(ret.ToString()), true);
                }
                if (ret != RetMsg.RM_OK)
                {
                    MessageTips(Lang.LangSwitch(ret.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                    return;
                }
                MessageTips(Lang.LangSwitch("After20Seconds_TIP"), true);
                MessageTips(Lang.LangSwitch("20SecondsLater_TIP"), true);
                // Counts down from 20 to 1, replacing the n% placeholder with the remaining
                // seconds and sleeping one second per step, so the calling thread is blocked for
                // about 20 seconds before the codes are read again.
                for (int i = 20; i > 0; i--)
                {
                    MessageTips(Lang.LangSwitch("WaitSecond_TIP").Replace("n%", i.ToString()), true);
                    System.Threading.Thread.Sleep(1000);
                }

                MessageTips(Lang.LangSwitch("Read_fault_codes_TIP"), true);
                MessageTips(Lang.LangSwitch("CheckingDevice_TIP"), true);
                // A fresh setup is made before the second read, and the codes found are collected
                // into after for the comparison at the end.
                ret = ReadFaultCodesBasicOperation(this, chipType);
                if (ret == RetMsg.RM_OK)
                {
                    ret = WorkFlows.Operation.ReadFaultCodes(chipType, out faultCodes);
                    if (ret == RetMsg.RM_OK)
                    {
                        MessageTips(Lang.LangSwitch("fault_code_TIP"), true);
                        int len = faultCodes.Length / 4;
                        for (int i = 0; i < len; i++)
                        {
                            byte[] record = new byte[4];
                            System.Buffer.BlockCopy(faultCodes, i * 4, record, 0, 4);
                            string sae = "";
                            string tx = Tools.GetFaultCodesInfo(record, out sae);
                            // after captures the state following the collision-record clear but
                            // before the fault-code clear below, so the comparison reflects what
                            // the collision clear changed.
                            after.Add(tx);
                            string line = "Num " + (i + 1).ToString() + ":" + tx;
                            if (this.mRedFaultCodes.Contains(sae))
                            {
                                this.MessageTips(line, false);
                            }
                            else
                            {
                                this.MessageTips(line, true);
                            }
                        }
                        MessageTips(Lang.LangSwitch(ret.ToString()), true);
                    }
                }
                if (ret != RetMsg.RM_OK)
                {
                    MessageTips(Lang.LangSwitch(ret.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                    return;
                }

                MessageTips(Lang.LangSwitch("Clear_fault_code_TIP"), true);
                MessageTips(Lang.LangSwitch("CheckingDevice_TIP"), true);
                // Fault codes are cleared last, after the second listing has been captured; a
                // failure here skips the summary.
                ret = ReadFaultCodesBasicOperation(this, chipType);
                if (ret == RetMsg.RM_OK)
                {
                    ret = WorkFlows.Operation.ClearFaultCodes(chipType);
                    if (ret == RetMsg.RM_OK)
                    {
                        MessageTips(Lang.LangSwitch(ret.ToString()), true);
                        Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                    }
                }
                if (ret != RetMsg.RM_OK)
                {
                    MessageTips(Lang.LangSwitch(ret.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                    return;
                }

                MessageTips(Lang.LangSwitch("AllOperationsCompleted_TIP"), true);
                // These counts are raw list sizes, so a text that appears twice in a read is
                // counted twice.
                MessageTips(Lang.LangSwitch("BeforeRepair_TIP") + before.Count.ToString(), true);
                MessageTips(Lang.LangSwitch("AfterRepair_TIP") + after.Count.ToString(), true);

                List<string> newlyAdded = new List<string>(); 
                List<string> reduced = new List<string>();
                // Comparison is by formatted text: each entry of before with no equal text in
                // after counts as reduced. With before {A, B} and after {B, C}, reduced is {A} and
                // newlyAdded is {C}; if A appears twice in before and not at all in after, reduced
                // holds A twice.
                foreach (string item in before)
                {
                    if (!after.Contains(item))
                    {
                        reduced.Add(item); 
                    }
                }

                // Numbering restarts at 1 for the reduced list, independent of the positions
                // printed during the reads.
                int reducedNo = 0;
                if (reduced.Count > 0)
                {
                    MessageTips(Lang.LangSwitch("ReducedFaultCodes_TIP") + reduced.Count.ToString(), true);
                    foreach (string cp in reduced)
                    {
                        reducedNo++;
                        MessageTips("Num " + reducedNo.ToString() + ":" + cp, true);
                    }
                }

                // The mirror check: texts present after the clear that were not present before are
                // reported as newly added.
                foreach (string item in after)
                {
                    if (!before.Contains(item))
                    {
                        newlyAdded.Add(item);
                    }
                }

                int addedNo = 0;
                if (newlyAdded.Count > 0)
                {
                    MessageTips(Lang.LangSwitch("NewlyAddedFaultCodes_TIP") + newlyAdded.Count.ToString(), true);
                    foreach (string item in newlyAdded)
                    {
                        addedNo++;
                        string tx = "Num " + addedNo.ToString() + ":" + item;
                        MessageTips(tx, true);
                    }
                }

            }
            catch (Exception ex)
            {
                Log.WriteLog("清除碰撞记录1(OBD) " + ex.Message);
                Dlg.ShowTips(this, ex.Message);
            }
            finally
            {
                WorkFlows.Operation.PowerOffDevice();
                WorkFlows.Operation.DeviceClose();
                ControlEnable(true);
            }
        }

        /// <summary>
        /// Lists the fault codes, asks whether to read the chip, and if confirmed dumps the chip
        /// into mReadData, shows it and saves it to a file; no codes or records are cleared here.
        /// </summary>
        private void ClearCollisionRecords_1()
        {
            ControlEnable(false);
            try
            {
                MessageTips(Lang.LangSwitch("Start_TIP"), true);
                MessageTips(Lang.LangSwitch("Read_fault_codes_TIP"), true);

                uint chipType = this.mChipType;
                byte[] faultCodes = null;
                List<string> before = new List<string>();
                List<string> after = new List<string>();
                RetMsg ret = RetMsg.RM_OK;

                // Only the 0xff0001 pseudo type is mapped here; 0xff0000 is passed to the device
                // unchanged.
                if (mChipType == 0xff0001)
                {
                    chipType = 0x102e;
                }

                MessageTips(Lang.LangSwitch("CheckingDevice_TIP"), true);
                ret = ReadFaultCodesBasicOperation(this, chipType);
                if (ret == RetMsg.RM_OK)
                {
                    ret = WorkFlows.Operation.ReadFaultCodes(chipType, out faultCodes);
                    if (ret == RetMsg.RM_OK)
                    {
                        MessageTips(Lang.LangSwitch("fault_code_TIP"), true);
                        int len = faultCodes.Length / 4;
                        for (int i = 0; i < len; i++)
                        {
                            byte[] record = new byte[4];
                            System.Buffer.BlockCopy(faultCodes, i * 4, record, 0, 4);
                            string sae = "";
                            string tx = Tools.GetFaultCodesInfo(record, out sae);
                            before.Add(tx);
                            string line = "Num " + (i + 1).ToString() + ":" + tx;
                            if (this.mRedFaultCodes.Contains(sae))
                            {
                                this.MessageTips(line, false);
                            }
                            else
                            {
                                this.MessageTips(line, true);
                            }
                        }
                        MessageTips(Lang.LangSwitch(ret.ToString()), true);
                    }
                }
                if (ret != RetMsg.RM_OK)
                {
                    MessageTips(Lang.LangSwitch(ret.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                    return;
                }

                if (Dlg.YesOrNoTips(this, Lang.LangSwitch("WhetherToRead_TIP")) == DialogResult.No)
                {
                    MessageTips(Lang.LangSwitch("UserCancelHexs_Tip"), false);
                    return;
                }

                // Cleared first so no buffer from an earlier read remains in mReadData before
                // ReadChip fills it.
                this.mReadData = null;
                // ReadChip picks the combined or the generic read routine from mChipType; a
                // failure is reported and ends the method before anything is shown or saved.
                ret = this.ReadChip(1);
                if (ret != RetMsg.RM_OK)
                {
                    MessageTips(Lang.LangSwitch(ret.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                    return;
                }
                this.HexShow(this.mReadData);
                MessageTips(Lang.LangSwitch("ReadComplete_TIP"), true);

                // The save and its tips run through Invoke on the form's UI thread. The file name
                // is mSaveName plus the current time, with hyphens in the time part because colons
                // are not allowed in Windows file names.
                this.Invoke(new Action(delegate ()
                {
                    Interaction.FileHandle.SaveFile(this, true, Global.DevId, this.mChipType, this.mReadData, this.mSaveName + " " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                    MessageTips(Lang.LangSwitch("FileSaveOKHexs_Tip"), true);
                    Dlg.ShowTips(this, Lang.LangSwitch("FileSaveOKHexs_Tip"));
                }));
            }
            catch (Exception ex)
            {
                Log.WriteLog("清除碰撞记录2(OBD) " + ex.Message);
                Dlg.ShowTips(this, ex.Message);
            }
            finally
            {
                WorkFlows.Operation.PowerOffDevice();
                WorkFlows.Operation.DeviceClose();
                ControlEnable(true);
            }
        }

        /// <summary>
        /// Reads the chip, asks for confirmation, sends the data to the remote algorithm service,
        /// decrypts the returned image with AES and writes it back to the chip.
        /// </summary>
        private void ClearCollisionRecords_2()
        {
            ControlEnable(false);
            try
            {
                // Locals start from the form's fields and may be overridden for the pseudo type
                // below, while image is sized from mChipSize before any override.
                uint chipSize = this.mChipSize;
                uint chipType = this.mChipType;
                uint baddr = this.mBAddr;
                byte[] chipData = null;
                List<string> before = new List<string>();
                List<string> after = new List<string>();
                byte[] key = new byte[16];
                byte[] iv = new byte[16];
                byte[] image = new byte[chipSize];
                RetMsg ret = RetMsg.RM_OK;

                // For pseudo type 0xff0004 the device is addressed as type 0x49b, and only 32
                // bytes from address 0 are read.
                if (mChipType == 0xff0004)
                {
                    chipType = 0x49b;
                    baddr = 0;
                    chipSize = 32;
                }

                MessageTips(Lang.LangSwitch("CheckingDevice_TIP"), true);
                // Session setup here goes through BasicOperation rather than
                // ReadFaultCodesBasicOperation; a failure is reported and ends the method.
                ret = BasicOperation(this, chipType, true, 0, 0);
                if (ret != RetMsg.RM_OK)
                {
                    MessageTips(Lang.LangSwitch(ret.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                    return;
                }

                MessageTips(Lang.LangSwitch("Reading_TIP"), true);
                chipData = null;
                // Reads chipSize bytes starting at baddr into chipData; for 0xff0004 that is the
                // 32-byte read set above.
                ret = this.HexReadDataAddrSub(out chipData, chipType, 0, 0, baddr, chipSize);
                if (ret != RetMsg.RM_OK)
                {
                    MessageTips(Lang.LangSwitch(ret.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                    MessageTips(Lang.LangSwitch("FailedReading_TIP"), false);
                    return;
                }

                // For 0xff0004 the write buffer is built from a user-chosen file followed by the
                // bytes just read: with mChipSize 1024 and a 992-byte file, bytes 0 to 991 come
                // from the file and 992 to 1023 from the chip. If file length plus chip data
                // exceeds mChipSize, BlockCopy throws and the catch block reports it.
                if (mChipType == 0xff0004)
                {
                    mWriteData = new byte[this.mChipSize];
                    string selectedFilePath = "";
                    byte[] fileData = Interaction.FileHandle.OpenFile(out selectedFilePath, "File(*.bin;*.DF)|*.bin;*.DF");
                    System.Buffer.BlockCopy(fileData, 0, mWriteData, 0, fileData.Length);           
                    System.Buffer.BlockCopy(chipData, 0, mWriteData, fileData.Length, chipData.Length);      
                }
                else
                {
                    // For other types the chip data itself is what gets sent to the service.
                    mWriteData = chipData;
                }

                // The buffer about to be sent is shown before the user is asked to confirm the
                // repair.
                this.HexShow(this.mWriteData);
                MessageTips(Lang.LangSwitch("ReadComplete_TIP"), true);

                if (Dlg.YesOrNoTips(this, Lang.LangSwitch("ClickRepair_TIP")) == DialogResult.No)
                {
                    MessageTips(Lang.LangSwitch("UserCancelHexs_Tip"), false);
                    return;
                }
                byte[] packet = null;
                // GetSendByte builds the request packet from mAlgNum and mWriteData; if it returns
                // false the method ends without a message, and the finally block still releases
                // the device.
                if (GetSendByte(mAlgNum, 0, 0, 1, this.mWriteData, out packet))
                {
                    byte[] retData;
                    int retAlg = 0;
                    Log.WriteLog("远程算法调用气囊修复");
                    // mChipSize + 34 is passed as the expected reply length. The reply is split
                    // into three parts: bytes 0-15 go into key, bytes 16-31 go into iv, and
                    // mChipSize data bytes start at offset 32. For example, with mChipSize 1024
                    // the data occupies bytes 32 to 1055.
                    if (ReqAlgServer(true, packet, (int)this.mChipSize + 34, out retData, out retAlg))
                    {
                        // When retAlg is 1 the reply is handed to ErrCode and nothing is written
                        // to the chip.
                        if (1 == retAlg)
                        {
                            ErrCode(retData);
                            return;
                        }
                        System.Buffer.BlockCopy(retData, 0, key, 0, 16);
                        System.Buffer.BlockCopy(retData, 16, iv, 0, 16);
                        System.Buffer.BlockCopy(retData, 32, image, 0, (int)this.mChipSize);
                    }
                    else
                    {
                        // A failed request ends the method without any message from this method.
                        return;
                    }
                }
                else
                {
                    return;
                }
                // The decrypted result replaces image; it is displayed and then stored in
                // mWriteData before the write.
                image = AesHelper.AesDecrypt(image, key);

                this.HexShow(image);
                this.mWriteData = image;
                // The chip is written only after the image has been shown and stored in
                // mWriteData; a failure is reported and the success messages are skipped.
                ret = this.WriteChip(1);
                if (ret != RetMsg.RM_OK)
                {
                    MessageTips(Lang.LangSwitch(ret.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                    return;
                }

                MessageTips(Lang.LangSwitch("WriteComplete_TIP"), true);
                MessageTips(Lang.LangSwitch("RepairSuccess_TIP"), true);
                Dlg.ShowTips(this, Lang.LangSwitch("RepairSuccess_TIP"));
            }
            catch (Exception ex)
            {
                Log.WriteLog("清除碰撞记录3(OBD) " + ex.Message);
                Dlg.ShowTips(this, ex.Message);
            }
            finally
            {
                WorkFlows.Operation.PowerOffDevice();
                WorkFlows.Operation.DeviceClose();
                ControlEnable(true);
            }
        }

        /// <summary>
        /// Another collision-record sequence: list fault codes, power off, confirm, dump and save
        /// the chip, wait 10 seconds, set up a new session to clear collision records, power off
        /// and close, then wait five minutes before reporting completion.
        /// </summary>
        private void ClearCollisionRecords_3()
        {
            ControlEnable(false);
            try
            {
                MessageTips(Lang.LangSwitch("Start_TIP"), true);
                MessageTips(Lang.LangSwitch("Read_fault_codes_TIP"), true);

                uint chipType = this.mChipType;
                byte[] faultCodes = null;
                List<string> before = new List<string>();
                List<string> after = new List<string>();
                RetMsg ret = RetMsg.RM_OK;

                MessageTips(Lang.LangSwitch("CheckingDevice_TIP"), true);
                ret = ReadFaultCodesBasicOperation(this, chipType);
                if (ret == RetMsg.RM_OK)
                {
                    ret = WorkFlows.Operation.ReadFaultCodes(chipType, out faultCodes);
                    if (ret == RetMsg.RM_OK)
                    {
                        MessageTips(Lang.LangSwitch("fault_code_TIP"), true);
                        int len = faultCodes.Length / 4;
                        for (int i = 0; i < len; i++)
                        {
                            byte[] record = new byte[4];
                            System.Buffer.BlockCopy(faultCodes, i * 4, record, 0, 4);
                            string sae = "";
                            string tx = Tools.GetFaultCodesInfo(record, out sae);
                            before.Add(tx);
                            string line = "Num " + (i + 1).ToString() + ":" + tx;
                            if (this.mRedFaultCodes.Contains(sae))
                            {
                                this.MessageTips(line, false);
                            }
                            else
                            {
                                this.MessageTips(line, true);
                            }
                        }
                        MessageTips(Lang.LangSwitch(ret.ToString()), true);
                    }
                }
                if (ret != RetMsg.RM_OK)
                {
                    MessageTips(Lang.LangSwitch(ret.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                    return;
                }

                // The device is powered off before the confirmation dialog but not closed.
                WorkFlows.Operation.PowerOffDevice();

                if (Dlg.YesOrNoTips(this, Lang.LangSwitch("ClickRepair_TIP")) == DialogResult.No)
                {
                    MessageTips(Lang.LangSwitch("UserCancelHexs_Tip"), false);
                    return;
                }

                MessageTips(Lang.LangSwitch("PrepareToReadData_TIP"), true);
                // A fixed 3-second pause blocks the thread between the power-off and the chip
                // read.
                System.Threading.Thread.Sleep(3000);

                MessageTips(Lang.LangSwitch("StartReadDataHexs_Tip"), true);
                mReadData = null; 
                ret = this.ReadChip(1);
                if (ret == RetMsg.RM_OK)
                {
                    // A successful read that left mReadData null ends the method silently,
                    // skipping the save, the wait and the collision clear.
                    if (mReadData == null)
                    {
                        return;
                    }

                    this.HexShow(mReadData);
                    MessageTips(Lang.LangSwitch("ReadComplete_TIP"), true);
                    // This second null check always passes here, since the null case returned
                    // above.
                    if (this.mReadData != null)
                    {
                        this.Invoke(new Action(delegate ()
                        {
                            Interaction.FileHandle.SaveFile(this, true, Global.DevId, this.mChipType, this.mReadData, this.mSaveName + " " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                            MessageTips(Lang.LangSwitch("FileSaveOKHexs_Tip"), true);
                            Dlg.ShowTips(this, Lang.LangSwitch("FileSaveOKHexs_Tip"));
                        }));
                    }
                }

                // Reached only after a failed read; a successful read skips it.
                if (ret != RetMsg.RM_OK)
                {
                    MessageTips(Lang.LangSwitch(ret.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                    return;
                }

                MessageTips(Lang.LangSwitch("Wait10Second_TIP"), true);
                // Blocks for 10 seconds after the dump before the collision records are cleared.
                System.Threading.Thread.Sleep(10000); 

                MessageTips(Lang.LangSwitch("Clear_collision_records_TIP"), true);
                
                MessageTips(Lang.LangSwitch("CheckingDevice_TIP"), true);
                // A new session setup precedes the clear, after the earlier power-off in this
                // method.
                ret = ReadFaultCodesBasicOperation(this, chipType);
                if (ret == RetMsg.RM_OK)
                {
                    ret = WorkFlows.Operation.ClearCollisionRecords(chipType);
                    if (ret == RetMsg.RM_OK)
                    {
                        MessageTips(Lang.LangSwitch(ret.ToString()), true);
                    }
                }
                if (ret != RetMsg.RM_OK)
                {
                    MessageTips(Lang.LangSwitch(ret.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                    return;
                }

                // The device is released before the five-minute wait, and the finally block powers
                // off and closes it again on the way out.
                WorkFlows.Operation.PowerOffDevice();
                WorkFlows.Operation.DeviceClose();

                MessageTips(Lang.LangSwitch("WaitMinutesOperation_TIP"), false);
                // Five steps of 60,000 ms each block the thread for 300 seconds, with the n%
                // placeholder showing the minutes left, from 5 down to 1.
                for (int i = 5; i > 0; i--)
                {
                    MessageTips(Lang.LangSwitch("WaitMinutes_TIP").Replace("n%", i.ToString()), true);
                    System.Threading.Thread.Sleep(60000);
                }

                MessageTips(Lang.LangSwitch("AllOperationsCompleted_TIP"), true);
                Dlg.ShowTips(this, Lang.LangSwitch("AllOperationsCompleted_TIP"));
            }
            catch (Exception ex)
            {
                Log.WriteLog("清除碰撞记录4(OBD) " + ex.Message);
                Dlg.ShowTips(this, ex.Message);
            }
            finally
            {
                WorkFlows.Operation.PowerOffDevice();
                WorkFlows.Operation.DeviceClose();
                ControlEnable(true);
            }
        }

        /// <summary>
        /// Lists fault codes, then after confirmation clears them following a second session setup,
        /// reporting each result in the list and in dialogs.
        /// </summary>
        private void ReadClearFaultCodes()
        {
            ControlEnable(false);
            try
            {
                MessageTips(Lang.LangSwitch("Start_TIP"), true);
                MessageTips(Lang.LangSwitch("Read_fault_codes_TIP"), true);

                uint chipType = this.mChipType;
                byte[] faultCodes = null;
                List<string> before = new List<string>();
                List<string> after = new List<string>();
                RetMsg ret = RetMsg.RM_OK;

                MessageTips(Lang.LangSwitch("CheckingDevice_TIP"), true);
                ret = ReadFaultCodesBasicOperation(this, chipType);
                if (ret == RetMsg.RM_OK)
                {
                    ret = WorkFlows.Operation.ReadFaultCodes(chipType, out faultCodes);
                    if (ret == RetMsg.RM_OK)
                    {
                        MessageTips(Lang.LangSwitch("fault_code_TIP"), true);
                        int len = faultCodes.Length / 4;
                        for (int i = 0; i < len; i++)
                        {
                            byte[] record = new byte[4];
                            System.Buffer.BlockCopy(faultCodes, i * 4, record, 0, 4);
                            string sae = "";
                            string tx = Tools.GetFaultCodesInfo(record, out sae);
                            before.Add(tx);
                            string line = "Num " + (i + 1).ToString() + ":" + tx;
                            if (this.mRedFaultCodes.Contains(sae))
                            {
                                this.MessageTips(line, false);
                            }
                            else
                            {
                                this.MessageTips(line, true);
                            }
                        }
                        MessageTips(Lang.LangSwitch(ret.ToString()), true);
                    }
                }
                if (ret != RetMsg.RM_OK)
                {
                    MessageTips(Lang.LangSwitch(ret.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                    return;
                }

                // Declining leaves the codes uncleared; the finally block still closes the device.
                if (Dlg.YesOrNoTips(this, Lang.LangSwitch("IfClickRepair_TIP")) == DialogResult.No)
                {
                    MessageTips(Lang.LangSwitch("UserCancelHexs_Tip"), false);
                    return;
                }

                MessageTips(Lang.LangSwitch("Clear_fault_code_TIP"), true);
                MessageTips(Lang.LangSwitch("CheckingDevice_TIP"), true);
                // Setup is repeated before the clear, as in ClearFaultCodes.
                ret = ReadFaultCodesBasicOperation(this, chipType);
                if (ret == RetMsg.RM_OK)
                {
                    ret = WorkFlows.Operation.ClearFaultCodes(chipType);
                    if (ret == RetMsg.RM_OK)
                    {
                        MessageTips(Lang.LangSwitch(ret.ToString()), true);
                        Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                    }
                }
                if (ret != RetMsg.RM_OK)
                {
                    MessageTips(Lang.LangSwitch(ret.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(ret.ToString()));
                    return;
                }

                MessageTips(Lang.LangSwitch("AllOperationsCompleted_TIP"), true);
            }
            catch (Exception ex)
            {
                Log.WriteLog("读清故障码" + ex.Message);
                Dlg.ShowTips(this, ex.Message);
            }
            finally
            {
                WorkFlows.Operation.PowerOffDevice();
                WorkFlows.Operation.DeviceClose();
                ControlEnable(true);
            }
        }

        /// <summary>
        /// Chooses the read routine from mChipType, not from any remapped local: types in
        /// mCombinChip go to ReadChip1, all others to UniReadChip, and type is passed through
        /// unchanged. Its result is returned as is, and callers clear mReadData before calling it
        /// and display mReadData afterwards.
        /// </summary>
        private RetMsg ReadChip(int type)
        {
            RetMsg retVal = RetMsg.RM_OK;
            if (mCombinChip.Contains(this.mChipType))
            {
                retVal = ReadChip1(type);
            }
            else
            {
                retVal = UniReadChip(type);
            }
            return retVal;
        }
    }
}
