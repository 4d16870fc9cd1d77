/*
 * Wraps the SpOpera device commands in one call each: it logs a step name, then forwards the call
 * with a fixed timeout or fixed arguments where SpOpera takes them. Each method returns SpOpera's
 * RetMsg unchanged, so callers such as Flows check for RetMsg.OK themselves. ReadCOSInforPower and
 * GetAuthorInfo do more than forward: they unpack or log the 16-byte reply. The class holds no
 * state; the port must be opened with DeviceOpen before other commands go to the device.
 */
using System;
using CommTools;

namespace DrariLin.WorkFlows
{
    public static class Operation
    {
        public static RetMsg DeviceOpen()
        {
            Log.WriteLog("打开设备");            
            // Global.BAUD1 goes through Convert.ToUInt32, so a non-numeric or negative setting
            // throws rather than returning a RetMsg.
            return SpOpera.FT_OpenCom(Convert.ToUInt32(Global.BAUD1));
        }
        public static RetMsg DeviceClose()
        {
            Log.WriteLog("关闭设备"); 
            return SpOpera.FT_CloseCom();
        }
        /// <summary>
        /// 打开设备电源
        /// </summary>
        /// <returns></returns>
        public static RetMsg PowerOnDevice(uint nChipType)
        {
            Log.WriteLog("打开电源");
            // nChipType is passed through unchanged; DetectingDeviceStatus and other commands take
            // the same chip type.
            return SpOpera.OpenPower(nChipType);
        }
        /// <summary>
        /// 关闭电源
        /// </summary>
        /// <returns></returns>
        public static RetMsg PowerOffDevice()
        {
            Log.WriteLog("关闭电源");
            return SpOpera.ClosePower();
        }


        #region 内部操作
        /// <summary>
        /// 检查程序器状态
        /// </summary>
        /// <param name="nChipType"></param>
        /// <returns></returns>
        public static RetMsg CheckDevice(uint nChipType)
        {
            Log.WriteLog("检查设备");
            // The fixed timeout argument 120000 is the largest used by a device check;
            // DetectingDeviceStatus uses 30000.
            return SpOpera.DeviceCheck(nChipType, 120000);
        }
        /// <summary>
        /// 检测器件插入
        /// </summary>
        /// <param name="nChipType"></param>
        /// <returns></returns>
        public static RetMsg DetectingDeviceStatus(uint nChipType)
        {
            Log.WriteLog("检测器件状态");
            // This probes whether a part is present, with a shorter timeout argument than
            // CheckDevice.
            return SpOpera.DetectingDeviceStatus(nChipType, 30000);
        }
        /// <summary>
        /// 进入安全模式
        /// </summary>
        /// <param name="nChipType"></param>
        /// <param name="output_data">读取的数据</param>
        /// <returns></returns>
        public static RetMsg EnterSafeMode(uint nChipType,out byte[] output_data)
        {
            Log.WriteLog("进入安全模式(OBD)");
            // output_data is set by SpOpera; the timeout argument here is 10000.
            return SpOpera.EnterSafeMode(nChipType, out output_data, 10000);
        }
        /// <summary>
        /// 写入秘钥
        /// </summary>
        /// <param name="nType">120</param>
        /// <param name="bData">16位秘钥</param>
        /// <returns></returns>
        public static RetMsg WriteKey(uint nType, byte[] bData, out byte[] output_data)
        {
            Log.WriteLog("写入秘钥");
            // The key write uses timeout argument 300000, the largest in this class.
            return SpOpera.WriteKey(nType, bData, out output_data, 300000);
        }
        /// <summary>
        /// 读取器件故障码
        /// </summary>
        /// <param name="nChipType"></param>
        /// <param name="pbyData"></param>
        /// <returns></returns>
        public static RetMsg ReadFaultCodes(uint nChipType, out byte[] pbyData)
        {
            Log.WriteLog("读取故障码(OBD)");
            // Reading, clearing fault codes and clearing collision records all use timeout
            // argument 60000.
            return SpOpera.ReadFaultCodes(nChipType, out pbyData, 60000);
        }
        /// <summary>
        /// 清除故障码
        /// </summary>
        /// <param name="nChipType"></param>
        /// <returns></returns>
        public static RetMsg ClearFaultCodes(uint nChipType)
        {
            Log.WriteLog("清除故障码(OBD)");
            return SpOpera.ClearFaultCodes(nChipType, 60000);
        }
        /// <summary>
        /// 清除碰撞记录
        /// </summary>
        /// <param name="nChipType"></param>
        /// <returns></returns>
        public static RetMsg ClearCollisionRecords(uint nChipType)
        {
            Log.WriteLog("清除碰撞记录(OBD)");
            return SpOpera.ClearCollisionRecords(nChipType, 60000);
        }
        /// <summary>
        /// 读取器件型号信息
        /// </summary>
        /// <param name="nChipType"></param>
        /// <param name="byData"></param>
        /// <returns></returns>
        public static RetMsg ReadDeviceInfo(uint nChipType, out byte[] pbyData)
        {
            Log.WriteLog("读取器件型号信息");
            // The model information comes back raw in pbyData; this layer does not parse it.
            return SpOpera.ReadDeviceInfo(nChipType,out pbyData, 120000);
        }
        /// <summary>
        /// 芯片设置为加密模式
        /// </summary>
        /// <param name="nType"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static RetMsg SetLock(uint nType, uint len)
        {
            Log.WriteLog("将芯片设置为加密");
            // SetLock and SetUnLock pass the type and length through with no timeout argument.
            return SpOpera.SetLock(nType, len);
        }

