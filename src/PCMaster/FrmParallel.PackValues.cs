/*
 * Keeps the parallel-pack screen in step with pack data. Show0x402Data copies one pack's entry
 * from the shared static array UpgradeProtrol.m_s402Data into that pack's row of labels, marks the
 * row online and zeroes the pack's counter in parallelConnTimeOut. GetBoardNoState later reads
 * that same state label back to say whether a pack is online, so the label text is the only link
 * between the two. A data slot must be filled before Show0x402Data is called for it. Both methods
 * touch form controls, so under Windows Forms rules they belong on the thread that created the
 * form.
 */
using System;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class FrmParallel : Form
    {
        /// <summary>
        /// Reports whether pack 'number' (1..32) is online. It reads the pack's state label and
        /// compares its text with MultiLanguage.label_pStateOn. The answer is whatever the screen
        /// last showed, not a fresh reading from the hardware.
        /// </summary>
        public bool GetBoardNoState(int number)
        {
            // Every case below assigns bRet, so this starting value of true is never returned as
            // it stands.
            bool bRet = true;
            // The pack labels are separate fields rather than a collection, so each number is
            // matched to its label by its own case. A pack numbered 33 would need its own case
            // here and in Show0x402Data, plus its own labels on the form.
            switch (number)
            {
                case 1:
                    // This is an exact string comparison with the current localized online text.
                    // If label_pStateOn changes after a label was written, for example when the
                    // language is switched, a row set earlier no longer matches and reports false
                    // until it is written again.
                    if (this.lbl_pState1.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                // Cases 2 to 32 repeat case 1 with the label whose suffix is the case number.
                // GetBoardNoState(2) therefore reads only lbl_pState2 and never looks at any other
                // row.
                case 2:
                    // For example, after Show0x402Data(2) runs while FrmMain.CommStus is not 2,
                    // lbl_pState2 holds the online text, this test is true, and it stays true
                    // until something rewrites that label.
                    if (this.lbl_pState2.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 3:
                    if (this.lbl_pState3.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 4:
                    if (this.lbl_pState4.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                // The comparison uses string ==, which in C# is ordinal and case sensitive. Text
                // that differs from the online text only in letter case or spacing therefore
                // counts as offline.
                case 5:
                    if (this.lbl_pState5.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 6:
                    if (this.lbl_pState6.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 7:
                    if (this.lbl_pState7.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 8:
                    if (this.lbl_pState8.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 9:
                    if (this.lbl_pState9.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 10:
                    if (this.lbl_pState10.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 11:
                    if (this.lbl_pState11.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 12:
                    if (this.lbl_pState12.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 13:
                    if (this.lbl_pState13.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 14:
                    if (this.lbl_pState14.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                // Nothing in this method reads parallelConnTimeOut. The answer depends on the
                // label alone, whatever value that pack's timeout counter holds at the moment.
                case 15:
                    if (this.lbl_pState15.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 16:
                    if (this.lbl_pState16.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 17:
                    if (this.lbl_pState17.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 18:
                    if (this.lbl_pState18.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 19:
                    if (this.lbl_pState19.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 20:
                    if (this.lbl_pState20.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 21:
                    if (this.lbl_pState21.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 22:
                    if (this.lbl_pState22.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 23:
                    if (this.lbl_pState23.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                // The method only reads Text and changes nothing. Calling it for every pack in a
                // loop from 1 to 32 leaves the screen exactly as it was.
                case 24:
                    if (this.lbl_pState24.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 25:
                    if (this.lbl_pState25.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 26:
                    if (this.lbl_pState26.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 27:
                    if (this.lbl_pState27.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 28:
                    if (this.lbl_pState28.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 29:
                    if (this.lbl_pState29.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 30:
                    if (this.lbl_pState30.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                case 31:
                    if (this.lbl_pState31.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                // 32 is the last pack with a label of its own. Together with the default below,
                // this fixes the accepted range at 1..32.
                case 32:
                    if (this.lbl_pState32.Text == MultiLanguage.label_pStateOn)
                        bRet = true;
                    else
                        bRet = false;
                    break;
                // Numbers outside 1..32, including 0 and negatives, report offline instead of
                // throwing.
                default:
                    bRet = false;
                    break;
            }
            // The result is a snapshot of the screen at call time. A caller that polls it gets a
            // different answer only after the label's text has been rewritten.
            return bRet;
        }
        /// <summary>
        /// Fills one row of the parallel-pack screen from UpgradeProtrol.m_s402Data and marks that
        /// row online. It also clears the pack's entry in parallelConnTimeOut.
        /// </summary>
        public void Show0x402Data(int BmsId)
        {
            // The timeout slot is cleared with the BmsId passed in, before any reassignment below,
            // so it always refers to the caller's pack number. BmsId is 1-based: pack 1 uses slot
            // 0, and a value below 1 or past the array length throws here before any label is
            // touched.
            parallelConnTimeOut[BmsId - 1] = 0;
            // When CommStus is 2, the passed id is replaced by SerialUpgrade.CanParallelBoardID.
            // From here on, the rows shown and the m_s402Data slot read come from that value,
            // while the timeout reset above still used the caller's id.
            if (FrmMain.CommStus == 2)
            {
                // Worked example: the caller passes 3, CommStus is 2 and CanParallelBoardID is 7.
                // parallelConnTimeOut[2] was zeroed above, while row 7 and m_s402Data[6] are used
                // below.
                BmsId = SerialUpgrade.CanParallelBoardID;
            }
            // Each case writes the row whose label suffix equals BmsId and reads m_s402Data[BmsId
            // - 1]. For example, BmsId 5 fills lbl_pState5, lbl_Voltage5 and the rest from
            // m_s402Data[4]. A new row needs both its own labels and a matching slot in
            // m_s402Data.
            switch (BmsId)
            {
                // With the caller passing 1 and CommStus not 2, this case fills row 1 from
                // m_s402Data[0], and the timeout slot cleared above is also slot 0.
                case 1:
                    // This method only ever writes the online text. It never sets a row back to
                    // another state, so the row keeps showing the online text until other code
                    // changes it.
                    this.lbl_pState1.Text = MultiLanguage.label_pStateOn;
                    // The units are appended as fixed text after Convert.ToString. The number
                    // itself is shown as stored in m_s402Data, with no scaling applied here.
                    this.lbl_Voltage1.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    // If m_s402Data holds fewer than BmsId entries, the voltage read above throws
                    // before this line runs. The row is then left marked online, still showing its
                    // earlier voltage, current, SOC and Life.
                    this.lbl_Current1.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    // The SOC value is shown as stored, with no clamping to 0..100 here, so a
                    // stored 105 would appear as 105%.
                    this.lbl_SOC1.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    // Life is the only column with no unit appended. Its label shows exactly the
                    // text Convert.ToString produces for the stored value.
                    this.lbl_Life1.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    // Only one row changes per call. Filling the whole screen takes one call per
                    // pack, each with its own BmsId.
                    break;
                // Cases 2 to 32 repeat case 1 field for field: the same four fields and the same
                // units. Only the label suffix, and with it the row, changes.
                case 2:
                    this.lbl_pState2.Text = MultiLanguage.label_pStateOn;
                    // Convert.ToString formats with the current culture. If sum_volt is a floating
                    // type, its decimal separator follows the user's locale, for example a comma
                    // on some systems.
                    this.lbl_Voltage2.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current2.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC2.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life2.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 3:
                    this.lbl_pState3.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage3.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current3.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC3.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life3.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 4:
                    this.lbl_pState4.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage4.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current4.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC4.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life4.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 5:
                    this.lbl_pState5.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage5.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current5.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC5.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life5.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 6:
                    this.lbl_pState6.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage6.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current6.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC6.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life6.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 7:
                    this.lbl_pState7.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage7.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current7.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC7.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life7.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 8:
                    this.lbl_pState8.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage8.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current8.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC8.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life8.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 9:
                    this.lbl_pState9.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage9.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current9.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC9.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life9.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 10:
                    this.lbl_pState10.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage10.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current10.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC10.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life10.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 11:
                    this.lbl_pState11.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage11.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current11.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC11.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life11.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 12:
                    this.lbl_pState12.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage12.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current12.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC12.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life12.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 13:
                    this.lbl_pState13.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage13.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current13.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC13.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life13.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 14:
                    this.lbl_pState14.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage14.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current14.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC14.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life14.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 15:
                    this.lbl_pState15.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage15.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current15.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC15.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life15.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                // Rows are independent: writing row 16 leaves rows 15 and 17, including their
                // state labels, exactly as they were.
                case 16:
                    this.lbl_pState16.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage16.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current16.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC16.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life16.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 17:
                    this.lbl_pState17.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage17.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current17.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC17.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life17.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 18:
                    this.lbl_pState18.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage18.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current18.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC18.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life18.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 19:
                    this.lbl_pState19.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage19.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current19.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC19.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life19.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 20:
                    this.lbl_pState20.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage20.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current20.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC20.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life20.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 21:
                    this.lbl_pState21.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage21.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current21.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC21.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life21.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 22:
                    this.lbl_pState22.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage22.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current22.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC22.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life22.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 23:
                    this.lbl_pState23.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage23.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current23.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC23.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life23.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                // Each value is read from the static array when this line runs. The row shows the
                // slot's contents as they are at that moment, not as they were when the call was
                // requested.
                case 24:
                    this.lbl_pState24.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage24.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current24.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC24.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life24.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 25:
                    this.lbl_pState25.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage25.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current25.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC25.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life25.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 26:
                    this.lbl_pState26.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage26.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current26.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC26.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life26.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 27:
                    this.lbl_pState27.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage27.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current27.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC27.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life27.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 28:
                    this.lbl_pState28.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage28.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current28.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC28.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life28.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 29:
                    this.lbl_pState29.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage29.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current29.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC29.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life29.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 30:
                    this.lbl_pState30.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage30.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current30.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC30.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life30.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                case 31:
                    this.lbl_pState31.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage31.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current31.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC31.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life31.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                // With BmsId 32, m_s402Data needs at least 32 entries. parallelConnTimeOut needs
                // at least as many entries as the id the caller passed, since that id was used for
                // the reset above.
                case 32:
                    this.lbl_pState32.Text = MultiLanguage.label_pStateOn;
                    this.lbl_Voltage32.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sum_volt) + "V";
                    this.lbl_Current32.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].sys_curr) + "A";
                    this.lbl_SOC32.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].soc) + "%";
                    this.lbl_Life32.Text = Convert.ToString(UpgradeProtrol.m_s402Data[BmsId - 1].Life);
                    break;
                // An id outside 1..32, including one taken from CanParallelBoardID, updates no
                // row. The timeout slot for the caller's id has still been cleared above.
                default:
                    // No label is written, so every row keeps what it showed before.
                    // GetBoardNoState therefore answers as it did before this call for every pack.
                    break;
            }
        }
    }
}
