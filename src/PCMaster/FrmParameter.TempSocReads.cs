/*
 * Requests individual battery-protection parameters over CAN and shows the returned text in labels
 * on the parameter form. Each SendMessage_ method runs only when m_FatherFrm.IsUpgradeStepNull()
 * is true, blanks its label, and then picks a frame by FrmMain.m_bmsType. For BMS_TYPE_01 each
 * parameter has its own CAN ID, with length 4 and a zero parameter; for BMS_TYPE_02 each category
 * shares one ID, with length 3 and an item code in nLParam. Frames are sent only while
 * FrmMain.CommStus is 2. The Show methods copy strings already held in static SerialUpgrade fields
 * into the labels, and their hex names match the upper 16 bits of the BMS_TYPE_01 request IDs; for
 * example, Show0x18D2Data pairs with the 0x18D20080 request.
 */
using System.IO.Ports;
using System.Windows.Forms;
namespace PCMaster
{
    public partial class FrmParameter : Form
    {
        #region OTDR2--过温放电2级保护恢复值

        /// <summary>
        /// 过温放电2级保护恢复值
        /// </summary>
        private void SendMessage_OTDR2()
        {
            // Nothing happens unless the parent form's IsUpgradeStepNull returns true, and in that
            // case the label is not cleared either. Every SendMessage_ method in this file opens
            // with this same gate.
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                // nLParam stays 0 on the BMS_TYPE_01 path, where the CAN ID alone selects the
                // parameter. Only the BMS_TYPE_02 path replaces it with an item code.
                uint nLParam = 0;
                // The label is blanked before the BMS type and CommStus checks. So the previous
                // value is gone even when the type matches neither branch or no frame is sent.
                lbl_DisOT_TwoRestoreValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    // A frame is sent only while FrmMain.CommStus equals 2. With any other value
                    // the label stays empty and nothing is transmitted.
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the first of the BMS_TYPE_01 IDs in this file. They run without
                        // gaps from 0x18D00080 to 0x18E90080, which makes 26 IDs, one per item;
                        // OTDT2 takes the next one, 0x18D10080.
                        SendCanData_ProcSignal(0x18D00080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is a BMS_TYPE_02 item code. Every code in this file is 0xFF02
                        // followed by one low byte: 0x11 for a level-1 threshold, 0x21 for a
                        // level-2 threshold, 0x23 for a level-2 restore value, 0x22 for a level-2
                        // delay, and 0x31, 0x33 and 0x32 for the same three at level 3.
                        nLParam = 0xFF0223;
                        // 0x16B70080 is shared by all six over-temperature-discharge requests
                        // here, from OTDR2 to OTDT3, so only nLParam tells them apart. Length 3
                        // matches the three bytes that 0xFF0223 takes up.
                        SendCanData_ProcSignal(0x16B70080, 3, nLParam);
                    }
                }
            }
        }

        /// <summary>
        /// 显示解析内容OTDT2 ：过温放电2级保护延时
        /// </summary>
        public void Show0x18D1Data()
        {
            // This pairs with SendMessage_OTDT2, whose BMS_TYPE_01 request uses 0x18D10080 and
            // blanks this same label. The text is whatever SerialUpgrade.m_strOverDisChgTtwoTime
            // holds when the method is called; nothing is parsed here.
            lbl_DisOT_TwoTime.Text = SerialUpgrade.m_strOverDisChgTtwoTime;
        }

        /// <summary>
        /// 显示解析内容 ：总压欠压2级保护门限
        /// </summary>
        public void Show0x18D1_1Data(ushort mLParam)
        {
            // The label changes only for BMS_TYPE_01. For any other BMS type, lbl_SumUV_TwoValue
            // keeps its current text.
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                lbl_SumUV_TwoValue.Text = SerialUpgrade.m_strLessSumVoltTwo;
            }
        }
        #endregion

        #region OTDT2--过温放电2级保护延时

        /// <summary>
        /// 过温放电2级保护延时
        /// </summary>
        private void SendMessage_OTDT2()
        {
            // This is the same gate as in every other request. If IsUpgradeStepNull is false,
            // lbl_DisOT_TwoTime keeps its old text.
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is emptied here and filled again by Show0x18D1Data, so it shows
                // nothing until that method runs.
                lbl_DisOT_TwoTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This ID is one step after OTDR2's 0x18D00080. The 0x18D1 part is the
                        // suffix of the Show method that displays the result.
                        SendCanData_ProcSignal(0x18D10080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // The level-2 delay code 0x22 is also used by UTCT2, DiffVT2, DiffTT2,
                        // SocLowT2 and MosTHighT2. The category comes from the frame ID, not from
                        // this value.
                        nLParam = 0xFF0222;
                        // This uses the same ID as OTDR2, and the two BMS_TYPE_02 requests differ
                        // only by 0x22 versus 0x23 in the low byte of nLParam.
                        SendCanData_ProcSignal(0x16B70080, 3, nLParam);
                    }
                }
            }
        }

        #endregion

        #region OTD3--过温放电3级保护门限

        /// <summary>
        /// 过温放电3级保护门限
        /// </summary>
        private void SendMessage_OTD3()
        {
            // As in the level-2 requests, the gate comes first and the label is blanked only after
            // it passes.
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is cleared whatever the BMS type, before either branch runs.
                lbl_DisOT_ThreeValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-3 threshold code. The high digit of the low byte
                        // follows the protection level across this file, so 0x11, 0x21 and 0x31
                        // are the level-1, level-2 and level-3 thresholds.
                        nLParam = 0xFF0231;
                        // For BMS_TYPE_02 the level-3 threshold, restore value and delay of this
                        // category all go to 0x16B70080, with codes 0x31, 0x33 and 0x32
                        // respectively.
                        SendCanData_ProcSignal(0x16B70080, 3, nLParam);
                    }
                }
            }
        }

        #endregion

        #region OTDR3--过温放电3级保护恢复值

        /// <summary>
        /// 过温放电3级保护恢复值
        /// </summary>
        private void SendMessage_OTDR3()
        {
            // If the gate fails, lbl_DisOT_ThreeRestoreValue is left as it is.
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // Blanking comes before the type check, so a BMS type that is neither 01 nor 02
                // still ends with an empty label.
                lbl_DisOT_ThreeRestoreValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // 0x33 is the level-2 restore code 0x23 with the level digit raised from 2
                        // to 3.
                        nLParam = 0xFF0233;
                        // This is the same over-temperature-discharge ID as the OTD3 and OTDT3
                        // requests around it.
                        SendCanData_ProcSignal(0x16B70080, 3, nLParam);
                    }
                }
            }
        }

        #endregion

        #region OTDT3--过温放电3级保护延时

        /// <summary>
        /// 过温放电3级保护延时
        /// </summary>
        private void SendMessage_OTDT3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is cleared here whether or not a frame follows.
                lbl_DisOT_ThreeTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // 0x32 is the level-3 delay code and mirrors 0x22 at level 2. Only the low
                        // digit separates delay (2) from restore (3).
                        nLParam = 0xFF0232;
                        // This sends the last of the six codes used with 0x16B70080: 0x23, 0x22,
                        // 0x31, 0x33, 0x32 here, plus nothing at level 1 for this category.
                        SendCanData_ProcSignal(0x16B70080, 3, nLParam);
                    }
                }
            }
        }

        #endregion

        #region UTC1--低温充电1级保护门限
        /// <summary>
        /// 显示解析内容UTC1：低温充电1级保护门限
        /// </summary>
        public void Show0x18D2Data()
        {
            // This pairs with SendMessage_UTC1, whose BMS_TYPE_01 request is 0x18D20080. It copies
            // SerialUpgrade.m_strLessChgTOne unchanged.
            lbl_ChgUT_OneValue.Text = SerialUpgrade.m_strLessChgTOne;
        }
        /// <summary>
        ///低温充电1级保护门限
        /// </summary>
        private void SendMessage_UTC1()
        {
            // This is the gate on the parent form. When it fails, no frame is sent and the label
            // is not touched.
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is cleared so that Show0x18D2Data is the only thing that writes a
                // value back.
                lbl_ChgUT_OneValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // The low-temperature-charge items for BMS_TYPE_01 start here, at 0x18D2
                        // right after OTDT2's 0x18D1. UTC1, UTC2, UTCR2 and UTCT2 then take 0x18D2
                        // to 0x18D5 in that order.
                        SendCanData_ProcSignal(0x18D20080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-1 threshold code. Every level-1 request in this file
                        // sends 0x11 and no other level-1 code.
                        nLParam = 0xFF0211;
                        // 0x16B80080 is the BMS_TYPE_02 ID for every low-temperature-charge item.
                        // It is one above the 0x16B70080 used for over-temperature discharge, and
                        // the later categories keep counting up to 0x16BD0080.
                        SendCanData_ProcSignal(0x16B80080, 3, nLParam);
                    }

                }
            }
        }
        #endregion

        #region UTC2--低温充电2级保护门限

        /// <summary>
        /// 显示解析内容UTC2：低温充电2级保护门限
        /// </summary>
        public void Show0x18D3Data()
        {
            // This pairs with the 0x18D30080 request from SendMessage_UTC2 and shows
            // SerialUpgrade.m_strLessChgTtwo.
            lbl_ChgUT_TwoValue.Text = SerialUpgrade.m_strLessChgTtwo;
        }

        /// <summary>
        /// 低温充电2级保护门限
        /// </summary>
        private void SendMessage_UTC2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is emptied before the type branches, as in UTC1.
                lbl_ChgUT_TwoValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-2 threshold for BMS_TYPE_01. Within each category the
                        // level-2 IDs run threshold, then restore, then delay, so here they are
                        // 0x18D3, 0x18D4 and 0x18D5.
                        SendCanData_ProcSignal(0x18D30080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-2 threshold code. It is the same value that DiffV2,
                        // DiffT2, SocLow2 and MosTHigh2 send on their own category IDs.
                        nLParam = 0xFF0221;
                        // This is the low-temperature-charge ID again; only nLParam separates this
                        // request from UTC1 (0x11).
                        SendCanData_ProcSignal(0x16B80080, 3, nLParam);
                    }
                }
            }
        }

        #endregion

        #region UTCR2--低温充电2级保护恢复值

        /// <summary>
        /// 显示解析内容UTCR2：低温充电2级保护恢复值
        /// </summary>
        public void Show0x18D4Data()
        {
            // This pairs with SendMessage_UTCR2's 0x18D40080 request and copies
            // SerialUpgrade.m_strLessChgTtwoRestore.
            lbl_ChgUT_TwoRestoreValue.Text = SerialUpgrade.m_strLessChgTtwoRestore;
        }

        /// <summary>
        /// 低温充电2级保护恢复值
        /// </summary>
        private void SendMessage_UTCR2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is cleared before sending, so an earlier restore value is not left
                // showing.
                lbl_ChgUT_TwoRestoreValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the middle of the three level-2 IDs for this category: 0x18D4,
                        // between the threshold 0x18D3 and the delay 0x18D5.
                        SendCanData_ProcSignal(0x18D40080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the restore code. Note that it is 0x23, so the restore value
                        // sorts above the delay (0x22) even though its BMS_TYPE_01 ID comes first.
                        nLParam = 0xFF0223;
                        // This is the same 0x16B80080 ID as the other low-temperature-charge
                        // requests.
                        SendCanData_ProcSignal(0x16B80080, 3, nLParam);
                    }
                }
            }
        }

        #endregion

        #region UTCT2--低温充电2级保护延时

        /// <summary>
        /// 显示解析内容UTCT2：低温充电2级保护延时
        /// </summary>
        public void Show0x18D5Data()
        {
            // This pairs with SendMessage_UTCT2's 0x18D50080 request and shows
            // SerialUpgrade.m_strLessChgTtwoTime.
            lbl_ChgUT_TwoTime.Text = SerialUpgrade.m_strLessChgTtwoTime;
        }

        /// <summary>
        /// 低温充电2级保护延时
        /// </summary>
        private void SendMessage_UTCT2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is blanked before the branches.
                lbl_ChgUT_TwoTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the last low-temperature-charge ID for BMS_TYPE_01. The
                        // low-temperature-discharge IDs follow at 0x18D6.
                        SendCanData_ProcSignal(0x18D50080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the delay code, the same 0x22 used by every level-2 delay
                        // request in the file.
                        nLParam = 0xFF0222;
                        // This ID is shared with UTC1 through UTCT3.
                        SendCanData_ProcSignal(0x16B80080, 3, nLParam);
                    }
                }
            }
        }

        #endregion

        #region UTC3--低温充电3级保护门限
        /// <summary>
        /// 低温充电3级保护门限
        /// </summary>
        private void SendMessage_UTC3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is cleared whatever happens in the branches below.
                lbl_ChgUT_ThreeValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-3 threshold code, sent on the low-temperature-charge
                        // ID.
                        nLParam = 0xFF0231;
                        // For BMS_TYPE_02 this request differs from UTC2 only in 0x31 versus 0x21.
                        SendCanData_ProcSignal(0x16B80080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region UTCR3--低温充电3级保护恢复值

        /// <summary>
        /// 低温充电3级保护恢复值
        /// </summary>
        private void SendMessage_UTCR3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is emptied before the type check.
                lbl_ChgUT_ThreeRestoreValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-3 restore code, the level-3 version of 0x23.
                        nLParam = 0xFF0233;
                        // This is the low-temperature-charge ID.
                        SendCanData_ProcSignal(0x16B80080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region UTCT3--低温充电3级保护延时

        /// <summary>
        /// 低温充电3级保护延时
        /// </summary>
        private void SendMessage_UTCT3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is cleared here.
                lbl_ChgUT_ThreeTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-3 delay code, the level-3 version of 0x22.
                        nLParam = 0xFF0232;
                        // This is the last of the seven low-temperature-charge codes in use with
                        // this ID: 0x11, 0x21, 0x23, 0x22, 0x31, 0x33 and 0x32.
                        SendCanData_ProcSignal(0x16B80080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region UTD1--低温放电1级保护门限
        /// <summary>
        /// 显示解析内容UTD1：低温放电1级保护门限
        /// </summary>
        public void Show0x18D6Data()
        {
            // This pairs with SendMessage_UTD1's 0x18D60080 request and shows
            // SerialUpgrade.m_strLessDisChgTOne.
            lbl_DisUT_OneValue.Text = SerialUpgrade.m_strLessDisChgTOne;
        }
        /// <summary>
        ///低温放电1级保护门限
        /// </summary>
        private void SendMessage_UTD1()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is blanked before any frame is built.
                lbl_DisUT_OneValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // The low-temperature-discharge items for BMS_TYPE_01 start here and use
                        // 0x18D6 to 0x18D9 for UTD1, UTD2, UTDR2 and UTDT2.
                        SendCanData_ProcSignal(0x18D60080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-1 threshold code, the same value UTC1 sends; the ID on
                        // the next line decides the category.
                        nLParam = 0xFF0211;
                        // 0x16B90080 covers every low-temperature-discharge item for BMS_TYPE_02.
                        SendCanData_ProcSignal(0x16B90080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region UTD2--低温放电2级保护门限

        /// <summary>
        /// 显示解析内容UTD2：低温放电2级保护门限
        /// </summary>
        public void Show0x18D7Data()
        {
            // This pairs with SendMessage_UTD2's 0x18D70080 request and shows
            // SerialUpgrade.m_strLessDisChgTtwo.
            lbl_DisUT_TwoValue.Text = SerialUpgrade.m_strLessDisChgTtwo;
        }

        /// <summary>
        /// 低温放电2级保护门限
        /// </summary>
        private void SendMessage_UTD2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is emptied before the branches.
                lbl_DisUT_TwoValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-2 threshold ID for this category, the one right after
                        // UTD1's 0x18D6.
                        SendCanData_ProcSignal(0x18D70080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-2 threshold code.
                        nLParam = 0xFF0221;
                        // This is the low-temperature-discharge ID.
                        SendCanData_ProcSignal(0x16B90080, 3, nLParam);
                    }
                }
            }
        }

        #endregion

        #region UTDR2--低温放电2级保护恢复值

        /// <summary>
        /// 显示解析内容UTDR2：低温放电2级保护恢复值
        /// </summary>
        public void Show0x18D8Data()
        {
            // This pairs with SendMessage_UTDR2's 0x18D80080 request and shows
            // SerialUpgrade.m_strLessDisChgTtwoRestore.
            lbl_DisUT_TwoRestoreValue.Text = SerialUpgrade.m_strLessDisChgTtwoRestore;
        }

        /// <summary>
        /// 低温放电2级保护恢复值
        /// </summary>
        private void SendMessage_UTDR2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is cleared before sending.
                lbl_DisUT_TwoRestoreValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the restore ID, which sits between the threshold 0x18D7 and the
                        // delay 0x18D9.
                        SendCanData_ProcSignal(0x18D80080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the restore code 0x23, on the low-temperature-discharge ID.
                        nLParam = 0xFF0223;
                        SendCanData_ProcSignal(0x16B90080, 3, nLParam);
                    }
                }
            }
        }

        #endregion

        #region UTDT2--低温放电2级保护延时

        /// <summary>
        /// 显示解析内容UTDT2：低温放电2级保护延时
        /// </summary>
        public void Show0x18D9Data()
        {
            // This pairs with SendMessage_UTDT2's 0x18D90080 request and shows
            // SerialUpgrade.m_strLessDisChgTtwoTime.
            lbl_DisUT_TwoTime.Text = SerialUpgrade.m_strLessDisChgTtwoTime;
        }
        /// <summary>
        /// 低温放电2级保护延时
        /// </summary>
        private void SendMessage_UTDT2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is blanked before the type check.
                lbl_DisUT_TwoTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the last low-temperature-discharge ID for BMS_TYPE_01; the
                        // pressure-difference items continue at 0x18DA.
                        SendCanData_ProcSignal(0x18D90080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-2 delay code.
                        nLParam = 0xFF0222;
                        // This is the same 0x16B90080 ID as UTD1 to UTDR2.
                        SendCanData_ProcSignal(0x16B90080, 3, nLParam);
                    }
                }
            }
        }

        #endregion

        #region UTD3--低温放电3级保护门限
        /// <summary>
        /// 低温放电3级保护门限
        /// </summary>
        private void SendMessage_UTD3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is cleared before the branches.
                lbl_DisUT_ThreeValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-3 threshold code on the low-temperature-discharge ID.
                        nLParam = 0xFF0231;
                        SendCanData_ProcSignal(0x16B90080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region UTDR3--低温放电3级保护恢复值

        /// <summary>
        /// 低温放电3级保护恢复值
        /// </summary>
        private void SendMessage_UTDR3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is emptied here.
                lbl_DisUT_ThreeRestoreValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-3 restore code.
                        nLParam = 0xFF0233;
                        SendCanData_ProcSignal(0x16B90080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region UTDT3--低温放电3级保护延时

        /// <summary>
        /// 低温放电3级保护延时
        /// </summary>
        private void SendMessage_UTDT3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is blanked before the type check.
                lbl_DisUT_ThreeTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-3 delay code; it completes the seven codes sent with
                        // 0x16B90080.
                        nLParam = 0xFF0232;
                        SendCanData_ProcSignal(0x16B90080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region DiffV1--压差过大1级保护门限

        /// <summary>
        /// 显示解析内容 --压差过大1级保护门限
        /// </summary>
        public void Show0x18DAData()
        {
            // This pairs with SendMessage_DiffV1's 0x18DA0080 request and shows
            // SerialUpgrade.m_strOverDiffVOne.
            lbl_DiffV_OneValue.Text = SerialUpgrade.m_strOverDiffVOne;
        }

        /// <summary>
        /// 压差过大1级保护门限
        /// </summary>
        private void SendMessage_DiffV1()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is cleared before any frame is sent.
                lbl_DiffV_OneValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // The pressure-difference items for BMS_TYPE_01 start here and use 0x18DA
                        // to 0x18DD for DiffV1, DiffV2, DiffVR2 and DiffVT2.
                        SendCanData_ProcSignal(0x18DA0080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-1 threshold code.
                        nLParam = 0xFF0211;
                        // 0x16BA0080 covers every pressure-difference item for BMS_TYPE_02.
                        SendCanData_ProcSignal(0x16BA0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region DiffV2--压差过大2级保护门限
        /// <summary>
        /// 显示解析内容 --压差过大2级保护门限
        /// </summary>
        public void Show0x18DBData()
        {
            // This pairs with SendMessage_DiffV2's 0x18DB0080 request and shows
            // SerialUpgrade.m_strOverDiffVTwo.
            lbl_DiffV_TwoValue.Text = SerialUpgrade.m_strOverDiffVTwo;
        }
        /// <summary>
        /// 压差过大2级保护门限
        /// </summary>
        private void SendMessage_DiffV2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                lbl_DiffV_TwoValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-2 threshold ID, one after DiffV1's 0x18DA.
                        SendCanData_ProcSignal(0x18DB0080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-2 threshold code, on the pressure-difference ID.
                        nLParam = 0xFF0221;
                        SendCanData_ProcSignal(0x16BA0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region DiffVR2--压差过大2级保护恢复值
        /// <summary>
        /// 显示解析内容 --压差过大2级保护恢复值
        /// </summary>
        public void Show0x18DCData()
        {
            // This pairs with SendMessage_DiffVR2's 0x18DC0080 request and shows
            // SerialUpgrade.m_strOverDiffVTwoRestore.
            lbl_DiffV_TwoRestoreValue.Text = SerialUpgrade.m_strOverDiffVTwoRestore;
        }

        /// <summary>
        /// 压差过大2级保护恢复值
        /// </summary>
        private void SendMessage_DiffVR2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                lbl_DiffV_TwoRestoreValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the restore ID, which sits between the threshold 0x18DB and the
                        // delay 0x18DD.
                        SendCanData_ProcSignal(0x18DC0080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the restore code 0x23.
                        nLParam = 0xFF0223;
                        SendCanData_ProcSignal(0x16BA0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region DiffVT2--压差过大2级保护延时
        /// <summary>
        /// 显示解析内容 --压差过大2级保护延时
        /// </summary>
        public void Show0x18DDData()
        {
            // This pairs with SendMessage_DiffVT2's 0x18DD0080 request and shows
            // SerialUpgrade.m_strOverDiffVTwoTime.
            lbl_DiffV_TwoTime.Text = SerialUpgrade.m_strOverDiffVTwoTime;
        }
        /// <summary>
        /// 压差过大2级保护延时
        /// </summary>
        private void SendMessage_DiffVT2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                lbl_DiffV_TwoTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the last pressure-difference ID for BMS_TYPE_01; the
                        // temperature-difference items follow at 0x18DE.
                        SendCanData_ProcSignal(0x18DD0080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-2 delay code.
                        nLParam = 0xFF0222;
                        SendCanData_ProcSignal(0x16BA0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region DiffV3--压差过大3级保护门限


        /// <summary>
        /// 压差过大3级保护门限
        /// </summary>
        private void SendMessage_DiffV3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is cleared before the branches.
                lbl_DiffV_ThreeValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-3 threshold code on the pressure-difference ID.
                        nLParam = 0xFF0231;
                        SendCanData_ProcSignal(0x16BA0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region DiffVR3--压差过大3级保护恢复值
        /// <summary>
        /// 压差过大3级保护恢复值
        /// </summary>
        private void SendMessage_DiffVR3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                lbl_DiffV_ThreeRestoreValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-3 restore code.
                        nLParam = 0xFF0233;
                        SendCanData_ProcSignal(0x16BA0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region DiffVT3--压差过大3级保护延时

        /// <summary>
        /// 压差过大3级保护延时
        /// </summary>
        private void SendMessage_DiffVT3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                lbl_DiffV_ThreeTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-3 delay code, the last code sent with 0x16BA0080.
                        nLParam = 0xFF0232;
                        SendCanData_ProcSignal(0x16BA0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region DiffT1--温度差过大1级保护门限

        /// <summary>
        /// 显示解析内容 -- 温度差过大1级保护门限
        /// </summary>
        public void Show0x18DEData()
        {
            // This pairs with SendMessage_DiffT1's 0x18DE0080 request and shows
            // SerialUpgrade.m_strOverDiffTOne.
            lbl_DiffT_OneValue.Text = SerialUpgrade.m_strOverDiffTOne;
        }

        /// <summary>
        /// 温度差过大1级保护门限
        /// </summary>
        private void SendMessage_DiffT1()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is blanked first.
                lbl_DiffT_OneValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // The temperature-difference items for BMS_TYPE_01 start here and use
                        // 0x18DE, 0x18DF, 0x18E0 and 0x18E1; the sequence crosses from 0x18DF to
                        // 0x18E0 without a gap.
                        SendCanData_ProcSignal(0x18DE0080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-1 threshold code.
                        nLParam = 0xFF0211;
                        // 0x16BB0080 covers every temperature-difference item for BMS_TYPE_02.
                        SendCanData_ProcSignal(0x16BB0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region DiffT2--温度差过大2级保护门限


        /// <summary>
        /// 显示解析内容 -- 温度差过大2级保护门限
        /// </summary>
        public void Show0x18DFData()
        {
            // This pairs with SendMessage_DiffT2's 0x18DF0080 request and shows
            // SerialUpgrade.m_strOverDiffTtwo.
            lbl_DiffT_TwoValue.Text = SerialUpgrade.m_strOverDiffTtwo;
        }

        /// <summary>
        /// 温度差过大2级保护门限
        /// </summary>
        private void SendMessage_DiffT2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                lbl_DiffT_TwoValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-2 threshold ID for temperature difference.
                        SendCanData_ProcSignal(0x18DF0080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-2 threshold code.
                        nLParam = 0xFF0221;
                        SendCanData_ProcSignal(0x16BB0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region DiffTR2--温度差过大2级保护恢复值
        /// <summary>
        /// 显示解析内容 --温度差过大2级保护恢复值
        /// </summary>
        public void Show0x18E0Data()
        {
            // This pairs with SendMessage_DiffTR2's 0x18E00080 request and shows
            // SerialUpgrade.m_strOverDiffTtwoRestore.
            lbl_DiffT_TwoRestoreValue.Text = SerialUpgrade.m_strOverDiffTtwoRestore;
        }
        /// <summary>
        /// 温度差过大2级保护恢复值
        /// </summary>
        private void SendMessage_DiffTR2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                lbl_DiffT_TwoRestoreValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the restore ID, which follows the threshold 0x18DF.
                        SendCanData_ProcSignal(0x18E00080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the restore code 0x23, on the temperature-difference ID.
                        nLParam = 0xFF0223;
                        SendCanData_ProcSignal(0x16BB0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region DiffTT2--温度差过大2级保护延时
        /// <summary>
        /// 显示解析内容  -- 温度差过大2级保护延时
        /// </summary>
        public void Show0x18E1Data()
        {
            // This pairs with SendMessage_DiffTT2's 0x18E10080 request and shows
            // SerialUpgrade.m_strOverDiffTtwoTime.
            lbl_DiffT_TwoTime.Text = SerialUpgrade.m_strOverDiffTtwoTime;
        }
        /// <summary>
        /// 温度差过大2级保护延时
        /// </summary>
        private void SendMessage_DiffTT2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                lbl_DiffT_TwoTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the last temperature-difference ID for BMS_TYPE_01.
                        SendCanData_ProcSignal(0x18E10080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-2 delay code.
                        nLParam = 0xFF0222;
                        SendCanData_ProcSignal(0x16BB0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region DiffT3--温度差过大3级保护门限


        /// <summary>
        /// 温度差过大3级保护门限
        /// </summary>
        private void SendMessage_DiffT3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is cleared before the branches.
                lbl_DiffT_ThreeValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-3 threshold code on the temperature-difference ID.
                        nLParam = 0xFF0231;
                        SendCanData_ProcSignal(0x16BB0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region DiffTR3--温度差过大3级保护恢复值
        /// <summary>
        /// 温度差过大3级保护恢复值
        /// </summary>
        private void SendMessage_DiffTR3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                lbl_DiffT_ThreeRestoreValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-3 restore code.
                        nLParam = 0xFF0233;
                        SendCanData_ProcSignal(0x16BB0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region DiffTT3--温度差过大3级保护延时
        /// <summary>
        /// 温度差过大3级保护延时
        /// </summary>
        private void SendMessage_DiffTT3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                lbl_DiffT_ThreeTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-3 delay code, the last one sent with 0x16BB0080.
                        nLParam = 0xFF0232;
                        SendCanData_ProcSignal(0x16BB0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region SocLow1--SOC低值1级保护门限
        /// <summary>
        /// 显示解析内容  --SOC低值1级保护门限
        /// </summary>
        public void Show0x18E2Data()
        {
            // This pairs with SendMessage_SocLow1's 0x18E20080 request and shows
            // SerialUpgrade.m_strLessSocOne.
            lbl_SocLowOne.Text = SerialUpgrade.m_strLessSocOne;
        }
        /// <summary>
        /// SOC低值1级保护门限
        /// </summary>
        private void SendMessage_SocLow1()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is emptied before the type branches.
                lbl_SocLowOne.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // The SOC-low items for BMS_TYPE_01 start here and use 0x18E2 to 0x18E5
                        // for SocLow1, SocLow2, SocLowR2 and SocLowT2.
                        SendCanData_ProcSignal(0x18E20080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-1 threshold code.
                        nLParam = 0xFF0211;
                        // 0x16BC0080 covers every SOC-low item for BMS_TYPE_02.
                        SendCanData_ProcSignal(0x16BC0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region SocLowTwo--SOC低值2级保护门限

        /// <summary>
        /// 显示解析内容  --SOC低值2级保护门限
        /// </summary>
        public void Show0x18E3Data()
        {
            // This pairs with SendMessage_SocLow2's 0x18E30080 request and shows
            // SerialUpgrade.m_strLessSocTwo.
            lbl_SocLowTwo.Text = SerialUpgrade.m_strLessSocTwo;
        }
        /// <summary>
        /// SOC低值2级保护门限
        /// </summary>
        private void SendMessage_SocLow2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                lbl_SocLowTwo.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-2 threshold ID for SOC low.
                        SendCanData_ProcSignal(0x18E30080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-2 threshold code.
                        nLParam = 0xFF0221;
                        SendCanData_ProcSignal(0x16BC0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region SocLowRTwo--SOC低值2级保护恢复值
        /// <summary>
        /// 显示解析内容  --SOC低值2级保护恢复值
        /// </summary>
        public void Show0x18E4Data()
        {
            // This pairs with SendMessage_SocLowR2's 0x18E40080 request and shows
            // SerialUpgrade.m_strLessSocTwoRestore.
            lbl_SocLowTwoRestore.Text = SerialUpgrade.m_strLessSocTwoRestore;

        }
        /// <summary>
        /// SOC低值2级保护恢复值
        /// </summary>
        private void SendMessage_SocLowR2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                lbl_SocLowTwoRestore.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the restore ID, which sits between the threshold 0x18E3 and the
                        // delay 0x18E5.
                        SendCanData_ProcSignal(0x18E40080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the restore code 0x23.
                        nLParam = 0xFF0223;
                        SendCanData_ProcSignal(0x16BC0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region SocLowTime2--SOC低值2级保护延时

        /// <summary>
        /// 显示解析内容   --SOC低值2级保护延时
        /// </summary>
        public void Show0x18E5Data()
        {
            // This pairs with SendMessage_SocLowT2's 0x18E50080 request and shows
            // SerialUpgrade.m_strLessSocTwoTime.
            lbl_SocLowTwoTime.Text = SerialUpgrade.m_strLessSocTwoTime;

        }
        /// <summary>
        /// SOC低值2级保护延时
        /// </summary>
        private void SendMessage_SocLowT2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                lbl_SocLowTwoTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the last SOC-low ID for BMS_TYPE_01.
                        SendCanData_ProcSignal(0x18E50080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-2 delay code on the SOC-low ID.
                        nLParam = 0xFF0222;
                        SendCanData_ProcSignal(0x16BC0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region SocLow3--SOC低值3级保护门限

        /// <summary>
        /// SOC低值3级保护门限
        /// </summary>
        private void SendMessage_SocLow3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is cleared before the branches.
                lbl_SocLowThree.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-3 threshold code.
                        nLParam = 0xFF0231;
                        SendCanData_ProcSignal(0x16BC0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region SocLowRThree--SOC低值3级保护恢复值

        /// <summary>
        /// SOC低值3级保护恢复值
        /// </summary>
        private void SendMessage_SocLowR3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                lbl_SocLowThreeRestore.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-3 restore code.
                        nLParam = 0xFF0233;
                        SendCanData_ProcSignal(0x16BC0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region SocLowTime3--SOC低值3级保护延时
        /// <summary>
        /// SOC低值3级保护延时
        /// </summary>
        private void SendMessage_SocLowT3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                lbl_SocLowThreeTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-3 delay code, the last one sent with 0x16BC0080.
                        nLParam = 0xFF0232;
                        SendCanData_ProcSignal(0x16BC0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region MosTHigh1--MOS高温1级保护门限
        /// <summary>
        /// 显示解析内容  --MOS高温1级保护门限
        /// </summary>
        public void Show0x18E6Data()
        {
            // This pairs with SendMessage_MosTHigh1's 0x18E60080 request and shows
            // SerialUpgrade.m_strOverMosTOne.
            lbl_MosTempHighOne.Text = SerialUpgrade.m_strOverMosTOne;

        }
        /// <summary>
        /// MOS高温1级保护门限
        /// </summary>
        private void SendMessage_MosTHigh1()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is blanked before sending.
                lbl_MosTempHighOne.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // The MOS high-temperature items for BMS_TYPE_01 use 0x18E6 to 0x18E9, the
                        // last four IDs of the 26-ID run that starts at 0x18D0.
                        SendCanData_ProcSignal(0x18E60080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-1 threshold code.
                        nLParam = 0xFF0211;
                        // 0x16BD0080 is the seventh and highest BMS_TYPE_02 category ID in this
                        // file and covers every MOS high-temperature request.
                        SendCanData_ProcSignal(0x16BD0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region MosTHigh2--MOS高温2级保护门限



        /// <summary>
        /// 显示解析内容  --MOS高温2级保护门限
        /// </summary>
        public void Show0x18E7Data()
        {
            // This pairs with SendMessage_MosTHigh2's 0x18E70080 request and shows
            // SerialUpgrade.m_strOverMosTtwo.
            lbl_MosTempHighTwo.Text = SerialUpgrade.m_strOverMosTtwo;

        }
        /// <summary>
        /// MOS高温2级保护门限
        /// </summary>
        private void SendMessage_MosTHigh2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                lbl_MosTempHighTwo.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-2 threshold ID for MOS high temperature.
                        SendCanData_ProcSignal(0x18E70080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-2 threshold code.
                        nLParam = 0xFF0221;
                        SendCanData_ProcSignal(0x16BD0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region MosTHighTwoRestore--MOS高温2级保护恢复值

        /// <summary>
        /// 显示解析内容  --MOS高温2级保护恢复值
        /// </summary>
        public void Show0x18E8Data()
        {
            // This pairs with SendMessage_MosTHighR2's 0x18E80080 request and shows
            // SerialUpgrade.m_strOverMosTtwoRestore.
            lbl_MosTempHighTwoRestore.Text = SerialUpgrade.m_strOverMosTtwoRestore;

        }
        /// <summary>
        /// MOS高温2级保护恢复值
        /// </summary>
        private void SendMessage_MosTHighR2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                lbl_MosTempHighTwoRestore.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the restore ID, which sits between the threshold 0x18E7 and the
                        // delay 0x18E9.
                        SendCanData_ProcSignal(0x18E80080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the restore code 0x23.
                        nLParam = 0xFF0223;
                        SendCanData_ProcSignal(0x16BD0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion

        #region MosTHighTwoTime--MOS高温2级保护延时

        /// <summary>
        /// 显示解析内容  --MOS高温2级保护延时
        /// </summary>
        public void Show0x18E9Data()
        {
            // This pairs with SendMessage_MosTHighT2's 0x18E90080 request and shows
            // SerialUpgrade.m_strOverMosTtwoTime.
            lbl_MosTempHighTwoTime.Text = SerialUpgrade.m_strOverMosTtwoTime;

        }
        /// <summary>
        /// MOS高温2级保护延时
        /// </summary>
        private void SendMessage_MosTHighT2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint nLParam = 0;
                // The label is cleared before the type check.
                lbl_MosTempHighTwoTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the highest BMS_TYPE_01 ID used in this file, 0x18E9.
                        SendCanData_ProcSignal(0x18E90080, 4, nLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // This is the level-2 delay code.
                        nLParam = 0xFF0222;
                        // This is the MOS high-temperature ID; only nLParam separates this request
                        // from the other MOS requests above.
                        SendCanData_ProcSignal(0x16BD0080, 3, nLParam);
                    }
                }
            }
        }
        #endregion
    }
}
