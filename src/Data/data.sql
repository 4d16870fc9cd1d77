-- DrariLin database (LC_DB\data.mdb at run time; the build encrypts it to mfcdb.dll).
-- Column names are those the program's queries use, in CN and EN. Every table has:
--   ID        TypeGUID of the item's row in the matching chip profile (ODO: FICA.xml, SRS: DD.xml,
--             ECU: TD.xml, MCU: PP.xml, IC: PPX.xml)
--   注意事项 / notes   notes shown before work (EN: "notes N", expanded by Tools.GetNotes)
--   适配器, 接线图     adapter, wiring diagram file (image\Diagram\...)
--   名称      item name;   版本  version date: items newer than the device end date get a ★
--   是否启用  '是' enabled, '测试版' shown only in test mode, anything else hidden

CREATE TABLE ODO (ID TEXT, 系列 TEXT, series TEXT, 厂商 TEXT, factory TEXT, 车型 TEXT, type TEXT, 年款 TEXT, style TEXT,
    注意事项 TEXT, notes TEXT, 适配器 TEXT, 接线图 TEXT, 名称 TEXT, 版本 TEXT, 是否启用 TEXT);
CREATE TABLE SRS (ID TEXT, 系列 TEXT, series TEXT, 厂商 TEXT, factory TEXT, 气囊编码 TEXT, code TEXT, 芯片型号 TEXT, chip TEXT,
    注意事项 TEXT, notes TEXT, 适配器 TEXT, 接线图 TEXT, 名称 TEXT, 版本 TEXT, 是否启用 TEXT);
CREATE TABLE ECU (ID TEXT, 模块 TEXT, unit TEXT, 厂商 TEXT, factory TEXT, 编码 TEXT, code TEXT, 芯片型号 TEXT, chip TEXT,
    注意事项 TEXT, notes TEXT, 适配器 TEXT, 接线图 TEXT, 名称 TEXT, 版本 TEXT, 是否启用 TEXT);
CREATE TABLE IC (ID TEXT, 类型 TEXT, type TEXT, 厂商 TEXT, factory TEXT, 型号 TEXT, model TEXT,
    注意事项 TEXT, notes TEXT, 适配器 TEXT, 接线图 TEXT, 名称 TEXT, 版本 TEXT, 是否启用 TEXT);
CREATE TABLE MCU (ID TEXT, 厂商 TEXT, factory TEXT, 系列 TEXT, series TEXT, 型号 TEXT, model TEXT,
    注意事项 TEXT, notes TEXT, 适配器 TEXT, 接线图 TEXT, 名称 TEXT, 版本 TEXT, 是否启用 TEXT);
CREATE TABLE OBDDTC (DtcCode TEXT, Info1 TEXT, Info2 TEXT);

-- ODO: 系列/series hold the six fixed first-list entries of FrmFourColumn.
INSERT INTO ODO VALUES
('4001', '国产车系', 'Chinese', '长安', 'Changan', 'CS35', 'CS35', '2018款', '2018',
    '读取前请确认仪表型号', 'notes 5', 'DL-A01', 'ODO_01.bmp', '长安CS35仪表', '2025-06-01', '是'),
('4002', '亚洲车系', 'Asian', '丰田', 'Toyota', '卡罗拉', 'Corolla', '2016款', '2016',
    '模块只能写入，读取时间较长', 'notes 1', 'DL-A01', 'ODO_02.bmp', '卡罗拉仪表模块', '2025-06-01', '是'),
('4003', '欧洲车系', 'European', '大众', 'Volkswagen', '高尔夫', 'Golf', '2020款', '2020',
    '读取前请确认仪表型号', 'notes 5', 'DL-A01', 'ODO_01.bmp', '高尔夫仪表', '2027-06-01', '是'),
('1947', '美洲车系', 'American', '福特', 'Ford', '福克斯', 'Focus', '2015款', '2015',
    '需要专用适配器，只能擦除', 'notes 4', 'DL-A06', 'ODO_03.bmp', '福克斯仪表MPC', '2025-06-01', '是'),