        /// <summary>
        /// 芯片设置为脱机模式
        /// </summary>
        /// <param name="nType"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static RetMsg SetUnLock(uint nType, uint len)
        {
            Log.WriteLog("将芯片设置为解密");
            return SpOpera.SetUnLock(nType, len);
        }
        /// <summary>
        /// 读取校验数据
        /// </summary>
        /// <param name="input_data">随机27个值</param>
        /// <param name="output_data">输出的值(16字节)</param>
        /// <returns></returns>
        public static RetMsg ReadCheckData(byte[] inData, out byte[] outData)
        {
            Log.WriteLog("读取效验数据命令");
            // SpOpera takes the output first and the input second, which is the reverse of this
            // method's parameter order.
            return SpOpera.ReadCheckData(out outData, inData);
        }
        /// <summary>
        /// 切换设备状态
        /// </summary>
        /// <returns></returns>
        public static RetMsg SwitchDeviceStatus()
        {
            Log.WriteLog("设备状态切换");
            int switch_flag = 0;
            // The flag starts at 0, and any value SpOpera writes back through ref is dropped.
            return SpOpera.SwitchBIOSAPP(ref switch_flag);
        }
        /// <summary>
        /// 读取设备信息
        /// </summary>
        /// <param name="devId"></param>
        /// <param name="bootVer"></param>
        /// <param name="HardVer"></param>
        /// <param name="Status">当前状态</param>
        /// <returns></returns>
        public static RetMsg ReadCOSInforPower(out string devId, out string bootVer, out Int32 HardVer,out byte Status)
        {
            Log.WriteLog("读设备信息");
            RetMsg comRet = RetMsg.INPUT_ERROR;
            // These defaults are what callers receive when the read fails, including an all-F
            // device id.
            devId = "FFFFFFFFFFFFFFFF";
            bootVer = "";
            HardVer = 0;
            Status =0;
            byte[] ReadDeviceState = new byte[16];
            byte[] retData = new byte[2];
            // The 16-byte status reply is laid out as: bytes 0–7 id, 8–9 boot version, 10–11
            // hardware version, 12 status, and 13–15 further state bytes.
            comRet = SpOpera.ReadCOSInforPower(ref ReadDeviceState);
            if (comRet != RetMsg.OK)
            {
                return comRet;
            }
            byte[] snNo = new byte[8];
            Buffer.BlockCopy(ReadDeviceState, 0, snNo, 0, 8);
            // Eight id bytes become 16 hex characters; ServiceCheck turns them back into bytes
            // with StrToHexByte.
            devId = CommonTools.ByteToHexStr(snNo);
            retData[0] = ReadDeviceState[9];
            retData[1] = ReadDeviceState[8];
            // The two boot bytes are swapped before formatting. For example, [8]=0x34 and [9]=0x12
            // give "1234"; the substring keeps those four characters.
            bootVer = BitConverter.ToString((retData)).Replace("-", "");
            bootVer = bootVer.Substring(bootVer.Length - 4, 4);
            // The hardware version is read low byte first. For example, [10]=0x1A and [11]=0x01
            // give 0x011A, which is 282; Flows compares this against Global.MinHardVer.
            HardVer = (ReadDeviceState[11] << 8) | ReadDeviceState[10];
            Status =  ReadDeviceState[12];
             // These three bytes are read into locals and are not returned to the caller.
             byte BIOSAPPState = ReadDeviceState[13];
             byte APPState = ReadDeviceState[14]; 
             byte BIOSState = ReadDeviceState[15];
            return comRet;
        }
        /// <summary>
        /// 擦除芯片
        /// </summary>
        /// <param name="nData"></param>
        /// <param name="nType"></param>
        /// <returns></returns>
        public static RetMsg EraseChip(uint nChipType, uint EP, uint DF)
        {
            Log.WriteLog("擦除器件");           
            // This overload passes separate EP and DF arguments; the one below passes a single
            // length.
            return SpOpera.EraseChip(nChipType, EP, DF);
        }

