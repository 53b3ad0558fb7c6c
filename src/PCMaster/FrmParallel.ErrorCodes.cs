/*
 * Updates one numbered row of this form from the stored error-code record for a single unit.
 * Show0x409Data takes a one-based BmsId, zeroes that unit's slot in parallelConnTimeOut, then
 * writes the on-state text and two hex strings into the three labels whose names end in that id.
 * The data comes from the shared static array UpgradeProtrol.m_s409Data at index BmsId - 1, and
 * the method returns nothing. The 32 switch cases differ only in which labels they write, so ids 1
 * to 32 are handled and any other id leaves every label unchanged. It sets WinForms control text
 * directly, so it must run on the thread that owns the form's controls.
 */
using System.Windows.Forms;

namespace PCMaster
{
    public partial class FrmParallel : Form
    {
        /// <summary>
        /// BmsId is one-based: id n uses index n - 1 in both parallelConnTimeOut and m_s409Data,
        /// and the labels suffixed n. The method's only effects are the slot reset and the label
        /// writes. Because it sets control Text properties without marshalling, callers on a
        /// background thread have to invoke it onto the UI thread first.
        /// </summary>
        public void Show0x409Data(int BmsId)    //for module data show
        {
            // This runs before the switch and for every id, so an id with no matching case still
            // has its slot written. Example: BmsId 5 writes 0 to parallelConnTimeOut[4].
            parallelConnTimeOut[BmsId - 1] = 0;
            // Only ids 1 to 32 have cases and there is no default, so an id of 33 or more changes
            // no label. Supporting another unit needs a new case and its own set of three labels.
            switch (BmsId)
            {
                // Id 1 reads m_s409Data[0] and writes only the controls suffixed 1. Every later
                // case repeats this shape with its own index and suffix, so any change to the
                // label format has to be made in all 32 cases alike.
                case 1:
                    {
                        // Marks the unit as present with the localized on-state string from
                        // MultiLanguage. Nothing in this method ever sets an off state, so this
                        // text stays until other code replaces it.
                        lbl_pState1.Text = MultiLanguage.label_pStateOn;
                        // Joins ErrCode1 to ErrCode4 into one hex line. ToString("X2") gives at
                        // least two uppercase digits with zero padding, and "0x" appears only once
                        // at the front. Example: ErrCode1..4 = 0x12, 0x00, 0xAB, 0x05 gives "0x12
                        // 00 AB 05".
                        lbl_ErrorCodeByte1.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        // Uses the same format for ErrCode5 to ErrCode8 in the Bit label. With
                        // 0x00, 0x01, 0x80, 0xFF it shows "0x00 01 80 FF". The two labels split
                        // the eight codes four and four, in field order.
                        lbl_ErrorCodeBit1.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    // Each case ends in break because C# does not allow falling through from one
                    // non-empty case section into the next.
                    break;
                // Id 2 reads m_s409Data[1]. If ErrCode1..4 are 1, 2, 3, 4, lbl_ErrorCodeByte2
                // shows "0x01 02 03 04", with each value padded to two digits.
                case 2:
                    {
                        lbl_pState2.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte2.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit2.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 3 reads m_s409Data[2]. Values 0x0A, 0x0B, 0x0C, 0x0D in ErrCode5..8 show as
                // "0x0A 0B 0C 0D" in lbl_ErrorCodeBit3; the digits are uppercase because the
                // format is X2, not x2.
                case 3:
                    {
                        lbl_pState3.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte3.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit3.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 4 reads m_s409Data[3] after parallelConnTimeOut[3] was zeroed. All-zero codes
                // still produce "0x00 00 00 00" in both labels, so once this case has run, neither
                // label is empty.
                case 4:
                    {
                        lbl_pState4.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte4.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit4.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 5 reads m_s409Data[4]. ErrCode1..4 of 0xFF, 0xFF, 0, 0 give "0xFF FF 00 00"
                // in lbl_ErrorCodeByte5.
                case 5:
                    {
                        lbl_pState5.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte5.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit5.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 6 reads m_s409Data[5]. With ErrCode5..8 = 0x10, 0x20, 0x30, 0x40,
                // lbl_ErrorCodeBit6 shows "0x10 20 30 40".
                case 6:
                    {
                        lbl_pState6.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte6.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit6.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 7 reads m_s409Data[6]. lbl_pState7 gets the on text on every call even if it
                // already shows it, and setting the same text again changes nothing visible.
                case 7:
                    {
                        lbl_pState7.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte7.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit7.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 8 reads m_s409Data[7]. ErrCode1..4 of 7, 0x70, 0, 1 show as "0x07 70 00 01".
                case 8:
                    {
                        lbl_pState8.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte8.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit8.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 9 reads m_s409Data[8]. The Byte label holds ErrCode1 to ErrCode4 and the Bit
                // label ErrCode5 to ErrCode8, never a mix, as in every case.
                case 9:
                    {
                        lbl_pState9.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte9.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit9.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 10 reads m_s409Data[9]. The label suffix is 10 while the index is 9; the
                // shift from one-based to zero-based comes from BmsId - 1, not from the case
                // value.
                case 10:
                    {
                        lbl_pState10.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte10.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit10.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 11 reads m_s409Data[10]. ErrCode5..8 of 0x01, 0x02, 0x04, 0x08 give "0x01 02
                // 04 08" in lbl_ErrorCodeBit11.
                case 11:
                    {
                        lbl_pState11.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte11.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit11.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 12 reads m_s409Data[11]. A value of 0x3C in ErrCode3 lands in the third pair,
                // giving "0x00 00 3C 00" when the others are zero.
                case 12:
                    {
                        lbl_pState12.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte12.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit12.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 13 reads m_s409Data[12]. The strings are rebuilt from the stored fields on
                // each call, so the labels show whatever that entry holds at that moment.
                case 13:
                    {
                        lbl_pState13.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte13.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit13.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 14 reads m_s409Data[13]. ErrCode1..4 = 0x9F, 0x00, 0x01, 0x2E show "0x9F 00
                // 01 2E" in lbl_ErrorCodeByte14.
                case 14:
                    {
                        lbl_pState14.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte14.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit14.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 15 reads m_s409Data[14]. ErrCode8 set to 0x04 with the rest zero shows "0x00
                // 00 00 04" in lbl_ErrorCodeBit15, in the last pair.
                case 15:
                    {
                        lbl_pState15.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte15.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit15.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 16 reads m_s409Data[15] and writes lbl_pState16, lbl_ErrorCodeByte16 and
                // lbl_ErrorCodeBit16, three controls per id as in every case.
                case 16:
                    {
                        lbl_pState16.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte16.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit16.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 17 reads m_s409Data[16]. Codes 0x11, 0x22, 0x33, 0x44 in ErrCode1..4 give
                // "0x11 22 33 44".
                case 17:
                    {
                        lbl_pState17.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte17.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit17.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 18 reads m_s409Data[17]. ErrCode5..8 = 0x0F, 0xF0, 0, 0 show "0x0F F0 00 00"
                // in lbl_ErrorCodeBit18.
                case 18:
                    {
                        lbl_pState18.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte18.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit18.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 19 reads m_s409Data[18]. Its slot parallelConnTimeOut[18] was already zeroed
                // at the top before this case is reached.
                case 19:
                    {
                        lbl_pState19.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte19.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit19.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 20 reads m_s409Data[19]. ErrCode1 = 0x20 with the rest zero shows "0x20 00 00
                // 00" in lbl_ErrorCodeByte20.
                case 20:
                    {
                        lbl_pState20.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte20.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit20.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 21 reads m_s409Data[20]. ErrCode5..8 = 3, 3, 3, 3 give "0x03 03 03 03".
                case 21:
                    {
                        lbl_pState21.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte21.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit21.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 22 reads m_s409Data[21]. The Byte label is written before the Bit label, but
                // both come from the same entry within one call.
                case 22:
                    {
                        lbl_pState22.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte22.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit22.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 23 reads m_s409Data[22]. ErrCode1..4 = 0x5A, 0x00, 0x00, 0xA5 show "0x5A 00
                // 00 A5".
                case 23:
                    {
                        lbl_pState23.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte23.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit23.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 24 reads m_s409Data[23]. ErrCode5..8 = 0x80, 0x40, 0x20, 0x10 show "0x80 40
                // 20 10" in lbl_ErrorCodeBit24.
                case 24:
                    {
                        lbl_pState24.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte24.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit24.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 25 reads m_s409Data[24]. Values below 0x10 get a leading zero, so ErrCode2 =
                // 9 appears as 09 in the second pair.
                case 25:
                    {
                        lbl_pState25.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte25.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit25.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 26 reads m_s409Data[25]. ErrCode1..4 = 0xC0, 1, 0xC0, 1 show "0xC0 01 C0 01".
                case 26:
                    {
                        lbl_pState26.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte26.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit26.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 27 reads m_s409Data[26]. ErrCode5..8 = 0x66, 0x77, 0x88, 0x99 show "0x66 77
                // 88 99".
                case 27:
                    {
                        lbl_pState27.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte27.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit27.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 28 reads m_s409Data[27]. The same MultiLanguage text goes to lbl_pState28 as
                // to every other unit's state label.
                case 28:
                    {
                        lbl_pState28.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte28.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit28.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 29 reads m_s409Data[28]. ErrCode1..4 = 2, 0x40, 0, 0x1B show "0x02 40 00 1B".
                case 29:
                    {
                        lbl_pState29.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte29.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit29.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 30 reads m_s409Data[29]. ErrCode5..8 = 0xE0, 0x0E, 0xE0, 0x0E show "0xE0 0E
                // E0 0E" in lbl_ErrorCodeBit30.
                case 30:
                    {
                        lbl_pState30.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte30.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit30.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 31 reads m_s409Data[30]. ErrCode3 = 0x7F with the rest zero shows "0x00 00 7F
                // 00" in lbl_ErrorCodeByte31.
                case 31:
                    {
                        lbl_pState31.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte31.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit31.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    break;
                // Id 32 is the highest id handled and reads m_s409Data[31]. Both m_s409Data and
                // parallelConnTimeOut must hold at least 32 entries for this case to run.
                case 32:
                    {
                        lbl_pState32.Text = MultiLanguage.label_pStateOn;
                        lbl_ErrorCodeByte32.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode1.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode2.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode3.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode4.ToString("X2");
                        lbl_ErrorCodeBit32.Text = "0x" + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode5.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode6.ToString("X2") + " " +
                            UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode7.ToString("X2") + " " + UpgradeProtrol.m_s409Data[BmsId - 1].ErrCode8.ToString("X2");
                    }
                    // Leaving the last case ends the method. No code runs after the switch, so the
                    // slot reset at the top is the only step shared by all ids.
                    break;
            }
        }
    }
}