('4004', '其它车型', 'Other', '通用', 'Generic', '测试仪表', 'Test cluster', '2024款', '2024',
    '测试项目', 'notes 5', 'DL-A01', 'ODO_01.bmp', '测试仪表', '2025-06-01', '测试版'),
('4005', '摩托车', 'Motorcycle', '本田', 'Honda', 'CBR', 'CBR', '2019款', '2019',
    '读取前请确认仪表型号', 'notes 5', 'DL-A01', 'ODO_01.bmp', 'CBR仪表', '2027-06-01', '否');

-- SRS: FlowMode 1, 2, 4 and 3 (other) with CarType 0; CarType 1-5 (fault codes, collision records).
INSERT INTO SRS VALUES
('5001', '日系', 'Japanese', '丰田', 'Toyota', '89170-02B00', '89170-02B00', '95320', '95320',
    '拆下气囊电脑后读取', 'notes 1', 'DL-A01', 'SRS_01.bmp', '丰田气囊', '2025-06-01', '是'),
('5002', '日系', 'Japanese', '本田', 'Honda', '77960-T0A-H0', '77960-T0A-H0', 'R5F61', 'R5F61',
    '可读取和清除故障码', 'notes 3', 'DL-A01', 'SRS_02.bmp', '本田气囊', '2025-06-01', '是'),
('5003', '德系', 'German', '大众', 'Volkswagen', '5Q0959655', '5Q0959655', 'MPC560', 'MPC560',
    '模块只能写入，读取时间较长', 'notes 1', 'DL-A01', 'SRS_03.bmp', '大众气囊', '2025-06-01', '是'),
('5004', '德系', 'German', '宝马', 'BMW', '65779288', '65779288', '9S12XEG', '9S12XEG',
    '拆下气囊电脑后读取', 'notes 3', 'DL-A01', 'SRS_01.bmp', '宝马气囊', '2027-06-01', '是'),
('5005', '美系', 'American', '福特', 'Ford', 'DG1T-14B321', 'DG1T-14B321', 'ST10F', 'ST10F',
    '清除碰撞记录', 'notes 2', 'DL-A01', 'SRS_02.bmp', '福特气囊', '2025-06-01', '是'),
('5006', '美系', 'American', '通用', 'GM', '13590862', '13590862', 'ST10F', 'ST10F',
    '清除碰撞记录', 'notes 2', 'DL-A01', 'SRS_02.bmp', '通用气囊', '2025-06-01', '是'),
('5007', '美系', 'American', '克莱斯勒', 'Chrysler', '68217458', '68217458', 'ST10F', 'ST10F',
    '清除碰撞记录', 'notes 2', 'DL-A01', 'SRS_02.bmp', '克莱斯勒气囊', '2025-06-01', '是'),
('5008', '美系', 'American', '别克', 'Buick', '13587345', '13587345', 'ST10F', 'ST10F',
    '清除碰撞记录，读取数据', 'notes 2', 'DL-A01', 'SRS_02.bmp', '别克气囊', '2025-06-01', '是'),
('5009', '美系', 'American', '雪佛兰', 'Chevrolet', '13581203', '13581203', 'ST10F', 'ST10F',
    '读取并清除故障码', 'notes 2', 'DL-A01', 'SRS_02.bmp', '雪佛兰气囊', '2025-06-01', '是');

INSERT INTO ECU VALUES
('6001', '发动机', 'Engine', '博世', 'Bosch', '0261S04', '0261S04', '95160', '95160',
    '拆下电脑后读取', 'notes 3', 'DL-A01', 'ECU_01.bmp', '博世发动机电脑', '2025-06-01', '是'),
('6002', '变速箱', 'Gearbox', '大陆', 'Continental', 'A2C53', 'A2C53', 'TC1766', 'TC1766',
    '模块只能写入', 'notes 3', 'DL-A01', 'ECU_02.bmp', '大陆变速箱电脑', '2025-06-01', '是'),