        public static RetMsg EraseChip(uint nChipType, uint len)
        {
            Log.WriteLog("擦除器件");
            return SpOpera.EraseChip(nChipType, len);
        }


        /// <summary>
        /// 读取器件实际长度
        /// </summary>
        /// <param name="nSize"></param>
        /// <param name="nType"></param>
        /// <returns></returns>
        public static RetMsg ReadDeviceRealSize(out uint nSize, uint nChipType)
        {
            Log.WriteLog("读取器件实际长度");
            // The order matters: the size is the first argument and the chip type the second.
            return SpOpera.ReadChipRealSize(out nSize, nChipType);
        }
        /// <summary>
        /// 读取授权信息
        /// </summary>
        /// <returns></returns>
        public static RetMsg GetAuthorInfo()
        {
            Log.WriteLog("读取授权");
            RetMsg comRet = RetMsg.INPUT_ERROR;
            byte[] ReadDeviceAuth = new byte[16];
            // The authorization bytes are written only to the log as uppercase hex; the caller
            // gets nothing but the status.
            comRet = SpOpera.ReadAuthorize(ref ReadDeviceAuth);
            if (comRet != RetMsg.OK)
            {
                return comRet;
            }
            Log.WriteLog(BitConverter.ToString(ReadDeviceAuth).Replace("-", ""));
            return comRet;
        }
        #endregion

