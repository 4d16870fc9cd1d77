using System;
using System.Linq;
using System.Windows.Forms;
using CommTools;
using DrariLin.Interaction;
using DrariLin.WorkFlows;

namespace DrariLin
{
    public partial class FrmHexBox : Form
    {
        #region 读写芯片

        /// <summary>
        /// Writes with WriteChip1 when mChipType is in mCombinChip, and with UniWriteChip otherwise,
        /// as ReadChip does for reading. The type argument is passed on unchanged.
        /// </summary>
        private RetMsg WriteChip(int type)
        {
            RetMsg retVal = RetMsg.RM_OK;
            if (mCombinChip.Contains(this.mChipType))
            {
                retVal = WriteChip1(type);
            }
            else
            {
                retVal = UniWriteChip(type);
            }
            return retVal;
        }

        /// <summary>
        /// The read twin of UniWriteChip: the same device check, then mChipSize bytes from mBAddr
        /// into mReadData. EEPROM types read the chip's real size instead (except item "2743"); a
        /// real size of 0 (locked) or above 4096 (not partitioned) leaves nothing to read. Type 934
        /// reads the 16384-byte header that UniWriteChip puts before the data and drops it. Power
        /// goes off after the read whatever its result.
        /// </summary>
        private RetMsg UniReadChip(int type)
        {
            RetMsg retMsg = RetMsg.DEV_OK;
            if (this.tbBA.Text.Trim() != "" && this.tbSize.Text.Trim() != "")
            {
                this.mChipSize = Convert.ToUInt32(this.tbSize.Text, 16);
                this.mBAddr = Convert.ToUInt32(this.tbBA.Text, 16);
            }
            uint chipType = this.mChipType;
            uint chipSize = this.mChipSize;
            if (this.mChipType == 934U)
            {
                chipSize = this.mChipSize + 16384U;
            }
            if (1 == type)
            {
                this.MessageTips(Lang.LangSwitch("CheckingDevice_TIP"), true);
            }
            if (this.mFlowMode == "2" && FlowStyle.DD == Global.FlowStyle)
            {
                retMsg = this.ODOBasicOperation(this, chipType);
            }
            else
            {
                retMsg = this.BasicOperation(this, chipType, true, 0, 0);
            }
            if (RetMsg.DEV_OK != retMsg)
            {
                Operation.PowerOffDevice();
                return retMsg;
            }
            if (this.mArrEEPROM.Contains(this.mChipType) && "2743" != Global.ItemID)
            {
                uint realSize = 0U;
                retMsg = Operation.ReadDeviceRealSize(out realSize, this.mChipType);
                if (RetMsg.DEV_OK != retMsg)
                {
                    Operation.PowerOffDevice();
                    this.MessageTips(Lang.LangSwitch("ReadRealSizeDevFail_Tip"), false);
                    return retMsg;
                }
                if (0U == realSize || realSize > 4096U)
                {
                    Operation.PowerOffDevice();
                    return RetMsg.DATA_SIZE_NOT_MATCH;
                }
                chipSize = realSize;
            }
            if (1 == type)
            {
                this.MessageTips(Lang.LangSwitch("Reading_TIP"), true);
            }
            byte[] data = null;
            retMsg = this.HexReadDataAddrSub(out data, chipType, 0, 0, this.mBAddr, chipSize);
            Operation.PowerOffDevice();
            if (RetMsg.DEV_OK != retMsg)
            {
                return retMsg;
            }
            if (this.mChipType == 934U)
            {
                this.mReadData = new byte[this.mChipSize];
                Buffer.BlockCopy(data, 16384, this.mReadData, 0, (int)this.mChipSize);
            }
            else
            {
                this.mReadData = data;
            }
            return retMsg;
        }