('6003', '车身', 'Body', '德尔福', 'Delphi', '28351207', '28351207', 'MC9S12', 'MC9S12',
    '拆下电脑后读取', 'notes 3', 'DL-A01', 'ECU_01.bmp', '德尔福车身电脑', '2027-06-01', '是');

INSERT INTO IC VALUES
('1001', 'EEPROM', 'EEPROM', 'ATMEL', 'ATMEL', 'AT24C02', 'AT24C02',
    '接线前请确认芯片引脚', 'notes 1', 'DL-A01', 'IC_01.bmp', 'AT24C02', '2025-06-01', '是'),
('1002', 'FLASH', 'FLASH', '华邦', 'Winbond', 'W25Q32', 'W25Q32',
    '读取时间较长，请耐心等待', 'notes 1', 'DL-A01', 'IC_02.bmp', 'W25Q32', '2025-06-01', '是'),
('1003', '加密芯片', 'Secure', '恩智浦', 'NXP', 'PCF7953', 'PCF7953',
    '需要专用适配器', 'notes 4', 'DL-A06', 'IC_03.bmp', 'PCF7953', '2027-06-01', '是'),
('1004', '组合芯片', 'Combined', '飞思卡尔', 'Freescale', 'MC9S12XEQ384', 'MC9S12XEQ384',
    '程序区与数据区一起读写', 'notes 2', 'DL-A01', 'IC_04.bmp', 'MC9S12XEQ384', '2025-06-01', '是'),
('1005', 'EEPROM', 'EEPROM', '意法', 'ST', 'M95080', 'M95080',
    '测试项目', 'notes 1', 'DL-A01', 'IC_01.bmp', 'M95080', '2025-06-01', '测试版');

-- MCU: EEPROM (0xAC) and DFLASH (0x100) partition erase, a plain chip, an erase-only chip, and
-- 3012, a lock/unlock project.
INSERT INTO MCU VALUES
('2001', '飞思卡尔', 'Freescale', 'HCS12', 'HCS12', 'MC9S12DG128 EEPROM', 'MC9S12DG128 EEPROM',
    '擦除前请选择分区', 'notes 2', 'DL-A01', 'MCU_01.bmp', 'MC9S12DG128 EEPROM', '2025-06-01', '是'),
('2002', '飞思卡尔', 'Freescale', 'HCS12X', 'HCS12X', 'MC9S12XEP100 DFLASH', 'MC9S12XEP100 DFLASH',
    '擦除前请选择分区', 'notes 2', 'DL-A01', 'MCU_01.bmp', 'MC9S12XEP100 DFLASH', '2025-06-01', '是'),
('2003', '瑞萨', 'Renesas', 'V850', 'V850', 'UPD70F3634', 'UPD70F3634',
    '接线前请确认芯片引脚', 'notes 1', 'DL-A01', 'MCU_02.bmp', 'UPD70F3634', '2025-06-01', '是'),
('2004', '恩智浦', 'NXP', 'MPC5xxx', 'MPC5xxx', 'SPC560B50', 'SPC560B50',
    '只能擦除', 'notes 3', 'DL-A01', 'MCU_02.bmp', 'SPC560B50', '2027-06-01', '是'),
('3012', '英飞凌', 'Infineon', 'TC1xxx', 'TC1xxx', 'TC1766 加解锁', 'TC1766 lock',
    '解锁会擦除全部数据', 'notes 4', 'DL-A01', 'MCU_03.bmp', 'TC1766', '2025-06-01', '是');

-- OBD fault codes: Info1 Chinese text, Info2 English text.
INSERT INTO OBDDTC VALUES
('B1231', '驾驶员侧气囊电阻过高', 'Driver airbag resistance too high'),
('B1342', '气囊控制单元内部故障', 'Airbag control module internal fault'),
('U3000', '控制模块故障', 'Control module fault'),
('P0100', '空气流量计电路故障', 'Mass air flow circuit malfunction'),
('C0035', '左前轮速传感器电路故障', 'Left front wheel speed sensor circuit fault');