        #region 读取目标板版本信息 Z
        /// <summary>
        /// 读取目标板版本信息接口
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="Option"></param>
        /// <param name="pByData"></param>
        public static RetMsg ReadBoardInfo(uint nType, uint nOper, out byte[] pbyData)
        {
            Log.WriteLog("读取目标板版本信息命令");
            // nOper selects the operation SpOpera performs; the reply comes back raw in pbyData.
            return SpOpera.ReadBoardInfo(nType,nOper, out pbyData);
        }
        /// <summary>
        /// 目标板连接命令接口
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="series"></param>
        /// <param name="type"></param>
        /// <param name="param"></param>
        /// <param name="pByData"></param>
        public static RetMsg LinkBoard(uint nType, byte series,byte type,byte[] param, out byte[] pbyData)
        {
            Log.WriteLog("目标板连接命令");
            // series, type and param are forwarded unchanged; the connection reply is returned in
            // pbyData.
            return SpOpera.LinkBoard(nType, series,type,param, out pbyData);
        }
        /// <summary>
        /// 新的设备上电
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="vcc"></param>
        /// <param name="vpp"></param>
        /// <param name="wait"></param>
        /// <param name="pByData"></param>
        public static RetMsg NewPowerOnDevice(uint nType,byte vcc,byte vpp,byte swich, out byte[] pbyData)
        {
            Log.WriteLog("新设备上电");
            // vcc, vpp and swich are byte settings passed straight through to SpOpera.
            return SpOpera.NewPowerOnDevice(nType, vcc,vpp,swich, out pbyData);
        }
        /// <summary>
        /// 8脚IC检查
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="series"></param>
        /// <param name="type"></param>
        /// <param name="pByData"></param>
        public static RetMsg ICCheck(uint nType, byte series,byte type, out byte[] pbyData)
        {
            Log.WriteLog("8脚IC检查");
            // The series and type bytes are forwarded as in LinkBoard, without the param block.
            return SpOpera.ICCheck(nType, series,type, out pbyData);
        }

        /// <summary>
        /// 启动效验数据
        /// </summary>
        /// <param name="nStart"></param>
        /// <param name="nSize"></param>
        /// <param name="byMap"></param>
        /// <returns></returns>
        public static RetMsg StartupCheck(uint start, uint size,byte map ,uint nType)
        {
            Log.WriteLog("启动效验数据命令");
            // The start, size and map arguments are forwarded in that order, with nType last.
            return SpOpera.StartupCheck(start, size, map,nType);
        }
        /// <summary>
        /// 12V输出电压值测量
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="pByData"></param>
        /// <returns></returns>
        public static RetMsg Measure12VOutputVoltage(uint nType, out byte[] outData)
        {
            Log.WriteLog("检测12V输出电压值");
            // The voltage reading comes back in outData as raw bytes; it is not converted here.
            return SpOpera.Measure12VOutputVoltage(nType, out outData);
        }
        #endregion




        #region 待销毁
        /// <summary>
        /// 读取到期信息
        /// </summary>
        /// <returns></returns>
        public static RetMsg ReadEndDateCount()
        {
            Log.WriteLog("读取到期信息");
            RetMsg comRet = RetMsg.INPUT_ERROR;
            byte[] ReadDeviceDate = new byte[16];
            // The record is read into a local buffer and then dropped, so the caller only learns
            // whether the read succeeded.
            comRet = SpOpera.ReadEndDateCount(ref ReadDeviceDate);
            if (comRet != RetMsg.OK)
            {
                return comRet;
            }
            return comRet;
        }
        /// <summary>
        /// 写入到期信息
        /// </summary>
        /// <param name="bData"></param>
        /// <returns></returns>
        public static RetMsg WriteEndDateCount(byte[] bData)
        {
            Log.WriteLog("写入到期信息");
            // This takes the same data argument that Flows.WriteDevice passes to
            // SpOpera.WriteEndDateCount.
            return SpOpera.WriteEndDateCount(bData);
        }
        public static RetMsg BlockEraseData(uint nType, uint start, uint end)
        {
            // This is the only wrapper that writes no log entry; it erases from start to end with
            // timeout argument 30000.
            return SpOpera.BlockEraseData(nType, start, end, 30000);
        }
        #endregion
        /// <summary>
        /// 设置端口电压值
        /// </summary>
        /// <param name="vol_id">0-6</param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static RetMsg SetVoltageValue(byte vol_id, byte value)
        {
            Log.WriteLog("设置电压值");
            // vol_id is expected to be 0 to 6, but no range check is made here; the timeout
            // argument is 5000.
            return SpOpera.SetVoltageValue(vol_id, value, 5000);
        }

    }
}
