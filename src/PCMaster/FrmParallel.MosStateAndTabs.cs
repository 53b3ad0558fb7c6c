/*
 * Shows, for each parallel battery unit, whether it is online and whether its charge and discharge
 * MOS switches are on, and owner-draws the tab headers. Show0x406Data takes a 1-based unit number
 * and first clears that unit's slot in the shared static array parallelConnTimeOut. It then picks
 * the display row: the argument itself, or SerialUpgrade.CanParallelBoardID when FrmMain.CommStus
 * is 2. Finally it copies fields from the shared table UpgradeProtrol.m_s406Data into that row's
 * labels. Only rows 1 to 32 have labels, so other row numbers change nothing on screen.
 * tabControl1_DrawItem paints each tab header as a blue or gray box with centered text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class FrmParallel : Form
    {      
        /// <summary>
        /// 并联超时
        /// </summary>
        public static int[] parallelConnTimeOut = new int[64];      
        /// <summary>
        /// Refreshes one unit's row from its latest 0x406 record and marks that unit as heard from.
        /// BmsId is 1-based and must be 1 to 64, because it indexes the 64-element
        /// parallelConnTimeOut array directly; 0 or 65 throws IndexOutOfRangeException before any
        /// label changes. The method sets control Text, so it must run on the thread that owns the
        /// form.
        /// </summary>
        public void Show0x406Data(int BmsId)
        {
            // Zeroing this counter marks the unit as alive. It happens before BmsId may be
            // replaced below, so the entry cleared belongs to the argument, not to the CAN board
            // ID. Example: called with 3 while CanParallelBoardID is 5, entry 2 is cleared but row
            // 5 is redrawn.
            parallelConnTimeOut[BmsId - 1] = 0;
            // 判断通信电缆口，1：232口 2：CAN口
            if (FrmMain.CommStus == 2)
            {
                // On the CAN link (CommStus 2), the row to draw comes from CanParallelBoardID
                // instead of the argument. That value also selects which m_s406Data element is
                // read. Any other CommStus value, such as 1 for the RS-232 port, keeps the
                // argument.
                BmsId = SerialUpgrade.CanParallelBoardID;
            }
            // The labels are separate fields, so each row needs its own case. Only values 1 to 32
            // have a case; any other value, for instance a CAN board ID of 33 or 0, matches
            // nothing and leaves the screen as it was, although the timeout entry was already
            // cleared. In every case, row k reads element k-1 of m_s406Data.
            switch (BmsId)
            {
                // Row 1 reads element 0 of m_s406Data.
                case 1:
                    // The state label gets the localized "on" text from MultiLanguage whenever a
                    // record arrives. Nothing in this method sets it back.
                    lbl_pState1.Text = MultiLanguage.label_pStateOn;

                    // A chg_mos_statues value of 0 shows OFF and 1 shows ON. Any other value
                    // matches neither branch, so the label keeps its earlier text. Example: a
                    // value of 2 after an earlier 1 still shows ON.
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus1.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus1.Text = "ON";
                    }

                    // The discharge switch uses the same 0/1 mapping, read from dischg_mos_statues
                    // of the same record. It is checked independently of the charge switch, so
                    // both, either or neither label may change in one call.
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus1.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus1.Text = "ON";
                    }
                    break;
                // Row 2 reads element 1. The two checks below follow the same 0 = OFF, 1 = ON rule
                // as row 1.
                case 2:
                    lbl_pState2.Text = MultiLanguage.label_pStateOn;

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus2.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus2.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus2.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus2.Text = "ON";
                    }
                    break;
                // Row 3 reads element 2. On the serial link, this case runs when the caller passes
                // 3.
                case 3:
                    lbl_pState3.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus3.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus3.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus3.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus3.Text = "ON";
                    }
                    break;
                // Row 4 reads element 3. The table entry is indexed afresh for each comparison, so
                // values are read straight from the shared array.
                case 4:
                    lbl_pState4.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus4.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus4.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus4.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus4.Text = "ON";
                    }
                    break;
                // Row 5 reads element 4. With CommStus 2 and CanParallelBoardID 5, this case runs
                // whatever unit number was passed in.
                case 5:
                    lbl_pState5.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus5.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus5.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus5.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus5.Text = "ON";
                    }
                    break;
                // Row 6 reads element 5. lbl_pState6, lbl_CMOSstatus6 and lbl_DMOSstatus6 belong
                // to this row only.
                case 6:
                    lbl_pState6.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus6.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus6.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus6.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus6.Text = "ON";
                    }
                    break;
                // Row 7 reads element 6. An unexpected MOS value here leaves the row's earlier ON
                // or OFF text visible.
                case 7:
                    lbl_pState7.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus7.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus7.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus7.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus7.Text = "ON";
                    }
                    break;
                // Row 8 reads element 7 of the shared table.
                case 8:
                    lbl_pState8.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus8.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus8.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus8.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus8.Text = "ON";
                    }
                    break;
                // Row 9 reads element 8. Its state label is set before either MOS check, so it
                // shows "on" even if both MOS values are unexpected.
                case 9:
                    lbl_pState9.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus9.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus9.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus9.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus9.Text = "ON";
                    }
                    break;
                // Row 10 reads element 9.
                case 10:
                    lbl_pState10.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus10.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus10.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus10.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus10.Text = "ON";
                    }
                    break;
                // Row 11 reads element 10. The charge and discharge labels are written only with
                // the literal strings OFF and ON, not localized text.
                case 11:
                    lbl_pState11.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus11.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus11.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus11.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus11.Text = "ON";
                    }
                    break;
                // Row 12 reads element 11.
                case 12:
                    lbl_pState12.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus12.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus12.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus12.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus12.Text = "ON";
                    }
                    break;
                // Row 13 reads element 12. A zero in the record shows OFF, the same as in every
                // other row.
                case 13:
                    lbl_pState13.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus13.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus13.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus13.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus13.Text = "ON";
                    }
                    break;
                // Row 14 reads element 13.
                case 14:
                    lbl_pState14.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus14.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus14.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus14.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus14.Text = "ON";
                    }
                    break;
                // Row 15 reads element 14.
                case 15:
                    lbl_pState15.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus15.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus15.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus15.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus15.Text = "ON";
                    }
                    break;
                // Row 16 reads element 15. This is the midpoint of the 32 labelled rows.
                case 16:
                    lbl_pState16.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus16.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus16.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus16.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus16.Text = "ON";
                    }
                    break;
                // Row 17 reads element 16. The deeper indentation below does not change the logic.
                case 17:
                    lbl_pState17.Text = MultiLanguage.label_pStateOn;
                        if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                        {
                            lbl_CMOSstatus17.Text = "OFF";
                        }
                        else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                        {
                            lbl_CMOSstatus17.Text = "ON";
                        }

                        if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                        {
                            lbl_DMOSstatus17.Text = "OFF";
                        }
                        else if(1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                        {
                            lbl_DMOSstatus17.Text = "ON";
                        }
                    break;
                // Row 18 reads element 17.
                case 18:
                    lbl_pState18.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus18.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus18.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus18.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus18.Text = "ON";
                    }
                    break;
                // Row 19 reads element 18.
                case 19:
                    lbl_pState19.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus19.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus19.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus19.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus19.Text = "ON";
                    }
                    break;
                // Row 20 reads element 19. Example: a record with charge 1 and discharge 0 shows
                // ON and OFF in this row.
                case 20:
                    lbl_pState20.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus20.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus20.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus20.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus20.Text = "ON";
                    }
                    break;
                // Row 21 reads element 20.
                case 21:
                    lbl_pState21.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus21.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus21.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus21.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus21.Text = "ON";
                    }
                    break;
                // Row 22 reads element 21.
                case 22:
                    lbl_pState22.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus22.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus22.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus22.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus22.Text = "ON";
                    }
                    break;
                // Row 23 reads element 22.
                case 23:
                    lbl_pState23.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus23.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus23.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus23.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus23.Text = "ON";
                    }
                    break;
                // Row 24 reads element 23.
                case 24:
                    lbl_pState24.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus24.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus24.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus24.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus24.Text = "ON";
                    }
                    break;
                // Row 25 reads element 24.
                case 25:
                    lbl_pState25.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus25.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus25.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus25.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus25.Text = "ON";
                    }
                    break;
                // Row 26 reads element 25.
                case 26:
                    lbl_pState26.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus26.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus26.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus26.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus26.Text = "ON";
                    }
                    break;
                // Row 27 reads element 26.
                case 27:
                    lbl_pState27.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus27.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus27.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus27.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus27.Text = "ON";
                    }
                    break;
                // Row 28 reads element 27.
                case 28:
                    lbl_pState28.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus28.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus28.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus28.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus28.Text = "ON";
                    }
                    break;
                // Row 29 reads element 28.
                case 29:
                    lbl_pState29.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus29.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus29.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus29.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus29.Text = "ON";
                    }
                    break;
                // Row 30 reads element 29.
                case 30:
                    lbl_pState30.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus30.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus30.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus30.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus30.Text = "ON";
                    }
                    break;
                // Row 31 reads element 30.
                case 31:
                    lbl_pState31.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus31.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus31.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus31.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus31.Text = "ON";
                    }
                    break;
                // Row 32 is the last labelled row and reads element 31. A unit number from 33 to
                // 64 still clears its timeout entry above but updates no row.
                case 32:
                    lbl_pState32.Text = MultiLanguage.label_pStateOn;
                    if (UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues == 00)
                    {
                        lbl_CMOSstatus32.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].chg_mos_statues)
                    {
                        lbl_CMOSstatus32.Text = "ON";
                    }

                    if (UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues == 00)
                    {
                        lbl_DMOSstatus32.Text = "OFF";
                    }
                    else if (1 == UpgradeProtrol.m_s406Data[BmsId - 1].dischg_mos_statues)
                    {
                        lbl_DMOSstatus32.Text = "ON";
                    }
                    break;           
            }
        }

        /// <summary>
        /// Handles TabControl.DrawItem. WinForms raises this event only when the control's DrawMode
        /// is OwnerDrawFixed, and the handler then draws each tab header itself on every repaint.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The cast assumes the handler is attached to a TabControl. Any other sender type
            // throws InvalidCastException.
            TabControl self = (TabControl)sender;
            // Skips drawing when e.Index is past the last tab. Example: with 3 tabs, Index 3 gives
            // 3 < 4, so nothing is painted. Index 2 gives 3 < 3, which is false, so the tab is
            // drawn.
            if (self.TabCount<e.Index+1)
            {
            }
            else
            {
                // The page supplies only the caption text. GetTabRect gives the header's bounds in
                // control coordinates, which both the fill and the text use.
                TabPage p = self.TabPages[e.Index];
                Rectangle r = self.GetTabRect(e.Index);
                Brush brush;
                Brush textBrush;
                // The selected tab gets a blue (RGB 0, 84, 227) background with white text; every
                // other tab gets light gray with black text.
                if (e.Index == self.SelectedIndex)
                {
                    // A new SolidBrush is created on each call, which is why it is disposed after
                    // filling. The text brushes come from the shared Brushes class and must not be
                    // disposed.
                    brush = new SolidBrush(Color.FromArgb(0, 84, 227));
                    textBrush = Brushes.White;
                }
                else
                {
                    brush = new SolidBrush(Color.LightGray);
                    textBrush = Brushes.Black;
                }
                // The background is filled first, because filling after DrawString would paint
                // over the caption.
                e.Graphics.FillRectangle(brush, r);
                // Centering both horizontally and vertically inside r puts the caption in the
                // middle of the header, whatever the tab's width.
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;
                // The caption uses the event's font, so it follows the control's font setting.
                e.Graphics.DrawString(p.Text, e.Font, textBrush, r, stringFormat);
                brush.Dispose();
                // DrawFocusRectangle draws the dotted focus cue within e.Bounds only when the item
                // state includes focus. It comes last so the cue sits on top of the fill.
                e.DrawFocusRectangle();
            }
        }
    }
}