        /// <summary>
        /// The read twin of WriteChip1: the same slices { sub-type, address, size }, read in order
        /// and packed into an mChipSize buffer that becomes mReadData. Nothing is unlocked, erased
        /// or locked. Every failure powers off and returns at once. A type matching none of the
        /// layouts returns DEV_OK with nothing read.
        /// </summary>
        private RetMsg ReadChip1(int type)
        {
            RetMsg retMsg = RetMsg.DEV_OK;
            uint[][] slices = null;
            if (16711680U == this.mChipType)
            {
                slices = new uint[][] { new uint[] { 864U, 14622720U, 32768U }, new uint[] { 865U, 16515072U, 262144U }, new uint[] { 866U, 14614528U, 512U } };
            }
            if (16711683U == this.mChipType)
            {
                slices = new uint[][] { new uint[] { 1208U, 4280287232U, 32768U }, new uint[] { 1209U, 16777216U, 32768U }, new uint[] { 1210U, 0U, 1048576U }, new uint[] { 1212U, 0U, 32U } };
            }
            if (16711684U == this.mChipType)
            {
                slices = new uint[][] { new uint[] { 1208U, 4280287232U, 32768U }, new uint[] { 1209U, 16777216U, 32768U }, new uint[] { 1211U, 0U, 524288U }, new uint[] { 1212U, 0U, 32U } };
            }
            if (16711685U == this.mChipType)
            {
                slices = new uint[][] { new uint[] { 1214U, 0U, 65536U }, new uint[] { 1215U, 0U, 32768U }, new uint[] { 1213U, 0U, 2097152U }, new uint[] { 1216U, 0U, 64U } };
            }
            if (slices == null)
            {
                return retMsg;
            }
            if (slices.Sum(s => (long)s[2]) != this.mChipSize)
            {
                return RetMsg.DATA_SIZE_NOT_MATCH;
            }
            byte[] buffer = new byte[this.mChipSize];
            uint offset = 0U;
            for (int i = 0; i < slices.Length; i++)
            {
                if (i == 0)
                {
                    this.MessageTips(Lang.LangSwitch("CheckingDevice_TIP"), true);
                }
                // The first check passes 0, later ones 1, as in WriteChip1.
                retMsg = this.BasicOperation(this, slices[i][0], true, i == 0 ? 0 : 1, 0);
                if (retMsg != RetMsg.DEV_OK)
                {
                    Operation.PowerOffDevice();
                    return retMsg;
                }
                if (i == 0)
                {
                    this.MessageTips(Lang.LangSwitch("Reading_TIP"), true);
                }
                byte[] data = null;
                retMsg = this.HexReadDataAddrSub(out data, slices[i][0], 0, 0, slices[i][1], slices[i][2]);
                if (retMsg != RetMsg.DEV_OK)
                {
                    Operation.PowerOffDevice();
                    return retMsg;
                }
                Buffer.BlockCopy(data, 0, buffer, (int)offset, data.Length);
                offset += slices[i][2];
            }
            this.mReadData = buffer;
            return retMsg;
        }

        /// <summary>
        /// Reads chip type 172 for the ECU repair outside flow 4: the device check, then the whole
        /// mChipSize image from mBAddr into mReadData, whatever the EEPROM's current partition,
        /// because the repair sends and gets back exactly mChipSize bytes. Power goes off after the
        /// read.
        /// </summary>
        private RetMsg CodeReadChip()
        {
            MessageTips(Lang.LangSwitch("CheckingDevice_TIP"), true);
            RetMsg retMsg = BasicOperation(this, mChipType, true, 0, 0);
            if (retMsg != RetMsg.TProgMsgSendingFailed)
            {
                Operation.PowerOffDevice();
                return retMsg;
            }
            MessageTips(Lang.LangSwitch("Reading_TIP"), true);
            byte[] data = null;
            retMsg = HexReadDataAddrSub(out data, mChipType, 0, 0, mBAddr, mChipSize);
            Operation.PowerOffDevice();
            if (retMsg == RetMsg.TProgMsgSendingFailed)
            {
                mReadData = data;
            }
            return retMsg;
        }

