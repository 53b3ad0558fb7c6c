/*
 * Takes the general-settings fields of FrmProduct and sends each one to the BMS. Each
 * Btn_0x18xxData click parses one field, scales it into bytes and either sends a CAN frame or
 * queues a Modbus RTU register write. Each CAN_ClickEventMsg method clears its label and sends an
 * empty CAN read request. FrmMain.CommStus picks the path: 2 calls CAN_SendMsgFunc directly, 1
 * fills the shared setItem0x10 or setItem0x06 field and enqueues it on
 * m_FatherFrm.FrmCommSet.Serialport, and any other value marks the button failed.
 * FrmMain.m_bmsType picks between the 0x18xx0080 and 0x16xx0080 ID families, where each write code
 * is even and its read is the next odd code. Nothing is sent while m_FatherFrm.IsUpgradeStepNull()
 * returns false.
 */
using System;
using System.Windows.Forms;

using System.IO.Ports;

using System.Security.Permissions;
using System.Net.Sockets;



namespace PCMaster
{
    public partial class FrmProduct : Form
    {
        /// <summary>
        /// Writes the value in tB_RateCap as a 4-byte field, as CAN code 0x1806 or as Modbus
        /// register 0x109. The read for the same field is CAN_ClickEventMsg0x1807.
        /// </summary>
        private void Btn_0x1806Data_Click(object sender, EventArgs e)
        {
            // This runs on every click before any validation, so it runs even when the input is
            // rejected.
            ShowSetParamerResetTip();
            // The button turns gold before anything is sent; a parse, range or link failure below
            // turns it to the failed colour, and otherwise the reply handler decides the final
            // colour.
            Btn_0x1806Data.BackColor = btnGold;//用于命令响应返回信息弹出提示之前按键颜色赋值
            // The buffer is eight bytes, but only the first four are filled and the length passed
            // is 4. The rest stay zero.
            byte[] sendData = new byte[8];
            double data_;
            // The parse uses the current culture, so whether a comma or a dot is the decimal
            // separator depends on system settings.
            if (double.TryParse(tB_RateCap.Text, out data_))
            {
                // The capacity is sent in thousandths, truncated, as a 4-byte big-endian integer.
                // For example 100.5 becomes 100500, sent as 0x00 0x01 0x88 0x94.
                int num = (int)(data_ * 1000.0);
                // A negative entry still fills these bytes, but the check below rejects it before
                // anything is sent.
                sendData[0] = (byte)((num >> 24) & 0xFF); sendData[1] = (byte)((num >> 16) & 0xFF);
                sendData[2] = (byte)((num >> 8) & 0xFF); sendData[3] = (byte)(num & 0xFF);
            }
            else
            {
                // Text that does not parse, including an empty box, becomes -1 so the range check
                // below marks the button failed.
                data_ = -1.0;
            }
            // Only negative values are rejected here; there is no upper bound before the cast to
            // int.
            if (data_ < 0.0)
            {
                Btn_0x1806Data.BackColor = btnFailedColor;
            }
            else if (FrmMain.CommStus == 2)
            {
                // Nothing is sent while an upgrade step is active. The button then stays gold with
                // no failure colour.
                if (tB_RateCap.Text != "" && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    // Both BMS types get the same payload under different CAN IDs. Any other type
                    // sends nothing.
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x18060080, sendData, 4);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x16060080, sendData, 4);
                }
            }
            else if (FrmMain.CommStus == 1)
            {
                // The empty-text test and the upgrade test must both pass. If either fails,
                // nothing is queued and the button stays gold.
                if (tB_RateCap.Text != "" && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    //设置参数 修改:用于:增加队列,修改线程中处理队列的代码
                    setItem0x10.RegAddr = 0x109;
                    // The same 4 big-endian bytes that CAN would carry are handed to the register
                    // write.
                    setItem0x10.data = sendData;
                    // Four bytes span two 16-bit registers. This is why the 4-byte settings use
                    // addresses two apart: 0x109, 0x10B, 0x10D and 0x10F.
                    setItem0x10.len = 4;
                    setItem0x10.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x109_ACK;
                    // The shared setItem0x10 field is filled and then enqueued. All of its members
                    // must be set before this call.
                    this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x10.Enqueue(setItem0x10);
                }
            }
            else
            {
                // Any link state other than 1 or 2 fails the click, even when the input is valid.
                Btn_0x1806Data.BackColor = btnFailedColor;
            }
        }
        /// <summary>
        /// 0x1807：额定容量
        /// </summary>
        private void CAN_ClickEventMsg0x1807()
        {
            // The label is cleared first so an old value is not shown while the reply is awaited.
            lbl_RateCap.Text = "";
            // Reads are sent only on the CAN link; in Modbus mode this does nothing.
            if (FrmMain.CommStus == 2)
            {                
                // Reads are skipped while an upgrade step is active, and the label stays blank in
                // that case.
                if (this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    // The read request carries no payload, a null buffer with length 0, under code
                    // 0x1807, the odd code after write 0x1806.
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x18070080, null, 0);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x16070080, null, 0);
                    
                }
            }
        }
        /// <summary>
        /// Writes tB_ActCap as CAN code 0x1808 or as Modbus register 0x10B. Apart from the box, IDs
        /// and register, the flow matches the 0x1806 handler.
        /// </summary>
        private void Btn_0x1808Data_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x1808Data.BackColor = btnGold;//用于命令响应返回信息弹出提示之前按键颜色赋值
            // Only four of the eight bytes are used, and the unused tail is zero.
            byte[] sendData = new byte[8];            
            double data_;
            if (double.TryParse(tB_ActCap.Text, out data_))
            {
                // This uses the same thousandths scaling and big-endian layout as the rated
                // capacity. For example 50 becomes 50000, sent as 0x00 0x00 0xC3 0x50.
                int num = (int)(data_ * 1000.0);
                sendData[0] = (byte)((num >> 24) & 0xFF); sendData[1] = (byte)((num >> 16) & 0xFF);
                sendData[2] = (byte)((num >> 8) & 0xFF); sendData[3] = (byte)(num & 0xFF);
            }
            else
            {
                // An empty or unparsable box falls through to the failed colour below.
                data_ = -1.0;
            }
            // Zero is accepted and sent as four zero bytes. Only negative or unparsable input is
            // refused.
            if (data_ < 0.0)
            {
                Btn_0x1808Data.BackColor = btnFailedColor;
            }
            else if (FrmMain.CommStus == 2)
            {
                // CAN uses 0x18080080 or 0x16080080 depending on the BMS type. An unknown type
                // sends nothing and leaves the button gold.
                if (tB_ActCap.Text != "" && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x18080080, sendData, 4);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x16080080, sendData, 4);
                }
            }
            else if (FrmMain.CommStus == 1)
            {
                // Modbus mode queues a 4-byte write instead of sending directly.
                if (tB_ActCap.Text != "" && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    //设置参数 修改:用于:增加队列,修改线程中处理队列的代码
                    setItem0x10.RegAddr = 0x10B;
                    // The data member holds the whole 8-byte buffer, with len limiting the write
                    // to the first four bytes.
                    setItem0x10.data = sendData;
                    setItem0x10.len = 4;
                    setItem0x10.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x10B_ACK;
                    // This is queued on queueSet0x10, the queue used for the multi-byte len/data
                    // items, not the single-value u16Val queue.
                    this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x10.Enqueue(setItem0x10);
                }
            }
            else
            {
                Btn_0x1808Data.BackColor = btnFailedColor;
            }
        }
        /// <summary>
        /// 0x1809：实际容量
        /// </summary>
        private void CAN_ClickEventMsg0x1809()
        {
            // The label is blanked before the CAN check, so in Modbus mode it is cleared and then
            // nothing refills it from here.
            lbl_ActCap.Text = "";
            if (FrmMain.CommStus == 2)
            {
                if (this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    // The empty read uses code 0x1809, paired with write 0x1808.
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x18090080, null, 0);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x16090080, null, 0);
                }
            }
        }

        /// <summary>
        /// Writes tB_ChgTotalAh as CAN code 0x180A or as Modbus register 0x10D, with the same
        /// 4-byte thousandths encoding as the capacities.
        /// </summary>
        private void Btn_0x180AData_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x180AData.BackColor = btnGold;//用于命令响应返回信息弹出提示之前按键颜色赋值
            byte[] sendData = new byte[8];  
            double data_;
            // Worked example: 1234.567 becomes 1234567, which is 0x00 0x12 0xD6 0x87.
            if (double.TryParse(tB_ChgTotalAh.Text, out data_))
            {
                // The charge total uses thousandths in 4 big-endian bytes, the same as the
                // capacities.
                int num = (int)(data_ * 1000.0);
                sendData[0] = (byte)((num >> 24) & 0xFF); sendData[1] = (byte)((num >> 16) & 0xFF);
                sendData[2] = (byte)((num >> 8) & 0xFF); sendData[3] = (byte)(num & 0xFF);
            }
            else
            {
                data_ = -1.0;
            }
            // Only negative or unparsable values fail here.
            if (data_ < 0.0)
            {
                Btn_0x180AData.BackColor = btnFailedColor;
            }
            else if (FrmMain.CommStus == 2)
            {
                // The payload length is 4 for both BMS types.
                if (tB_ChgTotalAh.Text != "" && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x180A0080, sendData, 4);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x160A0080, sendData, 4);                    
                }
            }
            else if (FrmMain.CommStus == 1)
            {
                // In Modbus mode the write goes to register 0x10D, the next pair after 0x10B.
                if (tB_ChgTotalAh.Text != "" && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    //设置参数 修改:用于:增加队列,修改线程中处理队列的代码
                    setItem0x10.RegAddr = 0x10D;
                    // The whole 8-byte buffer is handed over, and len 4 limits the write to the
                    // first four bytes.
                    setItem0x10.data = sendData;
                    setItem0x10.len = 4;
                    setItem0x10.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x10D_ACK;
                    this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x10.Enqueue(setItem0x10);
                }
            }
            else
            {
                Btn_0x180AData.BackColor = btnFailedColor;
            }
        }
        /// <summary>
        /// 0x180B:累计充电量
        /// </summary>
        private void CAN_ClickEventMsg0x180B()
        {
            // The empty read uses code 0x180B, paired with write 0x180A.
            lbl_ChgTotalAh.Text = "";
            if (FrmMain.CommStus == 2)
            {
                if (this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x180B0080, null, 0);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x160B0080, null, 0);
                }
            }
        }

        /// <summary>
        /// Writes tB_DisTotalAh as CAN code 0x180C or as Modbus register 0x10F. This is the last of
        /// the four 4-byte thousandths fields.
        /// </summary>
        private void Btn_0x180CData_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x180CData.BackColor = btnGold;//用于命令响应返回信息弹出提示之前按键颜色赋值
            byte[] sendData = new byte[8];            
            double data_;
            if (double.TryParse(tB_DisTotalAh.Text, out data_))
            {
                // The discharge total uses thousandths in 4 big-endian bytes, the same as the
                // capacities.
                int num = (int)(data_ * 1000.0);
                sendData[0] = (byte)((num >> 24) & 0xFF); sendData[1] = (byte)((num >> 16) & 0xFF);
                sendData[2] = (byte)((num >> 8) & 0xFF); sendData[3] = (byte)(num & 0xFF);
            }
            else
            {
                data_ = -1.0;
            }
            if (data_ < 0.0)
            {
                Btn_0x180CData.BackColor = btnFailedColor;
            }
            else if (FrmMain.CommStus == 2)
            {
                // The empty-text check and the upgrade check must both pass before either CAN ID
                // is used.
                if (tB_DisTotalAh.Text != "" && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x180C0080, sendData, 4);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x160C0080, sendData, 4);
                }
            }
            else if (FrmMain.CommStus == 1)
            {
                // Modbus register 0x10F is the last of the two-register pairs that start at 0x109.
                if (tB_DisTotalAh.Text != "" && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    //设置参数 修改:用于:增加队列,修改线程中处理队列的代码
                    setItem0x10.RegAddr = 0x10F;
                    setItem0x10.data = sendData;
                    setItem0x10.len = 4;
                    setItem0x10.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x10F_ACK;
                    // This is enqueued with step MODBUS_RTU_WRITE_0x10F_ACK, so each queued item
                    // carries the acknowledgement step that matches its register.
                    this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x10.Enqueue(setItem0x10);
                }
            }
            else
            {
                Btn_0x180CData.BackColor = btnFailedColor;
            }
        }
        /// <summary>
        /// 0x180D:累计放电量
        /// </summary>
        private void CAN_ClickEventMsg0x180D()
        {
            // The empty read uses code 0x180D, paired with write 0x180C.
            lbl_DisTotalAh.Text = "";
            if (FrmMain.CommStus == 2)
            {
                if (this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x180D0080, null, 0);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x160D0080, null, 0);
                }
            }
        }

        /// <summary>
        /// Writes tB_HeatStartTemp as a single offset byte over CAN code 0x180E, or as Modbus
        /// register 0x111 through the single-value queue.
        /// </summary>
        private void Btn_0x180EData_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x180EData.BackColor = btnGold;//用于命令响应返回信息弹出提示之前按键颜色赋值
            byte[] sendData = new byte[8];   
            double data_;
            if (double.TryParse(tB_HeatStartTemp.Text, out data_))
            {
                // The temperature is sent with a +40 offset so negative values fit in one unsigned
                // byte. For example -20 becomes 20 and 25 becomes 65.
                data_ += 40.0;
                // The byte cast truncates. For example, 25.7 becomes 65.7 and is sent as 65.
                sendData[0] = (byte)data_;
            }
            else
            {
                // A failed parse gives -1, which is below the 0 lower bound of the offset range.
                data_ = -1.0;
            }
            // The offset range 0..120 accepts entered temperatures from -40 to 80. A fractional
            // part is truncated by the byte cast.
            if (data_ < 0.0 || data_ > 120.0)
            {
                Btn_0x180EData.BackColor = btnFailedColor;
            }
            else if (FrmMain.CommStus == 2)
            {
                // Only one byte is sent, with length 1.
                if (tB_HeatStartTemp.Text != "" && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x180E0080, sendData , 1);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x160E0080, sendData, 1);
                }
            }
            else if (FrmMain.CommStus == 1)
            {
                if (tB_HeatStartTemp.Text != "" && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    //设置参数 修改:用于:增加队列,修改线程中处理队列的代码
                    setItem0x06.RegAddr = 0x111;
                    // Modbus writes the same offset value as a single 16-bit register rather than
                    // as a byte.
                    setItem0x06.u16Val = (ushort)data_;
                    // The step is tagged for register 0x111. This item goes to queueSet0x06, which
                    // carries u16Val rather than a byte buffer.
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x111_ACK;
                    this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
            }
            else
            {
                Btn_0x180EData.BackColor = btnFailedColor;
            }
        }
        /// <summary>
        /// 0x180F:加热系统启动温度
        /// </summary>
        private void CAN_ClickEventMsg0x180F()
        {
            // The empty read uses code 0x180F, paired with write 0x180E.
            lbl_HeatStartTemp.Text = "";
            if (FrmMain.CommStus == 2)
            {
                if (this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x180F0080, null, 0);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x160F0080, null, 0);
                }
            }
        }

        /// <summary>
        /// Writes tB_HeatEndTemp as CAN code 0x1810 or as Modbus register 0x112, the register right
        /// after the start temperature.
        /// </summary>
        private void Btn_0x1810Data_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x1810Data.BackColor = btnGold;//用于命令响应返回信息弹出提示之前按键颜色赋值
            byte[] sendData = new byte[8];  
            double data_;
            if (double.TryParse(tB_HeatEndTemp.Text, out data_))
            {
                // The end temperature uses the same +40 offset and the same -40..80 entry range as
                // the start temperature.
                data_ += 40.0;
                // For example, an entry of 45 becomes 85, sent as 0x55.
                sendData[0] = (byte)data_;
            }
            else
            {
                data_ = -1.0;
            }
            // An entry of 80.5 becomes 120.5, which exceeds 120 and is refused, while 80 itself is
            // accepted.
            if (data_ < 0.0 || data_ > 120.0)
            {
                Btn_0x1810Data.BackColor = btnFailedColor;
            }
            else if (FrmMain.CommStus == 2)
            {
                if (tB_HeatEndTemp.Text != "" && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x18100080, sendData, 1);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x16100080, sendData, 1);
                }
            }
            else if (FrmMain.CommStus == 1)
            {
                if (tB_HeatEndTemp.Text != "" && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    //设置参数 修改:用于:增加队列,修改线程中处理队列的代码
                    setItem0x06.RegAddr = 0x112;
                    // The ushort cast truncates the same way the byte cast does. For example, 45.9
                    // is written as 85.
                    setItem0x06.u16Val = (ushort)data_;
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x112_ACK;
                    this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
            }
            else
            {
                Btn_0x1810Data.BackColor = btnFailedColor;
            }
        }
        /// <summary>
        /// 0x1811:加热系统结束温度
        /// </summary>
        private void CAN_ClickEventMsg0x1811()
        {
            // The empty read uses code 0x1811, paired with write 0x1810.
            lbl_HeatEndTemp.Text = "";
            if (FrmMain.CommStus == 2)
            {
                if (this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x18110080, null, 0);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x16110080, null, 0);
                }
            }
        }


        /// <summary>
        /// Writes tB_SampleResistor as two big-endian bytes on CAN code 0x1814, or as Modbus
        /// register 0x11E.
        /// </summary>
        private void Btn_0x1814Data_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x1814Data.BackColor = btnGold;//用于命令响应返回信息弹出提示之前按键颜色赋值
            byte[] sendData = new byte[8];
            double data_;
            if (double.TryParse(tB_SampleResistor.Text, out data_))
            {
                // The resistor value is scaled by 1000 and split into high and low bytes. For
                // example 1.5 becomes 1500, sent as 0x05 0xDC.
                data_ *= 1000.0;
                // The high byte is the quotient truncated by the cast. For 1500, 1500/256 = 5.86
                // gives 5.
                sendData[0] = (byte)(data_ / 256.0);
                // The low byte is the remainder. For 1500, 1500 % 256 = 220, which is 0xDC. A
                // fractional part such as 1234.5 leaves 210.5, and the cast sends 210.
                sendData[1] = (byte)(data_ % 256.0);
            }
            else
            {
                // Unparsable text becomes -1 and fails the range check.
                data_ = -1.0;
            }
            // After scaling, the limit of 2000 accepts entries from 0 to 2.0.
            if (data_ < 0.0 || data_ > 2000)
            {
                Btn_0x1814Data.BackColor = btnFailedColor;
            }
            else if (FrmMain.CommStus == 2)
            {
                // The CAN payload is the two bytes built above, with length 2.
                if (tB_SampleResistor.Text != "" && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x18140080, sendData, 2);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x16140080, sendData, 2);
                }
            }
            else if (FrmMain.CommStus == 1)
            {
                if (tB_SampleResistor.Text != "" && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    //设置参数 修改:用于:增加队列,修改线程中处理队列的代码
                    setItem0x06.RegAddr = 0x11E;
                    // The Modbus register gets the scaled value truncated to an integer, the same
                    // number the two CAN bytes carry.
                    setItem0x06.u16Val = (ushort)data_;
                    // This single-register write goes to 0x11E, with the step tagged to match.
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11E_ACK;
                    this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
            }
            else
            {
                Btn_0x1814Data.BackColor = btnFailedColor;
            }
        }
        /// <summary>
        /// 0x1815:采样电阻
        /// </summary>
        private void CAN_ClickEventMsg0x1815()
        {
            // The empty read uses code 0x1815, paired with write 0x1814.
            lbl_SampleResistor.Text = "";
            if (FrmMain.CommStus == 2)
            {
                if (this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x18150080, null, 0);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x16150080, null, 0);
                }
            }
        }

        /// <summary>
        /// Writes the sleep setting from cB_SleepTime as two big-endian bytes on CAN code 0x1816,
        /// or as Modbus register 0x115.
        /// </summary>
        private void Btn_0x1816Data_Click(object sender, EventArgs e)
        {
            // This is set before the click is validated, so it is set even when the send fails.
            FrmMain.actionSourcePage = 1;
            ShowSetParamerResetTip();
            Btn_0x1816Data.BackColor = btnGold;//用于命令响应返回信息弹出提示之前按键颜色赋值
            byte[] sendData = new byte[8];
            double data_;     
            // The first combo entry stands for the maximum value 65535 (0xFF 0xFF) instead of a
            // parsed number.
            if(this.cB_SleepTime.SelectedIndex == 0)
            {
                // No parsing happens for this entry, so its displayed text is never used as the
                // value.
                data_ = 65535;
                // 65535 / 256 = 255.996 truncates to 255, and 65535 % 256 = 255, giving 0xFF 0xFF.
                sendData[0] = (byte)(data_ / 256);
                sendData[1] = (byte)(data_ % 256);
            }
            else if (double.TryParse(cB_SleepTime.Text, out data_))
            {
                // Other entries are divided by 10 before sending. For example "600" becomes 60,
                // sent as 0x00 0x3C.
                data_ /= 10.0;
                // For example, 600 becomes 60: the high byte is 0 and the low byte is 60.
                sendData[0] = (byte)(data_ / 256.0);
                sendData[1] = (byte)(data_ % 256.0);
            }
            else
            {
                // Free text that does not parse fails the range check as -1.
                data_ = -1.0;
            }
            // The lower bound of 1 rejects entries below 10, because they scale to less than 1.
            if (data_ < 1.0 || data_ > 65535)
            {
                Btn_0x1816Data.BackColor = btnFailedColor;
            }
            else if (FrmMain.CommStus == 2)
            {
                // Even the first entry must have non-empty combo text to be sent, because this
                // check reads Text and not SelectedIndex.
                if (cB_SleepTime.Text != "" && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x18160080, sendData, 2);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x16160080, sendData, 2);
                }
            }
            else if (FrmMain.CommStus == 1)
            {
                if (cB_SleepTime.Text != "" && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    //设置参数 修改:用于:增加队列,修改线程中处理队列的代码
                    setItem0x06.RegAddr = 0x115;
                    // The register receives the scaled value truncated, for example 60 for an
                    // entry of 600, or 65535 for the first entry.
                    setItem0x06.u16Val = (ushort)data_;
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x115_ACK;
                    this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
            }
            else
            {
                Btn_0x1816Data.BackColor = btnFailedColor;
            }
        }

        /// <summary>
        /// The button tip, the colour handling and the range check are all absent here, and the CAN
        /// and Modbus targets match the 0x1816 handler.
        /// </summary>
        private void Btn_0x1816Data_1_Click(object sender, EventArgs e)
        {
            // This always writes 65535, the same value as the first combo entry, without showing
            // the reset tip, changing the button colour, or having a failure branch.
            byte[] sendData = new byte[8];
            double data_ = 65535;
            sendData[0] = (byte)(data_ / 256);
            sendData[1] = (byte)(data_ % 256);
            // There is no else branch, so a link state other than 1 or 2 silently does nothing.
            if (FrmMain.CommStus == 2)
            {              
                if (this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x18160080, sendData, 2);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x16160080, sendData, 2);
                }

            }
            else if (FrmMain.CommStus == 1)
            {
                // Only the upgrade check guards this write, because there is no text to validate.
                if (this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    //设置参数 修改:用于:增加队列,修改线程中处理队列的代码
                    setItem0x06.RegAddr = 0x115;
                    setItem0x06.u16Val = (ushort)data_;
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x115_ACK;
                    this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
            }
        }

        /// <summary>
        /// 0x1817:休眠时间
        /// </summary>
        private void CAN_ClickEventMsg0x1817()
        {
            // The empty read uses code 0x1817, paired with write 0x1816.
            lbl_SleepTime.Text = "";
            if (FrmMain.CommStus == 2)
            {
                if (this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x18170080, null, 0);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x16170080, null, 0);
                }
            }
        }

        /// <summary>
        /// Writes tB_WaveCurrent as one byte on CAN code 0x1818, or as Modbus register 0x11F.
        /// </summary>
        private void Btn_0x1818Data_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x1818Data.BackColor = btnGold;//用于命令响应返回信息弹出提示之前按键颜色赋值
            byte[] sendData = new byte[8]; 
            double data_;
            if (double.TryParse(tB_WaveCurrent.Text, out data_))
            {
                // The current is sent in tenths in one byte. For example 2.5 becomes 25.
                data_ *= 10.0;
                // The cast truncates. For example, 2.55 becomes 25.5 and is sent as 25.
                sendData[0] = (byte)data_;
            }
            else
            {
                // Unparsable text becomes -1 and fails the range check.
                data_ = -1.0;
            }
            // After scaling, the limit of 100 accepts entries from 0 to 10.0.
            if (data_ < 0.0 || data_ > 100.0)
            {
                Btn_0x1818Data.BackColor = btnFailedColor;
            }
            else if (FrmMain.CommStus == 2)
            {
                // The CAN payload is the single scaled byte, with length 1.
                if (tB_WaveCurrent.Text != "" && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x18180080, sendData, 1);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x16180080, sendData, 1);
                }
            }
            else if (FrmMain.CommStus == 1)
            {
                if (tB_WaveCurrent.Text != "" && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    //设置参数 修改:用于:增加队列,修改线程中处理队列的代码
                    setItem0x06.RegAddr = 0x11F;
                    // The register gets the scaled value truncated, the same number as the CAN
                    // byte.
                    setItem0x06.u16Val = (ushort)data_;
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11F_ACK;
                    this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
            }
            else
            {
                Btn_0x1818Data.BackColor = btnFailedColor;
            }
        }
        /// <summary>
        /// 0x1819:静置电流
        /// </summary>
        private void CAN_ClickEventMsg0x1819()
        {
            // The empty read uses code 0x1819, paired with write 0x1818.
            lbl_WaveCurrent.Text = "";
            if (FrmMain.CommStus == 2)
            {
                if (this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x18190080, null, 0);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x16190080, null, 0);
                }
            }
        }

        /// <summary>
        /// Writes the cB_BatteryType selection as one byte on CAN code 0x181C, or as Modbus
        /// register 0x113.
        /// </summary>
        private void Btn_0x181CData_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x181CData.BackColor = btnGold;//用于命令响应返回信息弹出提示之前按键颜色赋值
            byte[] sendData = new byte[8];
            // The selected index is the value sent. When nothing is selected the index is -1 and
            // the button is marked failed.
            double data_ = cB_BatteryType.SelectedIndex;
            // For example, index 2 sends 0x02. The cast happens before the check, but a -1 index
            // never reaches a send.
            sendData[0] = (byte)data_;
            if (data_ < 0.0)
            {
                Btn_0x181CData.BackColor = btnFailedColor;
            }
            else if (FrmMain.CommStus == 2)
            {
                // This repeats the -1 test through SelectedIndex, so both must pass before
                // sending.
                if (cB_BatteryType.SelectedIndex >= 0 && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x181C0080, sendData, 1);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x161C0080, sendData, 1);
                }
            }
            else if (FrmMain.CommStus == 1)
            {
                if (cB_BatteryType.SelectedIndex >= 0 && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    //设置参数 修改:用于:增加队列,修改线程中处理队列的代码
                    setItem0x06.RegAddr = 0x113;
                    // The register receives the index as a 16-bit value, so index 2 is written as
                    // 2.
                    setItem0x06.u16Val = (ushort)data_;
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x113_ACK;
                    this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
            }
            else
            {
                Btn_0x181CData.BackColor = btnFailedColor;
            }
        }
        /// <summary>
        /// 0x181D  电池类型
        /// </summary>
        private void CAN_ClickEventMsg0x181D()
        {
            // The empty read uses code 0x181D, paired with write 0x181C.
            lbl_BatteryType.Text = "";
            if (FrmMain.CommStus == 2)
            {
                if (this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x181D0080, null, 0);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x161D0080, null, 0);
                }
            }
        }

        /// <summary>
        /// Writes the cB_KeyControl selection as a mapped code byte on CAN code 0x1820, or as
        /// Modbus register 0x120.
        /// </summary>
        private void Btn_0x1820Data_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x1820Data.BackColor = btnGold;//用于命令响应返回信息弹出提示之前按键颜色赋值
            byte[] sendData = new byte[8];
            // The selected index maps to a fixed code byte; index 0 and any unlisted index send
            // 0x55.
            double data_ = cB_KeyControl.SelectedIndex;
            // For example, index 3 sends 0xAA and index 4 sends 0xA6. Any index above 4 falls to
            // 0x55 like index 0.
            if (data_ == 1) sendData[0] = 0xA5;
            else if (data_ == 2) sendData[0] = 0x5A;
            else if (data_ == 3) sendData[0] = 0xAA;
            else if (data_ == 4) sendData[0] = 0xA6;
            else sendData[0] = 0x55;
            // Only an empty selection (-1) fails here, and it would otherwise have been sent as
            // 0x55.
            if (data_ < 0.0)
            {
                Btn_0x1820Data.BackColor = btnFailedColor;
            }
            else if (FrmMain.CommStus == 2)
            {
                // The SelectedIndex test repeats the -1 check above, and the upgrade test still
                // blocks sends.
                if (cB_KeyControl.SelectedIndex >= 0 && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x18200080, sendData, 1);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x16200080, sendData, 1);
                }
            }
            else if (FrmMain.CommStus == 1)
            {
                if (cB_KeyControl.SelectedIndex >= 0 && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    //设置参数 修改:用于:增加队列,修改线程中处理队列的代码
                    setItem0x06.RegAddr = 0x120;
                    // Modbus writes the mapped code, not the combo index.
                    setItem0x06.u16Val = sendData[0];
                    // The step is tagged for register 0x120, and the item is enqueued on the
                    // single-value queue.
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x120_ACK;
                    this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
            }
            else
            {
                Btn_0x1820Data.BackColor = btnFailedColor;
            }
        }
        /// <summary>
        /// 0x1821:按键逻辑
        /// </summary>
        private void CAN_ClickEventMsg0x1821()
        {
            // The empty read uses code 0x1821, paired with write 0x1820. The label cleared is
            // lbl_KeyLogic.
            lbl_KeyLogic.Text = "";
            if (FrmMain.CommStus == 2)
            {
                if (this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x18210080, null, 0);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x16210080, null, 0);
                }
            }
        }
        /// <summary>
        /// bmsNo is 1-based; 1 reads element 0.
        /// </summary>
        public void ShowSocData(int bmsNo)
        {
            // A stored soc of 87 shows as "87%". A bmsNo of 0 gives index -1, and an index past
            // the array end throws IndexOutOfRangeException.
            lbl_SOC.Text = Convert.ToString(UpgradeProtrol.m_s402Data[bmsNo - 1].soc) + "%";
        }

        /// <summary>
        /// Writes tB_SOC as two big-endian bytes on CAN code 0x181E, or as Modbus register 0x116.
        /// </summary>
        private void Btn_0x181EData_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x181EData.BackColor = btnGold;//用于命令响应返回信息弹出提示之前按键颜色赋值
            byte[] sendData = new byte[8];                      
            double data_;
            if (double.TryParse(tB_SOC.Text, out data_))
            {
                // The SOC is sent in tenths of a percent, high byte first. For example 55.5
                // becomes 555, sent as 0x02 0x2B.
                data_ *= 10.0;
                // The cast truncates. For example, 55.55 becomes 555.5, whose quotient truncates
                // to 2 and whose remainder 43.5 truncates to 43.
                sendData[0] = (byte)(data_ / 256.0);
                sendData[1] = (byte)(data_ % 256.0);
            }
            else
            {
                // Unparsable text becomes -1, which is refused before the manual-operation flag is
                // touched.
                data_ = -1.0;
            }
            // After scaling, the limit of 1000 accepts 0 to 100.0 percent.
            if (data_ < 0.0 || data_ > 1000)
            {
                Btn_0x181EData.BackColor = btnFailedColor;
            }
            else if (FrmMain.CommStus == 2)
            {
                // The manual-operation flag is set before the empty-text and upgrade checks, so it
                // is set even when nothing is sent.
                this.m_FatherFrm.manual_operation = 1;
                // The CAN payload is two bytes, with length 2 for both BMS types.
                if (tB_SOC.Text != "" && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x181E0080, sendData, 2);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x161E0080, sendData, 2);
                    

                }
            }
            else if (FrmMain.CommStus == 1)
            {
                // The Modbus path sets the same flag, also before its empty-text and upgrade
                // checks.
                this.m_FatherFrm.manual_operation = 1;
                if (tB_SOC.Text != "" && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    //设置参数 修改:用于:增加队列,修改线程中处理队列的代码
                    setItem0x06.RegAddr = 0x116;
                    // The register gets the scaled value truncated. For example, 55.5 is written
                    // as 555.
                    setItem0x06.u16Val = (ushort)data_;
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x116_ACK;
                    this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
            }
            else
            {
                Btn_0x181EData.BackColor = btnFailedColor;
            }
        }

        /// <summary>
        /// Writes the inverter brand as one byte on CAN code 0x1822, or as Modbus register 0x12C.
        /// </summary>
        private void Btn_0x1822Data_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x1822Data.BackColor = btnGold;//用于命令响应返回信息弹出提示之前按键颜色赋值
            // The value stays -1, and the button is marked failed, when no brand is selected.
            double data_ = -1;
            byte[] sendData = new byte[8];
            // The index comes from getComboBoxIndex on the selected item's text, not from
            // SelectedIndex.
            if (this.cB_InverterBrand.SelectedItem != null)
                data_ = getComboBoxIndex(this.cB_InverterBrand.SelectedItem.ToString());
            // The last entry of the brand list is sent as 0xFF instead of its index.
            if (InverterBrandList.Length == (data_ + 1))
                data_ = 0xFF;            
            // For example, in a six-entry list, index 2 sends 0x02 and index 5, the last entry,
            // sends 0xFF.
            sendData[0] = (byte)data_;
            if (data_ < 0.0)
            {
                Btn_0x1822Data.BackColor = btnFailedColor;
            }
            else if (FrmMain.CommStus == 2)
            {
                // The SelectedIndex test is a second guard besides the data_ check, and either one
                // failing stops the send.
                if (cB_InverterBrand.SelectedIndex >= 0 && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x18220080, sendData, 1);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x16220080, sendData, 1);
                }

            }
            else if (FrmMain.CommStus == 1)
            {
                if (cB_InverterBrand.SelectedIndex >= 0 && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    //设置参数 修改:用于:增加队列,修改线程中处理队列的代码
                    setItem0x06.RegAddr = 0x12C;
                    // Modbus writes the same byte, including 0xFF, as a 16-bit register.
                    setItem0x06.u16Val = (ushort)sendData[0];
                    // The step is tagged for register 0x12C, and the item is enqueued on the
                    // single-value queue.
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12C_ACK;
                    this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
            }
            else
            {
                Btn_0x1822Data.BackColor = btnFailedColor;
            }
        }
        /// <summary>
        /// 0x1823:变流器品牌
        /// </summary>
        private void CAN_ClickEventMsg0x1823()
        {
            // The empty read uses code 0x1823, paired with write 0x1822.
            lbl_InverterBrand.Text = "";
            if (FrmMain.CommStus == 2)
            {
                if (this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x18230080, null, 0);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x16230080, null, 0);
                }
            }
        }

        /// <summary>
        /// Writes the cB_InverterProtocol selection as one byte on CAN code 0x1824, or as Modbus
        /// register 0x12B.
        /// </summary>
        private void Btn_0x1824Data_Click(object sender, EventArgs e)
        {
            ShowSetParamerResetTip();
            Btn_0x1824Data.BackColor = btnGold;//用于命令响应返回信息弹出提示之前按键颜色赋值
            byte[] sendData = new byte[8];
            // The protocol is sent as the combo index. With no selection the index is -1 and the
            // button is marked failed.
            double data_ = cB_InverterProtocol.SelectedIndex;
            // For example, index 3 sends 0x03. No entry is remapped, unlike the brand's last
            // entry.
            sendData[0] = (byte)data_;
            if (data_ < 0.0)
            {
                Btn_0x1824Data.BackColor = btnFailedColor;
            }
            else if (FrmMain.CommStus == 2)
            {
                // The CAN payload is one byte, with length 1.
                if (cB_InverterProtocol.SelectedIndex >= 0 && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x18240080, sendData, 1);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x16240080, sendData, 1);
                }
            }
            else if (FrmMain.CommStus == 1)
            {
                if (cB_InverterProtocol.SelectedIndex >= 0 && this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    //设置参数 修改:用于:增加队列,修改线程中处理队列的代码
                    setItem0x06.RegAddr = 0x12B;
                    // The register gets the same byte widened to 16 bits.
                    setItem0x06.u16Val = (ushort)sendData[0];
                    setItem0x06.step = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12B_ACK;
                    this.m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Enqueue(setItem0x06);
                }
            }
            else
            {
                Btn_0x1824Data.BackColor = btnFailedColor;
            }
        }
        /// <summary>
        /// 0x1825:变流器协议
        /// </summary>
        private void CAN_ClickEventMsg0x1825()
        {
            // The empty read uses code 0x1825, paired with write 0x1824.
            lbl_InverterProtocol.Text = "";
            if (FrmMain.CommStus == 2)
            {
                if (this.m_FatherFrm.IsUpgradeStepNull() == true)
                {
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)//BMS配置
                        CAN_SendMsgFunc(0x18250080, null, 0);
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)//BMS配置
                        CAN_SendMsgFunc(0x16250080, null, 0);
                }
            }
        }
    }
}
