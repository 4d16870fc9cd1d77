using CommTools;
using DrariLin.Interaction;
using DrariLin.WorkFlows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DrariLin
{
	public partial class FrmHexBox : Form
	{
		private RetMsg UniWriteChip(int type)
		{
			RetMsg retMsg = RetMsg.DEV_OK;
			uint chipSize = (uint)this.mWriteData.Length;
			uint chipType = this.mChipType;
			uint baseAddr = this.mBAddr;
			byte[] data = this.mWriteData;
			if (this.tbBA.Text.Trim() != "" && this.tbSize.Text.Trim() != "")
			{
				this.mChipSize = Convert.ToUInt32(this.tbSize.Text, 16);
				this.mBAddr = Convert.ToUInt32(this.tbBA.Text, 16);
				chipSize = this.mChipSize;
				baseAddr = this.mBAddr;
			}
			// The length check applies only to non-EEPROM types; EEPROM sizes are checked against
			// the chip's real size below.
			if (!this.mArrEEPROM.Contains(this.mChipType) && (uint)this.mWriteData.Length != this.mChipSize)
			{
				this.MessageTips(CommTools.Lang.LangSwitch("DataSizeNotOK_Tip"), false);
				return RetMsg.DATA_SIZE_NOT_MATCH;
			}
			byte[] header = null;
			// Type 934 gets a 16384-byte header of bytes valued 2, encrypted with Global.key1 and
			// placed before the data. chipSize grows to match, e.g. 65536 data bytes become 81920.
			if (this.mChipType == 934U)
			{
				chipSize = this.mChipSize + 16384U;
				data = new byte[chipSize];
				header = new byte[16384];
				for (int i = 0; i < 16384; i++)
				{
					header[i] = 2;
				}
				header = AesHelper.AesEncrypt(header, Global.key1);
				Buffer.BlockCopy(header, 0, data, 0, header.Length);
				Buffer.BlockCopy(this.mWriteData, 0, data, header.Length, this.mWriteData.Length);
			}
			if (1 == type)
			{
				this.MessageTips(CommTools.Lang.LangSwitch("CheckingDevice_TIP"), true);
			}
			// DD flow in mode "2" checks the device through ODOBasicOperation.
			if (this.mFlowMode == "2" && FlowStyle.DD == Global.FlowStyle)
			{
				retMsg = this.ODOBasicOperation(this, chipType);
			}
			else
			{
				retMsg = this.BasicOperation(this, chipType, true, 0, 1);
			}
			if (RetMsg.DEV_OK != retMsg)
			{
				Operation.PowerOffDevice();
				return retMsg;
			}
			// EEPROM types check the chip's real size before writing, except when the item is
			// "2743". A real size of 0 gives the locked prompt and a size above 4096 gives the
			// empty prompt. Any other mismatch gives the size prompt naming both values.
			if (this.mArrEEPROM.Contains(this.mChipType) && "2743" != Global.ItemID)
			{
				uint realSize = 0U;
				retMsg = Operation.ReadDeviceRealSize(out realSize, this.mChipType);
				if (RetMsg.DEV_OK != retMsg)
				{
					Operation.PowerOffDevice();
					this.MessageTips(CommTools.Lang.LangSwitch("ReadRealSizeDevFail_Tip"), false);
					return retMsg;
				}
				string tip = "";
				bool needErase = false;
				if (this.mArrEEPROM.Contains(this.mChipType))
				{
					if (0U == realSize)
					{
						needErase = true;
						tip = CommTools.Lang.LangSwitch("HEXEEPROMIsLockCover_Tip");
						tip = tip.Replace("%d", chipSize.ToString());
					}
					else if (realSize > 4096U)
					{
						needErase = true;
						tip = CommTools.Lang.LangSwitch("HEXEEPROMIsEmptyCover_Tip");
						tip = tip.Replace("%d", chipSize.ToString());
					}
					else if (realSize != chipSize)
					{
						needErase = true;
						tip = CommTools.Lang.LangSwitch("HEXEEPROMIsDiffCover_Tip");
						tip = tip.Replace("%A", chipSize.ToString());
						tip = tip.Replace("%B", realSize.ToString());
					}
				}
				// TD flow always erases with ep 16 and df 0 without asking. Otherwise the erase
				// runs only after the user agrees, and No powers off and returns CANCEL_BURN.
				if (needErase || FlowStyle.TD == Global.FlowStyle)
				{
					uint ep = 0U;
					uint df = 0U;
					if (FlowStyle.TD != Global.FlowStyle)
					{
						if (Dlg.YesOrNoTips(this, tip) == DialogResult.No)
						{
							Operation.PowerOffDevice();
							return RetMsg.CANCEL_BURN;
						}
						// ep counts 256-byte units, e.g. 4096 bytes give 16.
						ep = chipSize / 256U;
						df = Tools.GetDF(ep);
					}
					else
					{
						ep = 16U;
						df = 0U;
					}
					retMsg = Operation.EraseChip(this.mChipType, ep, df);
					if (RetMsg.DEV_OK != retMsg)
					{
						Operation.PowerOffDevice();
						return retMsg;
					}
					// The device is powered off and given one second, then checked again with 1 in
					// place of the first check's 0.
					Operation.PowerOffDevice();
					Thread.Sleep(1000);
					retMsg = this.BasicOperation(this, chipType, true, 1, 1);
					if (RetMsg.DEV_OK != retMsg)
					{
						Operation.PowerOffDevice();
						return retMsg;
					}
				}
			}
			if (1 == type)
			{
				this.MessageTips(CommTools.Lang.LangSwitch("Writing_TIP"), true);
			}
			retMsg = this.HexWriteDataAddrSub(data, chipType, 0, 0, baseAddr, chipSize);
			// Power goes off after the write whatever its result.
			Operation.PowerOffDevice();
			// DD flow in mode "2" then counts down 20 seconds with a tip per second. Thread.Sleep
			// holds the calling thread for that whole time.
			if (this.mFlowMode == "2" && FlowStyle.DD == Global.FlowStyle)
			{
				this.MessageTips(CommTools.Lang.LangSwitch("After20Seconds_TIP"), true);
				this.MessageTips(CommTools.Lang.LangSwitch("20SecondsLater_TIP"), true);
				for (int i = 20; i > 0; i--)
				{
					this.MessageTips(CommTools.Lang.LangSwitch("WaitSecond_TIP").Replace("n%", i.ToString()), true);
					Thread.Sleep(1000);
				}
			}
			return retMsg;
		}

		/// <summary>
		/// Writes mWriteData, whose length must equal mChipSize, as fixed slices to several
		/// sub-types in order. Every failure powers off and returns at once. A type matching none
		/// of the blocks returns DEV_OK with nothing written.
		/// </summary>
		private RetMsg WriteChip1(int type)
		{
			RetMsg retMsg = RetMsg.DEV_OK;
			uint size = (uint)this.mWriteData.Length;
			uint chipType = this.mChipType;
			uint address = this.mBAddr;
			byte[] data = this.mWriteData;
			if (size != this.mChipSize)
			{
				this.MessageTips(CommTools.Lang.LangSwitch("DataSizeNotOK_Tip"), false);
				return RetMsg.DATA_SIZE_NOT_MATCH;
			}
			// Three slices: 32768 bytes from offset 0, 262144 from 32768, and 512 from 294912
			// (32768 + 262144). Only the first sub-type is erased, with size 32768.
			if (16711680U == this.mChipType)
			{
				chipType = 864U;
				address = 14622720U;
				size = 32768U;
				data = new byte[size];
				Buffer.BlockCopy(this.mWriteData, 0, data, 0, (int)size);
				this.MessageTips(CommTools.Lang.LangSwitch("CheckingDevice_TIP"), true);
				retMsg = this.BasicOperation(this, chipType, true, 0, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				this.MessageTips(CommTools.Lang.LangSwitch("EraseData_Tip"), true);
				retMsg = Operation.EraseChip(chipType, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				this.MessageTips(CommTools.Lang.LangSwitch("CompleteErase_Tip"), true);
				this.MessageTips(CommTools.Lang.LangSwitch("CheckingDevice_TIP"), true);
				retMsg = this.BasicOperation(this, chipType, true, 1, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				this.MessageTips(CommTools.Lang.LangSwitch("Writing_TIP"), true);
				retMsg = this.HexWriteDataAddrSub(data, chipType, 0, 0, address, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				chipType = 865U;
				address = 16515072U;
				size = 262144U;
				data = new byte[size];
				Buffer.BlockCopy(this.mWriteData, 32768, data, 0, (int)size);
				// Later checks pass 1 where the first check passed 0.
				retMsg = this.BasicOperation(this, chipType, true, 1, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				retMsg = this.HexWriteDataAddrSub(data, chipType, 0, 0, address, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				chipType = 866U;
				address = 14614528U;
				size = 512U;
				data = new byte[size];
				Buffer.BlockCopy(this.mWriteData, 294912, data, 0, (int)size);
				retMsg = this.BasicOperation(this, chipType, true, 1, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				retMsg = this.HexWriteDataAddrSub(data, chipType, 0, 0, address, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
			}
			// Unlocks through 1210 with size 4, writes four slices, then relocks through 1210.
			// Source offsets chain as 0, 32768, 65536, then 1114112 (65536 + 1048576), so the data
			// needs at least 1114144 bytes.
			if (16711683U == this.mChipType)
			{
				chipType = 1210U;
				address = 0U;
				size = 4U;
				this.MessageTips(CommTools.Lang.LangSwitch("CheckingDevice_TIP"), true);
				retMsg = this.BasicOperation(this, chipType, true, 0, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				retMsg = Operation.SetUnLock(chipType, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				chipType = 1208U;
				address = 4280287232U;
				size = 32768U;
				data = new byte[size];
				Buffer.BlockCopy(this.mWriteData, 0, data, 0, (int)size);
				retMsg = this.BasicOperation(this, chipType, true, 1, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				this.MessageTips(CommTools.Lang.LangSwitch("Writing_TIP"), true);
				retMsg = this.HexWriteDataAddrSub(data, chipType, 0, 0, address, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				chipType = 1209U;
				address = 16777216U;
				size = 32768U;
				data = new byte[size];
				Buffer.BlockCopy(this.mWriteData, 32768, data, 0, (int)size);
				retMsg = this.BasicOperation(this, chipType, true, 1, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				retMsg = this.HexWriteDataAddrSub(data, chipType, 0, 0, address, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				chipType = 1210U;
				address = 0U;
				size = 1048576U;
				data = new byte[size];
				Buffer.BlockCopy(this.mWriteData, 65536, data, 0, (int)size);
				retMsg = this.BasicOperation(this, chipType, true, 1, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				retMsg = this.HexWriteDataAddrSub(data, chipType, 0, 0, address, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				chipType = 1212U;
				address = 0U;
				size = 32U;
				data = new byte[size];
				Buffer.BlockCopy(this.mWriteData, 1114112, data, 0, (int)size);
				retMsg = this.BasicOperation(this, chipType, true, 1, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				retMsg = this.HexWriteDataAddrSub(data, chipType, 0, 0, address, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				chipType = 1210U;
				address = 0U;
				size = 4U;
				retMsg = this.BasicOperation(this, chipType, true, 1, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				// SetLock runs only after every slice is written; an earlier failure returns
				// before it.
				retMsg = Operation.SetLock(chipType, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
			}
			// Same sequence through 1211 with a 524288-byte main slice. The last slice starts at
			// 589824 (65536 + 524288).
			if (16711684U == this.mChipType)
			{
				chipType = 1211U;
				address = 0U;
				size = 4U;
				this.MessageTips(CommTools.Lang.LangSwitch("CheckingDevice_TIP"), true);
				retMsg = this.BasicOperation(this, chipType, true, 0, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				retMsg = Operation.SetUnLock(chipType, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				chipType = 1208U;
				address = 4280287232U;
				size = 32768U;
				data = new byte[size];
				Buffer.BlockCopy(this.mWriteData, 0, data, 0, (int)size);
				retMsg = this.BasicOperation(this, chipType, true, 1, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				this.MessageTips(CommTools.Lang.LangSwitch("Writing_TIP"), true);
				retMsg = this.HexWriteDataAddrSub(data, chipType, 0, 0, address, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				chipType = 1209U;
				address = 16777216U;
				size = 32768U;
				data = new byte[size];
				Buffer.BlockCopy(this.mWriteData, 32768, data, 0, (int)size);
				retMsg = this.BasicOperation(this, chipType, true, 1, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				retMsg = this.HexWriteDataAddrSub(data, chipType, 0, 0, address, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				chipType = 1211U;
				address = 0U;
				size = 524288U;
				data = new byte[size];
				Buffer.BlockCopy(this.mWriteData, 65536, data, 0, (int)size);
				retMsg = this.BasicOperation(this, chipType, true, 1, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				retMsg = this.HexWriteDataAddrSub(data, chipType, 0, 0, address, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				chipType = 1212U;
				address = 0U;
				size = 32U;
				data = new byte[size];
				Buffer.BlockCopy(this.mWriteData, 589824, data, 0, (int)size);
				retMsg = this.BasicOperation(this, chipType, true, 1, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				retMsg = this.HexWriteDataAddrSub(data, chipType, 0, 0, address, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				chipType = 1211U;
				address = 0U;
				size = 4U;
				retMsg = this.BasicOperation(this, chipType, true, 1, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				retMsg = Operation.SetLock(chipType, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
			}
			// Unlocks and relocks through 1213. Slices are 65536 at 0, 32768 at 65536, 2097152 at
			// 98304, and 64 at 2195456 (98304 + 2097152), so the data needs at least 2195520
			// bytes.
			if (16711685U == this.mChipType)
			{
				chipType = 1213U;
				address = 0U;
				size = 4U;
				this.MessageTips(CommTools.Lang.LangSwitch("CheckingDevice_TIP"), true);
				retMsg = this.BasicOperation(this, chipType, true, 0, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				retMsg = Operation.SetUnLock(chipType, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				chipType = 1214U;
				address = 0U;
				size = 65536U;
				data = new byte[size];
				Buffer.BlockCopy(this.mWriteData, 0, data, 0, (int)size);
				retMsg = this.BasicOperation(this, chipType, true, 1, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				this.MessageTips(CommTools.Lang.LangSwitch("Writing_TIP"), true);
				retMsg = this.HexWriteDataAddrSub(data, chipType, 0, 0, address, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				chipType = 1215U;
				address = 0U;
				size = 32768U;
				data = new byte[size];
				Buffer.BlockCopy(this.mWriteData, 65536, data, 0, (int)size);
				retMsg = this.BasicOperation(this, chipType, true, 1, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				retMsg = this.HexWriteDataAddrSub(data, chipType, 0, 0, address, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				chipType = 1213U;
				address = 0U;
				size = 2097152U;
				data = new byte[size];
				Buffer.BlockCopy(this.mWriteData, 98304, data, 0, (int)size);
				retMsg = this.BasicOperation(this, chipType, true, 1, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				retMsg = this.HexWriteDataAddrSub(data, chipType, 0, 0, address, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				chipType = 1216U;
				address = 0U;
				size = 64U;
				data = new byte[size];
				Buffer.BlockCopy(this.mWriteData, 2195456, data, 0, (int)size);
				retMsg = this.BasicOperation(this, chipType, true, 1, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				retMsg = this.HexWriteDataAddrSub(data, chipType, 0, 0, address, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				chipType = 1213U;
				address = 0U;
				size = 4U;
				retMsg = this.BasicOperation(this, chipType, true, 1, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				retMsg = Operation.SetLock(chipType, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
			}
			return retMsg;
		}

		/// <summary>
		/// Types in mArrBtnErase read the real size, then erase the range chosen in FrmPartion.
		/// Other types are checked and erased in full using mChipSize.
		/// </summary>
		public RetMsg EraseData()
		{
			RetMsg retMsg = RetMsg.INVILED_PARAM;
			uint size = this.mChipSize;
			uint chipType = this.mChipType;
			if (this.mArrBtnErase.Contains(this.mChipType))
			{
				uint realSize = 0U;
				retMsg = Operation.ReadDeviceRealSize(out realSize, this.mChipType);
				if (RetMsg.DEV_OK != retMsg)
				{
					// A failed real-size read or erase clears mWriteData.
					this.mWriteData = null;
					this.MessageTips(CommTools.Lang.LangSwitch("ReadRealSizeDevFail_Tip"), false);
					return retMsg;
				}
				FrmPartion frmPartion = new FrmPartion();
				frmPartion.ShowInTaskbar = false;
				frmPartion.ShowDialog(this);
				// Cancel returns CANCEL_BURN without erasing.
				if (DialogResult.Cancel == frmPartion.DialogResult)
				{
					frmPartion.Dispose();
					this.MessageTips(CommTools.Lang.LangSwitch("UserCancelHexs_Tip"), false);
					return RetMsg.CANCEL_BURN;
				}
				uint ep = frmPartion.EP;
				uint df = frmPartion.DF;
				frmPartion.Dispose();
				retMsg = Operation.EraseChip(this.mChipType, ep, df);
				if (RetMsg.DEV_OK != retMsg)
				{
					this.mWriteData = null;
					this.MessageTips(CommTools.Lang.LangSwitch(retMsg.ToString()), false);
					return retMsg;
				}
			}
			else
			{
				this.MessageTips(CommTools.Lang.LangSwitch("CheckingDevice_TIP"), true);
				retMsg = this.BasicOperation(this, chipType, true, 0, 1);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
				this.MessageTips(CommTools.Lang.LangSwitch("EraseData_Tip"), true);
				retMsg = Operation.EraseChip(chipType, size);
				if (retMsg != RetMsg.DEV_OK)
				{
					Operation.PowerOffDevice();
					return retMsg;
				}
			}
			return retMsg;
		}

		public RetMsg HexReadDataAddrSub(out byte[] byData, uint nChipType, byte nCarS, byte nCarT, uint nStartAddr, uint nSize)
		{
			this.ShowProgress(0U, nSize);
			this.pgBar.Step = 10;
			RetMsg retMsg = RetMsg.INVILED_PARAM;
			uint blockSize = 1024U;
			uint offset = 0U;
			byData = new byte[nSize];
			List<FrmHexBox.CAddrSub> regions = FrmHexBox.GetReadWriteRealAddr(0, nChipType, nStartAddr, nSize);
			int i = 0;
			while (i < regions.Count)
			{
				if (1U == regions[i].m_nFlag)
				{
					// Flag 1 regions move in 1024-byte blocks with a short last block, e.g. 2500
					// bytes go as 1024, 1024 and 452.
					uint blockCount = regions[i].m_nSize / blockSize;
					uint remainder = regions[i].m_nSize % blockSize;
					// nStartAddr is reused as the device cursor within each region.
					nStartAddr = regions[i].m_nBAddr;
					if (0U != remainder)
					{
						blockCount += 1U;
					}
					int j = 0;
					while (j < (int)blockCount)
					{
						if (0U != remainder && j == (int)(blockCount - 1U))
						{
							blockSize = remainder;
						}
						byte[] buffer = null;
						Log.WriteLog("发送命令读取数据");
						retMsg = SpOpera.DeviceRead(ref buffer, nChipType, blockSize, nStartAddr);
						if (retMsg != RetMsg.DEV_OK)
						{
							return retMsg;
						}
						Log.WriteLog("读取数据成功");
						Buffer.BlockCopy(buffer, 0, byData, (int)offset, buffer.Length);
						// Advance by the bytes actually returned, so buffer offset and device
						// address move together.
						nStartAddr += (uint)buffer.Length;
						offset += (uint)buffer.Length;
						this.ShowProgress(offset, nSize);
						j++;
					}
				}
				else
				{
					// A flag 0 region on type 218 is filled with a fixed two-byte pattern instead
					// of being read. Its size must be even here, or the second store runs one byte
					// past the region. Other types fill it through SetAddress with the region's
					// m_bByte.
					if (218U == nChipType)
					{
						for (int j = 0; j < (int)regions[i].m_nSize; j += 2)
						{
							byData[(int)offset + j] = 155;
							byData[(int)offset + j + 1] = 30;
						}
					}
					else
					{
						CommonTools.SetAddress(ref byData, regions[i].m_nSize, offset, regions[i].m_bByte);
					}
					offset += regions[i].m_nSize;
					this.ShowProgress(offset, nSize);
				}
				i++;
			}
			// Returns the status of the last device read. With no flag 1 region nothing is read
			// and INVILED_PARAM comes back.
			return retMsg;
		}

		/// <summary>
		/// Writes byData region by region. byData must also hold bytes for flag 0 regions, since
		/// those only advance the offset.
		/// </summary>
		public RetMsg HexWriteDataAddrSub(byte[] byData, uint nChipType, byte nCarS, byte nCarT, uint nStartAddr, uint nSize)
		{
			this.ShowProgress(0U, nSize);
			this.pgBar.Step = 10;
			RetMsg retMsg = RetMsg.INVILED_PARAM;
			uint blockSize = 1024U;
			uint offset = 0U;
			List<FrmHexBox.CAddrSub> regions = FrmHexBox.GetReadWriteRealAddr(1, nChipType, nStartAddr, nSize);
			for (int i = 0; i < regions.Count; i++)
			{
				if (1U == regions[i].m_nFlag)
				{
					uint blockCount = regions[i].m_nSize / blockSize;
					uint remainder = regions[i].m_nSize % blockSize;
					if (0U != remainder)
					{
						blockCount += 1U;
					}
					nStartAddr = regions[i].m_nBAddr;
					for (int j = 0; j < (int)blockCount; j++)
					{
						if (0U != remainder && j == (int)(blockCount - 1U))
						{
							blockSize = remainder;
						}
						byte[] buffer = new byte[blockSize];
						Buffer.BlockCopy(byData, (int)offset, buffer, 0, buffer.Length);
						Log.WriteLog("发送命令写入数据");
						retMsg = SpOpera.DeviceWrite(nChipType, nStartAddr, buffer);
						if (retMsg != RetMsg.DEV_OK)
						{
							return retMsg;
						}
						Log.WriteLog("写入数据成功");
						nStartAddr += blockSize;
						offset += blockSize;
						this.ShowProgress(offset, nSize);
					}
				}
				else
				{
					// Skipped regions still count toward progress, so the bar ends at nSize.
					offset += regions[i].m_nSize;
					this.ShowProgress(offset, nSize);
				}
			}
			return retMsg;
		}

		/// <summary>
		/// Splits a transfer into regions in buffer order. Flag 1 regions are read or written at
		/// their own device address. Flag 0 regions take buffer space but cause no device traffic.
		/// Device addresses may jump while the buffer stays packed, so a region's buffer offset is
		/// the sum of the sizes before it, not its address minus nStartAddr.
		/// </summary>
		public static List<FrmHexBox.CAddrSub> GetReadWriteRealAddr(int read_write, uint nChipType, uint nStartAddr, uint nSize)
		{
			List<FrmHexBox.CAddrSub> list = new List<FrmHexBox.CAddrSub>();
			switch (nChipType)
			{
			// nSize must be at least 32768, as the main size is a uint subtraction. The three
			// regions add back to nSize: (nSize - 32768) + 16384 + 16384.
			case 192U:
			{
				FrmHexBox.CAddrSub main = new FrmHexBox.CAddrSub(1U, nStartAddr, nSize - 32768U, 0);
				FrmHexBox.CAddrSub infoA = new FrmHexBox.CAddrSub(1U, 4026531840U, 16384U, 0);
				FrmHexBox.CAddrSub infoB = new FrmHexBox.CAddrSub(1U, 4034920448U, 16384U, 0);
				list.Add(main);
				list.Add(infoA);
				list.Add(infoB);
				break;
			}
			// Same shape as 192, with 65536 taken from the main region and two 32768-byte regions.
			case 197U:
			{
				FrmHexBox.CAddrSub main = new FrmHexBox.CAddrSub(1U, nStartAddr, nSize - 65536U, 0);
				FrmHexBox.CAddrSub infoA = new FrmHexBox.CAddrSub(1U, 4026531840U, 32768U, 0);
				FrmHexBox.CAddrSub infoB = new FrmHexBox.CAddrSub(1U, 4034920448U, 32768U, 0);
				list.Add(main);
				list.Add(infoA);
				list.Add(infoB);
				break;
			}
			// The flag 0 region covers device addresses 61440 to 65535, so buffer and device stay
			// in step: 61440 + 4096 + 262144 = 327680 bytes.
			case 218U:
			{
				FrmHexBox.CAddrSub first = new FrmHexBox.CAddrSub(1U, nStartAddr, 61440U, 0);
				FrmHexBox.CAddrSub gap = new FrmHexBox.CAddrSub(0U, nStartAddr + 61440U, 4096U, byte.MaxValue);
				FrmHexBox.CAddrSub second = new FrmHexBox.CAddrSub(1U, nStartAddr + 65536U, 262144U, 0);
				list.Add(first);
				list.Add(gap);
				list.Add(second);
				break;
			}
			// nSize is not used here, nor for 221 and 223; the layout fixes the total. For
			// example, 61440 + 327680 + 65536 + 131072 = 585728 bytes, and the caller's buffer
			// must be that long.
			case 220U:
			{
				FrmHexBox.CAddrSub first = new FrmHexBox.CAddrSub(1U, nStartAddr, 61440U, 0);
				FrmHexBox.CAddrSub second = new FrmHexBox.CAddrSub(1U, nStartAddr + 65536U, 327680U, 0);
				FrmHexBox.CAddrSub third = new FrmHexBox.CAddrSub(1U, nStartAddr + 786432U, 65536U, 0);
				FrmHexBox.CAddrSub skipped = new FrmHexBox.CAddrSub(0U, nStartAddr, 131072U, 0);
				list.Add(first);
				list.Add(second);
				list.Add(third);
				list.Add(skipped);
				break;
			}
			case 221U:
			{
				FrmHexBox.CAddrSub first = new FrmHexBox.CAddrSub(1U, nStartAddr, 61440U, 0);
				FrmHexBox.CAddrSub second = new FrmHexBox.CAddrSub(1U, nStartAddr + 65536U, 262144U, 0);
				FrmHexBox.CAddrSub skipped = new FrmHexBox.CAddrSub(0U, nStartAddr, 262144U, 0);
				list.Add(first);
				list.Add(second);
				list.Add(skipped);
				break;
			}
			case 223U:
			{
				FrmHexBox.CAddrSub first = new FrmHexBox.CAddrSub(1U, nStartAddr, 61440U, 0);
				FrmHexBox.CAddrSub second = new FrmHexBox.CAddrSub(1U, nStartAddr + 65536U, 458752U, 0);
				FrmHexBox.CAddrSub third = new FrmHexBox.CAddrSub(1U, nStartAddr + 786432U, 65536U, 0);
				FrmHexBox.CAddrSub skipped = new FrmHexBox.CAddrSub(0U, nStartAddr, 4096U, 0);
				list.Add(first);
				list.Add(second);
				list.Add(third);
				list.Add(skipped);
				break;
			}
			// The extra region sits 33554432 bytes above nStartAddr. nSize is ignored and the
			// total comes from the type, e.g. 398 gives 524288 + 65536 = 589824 bytes.
			case 398U:
			case 399U:
			case 400U:
			case 401U:
			case 402U:
			{
				uint mainSize = 0U;
				uint extraSize = 0U;
				uint extraOffset = 33554432U;
				if (398U == nChipType)
				{
					mainSize = 524288U;
					extraSize = 65536U;
				}
				else if (399U == nChipType)
				{
					mainSize = 786432U;
					extraSize = 65536U;
				}
				else if (400U == nChipType)
				{
					mainSize = 1048576U;
					extraSize = 65536U;
				}
				else if (401U == nChipType)
				{
					mainSize = 1572864U;
					extraSize = 131072U;
				}
				else if (402U == nChipType)
				{
					mainSize = 2097152U;
					extraSize = 131072U;
				}
				FrmHexBox.CAddrSub main = new FrmHexBox.CAddrSub(1U, nStartAddr, mainSize, 0);
				FrmHexBox.CAddrSub extra = new FrmHexBox.CAddrSub(1U, nStartAddr + extraOffset, extraSize, 0);
				list.Add(main);
				list.Add(extra);
				break;
			}
			// Any other type is one flag 1 region of nSize bytes from nStartAddr.
			default:
			{
				FrmHexBox.CAddrSub whole = new FrmHexBox.CAddrSub(1U, nStartAddr, nSize, 0);
				list.Add(whole);
				break;
			}
			}
			return list;
		}
	}
}