        /// <summary>
        /// Shows done of total bytes in the progress bar and its percent label, on the form's
        /// thread when a job's worker thread reads or writes (see MessageTips).
        /// </summary>
        private void ShowProgress(uint done, uint total)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => ShowProgress(done, total)));
                return;
            }
            pgBar.Maximum = (int)total;
            pgBar.Value = (int)done;
            lblPercent.Text = (done == 0U ? 0U : done * 100U / total).ToString() + "%";
        }

        #endregion

        #region 仪表调教

        /// <summary>
        /// Runs the instrument (ODO) adjustment of the FICA flow: reads and saves the dump (ReadChip
        /// checks the device first), asks for confirmation, sends the dump to the algorithm service,
        /// decrypts the image of the reply and writes it back. An error reply is shown by ErrCode.
        /// The finally block powers off, closes and re-enables on every exit.
        /// </summary>
        private void AdjustMileage()
        {
            try
            {
                ControlEnable(false);
                RetMsg retMsg = RetMsg.TProgMsgSendingFailed;
                byte[] key = new byte[16];
                byte[] iv = new byte[16];
                byte[] readData = new byte[mChipSize];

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
                this.Invoke(new Action(SaveReadData));
                if (Dlg.YesOrNoTips(this, Lang.LangSwitch("AskIsRepair_caption")) == DialogResult.No)
                {
                    MessageTips(Lang.LangSwitch("UserCancelHexs_Tip"), false);
                    return;
                }
                MessageTips(Lang.LangSwitch("SRestoreData_TIP"), true);

                // The reply holds the key at offset 0, 16 more bytes at 16 and the image from 32,
                // as in the airbag and ECU repairs.
                byte[] encryData = null;
                if (!GetSendByte(mAlgNum, 0, 0, (byte)FlowStyle.FICA, mReadData, out encryData))
                    return;
                int retError = 0;
                Log.WriteLog("远程算法调用仪表调教");
                if (!ReqAlgServer(true, encryData, (int)mChipSize + 34, out byte[] retData, out retError))
                    return;
                if (retError == 1)
                {
                    ErrCode(retData);
                    return;
                }
                Buffer.BlockCopy(retData, 0, key, 0, 16);
                Buffer.BlockCopy(retData, 16, iv, 0, 16);
                Buffer.BlockCopy(retData, 32, readData, 0, (int)mChipSize);
                // 解密 ------------------------------------------------------
                readData = AesHelper.AesDecrypt(readData, key);
                HexShow(readData);
                mWriteData = readData;
                // 写入 ------------------------------------------------------
                MessageTips(Lang.LangSwitch("StartWriteDataHexs_Tip"), true);
                retMsg = WriteChip(1);
                if (retMsg == RetMsg.TProgMsgSendingFailed)
                {
                    MessageTips(Lang.LangSwitch("WriteComplete_TIP"), true);
                    MessageTips(Lang.LangSwitch("RepairSuccess_TIP"), true);
                    Dlg.ShowTips(this, Lang.LangSwitch("RepairSuccess_TIP"));
                }
                else
                {
                    MessageTips(Lang.LangSwitch(retMsg.ToString()), false);
                    Dlg.ShowTips(this, Lang.LangSwitch(retMsg.ToString()));
                }
            }
            catch (Exception err)
            {
                Log.WriteLog("仪表调教错误：" + err.Message);
                Dlg.ShowTips(this, err.Message);
            }
            finally
            {
                Operation.PowerOffDevice();
                Operation.DeviceClose();
                ControlEnable(true);
            }
        }

        #endregion

        #region 远程算法

        /// <summary>
        /// The algorithm request behind ReqAlgServer. inData is the frame built by GetSendByte;
        /// bufLen is the reply length the caller expects. The reply's error flag goes to retError: 1
        /// means outData holds an error code for ErrCode, 0 that it holds the reply data.
        /// </summary>
        private bool AlgWebService(bool loop, byte[] inData, int bufLen, out byte[] outData, out int retError)
        {
            return AlgRequest(1, mAlgNum, loop, inData, bufLen, out outData, out object[] outParam, out retError);
        }

        /// <summary>
        /// The algorithm request that sends the first len bytes of data as they are. The reply's
        /// error flag (out_param[0]) goes to retError and the whole out_param to objArr. An error
        /// reply is shown through ErrCode and returns false; on true newData holds the reply data.
        /// </summary>
        private bool AlgWebService1(int type, uint algNum, byte[] data, int len, out byte[] newData, out int retError, out object[] objArr)
        {
            byte[] inData = new byte[len];
            Buffer.BlockCopy(data, 0, inData, 0, len);
            if (!AlgRequest(type, algNum, false, inData, len, out newData, out objArr, out retError))
                return false;
            if (retError == 1)
            {
                ErrCode(newData);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Global.Client.ReqAlgServer with the device id, the item id, algNum and bufLen as
        /// in_param; the reply's error flag (out_param[0]) goes to error. A request the server
        /// does not handle (result other than "1") or cannot reach is shown here and returns false.
        /// With loop set, a failed connection is tried up to three times.
        /// </summary>
        private bool AlgRequest(int type, uint algNum, bool loop, byte[] inData, int bufLen, out byte[] outData, out object[] outParam, out int error)
        {
            error = 0;
            object[] inParam = new object[] { Global.DevId, Global.ItemID, (int)algNum, bufLen };
            for (int i = 0; ; i++)
            {
                try
                {
                    string result = Global.Client.ReqAlgServer(type, inParam, inData, out outParam, out outData);
                    if (result != "1")
                    {
                        MessageTips(result, false);
                        Dlg.ShowTips(this, result);
                        return false;
                    }
                    error = Convert.ToInt32(outParam[0]);
                    return true;
                }
                catch (Exception ex)
                {
                    outData = null;
                    outParam = null;
                    Log.WriteLog("远程算法调用异常 " + ex.Message);
                    if (loop && i < 2)
                        continue;
                    MessageTips(Lang.LangSwitch("LinkServiceErr_Tip"), false);
                    Dlg.ShowTips(this, Lang.LangSwitch("LinkServiceErr_Tip"));
                    return false;
                }
            }
        }

        #endregion
    }
}
