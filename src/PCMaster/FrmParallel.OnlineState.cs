/*
 * Keeps the parallel grid's per-board labels and the class's static counters in step with what the
 * packs report. RefreshLblValue blanks every data label and resets the search and statistics
 * counters. SetParallelState then switches a board's state label between the on and off texts, and
 * pulls LastIndex and ParalleConnectedCount down to the lowest board number it is given.
 * AddOneConnTimeOutCnt ages every board's counter and passes expired boards to SetParallelState as
 * offline. Show0x412Data puts the summary online count on the summary tab. All of them set control
 * text, so they belong on the form's UI thread.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Security.Policy;

namespace PCMaster
{
    public partial class FrmParallel : Form
    {
        /// <summary>
        /// Resets the parallel view for all 32 units. Both statistics counters are set to 32, and
        /// every per-unit field is cleared to an empty string. Because `SetParallelState` skips
        /// empty state labels, no on or off text can appear for a unit until other code fills its
        /// label again.
        /// </summary>
        public void RefreshLblValue()
        {
            // Both counters are set to the full 32 units rather than to the number of units
            // actually found.
            UpgradeProtrol.PC_StatisticsOnLineNum = UpgradeProtrol.BoardMaxNumber;
            // Writing both values together leaves them equal after every reset, and none of the
            // methods here changes either one afterwards.
            UpgradeProtrol.PC_StatisticsMaxNum = UpgradeProtrol.BoardMaxNumber;
            // The search counter restarts at zero here. LastIndex and ParalleConnectedCount are
            // left as they are, so if SetParallelState lowered LastIndex before a reset, the
            // lowered value still holds afterwards, and the counters are static, so this affects
            // every FrmParallel instance.
            ParalleSendSearchCount = 0;

            // The state labels must be emptied here. An empty state label is the condition
            // `SetParallelState` uses to leave a unit untouched.
            lbl_pState1.Text = string.Empty;
            // These labels are plain fields that the designer fills by reflection from the names
            // lbl_pState1 to lbl_pState32. If one of them is renamed, GetField in SetField returns
            // null for the old name and the SetValue call throws while the form is being built.
            lbl_pState2.Text = string.Empty;
            lbl_pState3.Text = string.Empty;
            lbl_pState4.Text = string.Empty;
            lbl_pState5.Text = string.Empty;
            lbl_pState6.Text = string.Empty;
            lbl_pState7.Text = string.Empty;
            lbl_pState8.Text = string.Empty;
            lbl_pState9.Text = string.Empty;
            lbl_pState10.Text = string.Empty;
            lbl_pState11.Text = string.Empty;
            lbl_pState12.Text = string.Empty;
            lbl_pState13.Text = string.Empty;
            lbl_pState14.Text = string.Empty;
            lbl_pState15.Text = string.Empty;
            lbl_pState16.Text = string.Empty;
            lbl_pState17.Text = string.Empty;
            lbl_pState18.Text = string.Empty;
            lbl_pState19.Text = string.Empty;
            lbl_pState20.Text = string.Empty;
            lbl_pState21.Text = string.Empty;
            lbl_pState22.Text = string.Empty;
            lbl_pState23.Text = string.Empty;
            lbl_pState24.Text = string.Empty;
            lbl_pState25.Text = string.Empty;
            lbl_pState26.Text = string.Empty;
            lbl_pState27.Text = string.Empty;
            lbl_pState28.Text = string.Empty;
            lbl_pState29.Text = string.Empty;
            lbl_pState30.Text = string.Empty;
            lbl_pState31.Text = string.Empty;
            lbl_pState32.Text = string.Empty;

            // SetParallelState never reads the voltage column or any of the columns cleared below
            // it. Blanking them only changes what is shown, and a board's online handling does not
            // depend on them.
            lbl_Voltage1.Text = string.Empty;
            lbl_Voltage2.Text = string.Empty;
            lbl_Voltage3.Text = string.Empty;
            lbl_Voltage4.Text = string.Empty;
            lbl_Voltage5.Text = string.Empty;
            lbl_Voltage6.Text = string.Empty;
            lbl_Voltage7.Text = string.Empty;
            lbl_Voltage8.Text = string.Empty;
            lbl_Voltage9.Text = string.Empty;
            lbl_Voltage10.Text = string.Empty;
            lbl_Voltage11.Text = string.Empty;
            lbl_Voltage12.Text = string.Empty;
            lbl_Voltage13.Text = string.Empty;
            lbl_Voltage14.Text = string.Empty;
            lbl_Voltage15.Text = string.Empty;
            lbl_Voltage16.Text = string.Empty;
            lbl_Voltage17.Text = string.Empty;
            lbl_Voltage18.Text = string.Empty;
            lbl_Voltage19.Text = string.Empty;
            lbl_Voltage20.Text = string.Empty;
            lbl_Voltage21.Text = string.Empty;
            lbl_Voltage22.Text = string.Empty;
            lbl_Voltage23.Text = string.Empty;
            lbl_Voltage24.Text = string.Empty;
            lbl_Voltage25.Text = string.Empty;
            lbl_Voltage26.Text = string.Empty;
            lbl_Voltage27.Text = string.Empty;
            lbl_Voltage28.Text = string.Empty;
            lbl_Voltage29.Text = string.Empty;
            lbl_Voltage30.Text = string.Empty;
            lbl_Voltage31.Text = string.Empty;
            lbl_Voltage32.Text = string.Empty;

            // Current labels sit in the fifth grid column. The designer builds their names with
            // the number format "0", so the suffix has no leading zero. The first column uses "00"
            // instead and is named label_Bms01 and so on.
            lbl_Current1.Text = string.Empty;
            lbl_Current2.Text = string.Empty;
            lbl_Current3.Text = string.Empty;
            lbl_Current4.Text = string.Empty;
            lbl_Current5.Text = string.Empty;
            lbl_Current6.Text = string.Empty;
            lbl_Current7.Text = string.Empty;
            lbl_Current8.Text = string.Empty;
            lbl_Current9.Text = string.Empty;
            lbl_Current10.Text = string.Empty;
            lbl_Current11.Text = string.Empty;
            lbl_Current12.Text = string.Empty;
            lbl_Current13.Text = string.Empty;
            lbl_Current14.Text = string.Empty;
            lbl_Current15.Text = string.Empty;
            lbl_Current16.Text = string.Empty;
            lbl_Current17.Text = string.Empty;
            lbl_Current18.Text = string.Empty;
            lbl_Current19.Text = string.Empty;
            lbl_Current20.Text = string.Empty;
            lbl_Current21.Text = string.Empty;
            lbl_Current22.Text = string.Empty;
            lbl_Current23.Text = string.Empty;
            lbl_Current24.Text = string.Empty;
            lbl_Current25.Text = string.Empty;
            lbl_Current26.Text = string.Empty;
            lbl_Current27.Text = string.Empty;
            lbl_Current28.Text = string.Empty;
            lbl_Current29.Text = string.Empty;
            lbl_Current30.Text = string.Empty;
            lbl_Current31.Text = string.Empty;
            lbl_Current32.Text = string.Empty;

            // The designer places label N in row N - 1 of its column panel, so clearing SOC1 to
            // SOC32 goes from the top row to the bottom row, one board per row.
            lbl_SOC1.Text = string.Empty;
            lbl_SOC2.Text = string.Empty;
            lbl_SOC3.Text = string.Empty;
            lbl_SOC4.Text = string.Empty;
            lbl_SOC5.Text = string.Empty;
            lbl_SOC6.Text = string.Empty;
            lbl_SOC7.Text = string.Empty;
            lbl_SOC8.Text = string.Empty;
            lbl_SOC9.Text = string.Empty;
            lbl_SOC10.Text = string.Empty;
            lbl_SOC11.Text = string.Empty;
            lbl_SOC12.Text = string.Empty;
            lbl_SOC13.Text = string.Empty;
            lbl_SOC14.Text = string.Empty;
            lbl_SOC15.Text = string.Empty;
            lbl_SOC16.Text = string.Empty;
            lbl_SOC17.Text = string.Empty;
            lbl_SOC18.Text = string.Empty;
            lbl_SOC19.Text = string.Empty;
            lbl_SOC20.Text = string.Empty;
            lbl_SOC21.Text = string.Empty;
            lbl_SOC22.Text = string.Empty;
            lbl_SOC23.Text = string.Empty;
            lbl_SOC24.Text = string.Empty;
            lbl_SOC25.Text = string.Empty;
            lbl_SOC26.Text = string.Empty;
            lbl_SOC27.Text = string.Empty;
            lbl_SOC28.Text = string.Empty;
            lbl_SOC29.Text = string.Empty;
            lbl_SOC30.Text = string.Empty;
            lbl_SOC31.Text = string.Empty;
            lbl_SOC32.Text = string.Empty;

            // Life labels sit in the third grid column, right after the state column. The order in
            // which columns are cleared here does not matter, because no assignment depends on
            // another.
            lbl_Life1.Text = string.Empty;
            lbl_Life2.Text = string.Empty;
            lbl_Life3.Text = string.Empty;
            lbl_Life4.Text = string.Empty;
            lbl_Life5.Text = string.Empty;
            lbl_Life6.Text = string.Empty;
            lbl_Life7.Text = string.Empty;
            lbl_Life8.Text = string.Empty;
            lbl_Life9.Text = string.Empty;
            lbl_Life10.Text = string.Empty;
            lbl_Life11.Text = string.Empty;
            lbl_Life12.Text = string.Empty;
            lbl_Life13.Text = string.Empty;
            lbl_Life14.Text = string.Empty;
            lbl_Life15.Text = string.Empty;
            lbl_Life16.Text = string.Empty;
            lbl_Life17.Text = string.Empty;
            lbl_Life18.Text = string.Empty;
            lbl_Life19.Text = string.Empty;
            lbl_Life20.Text = string.Empty;
            lbl_Life21.Text = string.Empty;
            lbl_Life22.Text = string.Empty;
            lbl_Life23.Text = string.Empty;
            lbl_Life24.Text = string.Empty;
            lbl_Life25.Text = string.Empty;
            lbl_Life26.Text = string.Empty;
            lbl_Life27.Text = string.Empty;
            lbl_Life28.Text = string.Empty;
            lbl_Life29.Text = string.Empty;
            lbl_Life30.Text = string.Empty;
            lbl_Life31.Text = string.Empty;
            lbl_Life32.Text = string.Empty;

            // Only Text is changed on these labels. Back colours, fonts and sizes set by the
            // designer or by other code stay as they were, so a colour applied to a row survives
            // the reset.
            lbl_CMOSstatus1.Text = string.Empty;
            lbl_CMOSstatus2.Text = string.Empty;
            lbl_CMOSstatus3.Text = string.Empty;
            lbl_CMOSstatus4.Text = string.Empty;
            lbl_CMOSstatus5.Text = string.Empty;
            lbl_CMOSstatus6.Text = string.Empty;
            lbl_CMOSstatus7.Text = string.Empty;
            lbl_CMOSstatus8.Text = string.Empty;
            lbl_CMOSstatus9.Text = string.Empty;
            lbl_CMOSstatus10.Text = string.Empty;
            lbl_CMOSstatus11.Text = string.Empty;
            lbl_CMOSstatus12.Text = string.Empty;
            lbl_CMOSstatus13.Text = string.Empty;
            lbl_CMOSstatus14.Text = string.Empty;
            lbl_CMOSstatus15.Text = string.Empty;
            lbl_CMOSstatus16.Text = string.Empty;
            lbl_CMOSstatus17.Text = string.Empty;
            lbl_CMOSstatus18.Text = string.Empty;
            lbl_CMOSstatus19.Text = string.Empty;
            lbl_CMOSstatus20.Text = string.Empty;
            lbl_CMOSstatus21.Text = string.Empty;
            lbl_CMOSstatus22.Text = string.Empty;
            lbl_CMOSstatus23.Text = string.Empty;
            lbl_CMOSstatus24.Text = string.Empty;
            lbl_CMOSstatus25.Text = string.Empty;
            lbl_CMOSstatus26.Text = string.Empty;
            lbl_CMOSstatus27.Text = string.Empty;
            lbl_CMOSstatus28.Text = string.Empty;
            lbl_CMOSstatus29.Text = string.Empty;
            lbl_CMOSstatus30.Text = string.Empty;
            lbl_CMOSstatus31.Text = string.Empty;
            lbl_CMOSstatus32.Text = string.Empty;

            // A cleared label keeps its cell. Each of the 32 rows takes 100 / 32 = 3.125 percent
            // of its column's height, so blank rows keep every column lined up with its
            // neighbours.
            lbl_DMOSstatus1.Text = string.Empty;
            lbl_DMOSstatus2.Text = string.Empty;
            lbl_DMOSstatus3.Text = string.Empty;
            lbl_DMOSstatus4.Text = string.Empty;
            lbl_DMOSstatus5.Text = string.Empty;
            lbl_DMOSstatus6.Text = string.Empty;
            lbl_DMOSstatus7.Text = string.Empty;
            lbl_DMOSstatus8.Text = string.Empty;
            lbl_DMOSstatus9.Text = string.Empty;
            lbl_DMOSstatus10.Text = string.Empty;
            lbl_DMOSstatus11.Text = string.Empty;
            lbl_DMOSstatus12.Text = string.Empty;
            lbl_DMOSstatus13.Text = string.Empty;
            lbl_DMOSstatus14.Text = string.Empty;
            lbl_DMOSstatus15.Text = string.Empty;
            lbl_DMOSstatus16.Text = string.Empty;
            lbl_DMOSstatus17.Text = string.Empty;
            lbl_DMOSstatus18.Text = string.Empty;
            lbl_DMOSstatus19.Text = string.Empty;
            lbl_DMOSstatus20.Text = string.Empty;
            lbl_DMOSstatus21.Text = string.Empty;
            lbl_DMOSstatus22.Text = string.Empty;
            lbl_DMOSstatus23.Text = string.Empty;
            lbl_DMOSstatus24.Text = string.Empty;
            lbl_DMOSstatus25.Text = string.Empty;
            lbl_DMOSstatus26.Text = string.Empty;
            lbl_DMOSstatus27.Text = string.Empty;
            lbl_DMOSstatus28.Text = string.Empty;
            lbl_DMOSstatus29.Text = string.Empty;
            lbl_DMOSstatus30.Text = string.Empty;
            lbl_DMOSstatus31.Text = string.Empty;
            lbl_DMOSstatus32.Text = string.Empty;

            // The error code byte column sits under the Byte1-4 caption. That caption is the left
            // half of the header cell spanning zero-based grid columns 8 and 9.
            lbl_ErrorCodeByte1.Text = string.Empty;
            lbl_ErrorCodeByte2.Text = string.Empty;
            lbl_ErrorCodeByte3.Text = string.Empty;
            lbl_ErrorCodeByte4.Text = string.Empty;
            lbl_ErrorCodeByte5.Text = string.Empty;
            lbl_ErrorCodeByte6.Text = string.Empty;
            lbl_ErrorCodeByte7.Text = string.Empty;
            lbl_ErrorCodeByte8.Text = string.Empty;
            lbl_ErrorCodeByte9.Text = string.Empty;
            lbl_ErrorCodeByte10.Text = string.Empty;
            lbl_ErrorCodeByte11.Text = string.Empty;
            lbl_ErrorCodeByte12.Text = string.Empty;
            lbl_ErrorCodeByte13.Text = string.Empty;
            lbl_ErrorCodeByte14.Text = string.Empty;
            lbl_ErrorCodeByte15.Text = string.Empty;
            lbl_ErrorCodeByte16.Text = string.Empty;
            lbl_ErrorCodeByte17.Text = string.Empty;
            lbl_ErrorCodeByte18.Text = string.Empty;
            lbl_ErrorCodeByte19.Text = string.Empty;
            lbl_ErrorCodeByte20.Text = string.Empty;
            lbl_ErrorCodeByte21.Text = string.Empty;
            lbl_ErrorCodeByte22.Text = string.Empty;
            lbl_ErrorCodeByte23.Text = string.Empty;
            lbl_ErrorCodeByte24.Text = string.Empty;
            lbl_ErrorCodeByte25.Text = string.Empty;
            lbl_ErrorCodeByte26.Text = string.Empty;
            lbl_ErrorCodeByte27.Text = string.Empty;
            lbl_ErrorCodeByte28.Text = string.Empty;
            lbl_ErrorCodeByte29.Text = string.Empty;
            lbl_ErrorCodeByte30.Text = string.Empty;
            lbl_ErrorCodeByte31.Text = string.Empty;
            lbl_ErrorCodeByte32.Text = string.Empty;

            // The error code bit column sits under the Byte5-8 caption, the right half of that
            // header cell. Both halves are 17 percent wide in gridWidths, the same widths the
            // header uses, so caption and data stay aligned.
            lbl_ErrorCodeBit1.Text = string.Empty;
            lbl_ErrorCodeBit2.Text = string.Empty;
            lbl_ErrorCodeBit3.Text = string.Empty;
            lbl_ErrorCodeBit4.Text = string.Empty;
            lbl_ErrorCodeBit5.Text = string.Empty;
            lbl_ErrorCodeBit6.Text = string.Empty;
            lbl_ErrorCodeBit7.Text = string.Empty;
            lbl_ErrorCodeBit8.Text = string.Empty;
            lbl_ErrorCodeBit9.Text = string.Empty;
            lbl_ErrorCodeBit10.Text = string.Empty;
            lbl_ErrorCodeBit11.Text = string.Empty;
            lbl_ErrorCodeBit12.Text = string.Empty;
            lbl_ErrorCodeBit13.Text = string.Empty;
            lbl_ErrorCodeBit14.Text = string.Empty;
            lbl_ErrorCodeBit15.Text = string.Empty;
            lbl_ErrorCodeBit16.Text = string.Empty;
            lbl_ErrorCodeBit17.Text = string.Empty;
            lbl_ErrorCodeBit18.Text = string.Empty;
            lbl_ErrorCodeBit19.Text = string.Empty;
            lbl_ErrorCodeBit20.Text = string.Empty;
            lbl_ErrorCodeBit21.Text = string.Empty;
            lbl_ErrorCodeBit22.Text = string.Empty;
            lbl_ErrorCodeBit23.Text = string.Empty;
            lbl_ErrorCodeBit24.Text = string.Empty;
            lbl_ErrorCodeBit25.Text = string.Empty;
            lbl_ErrorCodeBit26.Text = string.Empty;
            lbl_ErrorCodeBit27.Text = string.Empty;
            lbl_ErrorCodeBit28.Text = string.Empty;
            lbl_ErrorCodeBit29.Text = string.Empty;
            lbl_ErrorCodeBit30.Text = string.Empty;
            lbl_ErrorCodeBit31.Text = string.Empty;
            // The first grid column (label_Bms01 to label_Bms32) is not cleared, so the board
            // numbers 1 to 32 stay visible while every data column is blank.
            lbl_ErrorCodeBit32.Text = string.Empty;
        }
        
        /// <summary>
        /// Updates the online label of unit `index` (1 to 32) and may shrink `LastIndex` and
        /// `ParalleConnectedCount`. A label is only changed when it already holds text. After
        /// `RefreshLblValue` has cleared it, the label stays blank here until other code writes
        /// something into it.
        /// </summary>
        public void SetParallelState(int index, bool st)
        {

            // This check runs before the switch, so it applies to any index, including values
            // outside 1 to 32. It can only lower `LastIndex`: with `LastIndex` 5 and index 3,
            // `LastIndex` becomes 3 and `ParalleConnectedCount` becomes 2. With index 7 nothing
            // changes.
            if (LastIndex >= index)
            {
                // Equal values also pass the check: with LastIndex 3 and index 3, the same numbers
                // are written again. An index of 0 passes too and leaves LastIndex 0 and
                // ParalleConnectedCount -1. Within these methods LastIndex never rises again.
                // Example: starting from BoardMaxNumber, a first call for board 20 gives LastIndex
                // 20 and a count of 19.
                LastIndex = index;
                // The count is the number of units before `index`, so an index of 1 gives a count
                // of 0.
                ParalleConnectedCount = LastIndex-1;
            }

            // An index with no matching case falls through the switch, and no label is touched.
            switch (index)
            {
                // Each case number matches the suffix of its label's name and the row the label
                // sits in: case 1 is lbl_pState1 in the top row.
                case 1:
                    // An empty label counts as "not yet shown", so neither the on text nor the off
                    // text is written for it.
                    if (lbl_pState1.Text != string.Empty)
                    {
                        // Only the off branch writes a log line. Switching a board to the on text
                        // is silent, so the console shows offline reports but not recoveries.
                        if (st)
                        {
                            // Text receives the current value of MultiLanguage.label_pStateOn. If
                            // that value changes later, this label keeps the old string until the
                            // next call for this board.
                            lbl_pState1.Text = MultiLanguage.label_pStateOn;                            
                        }
                        else
                        {
                            // The off text and the log line are written on every call with `st`
                            // false, so a unit that keeps reporting offline is logged again each
                            // time.
                            lbl_pState1.Text = MultiLanguage.label_pStateOff;
                            // The log line starts with the time of day only, not the date,
                            // followed by the 1-based unit number.
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    // Every case ends with break, so one call updates at most one label.
                    break;
                // Cases 2 to 32 repeat case 1, each with its own label. A change to the on/off
                // rule has to be made in all 32 cases, or boards will behave differently.
                case 2:
                    if (lbl_pState2.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState2.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState2.Text = MultiLanguage.label_pStateOff;
                            // index equals the case number here, so this line always logs board 2.
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 3:
                    if (lbl_pState3.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState3.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState3.Text = MultiLanguage.label_pStateOff;
                            // With index 3 the line reads like "14:03:07.1234567 offline BMS No
                            // 3". TimeSpan.ToString() prints hours, minutes and seconds, plus up
                            // to seven fractional digits when the fraction is not zero.
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 4:
                    if (lbl_pState4.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState4.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState4.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                // The label check comes after LastIndex has already been lowered. So a call for
                // board 5 while its label is blank still moves LastIndex to 5 when LastIndex was 5
                // or more.
                case 5:
                    if (lbl_pState5.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState5.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState5.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 6:
                    if (lbl_pState6.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState6.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState6.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 7:
                    if (lbl_pState7.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState7.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState7.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                // When AddOneConnTimeOutCnt expires board 8, the call arrives here with st false.
                // Its counter has just restarted at 0, so if no reply comes, the same off text and
                // log line repeat every MaxNum calls of that method.
                case 8:
                    if (lbl_pState8.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState8.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState8.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                // Boards with one-digit and two-digit numbers are handled alike. The label suffix
                // has no padding, so case 9 uses lbl_pState9 and case 10 uses lbl_pState10.
                case 9:
                    if (lbl_pState9.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState9.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState9.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 10:
                    if (lbl_pState10.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState10.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState10.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 11:
                    if (lbl_pState11.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState11.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState11.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 12:
                    if (lbl_pState12.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState12.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState12.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 13:
                    if (lbl_pState13.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState13.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState13.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 14:
                    if (lbl_pState14.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState14.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState14.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 15:
                    if (lbl_pState15.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState15.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState15.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                // A call with st true for board 16 also lowers LastIndex when it was 16 or more.
                // The check above ignores st, so a board reporting online moves the count just as
                // an offline one does.
                case 16:
                    if (lbl_pState16.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState16.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState16.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 17:
                    if (lbl_pState17.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState17.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState17.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 18:
                    if (lbl_pState18.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState18.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState18.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 19:
                    if (lbl_pState19.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState19.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState19.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                // A board can be set to on and to off by separate callers. Both write the same
                // Text property, so whichever call comes last decides what row 20 shows.
                case 20:
                    if (lbl_pState20.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState20.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState20.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 21:
                    if (lbl_pState21.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState21.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState21.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 22:
                    if (lbl_pState22.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState22.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState22.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 23:
                    if (lbl_pState23.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState23.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState23.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 24:
                    if (lbl_pState24.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState24.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState24.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                // The on branch does not touch the board's timeout counter. Marking board 25
                // online here does not restart its timeout, so AddOneConnTimeOutCnt can still
                // expire it.
                case 25:
                    if (lbl_pState25.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState25.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState25.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 26:
                    if (lbl_pState26.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState26.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState26.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 27:
                    if (lbl_pState27.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState27.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState27.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                // If AddOneConnTimeOutCnt expires a board whose label is blank, that board is
                // skipped here. Its counter has already been reset to 0, so nothing records that
                // the expiry happened.
                case 28:
                    if (lbl_pState28.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState28.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState28.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 29:
                    if (lbl_pState29.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState29.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState29.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                case 30:
                    if (lbl_pState30.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState30.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState30.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                // Before RefreshLblValue ever runs, the designer has already set every state label
                // to the empty string. So a newly built form and a reset form are treated the same
                // way by this check.
                case 31:
                    if (lbl_pState31.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState31.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState31.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    break;
                // Case 32 is the last because the designer builds exactly 32 rows per column,
                // whatever BoardMaxNumber is. A higher index only affects LastIndex and
                // ParalleConnectedCount, because the switch has no case for it.
                case 32:
                    if (lbl_pState32.Text != string.Empty)
                    {
                        if (st)
                        {
                            lbl_pState32.Text = MultiLanguage.label_pStateOn;
                        }
                        else
                        {
                            lbl_pState32.Text = MultiLanguage.label_pStateOff;
                            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " offline BMS No " + index.ToString());
                        }
                    }
                    // The method returns nothing, so callers cannot tell whether a label was
                    // changed or skipped because it was blank.
                    break;
            }
        }
        
        /// <summary>
        /// Picks a limit of 200 by default and 20 when `FrmMain.CommStus` is 2.
        /// </summary>
        public void AddOneConnTimeOutCnt()
        {
            // The limit counts calls to this method, not time. How long a silent pack stays on
            // screen is MaxNum multiplied by the interval at which callers invoke this method.
            int MaxNum = 200;

            // Only the exact value 2 selects the shorter limit. Any other value of
            // FrmMain.CommStus keeps 200.
            if (FrmMain.CommStus == 2)
            {
                // 20 is one tenth of the default. At the same calling rate, a silent board is
                // marked offline ten times sooner in this mode.
                MaxNum = 20;
            }
            // A pack whose counter reaches MaxNum without a reply (Show0x402/406/409Data reset it) goes offline.
            for (int i = 0; i < UpgradeProtrol.BoardMaxNumber; i++)
            {
                // Counters are zero-based while boards are numbered from 1, so slot 0 belongs to
                // board 1. Because of the pre-increment, a counter starting at 0 expires on the
                // MaxNum-th call: with MaxNum 20, calls 1 to 19 only count up, and call 20 expires
                // the board.
                if (++parallelConnTimeOut[i] >= MaxNum)
                {
                    // The counter is reset before SetParallelState runs. An unanswered board
                    // therefore expires again after another MaxNum calls, not on every call from
                    // then on.
                    parallelConnTimeOut[i] = 0;
                    // Boards are expired in ascending order, so when several expire on the same
                    // call the lowest number decides LastIndex. If boards 5 and 9 expire together
                    // while LastIndex is 5 or more, LastIndex ends at 5 and ParalleConnectedCount
                    // at 4.
                    SetParallelState(i + 1, false);
                }
            }
        }

        /// <summary>
        /// Parallel summary (0x412): online pack count, shown on the summary tab.
        /// </summary>
        public void Show0x412Data()
        {
            // The count is shown in its plain ToString form, with no unit or caption. label1 fills
            // the whole summary tab and is centred, so the number is the only thing on that page.
            label1.Text = UpgradeProtrol.m_s412Data.OnlineNum.ToString();
        }
    }
}
