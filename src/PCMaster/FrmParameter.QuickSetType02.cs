/*
 * Fills the parameter form's protection text boxes with a preset chosen from a cell-type index, a
 * board index, a board name, a cell count and a rated current. QuickSet_BMS_TYPE_02 builds the
 * preset in layers, and later layers win. First comes a base cell ladder picked by batType, then
 * overcurrent timing adjusted by pcbType, then full overrides for the TK/TM/TS/TH, Q3/Q4 and L2/L3
 * board names. It then writes one general set of text boxes and lets the matching name section
 * rewrite the fields where that board differs. The cell count is also stored in
 * BatNumSetDefaultParameters, even when an unknown batType ends the call before any text box
 * changes.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;


namespace PCMaster
{
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// Nothing is returned; the result is the Text of the form's text boxes. Values are first
        /// worked out in locals and written to the form at the end. An override block therefore has
        /// to run before the write sections for its values to show up. pcbType and pcbTypeName are
        /// tested separately, so a name group's overcurrent timing replaces whatever pcbType chose.
        /// ratedCurrent feeds the overcurrent thresholds, and batNum multiplies the cell thresholds
        /// into pack thresholds.
        /// </summary>
        public void QuickSet_BMS_TYPE_02(string pcbTypeName, int pcbType, int batType, int batNum, int ratedCurrent)
        {
            // The cell ladder locals start unassigned. C# definite assignment accepts the later
            // reads because every branch of the batType chain either assigns all of them or
            // returns.
            int cellUvOneValue;
            int cellUvTwoValue;
            int cellUvTwoRestoreValue;
            int cellUvThreeValue;
            int cellUvThreeRestoreValue;
            int cellOvOneValue;
            int cellOvTwoValue;
            int cellOvTwoRestoreValue;
            int cellOvThreeValue;
            int cellOvThreeRestoreValue;
            // The delays are doubles and are printed with plain ToString, so 1000 appears as
            // "1000".
            double cellUvTwoTime;
            double cellUvThreeTime;
            double cellOvTwoTime;
            double cellOvThreeTime;

            // Only pack delays are kept as locals. Pack voltage thresholds are not stored at all;
            // the write sections derive them from the cell values and batNum.
            double sumOvTwoTime;
            double sumOvThreeTime;
            double sumUvTwoTime;
            double sumUvThreeTime;

            double balanceStartV;
            double balanceStartDiffV;

            // The overcurrent trips scale with ratedCurrent, and int times double gives a double.
            // With ratedCurrent 100 the three charge levels are 120, 150 and 300, and the
            // discharge levels match them.
            double chgOcOneValue = ratedCurrent * 1.2;
            double chgOcTwoValue = ratedCurrent * 1.5;
            double chgOcThreeValue = ratedCurrent * 3;
            double disOcOneValue = ratedCurrent * 1.2;
            double disOcTwoValue = ratedCurrent * 1.5;
            double disOcThreeValue = ratedCurrent * 3;
            // The default delays are 1000 for level two and 500 for level three. pcbType 0 to 3,
            // pcbType 4 and the name groups below each replace some or all of them.
            double chgOcTwoTime = 1000;
            double chgOcThreeTime = 500;
            double disOcTwoTime = 1000;
            double disOcThreeTime = 500;

            // Charge over-temperature ladder, with each restore value below its trip. The general
            // write section prints literal temperature thresholds and takes only the times from
            // these locals. Their threshold values therefore reach the form only through the Q3/Q4
            // section.
            int chgOtOneValue = 60;
            int chgOtTwoValue = 65;
            int chgOtTwoTime = 1000;
            int chgOtTwoRestoreValue = 60;
            int chgOtThreeValue = 65;
            int chgOtThreeTime = 500;
            int chgOtThreeRestoreValue = 60;
            // Charge under-temperature ladder: trips at 5 and 0, with restore back at 5. The Q4
            // board later moves the third level down to -5.
            int chgUtOneValue = 5;
            int chgUtTwoValue = 0;
            int chgUtTwoTime = 1000;
            int chgUtTwoRestoreValue = 5;
            int chgUtThreeValue = 0;
            int chgUtThreeTime = 500;
            int chgUtThreeRestoreValue = 5;

            // Discharge over-temperature defaults. Like the charge ladders, their thresholds are
            // shown only by the Q3/Q4 section, while their times are shown by every write section.
            int disOtOneValue = 70;
            int disOtTwoValue = 75;
            int disOtTwoTime = 1000;
            int disOtTwoRestoreValue = 70;
            int disOtThreeValue = 75;
            int disOtThreeTime = 500;
            int disOtThreeRestoreValue = 70;
            // Discharge under-temperature defaults: trips at -35 and -40, with restore at -35.
            int disUtOneValue = -35;
            int disUtTwoValue = -40;
            int disUtTwoTime = 1000;
            int disUtTwoRestoreValue = -35;
            int disUtThreeValue = -40;
            int disUtThreeTime = 500;
            int disUtThreeRestoreValue = -35;

            // The SOC calibration points are assigned only in the batType chain, and no name group
            // changes them. The board name therefore never alters the four SOC text boxes.
            int socZeroVolt;
            int socZeroTime;
            int socFullVolt;
            int socFullTime;

            // The count is stored before batType is checked. An unknown batType still updates this
            // value even though the text boxes keep their old contents.
            BatNumSetDefaultParameters = batNum;

            // Base ladder for batType 0. Over-voltage trips rise 3650 < 3750 < 3800, with restores
            // 3650 and 3700 below their trips. Under-voltage trips fall 2300 > 2200 > 2100, with
            // restores above their trips.
            if (batType == 0)
            {
                cellOvOneValue = 3650;
                cellOvTwoValue = 3750;
                cellOvTwoRestoreValue = 3650;
                cellOvTwoTime = 1000;
                cellOvThreeValue = 3800;
                cellOvThreeRestoreValue = 3700;
                cellOvThreeTime = 500;
                cellUvOneValue = 2300;
                cellUvTwoValue = 2200;
                cellUvTwoRestoreValue = 2300;
                cellUvTwoTime = 5000;
                cellUvThreeValue = 2100;
                cellUvThreeRestoreValue = 2200;
                cellUvThreeTime = 3000;
                sumOvTwoTime = 1000;
                sumOvThreeTime = 500;
                sumUvTwoTime = 5000;
                sumUvThreeTime = 3000;
                socZeroVolt = 2700;
                socZeroTime = 3000;
                socFullVolt = 3445;
                socFullTime = 3000;
                balanceStartV = 3.4;
                balanceStartDiffV = 0.02;
            }
            else if (batType == 1)
            {
                cellOvOneValue = 4150;
                cellOvTwoValue = 4250;
                cellOvTwoRestoreValue = 4150;
                cellOvTwoTime = 1000;
                cellOvThreeValue = 4300;
                cellOvThreeRestoreValue = 4200;
                cellOvThreeTime = 500;
                cellUvOneValue = 2800;
                cellUvTwoValue = 2700;
                cellUvTwoRestoreValue = 2800;
                cellUvTwoTime = 5000;
                cellUvThreeValue = 2600;
                cellUvThreeRestoreValue = 2700;
                cellUvThreeTime = 3000;
                sumOvTwoTime = 1000;
                sumOvThreeTime = 500;
                sumUvTwoTime = 5000;
                sumUvThreeTime = 3000;
                socZeroVolt = 2900;
                socZeroTime = 3000;
                socFullVolt = 4100;
                socFullTime = 3000;
                balanceStartV = 3.9;
                balanceStartDiffV = 0.05;
            }
            else if (batType == 2)
            {
                cellOvOneValue = 2650;
                cellOvTwoValue = 2750;
                cellOvTwoRestoreValue = 2700;
                cellOvTwoTime = 1000;
                cellOvThreeValue = 2850;
                cellOvThreeRestoreValue = 2800;
                cellOvThreeTime = 500;
                cellUvOneValue = 1900;
                cellUvTwoValue = 1800;
                cellUvTwoRestoreValue = 1850;
                cellUvTwoTime = 5000;
                cellUvThreeValue = 1700;
                cellUvThreeRestoreValue = 1750;
                cellUvThreeTime = 3000;
                sumOvTwoTime = 1000;
                sumOvThreeTime = 500;
                sumUvTwoTime = 5000;
                sumUvThreeTime = 3000;
                socZeroVolt = 1900;
                socZeroTime = 3000;
                socFullVolt = 2600;
                socFullTime = 3000;
                balanceStartV = 2.4;
                balanceStartDiffV = 0.02;
            }
            else
            {
                // Any batType other than 0, 1 or 2 leaves the method here, before any text box is
                // written.
                return;
            }

            // Boards 0 to 3 use much longer overcurrent delays, 55000 for level two and 1000 for
            // level three, in place of the 1000 and 500 defaults. A matching name group below can
            // still overwrite them.
            if (pcbType == 0 || pcbType == 1 || pcbType == 2 || pcbType == 3)
            {
                chgOcTwoTime = 55000;
                chgOcThreeTime = 1000;
                disOcTwoTime = 55000;
                disOcThreeTime = 1000;
            }

            // Board 4 lengthens only the discharge level-two delay, so charge level two keeps
            // 1000. It lowers both level-three trips to twice the rated current: ratedCurrent 100
            // gives 200 instead of 300.
            if (pcbType == 4)
            {
                disOcTwoTime = 10000;
                chgOcThreeValue = ratedCurrent * 2;
                disOcThreeValue = ratedCurrent * 2;
            }

            // The batType test passes for every call that gets this far, because only 0, 1 and 2
            // survive the chain above.
            if (("TK" == pcbTypeName ||
                "TM" == pcbTypeName ||
                "TS" == pcbTypeName ||
                "TH" == pcbTypeName) && batType >= 0)
            {
                // Writes the cell type to the console; the form is not touched.
                Console.WriteLine(batType.ToString() + "==================== batType");
                // Each batType branch replaces the whole cell ladder with a narrower window. For
                // batType 0, over-voltage level one drops from 3650 to 3550 and under-voltage
                // level one rises from 2300 to 2650. SOC points keep their batType values.
                if (batType == 0)
                {
                    cellOvOneValue = 3550;
                    cellOvTwoValue = 3600;
                    cellOvTwoRestoreValue = 3550;
                    cellOvTwoTime = 1000;
                    cellOvThreeValue = 3800;
                    cellOvThreeRestoreValue = 3700;
                    cellOvThreeTime = 500;
                    cellUvOneValue = 2650;
                    cellUvTwoValue = 2600;
                    cellUvTwoRestoreValue = 2650;
                    cellUvTwoTime = 5000;
                    cellUvThreeValue = 2100;
                    cellUvThreeRestoreValue = 2200;
                    cellUvThreeTime = 3000;
                    sumOvTwoTime = 1000;
                    sumOvThreeTime = 500;
                    sumUvTwoTime = 5000;
                    sumUvThreeTime = 3000;
                }
                // For batType 1, under-voltage level two trips at 2820, only 30 below the
                // level-one value of 2850.
                if (batType == 1)
                {
                    cellOvOneValue = 4100;
                    cellOvTwoValue = 4200;
                    cellOvTwoRestoreValue = 4100;
                    cellOvTwoTime = 1000;
                    cellOvThreeValue = 4300;
                    cellOvThreeRestoreValue = 4200;
                    cellOvThreeTime = 500;
                    cellUvOneValue = 2850;
                    cellUvTwoValue = 2820;
                    cellUvTwoRestoreValue = 2850;
                    cellUvTwoTime = 5000;
                    cellUvThreeValue = 2600;
                    cellUvThreeRestoreValue = 2700;
                    cellUvThreeTime = 3000;
                    sumOvTwoTime = 1000;
                    sumOvThreeTime = 500;
                    sumUvTwoTime = 5000;
                    sumUvThreeTime = 3000;
                }
                if (batType == 2)
                {
                    cellOvOneValue = 2650;
                    cellOvTwoValue = 2700;
                    cellOvTwoRestoreValue = 2650;
                    cellOvTwoTime = 1000;
                    cellOvThreeValue = 2850;
                    cellOvThreeRestoreValue = 2800;
                    cellOvThreeTime = 500;
                    cellUvOneValue = 1850;
                    cellUvTwoValue = 1800;
                    cellUvTwoRestoreValue = 1850;
                    cellUvTwoTime = 5000;
                    cellUvThreeValue = 1700;
                    cellUvThreeRestoreValue = 1750;
                    cellUvThreeTime = 3000;
                    sumOvTwoTime = 1000;
                    sumOvThreeTime = 500;
                    sumUvTwoTime = 5000;
                    sumUvThreeTime = 3000;
                }

                // Charge level-three trip: boards TK, TM and TS get twice the rated current, and
                // TH gets three times. With ratedCurrent 100 that is 200 for TK, TM and TS and 300
                // for TH.
                if ("TK" == pcbTypeName || "TM" == pcbTypeName || "TS" == pcbTypeName)
                    chgOcThreeValue = ratedCurrent * 2;

                if ("TH" == pcbTypeName)
                    chgOcThreeValue = ratedCurrent * 3;

                // All four boards are first set to twice the rated current, and the next test then
                // raises TH to three times. This order matters: swapping the two tests would leave
                // TH at twice the rated current.
                if ("TK" == pcbTypeName || "TM" == pcbTypeName || "TS" == pcbTypeName || "TH" == pcbTypeName)
                    disOcThreeValue = ratedCurrent * 2;

                if ("TH" == pcbTypeName)
                    disOcThreeValue = ratedCurrent * 3;

                // These delays are forced regardless of pcbType, so a board-4 discharge delay of
                // 10000 becomes 55000 when the name is in this group.
                chgOcTwoTime = 55000;
                chgOcThreeTime = 1000;
                disOcTwoTime = 55000;
                disOcThreeTime = 1000;

                // The temperature delays are reset to 1000 and 500, which equal the defaults.
                chgOtTwoTime = 1000;
                chgOtThreeTime = 500;
                chgUtTwoTime = 1000;
                chgUtThreeTime = 500;
                disOtTwoTime = 1000;
                disOtThreeTime = 500;
                disUtTwoTime = 1000;
                disUtThreeTime = 500;

                // TH keeps a balance start of 3 with difference 0.01. TK, TM and TS are lowered to
                // 2 with the same difference.
                balanceStartV = 3;
                balanceStartDiffV = 0.01;
                if ("TK" == pcbTypeName || "TM" == pcbTypeName || "TS" == pcbTypeName)
                {
                    balanceStartV = 2;
                    balanceStartDiffV = 0.01;
                }
            }

            // This block replaces the cell ladder without looking at batType. All three batType
            // presets therefore end with the same cell values for Q3 and Q4, and only the SOC
            // points still follow batType.
            if (("Q3" == pcbTypeName ||
                "Q4" == pcbTypeName) && batType >= 0)
            {
                Console.WriteLine(batType.ToString() + "==================== batType");
                // Level-two restore is 3400, below the level-one trip of 3500, so recovery needs a
                // wider drop than on the batType presets.
                cellOvOneValue = 3500;
                cellOvTwoValue = 3550;
                cellOvTwoRestoreValue = 3400;
                cellOvTwoTime = 2000;

                // Q4 adds a higher third over-voltage level (3700) with a shorter delay of 1000.
                // On Q3 the third level copies the second: 3550, restore 3400, delay 2000.
                if (pcbTypeName == "Q4")
                {
                    cellOvThreeValue = 3700;
                    cellOvThreeRestoreValue = 3600;
                    cellOvThreeTime = 1000;
                }
                else
                {
                    cellOvThreeValue = 3550;
                    cellOvThreeRestoreValue = 3400;
                    cellOvThreeTime = 2000;
                }

                // Under-voltage ladder: 3200, then 3100 with restore at 3200.
                cellUvOneValue = 3200;
                cellUvTwoValue = 3100;
                cellUvTwoRestoreValue = 3200;
                // Q4 uses long under-voltage delays of 20000 and 10000 and a lower third level,
                // 3000. On Q3 the third level copies the second: 3100, restore 3200, delay 7000.
                if (pcbTypeName == "Q4")
                {
                    cellUvTwoTime = 20000;
                    cellUvThreeValue = 3000;
                    cellUvThreeRestoreValue = 3100;
                    cellUvThreeTime = 10000;
                }
                else
                {
                    cellUvTwoTime = 7000;
                    cellUvThreeValue = 3100;
                    cellUvThreeRestoreValue = 3200;
                    cellUvThreeTime = 7000;
                }

                // Pack over-voltage delays: 5000 for level two, and 3000 (Q4) or 5000 (Q3) for
                // level three.
                sumOvTwoTime = 5000;
                if (pcbTypeName == "Q4")
                    sumOvThreeTime = 3000;
                else
                    sumOvThreeTime = 5000;

                // The general write section prints these, but the Q3/Q4 section then overwrites
                // both pack under-voltage time boxes with literals: 500 and 300 for Q4, 6000 and
                // 6000 for Q3.
                if (pcbTypeName == "Q4")
                {
                    sumUvTwoTime = 500;
                    sumUvThreeTime = 600;
                }
                else
                {
                    sumUvTwoTime = 6000;
                    sumUvThreeTime = 6000;
                }

                balanceStartV = 3.4;
                balanceStartDiffV = 0.02;

                // Discharge level one becomes twice the rated current: ratedCurrent 100 gives 200.
                // The charge level-one and level-two trips keep their 1.2 and 1.5 multiples.
                chgOcTwoTime = 3000;
                chgOcThreeTime = 3000;
                disOcTwoTime = 5000;
                disOcThreeTime = 2000;
                disOcOneValue = ratedCurrent * 2;

                // Q3 starts from fixed currents of 700 and 1200 for discharge levels two and
                // three, not multiples of the rated current.
                if ("Q3" == pcbTypeName)
                {
                    disOcTwoValue = 700;
                    disOcThreeValue = 1200;
                }

                // Rated 100 lowers the discharge levels to 500 and 700. Rated 150 gives the same
                // 700 and 1200 as the Q3 constants. Other ratings keep whatever the earlier steps
                // set.
                if (ratedCurrent == 100)
                {
                    disOcTwoValue = 500;
                    disOcThreeValue = 700;
                }
                else if (ratedCurrent == 150)
                {
                    disOcTwoValue = 700;
                    disOcThreeValue = 1200;
                }

                // For Q4 the discharge levels two and three end at 450 and 700 for any rating,
                // overwriting the rated-current choices above. Charge level three is a fixed 400.
                // Discharge level one is 300 for rated 150 or 200 and 200 for rated 100. Other
                // ratings keep twice the rated current from above, so 120 gives 240.
                if ("Q4" == pcbTypeName)
                {
                    chgOcThreeValue = 400;
                    chgOcThreeTime = 2000;
                    if (ratedCurrent == 150 || ratedCurrent == 200)
                        disOcOneValue = 300;
                    else if (ratedCurrent == 100)
                        disOcOneValue = 200;
                    disOcTwoValue = 450;
                    disOcTwoTime = 10000;
                    disOcThreeValue = 700;
                    disOcThreeTime = 5000;
                }

                // Temperature ladders for the Q boards. The Q3/Q4 write section reads every one of
                // these locals, thresholds included.
                chgOtOneValue = 60;
                chgOtTwoValue = 65;
                chgOtTwoTime = 3000;
                chgOtTwoRestoreValue = 60;
                // Q4 adds a higher third charge over-temperature level (70, restore 65, delay
                // 1000). Q3 repeats level two at 65 with a delay of 3000.
                if (pcbTypeName == "Q4")
                {
                    chgOtThreeValue = 70;
                    chgOtThreeTime = 1000;
                    chgOtThreeRestoreValue = 65;
                }
                else
                {
                    chgOtThreeValue = 65;
                    chgOtThreeTime = 3000;
                    chgOtThreeRestoreValue = 60;
                }
                // Q4's third charge under-temperature level trips at -5 and restores at 0. Q3
                // repeats level two: trip 0, restore 5.
                chgUtOneValue = 5;
                chgUtTwoValue = 0;
                chgUtTwoTime = 3000;
                chgUtTwoRestoreValue = 5;
                if (pcbTypeName == "Q4")
                {
                    chgUtThreeValue = -5;
                    chgUtThreeTime = 1000;
                    chgUtThreeRestoreValue = 0;
                }
                else
                {
                    chgUtThreeValue = 0;
                    chgUtThreeTime = 3000;
                    chgUtThreeRestoreValue = 5;
                }

                // Discharge over-temperature: Q4's third level is 80, restore 75. Q3 repeats level
                // two: 75, restore 70.
                disOtOneValue = 70;
                disOtTwoValue = 75;
                disOtTwoTime = 3000;
                disOtTwoRestoreValue = 70;
                if (pcbTypeName == "Q4")
                {
                    disOtThreeValue = 80;
                    disOtThreeTime = 1000;
                    disOtThreeRestoreValue = 75;
                }
                else
                {
                    disOtThreeValue = 75;
                    disOtThreeTime = 3000;
                    disOtThreeRestoreValue = 70;
                }
                // The discharge under-temperature ladder is the same for Q3 and Q4, with both
                // delays at 3000.
                disUtOneValue = -35;
                disUtTwoValue = -40;
                disUtTwoTime = 3000;
                disUtTwoRestoreValue = -35;
                disUtThreeValue = -40;
                disUtThreeTime = 3000;
                disUtThreeRestoreValue = -35;
            }

            // L2/L3 override. Like Q3/Q4, it ignores batType for the cell ladder.
            if (("L2" == pcbTypeName ||
                "L3" == pcbTypeName) && batType >= 0)
            {
                Console.WriteLine(batType.ToString() + "==================== batType");
                // Over-voltage levels two and three share the trip 3650 and the restore 3500, so
                // both levels trigger at the same cell value.
                cellOvOneValue = 3600;
                cellOvTwoValue = 3650;
                cellOvTwoRestoreValue = 3500;
                cellOvTwoTime = 1000;
                cellOvThreeValue = 3650;
                cellOvThreeRestoreValue = 3500;
                cellOvThreeTime = 1000;

                // Under-voltage restore is 2900, above the level-one trip of 2800. Levels two and
                // three both trip at 2700.
                cellUvOneValue = 2800;
                cellUvTwoValue = 2700;
                cellUvTwoRestoreValue = 2900;
                cellUvTwoTime = 1000;
                cellUvThreeValue = 2700;
                cellUvThreeRestoreValue = 2900;
                cellUvThreeTime = 1000;

                // Every pack delay is 1000.
                sumOvTwoTime = 1000;
                sumOvThreeTime = 1000;
                sumUvTwoTime = 1000;
                sumUvThreeTime = 1000;

                balanceStartV = 3.4;
                balanceStartDiffV = 0.02;

                // Only the overcurrent delays are taken from these locals. The L2/L3 write section
                // computes the current thresholds straight from ratedCurrent.
                chgOcTwoTime = 1000;
                chgOcThreeTime = 1000;
                disOcTwoTime = 1000;
                disOcThreeTime = 1000;
            }

            // General write section, reached by every call whose batType is valid. The
            // TK/TM/TS/TH, Q3/Q4 and L2/L3 sections below rewrite parts of it, and boards outside
            // those names keep these values.
            tB_CellOV_OneValue.Text = cellOvOneValue.ToString();
            tB_CellOV_TwoValue.Text = cellOvTwoValue.ToString();
            tB_CellOV_TwoRestoreValue.Text = cellOvTwoRestoreValue.ToString();
            tB_CellOV_TwoTime.Text = cellOvTwoTime.ToString();
            tB_CellOV_ThreeValue.Text = cellOvThreeValue.ToString();
            tB_CellOV_ThreeRestoreValue.Text = cellOvThreeRestoreValue.ToString();
            tB_CellOV_ThreeTime.Text = cellOvThreeTime.ToString();
            // Pack value = batNum × (cell − 50), integer-divided by 100, then divided by 10 as a
            // double, which truncates to one decimal. For batNum 16 and cell 3650: 16×3600 =
            // 57600, then 576, then "57.6". For batNum 7 and cell 3600: 24850 becomes 248, so the
            // result is "24.8", not 24.85. batNum 0 gives "0.0".
            tB_SumOV_OneValue.Text = (batNum * (cellOvOneValue - 50) / 100 / 10d).ToString("f1");
            tB_SumOV_TwoValue.Text = (batNum * (cellOvTwoValue - 50) / 100 / 10d).ToString("f1");
            tB_SumOV_TwoRestoreValue.Text = (batNum * (cellOvTwoRestoreValue - 50) / 100 / 10d).ToString("f1");
            tB_SumOV_TwoTime.Text = sumOvTwoTime.ToString();
            tB_SumOV_ThreeValue.Text = (batNum * (cellOvThreeValue - 50) / 100 / 10d).ToString("f1");
            tB_SumOV_ThreeRestoreValue.Text = (batNum * (cellOvThreeRestoreValue - 50) / 100 / 10d).ToString("f1");
            tB_SumOV_ThreeTime.Text = sumOvThreeTime.ToString();
            tB_CellUV_OneValue.Text = cellUvOneValue.ToString();
            tB_CellUV_TwoValue.Text = cellUvTwoValue.ToString();
            tB_CellUV_TwoRestoreValue.Text = cellUvTwoRestoreValue.ToString();
            tB_CellUV_TwoTime.Text = cellUvTwoTime.ToString();
            tB_CellUV_ThreeValue.Text = cellUvThreeValue.ToString();
            tB_CellUV_ThreeRestoreValue.Text = cellUvThreeRestoreValue.ToString();
            tB_CellUV_ThreeTime.Text = cellUvThreeTime.ToString();
            // Under-voltage pack values add 50 per cell instead of subtracting it. For batNum 16
            // and cell 2300: 16×2350 = 37600, then 376, then "37.6".
            tB_SumUV_OneValue.Text = (batNum * (cellUvOneValue + 50) / 100 / 10d).ToString("f1");
            tB_SumUV_TwoValue.Text = (batNum * (cellUvTwoValue + 50) / 100 / 10d).ToString("f1");
            tB_SumUV_TwoRestoreValue.Text = (batNum * (cellUvTwoRestoreValue + 50) / 100 / 10d).ToString("f1");
            tB_SumUV_TwoTime.Text = sumUvTwoTime.ToString();
            tB_SumUV_ThreeValue.Text = (batNum * (cellUvThreeValue + 50) / 100 / 10d).ToString("f1");
            tB_SumUV_ThreeRestoreValue.Text = (batNum * (cellUvThreeRestoreValue + 50) / 100 / 10d).ToString("f1");
            tB_SumUV_ThreeTime.Text = sumUvThreeTime.ToString();
            // Current values are written with plain double ToString and no format. ratedCurrent
            // 100 × 1.2 prints as "120".
            tB_ChgOC_OneValue.Text = chgOcOneValue.ToString();
            tB_ChgOC_TwoValue.Text = chgOcTwoValue.ToString();
            tB_ChgOC_TwoTime.Text = chgOcTwoTime.ToString();
            tB_ChgOC_ThreeValue.Text = chgOcThreeValue.ToString();
            tB_ChgOC_ThreeTime.Text = chgOcThreeTime.ToString();
            tB_DisOC_OneValue.Text = disOcOneValue.ToString();
            tB_DisOC_TwoValue.Text = disOcTwoValue.ToString();
            tB_DisOC_TwoTime.Text = disOcTwoTime.ToString();
            tB_DisOC_ThreeValue.Text = disOcThreeValue.ToString();
            tB_DisOC_ThreeTime.Text = disOcThreeTime.ToString();
            // The temperature thresholds here are fixed literals, and only the delays come from
            // the locals. For boards outside the named groups these are the final values.
            tB_ChgOT_OneValue.Text = 60.ToString();
            tB_ChgOT_TwoValue.Text = 65.ToString();
            tB_ChgOT_TwoTime.Text = chgOtTwoTime.ToString();
            tB_ChgOT_TwoRestoreValue.Text = 60.ToString();
            tB_ChgOT_ThreeValue.Text = 75.ToString();
            tB_ChgOT_ThreeTime.Text = chgOtThreeTime.ToString();
            tB_ChgOT_ThreeRestoreValue.Text = 65.ToString();
            tB_ChgUT_OneValue.Text = (-30).ToString();
            tB_ChgUT_TwoValue.Text = (-35).ToString();
            tB_ChgUT_TwoTime.Text = chgUtTwoTime.ToString();
            tB_ChgUT_TwoRestoreValue.Text = (-30).ToString();
            tB_ChgUT_ThreeValue.Text = (-40).ToString();
            tB_ChgUT_ThreeTime.Text = chgUtThreeTime.ToString();
            tB_ChgUT_ThreeRestoreValue.Text = (-35).ToString();
            tB_DisOT_OneValue.Text = 65.ToString();
            tB_DisOT_TwoValue.Text = 70.ToString();
            tB_DisOT_TwoTime.Text = disOtTwoTime.ToString();
            tB_DisOT_TwoRestoreValue.Text = 65.ToString();
            tB_DisOT_ThreeValue.Text = 75.ToString();
            tB_DisOT_ThreeTime.Text = disOtThreeTime.ToString();
            tB_DisOT_ThreeRestoreValue.Text = 70.ToString();
            tB_DisUT_OneValue.Text = (-30).ToString();
            tB_DisUT_TwoValue.Text = (-35).ToString();
            tB_DisUT_TwoTime.Text = disUtTwoTime.ToString();
            tB_DisUT_TwoRestoreValue.Text = (-30).ToString();
            tB_DisUT_ThreeValue.Text = (-40).ToString();
            tB_DisUT_ThreeTime.Text = disUtThreeTime.ToString();
            tB_DisUT_ThreeRestoreValue.Text = (-35).ToString();
            // The short-circuit fields are cleared, and no later section of this method refills
            // them.
            tB_ShortCurrValue.Text = "";
            tB_ShortCurrTime.Text = "";
            // The balance values are doubles without a format string, so 3.4 prints with the
            // current culture's decimal separator.
            tB_BalanceStartV.Text = balanceStartV.ToString();
            tB_BalanceStartDiffV.Text = balanceStartDiffV.ToString();
            // Cell-difference ladder: 500 and 800 trips, restore 500, third level 1000 with
            // restore 800.
            tB_DiffV_OneValue.Text = 500.ToString();
            tB_DiffV_TwoValue.Text = 800.ToString();
            tB_DiffV_TwoTime.Text = 1000.ToString();
            tB_DiffV_TwoRestoreValue.Text = 500.ToString();
            tB_DiffV_ThreeValue.Text = 1000.ToString();
            tB_DiffV_ThreeTime.Text = 500.ToString();
            tB_DiffV_ThreeRestoreValue.Text = 800.ToString();
            // Temperature-difference ladder: 10, 15 and 20, with restores one level lower.
            tB_DiffT_OneValue.Text = 10.ToString();
            tB_DiffT_TwoValue.Text = 15.ToString();
            tB_DiffT_TwoTime.Text = 1000.ToString();
            tB_DiffT_TwoRestoreValue.Text = 10.ToString();
            tB_DiffT_ThreeValue.Text = 20.ToString();
            tB_DiffT_ThreeTime.Text = 500.ToString();
            tB_DiffT_ThreeRestoreValue.Text = 15.ToString();
            // Low-SOC ladder falls 20 > 10 > 5, with restores 15 and 10 above their trips.
            tB_SocLowOne.Text = 20.ToString();
            tB_SocLowTwo.Text = 10.ToString();
            tB_SocLowTwoTime.Text = 1000.ToString();
            tB_SocLowTwoRestore.Text = 15.ToString();
            tB_SocLowThree.Text = 5.ToString();
            tB_SocLowThreeTime.Text = 500.ToString();
            tB_SocLowThreeRestore.Text = 10.ToString();
            // MOS and board temperature ladders share the same figures: 90, 100 and 110, with
            // restores 95 and 105.
            tB_MosTempHighOne.Text = 90.ToString();
            tB_MosTempHighTwo.Text = 100.ToString();
            tB_MosTempHighTwoTime.Text = 1000.ToString();
            tB_MosTempHighTwoRestore.Text = 95.ToString();
            tB_MosTempHighThree.Text = 110.ToString();
            tB_MosTempHighThreeTime.Text = 500.ToString();
            tB_MosTempHighThreeRestore.Text = 105.ToString();
            tB_BoardTempHighOne.Text = 90.ToString();
            tB_BoardTempHighTwo.Text = 100.ToString();
            tB_BoardTempHighTwoTime.Text = 1000.ToString();
            tB_BoardTempHighTwoRestore.Text = 95.ToString();
            tB_BoardTempHighThree.Text = 110.ToString();
            tB_BoardTempHighThreeTime.Text = 500.ToString();
            tB_BoardTempHighThreeRestore.Text = 105.ToString();
            // The SOC points come straight from the batType branch.
            tB_Soc0Volt.Text = socZeroVolt.ToString();
            tB_Soc0Time.Text = socZeroTime.ToString();
            tB_Soc100Volt.Text = socFullVolt.ToString();
            tB_Soc100Time.Text = socFullTime.ToString();

            // For TK/TM/TS/TH the cell, pack, overcurrent and balance boxes are already correct,
            // because the overrides changed the locals before the general write. This section only
            // rewrites the fields that the general write fills from literals.
            if ("TK" == pcbTypeName ||
                "TM" == pcbTypeName ||
                "TS" == pcbTypeName ||
                "TH" == pcbTypeName)
            {
                // Charge over-temperature level one drops to 55. The other charge over-temperature
                // values repeat the general ones.
                tB_ChgOT_OneValue.Text = 55.ToString();
                tB_ChgOT_TwoValue.Text = 65.ToString();
                tB_ChgOT_TwoTime.Text = chgOtTwoTime.ToString();
                tB_ChgOT_TwoRestoreValue.Text = 60.ToString();
                tB_ChgOT_ThreeValue.Text = 75.ToString();
                tB_ChgOT_ThreeTime.Text = chgOtThreeTime.ToString();
                tB_ChgOT_ThreeRestoreValue.Text = 65.ToString();

                // The charge under-temperature ladder moves up to -10 and -20 with restore -15.
                // Level three stays at -40, restore -35.
                tB_ChgUT_OneValue.Text = (-10).ToString();
                tB_ChgUT_TwoValue.Text = (-20).ToString();
                tB_ChgUT_TwoTime.Text = chgUtTwoTime.ToString();
                tB_ChgUT_TwoRestoreValue.Text = (-15).ToString();
                tB_ChgUT_ThreeValue.Text = (-40).ToString();
                tB_ChgUT_ThreeTime.Text = chgUtThreeTime.ToString();
                tB_ChgUT_ThreeRestoreValue.Text = (-35).ToString();

                // The discharge over-temperature values equal the general write.
                tB_DisOT_OneValue.Text = 65.ToString();
                tB_DisOT_TwoValue.Text = 70.ToString();
                tB_DisOT_TwoTime.Text = disOtTwoTime.ToString();
                tB_DisOT_TwoRestoreValue.Text = 65.ToString();
                tB_DisOT_ThreeValue.Text = 75.ToString();
                tB_DisOT_ThreeTime.Text = disOtThreeTime.ToString();
                tB_DisOT_ThreeRestoreValue.Text = 70.ToString();

                // Discharge under-temperature level one rises to -10 and level two to -20, with
                // restore -10.
                tB_DisUT_OneValue.Text = (-10).ToString();
                tB_DisUT_TwoValue.Text = (-20).ToString();
                tB_DisUT_TwoTime.Text = disUtTwoTime.ToString();
                tB_DisUT_TwoRestoreValue.Text = (-10).ToString();
                tB_DisUT_ThreeValue.Text = (-40).ToString();
                tB_DisUT_ThreeTime.Text = disUtThreeTime.ToString();
                tB_DisUT_ThreeRestoreValue.Text = (-35).ToString();

                // Cell-difference level-two restore is 700 here instead of 500.
                tB_DiffV_OneValue.Text = 500.ToString();
                tB_DiffV_TwoValue.Text = 800.ToString();
                tB_DiffV_TwoTime.Text = 1000.ToString();
                tB_DiffV_TwoRestoreValue.Text = 700.ToString();
                tB_DiffV_ThreeValue.Text = 1000.ToString();
                tB_DiffV_ThreeTime.Text = 500.ToString();
                tB_DiffV_ThreeRestoreValue.Text = 800.ToString();

                tB_DiffT_OneValue.Text = 10.ToString();
                tB_DiffT_TwoValue.Text = 15.ToString();
                tB_DiffT_TwoTime.Text = 1000.ToString();
                tB_DiffT_TwoRestoreValue.Text = 10.ToString();
                tB_DiffT_ThreeValue.Text = 20.ToString();
                tB_DiffT_ThreeTime.Text = 500.ToString();
                tB_DiffT_ThreeRestoreValue.Text = 15.ToString();

                // Low-SOC levels two and three both trip at 3 and both restore at 15.
                tB_SocLowOne.Text = 10.ToString();
                tB_SocLowTwo.Text = 3.ToString();
                tB_SocLowTwoTime.Text = 1000.ToString();
                tB_SocLowTwoRestore.Text = 15.ToString();
                tB_SocLowThree.Text = 3.ToString();
                tB_SocLowThreeTime.Text = 500.ToString();
                tB_SocLowThreeRestore.Text = 15.ToString();

                // The MOS and board temperature values equal the general write.
                tB_MosTempHighOne.Text = 90.ToString();
                tB_MosTempHighTwo.Text = 100.ToString();
                tB_MosTempHighTwoTime.Text = 1000.ToString();
                tB_MosTempHighTwoRestore.Text = 95.ToString();
                tB_MosTempHighThree.Text = 110.ToString();
                tB_MosTempHighThreeTime.Text = 500.ToString();
                tB_MosTempHighThreeRestore.Text = 105.ToString();

                tB_BoardTempHighOne.Text = 90.ToString();
                tB_BoardTempHighTwo.Text = 100.ToString();
                tB_BoardTempHighTwoTime.Text = 1000.ToString();
                tB_BoardTempHighTwoRestore.Text = 95.ToString();
                tB_BoardTempHighThree.Text = 110.ToString();
                tB_BoardTempHighThreeTime.Text = 500.ToString();
                tB_BoardTempHighThreeRestore.Text = 105.ToString();
            }

            // Q3/Q4 write section. It rewrites the cell values (unchanged since the general write)
            // and replaces the pack, temperature, difference, SOC-low and MOS/board fields with
            // Q-specific figures.
            if ("Q3" == pcbTypeName ||
                "Q4" == pcbTypeName)
            {
                tB_CellOV_OneValue.Text = cellOvOneValue.ToString();
                tB_CellOV_TwoValue.Text = cellOvTwoValue.ToString();
                tB_CellOV_TwoRestoreValue.Text = cellOvTwoRestoreValue.ToString();
                tB_CellOV_TwoTime.Text = cellOvTwoTime.ToString();
                tB_CellOV_ThreeValue.Text = cellOvThreeValue.ToString();
                tB_CellOV_ThreeRestoreValue.Text = cellOvThreeRestoreValue.ToString();
                tB_CellOV_ThreeTime.Text = cellOvThreeTime.ToString();

                tB_SumOV_OneValue.Text = (batNum * (cellOvOneValue - 50) / 100 / 10d).ToString("f1");
                tB_SumOV_TwoValue.Text = (batNum * (cellOvTwoValue - 50) / 100 / 10d).ToString("f1");
                // Restore values subtract 500 before dividing, so they sit 0.5 below the trip. For
                // Q3 with batNum 16 and cell 3550: trip 16×3500 = 56000, giving "56.0"; restore
                // 55500, giving "55.5".
                tB_SumOV_TwoRestoreValue.Text = ((batNum * (cellOvTwoValue - 50) - 500) / 100 / 10d).ToString("f1");
                tB_SumOV_TwoTime.Text = 5000.ToString();
                // Q4 derives pack level three from the third cell trip: batNum 16 and 3700 give
                // 16×3650 = 58400, so "58.4" with restore "57.9". Q3 reuses the level-two cell
                // trip, so both of its pack levels are equal.
                if (pcbTypeName == "Q4")
                {
                    tB_SumOV_ThreeValue.Text = (batNum * (cellOvThreeValue - 50) / 100 / 10d).ToString("f1");
                    tB_SumOV_ThreeRestoreValue.Text = ((batNum * (cellOvThreeValue - 50) - 500) / 100 / 10d).ToString("f1");
                    tB_SumOV_ThreeTime.Text = 3000.ToString();
                }
                else
                {
                    tB_SumOV_ThreeValue.Text = (batNum * (cellOvTwoValue - 50) / 100 / 10d).ToString("f1");
                    tB_SumOV_ThreeRestoreValue.Text = ((batNum * (cellOvTwoValue - 50) - 500) / 100 / 10d).ToString("f1");
                    tB_SumOV_ThreeTime.Text = 5000.ToString();
                }

                tB_CellUV_OneValue.Text = cellUvOneValue.ToString();
                tB_CellUV_TwoValue.Text = cellUvTwoValue.ToString();
                tB_CellUV_TwoRestoreValue.Text = cellUvTwoRestoreValue.ToString();
                tB_CellUV_TwoTime.Text = cellUvTwoTime.ToString();
                tB_CellUV_ThreeValue.Text = cellUvThreeValue.ToString();
                tB_CellUV_ThreeRestoreValue.Text = cellUvThreeRestoreValue.ToString();
                tB_CellUV_ThreeTime.Text = cellUvThreeTime.ToString();

                tB_SumUV_OneValue.Text = (batNum * (cellUvOneValue + 50) / 100 / 10d).ToString("f1");
                // Q4 pack under-voltage level two is batNum × 2 formatted with "f1", so 16 cells
                // give "32.0" and the restore "32.5". Level three is a fixed 15 with restore 15.5,
                // whatever the cell count.
                if (pcbTypeName == "Q4")
                {
                    tB_SumUV_TwoValue.Text = (batNum * 2).ToString("f1");
                    tB_SumUV_TwoRestoreValue.Text = (batNum * 2 + 0.5).ToString("f1");
                    tB_SumUV_TwoTime.Text = 500.ToString();
                    // 15 prints as "15" with no decimal, while 15.5 prints with the current
                    // culture's separator.
                    tB_SumUV_ThreeValue.Text = 15.ToString();
                    tB_SumUV_ThreeRestoreValue.Text = 15.5.ToString();
                    tB_SumUV_ThreeTime.Text = 300.ToString();
                }
                else
                {
                    // Q3 derives both pack under-voltage levels from the level-two cell trip, with
                    // restore 0.5 higher. batNum 16 and cell 3100 give 16×3150 = 50400, so "50.4"
                    // with restore "50.9".
                    tB_SumUV_TwoValue.Text = (batNum * (cellUvTwoValue + 50) / 100 / 10d).ToString("f1");
                    tB_SumUV_TwoRestoreValue.Text = ((batNum * (cellUvTwoValue + 50) + 500) / 100 / 10d).ToString("f1");
                    tB_SumUV_TwoTime.Text = 6000.ToString();
                    tB_SumUV_ThreeValue.Text = (batNum * (cellUvTwoValue + 50) / 100 / 10d).ToString("f1");
                    tB_SumUV_ThreeRestoreValue.Text = ((batNum * (cellUvTwoValue + 50) + 500) / 100 / 10d).ToString("f1");
                    tB_SumUV_ThreeTime.Text = 6000.ToString();
                }

                // This is the only write section that prints the temperature locals' thresholds as
                // well as their delays.
                tB_ChgOT_OneValue.Text = chgOtOneValue.ToString();
                tB_ChgOT_TwoValue.Text = chgOtTwoValue.ToString();
                tB_ChgOT_TwoTime.Text = chgOtTwoTime.ToString();
                tB_ChgOT_TwoRestoreValue.Text = chgOtTwoRestoreValue.ToString();
                tB_ChgOT_ThreeValue.Text = chgOtThreeValue.ToString();
                tB_ChgOT_ThreeTime.Text = chgOtThreeTime.ToString();
                tB_ChgOT_ThreeRestoreValue.Text = chgOtThreeRestoreValue.ToString();
                tB_ChgUT_OneValue.Text = chgUtOneValue.ToString();
                tB_ChgUT_TwoValue.Text = chgUtTwoValue.ToString();
                tB_ChgUT_TwoTime.Text = chgUtTwoTime.ToString();
                tB_ChgUT_TwoRestoreValue.Text = chgUtTwoRestoreValue.ToString();
                tB_ChgUT_ThreeValue.Text = chgUtThreeValue.ToString();
                tB_ChgUT_ThreeTime.Text = chgUtThreeTime.ToString();
                tB_ChgUT_ThreeRestoreValue.Text = chgUtThreeRestoreValue.ToString();

                tB_DisOT_OneValue.Text = disOtOneValue.ToString();
                tB_DisOT_TwoValue.Text = disOtTwoValue.ToString();
                tB_DisOT_TwoTime.Text = disOtTwoTime.ToString();
                tB_DisOT_TwoRestoreValue.Text = disOtTwoRestoreValue.ToString();
                tB_DisOT_ThreeValue.Text = disOtThreeValue.ToString();
                tB_DisOT_ThreeTime.Text = disOtThreeTime.ToString();
                tB_DisOT_ThreeRestoreValue.Text = disOtThreeRestoreValue.ToString();
                tB_DisUT_OneValue.Text = disUtOneValue.ToString();
                tB_DisUT_TwoValue.Text = disUtTwoValue.ToString();
                tB_DisUT_TwoTime.Text = disUtTwoTime.ToString();
                tB_DisUT_TwoRestoreValue.Text = disUtTwoRestoreValue.ToString();
                tB_DisUT_ThreeValue.Text = disUtThreeValue.ToString();
                tB_DisUT_ThreeTime.Text = disUtThreeTime.ToString();
                tB_DisUT_ThreeRestoreValue.Text = disUtThreeRestoreValue.ToString();

                tB_BalanceStartV.Text = balanceStartV.ToString();
                tB_BalanceStartDiffV.Text = balanceStartDiffV.ToString();

                // Cell-difference level-two restore is 750.
                tB_DiffV_OneValue.Text = 500.ToString();
                tB_DiffV_TwoValue.Text = 800.ToString();
                tB_DiffV_TwoTime.Text = 1000.ToString();
                tB_DiffV_TwoRestoreValue.Text = 750.ToString();
                // Q4 keeps a higher third difference level (1000, restore 950). Q3 repeats level
                // two: 800, delay 1000, restore 750.
                if (pcbTypeName == "Q4")
                {
                    tB_DiffV_ThreeValue.Text = 1000.ToString();
                    tB_DiffV_ThreeTime.Text = 500.ToString();
                    tB_DiffV_ThreeRestoreValue.Text = 950.ToString();
                }
                else
                {
                    tB_DiffV_ThreeValue.Text = 800.ToString();
                    tB_DiffV_ThreeTime.Text = 1000.ToString();
                    tB_DiffV_ThreeRestoreValue.Text = 750.ToString();
                }

                tB_DiffT_OneValue.Text = 10.ToString();
                tB_DiffT_TwoValue.Text = 15.ToString();
                tB_DiffT_TwoTime.Text = 1000.ToString();
                tB_DiffT_TwoRestoreValue.Text = 10.ToString();
                // Q4 temperature difference rises to 20 at level three. Q3 repeats level two at
                // 15, restore 10.
                if (pcbTypeName == "Q4")
                {
                    tB_DiffT_ThreeValue.Text = 20.ToString();
                    tB_DiffT_ThreeTime.Text = 500.ToString();
                    tB_DiffT_ThreeRestoreValue.Text = 15.ToString();
                }
                else
                {
                    tB_DiffT_ThreeValue.Text = 15.ToString();
                    tB_DiffT_ThreeTime.Text = 1000.ToString();
                    tB_DiffT_ThreeRestoreValue.Text = 10.ToString();
                }

                // Low-SOC level two restores at 18. Q4 adds a third level at 5, while Q3 repeats
                // level two.
                tB_SocLowOne.Text = 20.ToString();
                tB_SocLowTwo.Text = 10.ToString();
                tB_SocLowTwoTime.Text = 1000.ToString();
                tB_SocLowTwoRestore.Text = 18.ToString();
                if (pcbTypeName == "Q4")
                {
                    tB_SocLowThree.Text = 5.ToString();
                    tB_SocLowThreeTime.Text = 500.ToString();
                    tB_SocLowThreeRestore.Text = 10.ToString();
                }
                else
                {
                    tB_SocLowThree.Text = 10.ToString();
                    tB_SocLowThreeTime.Text = 1000.ToString();
                    tB_SocLowThreeRestore.Text = 18.ToString();
                }

                // Q4 gets MOS and board temperature ladders with both delays at 1000. Q3 clears
                // every MOS and board temperature field to an empty string.
                if (pcbTypeName == "Q4")
                {
                    tB_MosTempHighOne.Text = 90.ToString();
                    tB_MosTempHighTwo.Text = 100.ToString();
                    tB_MosTempHighTwoTime.Text = 1000.ToString();
                    tB_MosTempHighTwoRestore.Text = 95.ToString();
                    tB_MosTempHighThree.Text = 110.ToString();
                    tB_MosTempHighThreeTime.Text = 1000.ToString();
                    tB_MosTempHighThreeRestore.Text = 105.ToString();

                    tB_BoardTempHighOne.Text = 90.ToString();
                    tB_BoardTempHighTwo.Text = 100.ToString();
                    tB_BoardTempHighTwoTime.Text = 1000.ToString();
                    tB_BoardTempHighTwoRestore.Text = 95.ToString();
                    tB_BoardTempHighThree.Text = 110.ToString();
                    tB_BoardTempHighThreeTime.Text = 1000.ToString();
                    tB_BoardTempHighThreeRestore.Text = 105.ToString();
                }
                else
                {
                    tB_MosTempHighOne.Text = string.Empty;
                    tB_MosTempHighTwo.Text = string.Empty;
                    tB_MosTempHighTwoTime.Text = string.Empty;
                    tB_MosTempHighTwoRestore.Text = string.Empty;
                    tB_MosTempHighThree.Text = string.Empty;
                    tB_MosTempHighThreeTime.Text = string.Empty;
                    tB_MosTempHighThreeRestore.Text = string.Empty;

                    tB_BoardTempHighOne.Text = string.Empty;
                    tB_BoardTempHighTwo.Text = string.Empty;
                    tB_BoardTempHighTwoTime.Text = string.Empty;
                    tB_BoardTempHighTwoRestore.Text = string.Empty;
                    tB_BoardTempHighThree.Text = string.Empty;
                    tB_BoardTempHighThreeTime.Text = string.Empty;
                    tB_BoardTempHighThreeRestore.Text = string.Empty;
                }
            }

            // L2/L3 write section. It replaces nearly every field, including the current
            // thresholds, which it computes directly from ratedCurrent.
            if ("L2" == pcbTypeName ||
                "L3" == pcbTypeName)
            {
                tB_CellOV_OneValue.Text = cellOvOneValue.ToString();
                tB_CellOV_TwoValue.Text = cellOvTwoValue.ToString();
                tB_CellOV_TwoRestoreValue.Text = cellOvTwoRestoreValue.ToString();
                tB_CellOV_TwoTime.Text = cellOvTwoTime.ToString();
                tB_CellOV_ThreeValue.Text = cellOvThreeValue.ToString();
                tB_CellOV_ThreeRestoreValue.Text = cellOvThreeRestoreValue.ToString();
                tB_CellOV_ThreeTime.Text = cellOvThreeTime.ToString();

                tB_SumOV_OneValue.Text = (batNum * (cellOvOneValue - 50) / 100 / 10d).ToString("f1");
                tB_SumOV_TwoValue.Text = (batNum * (cellOvTwoValue - 50) / 100 / 10d).ToString("f1");
                // Level-two pack restore subtracts 1000 (1.0 below the trip), and level three
                // subtracts 500 (0.5 below). Both levels use the level-two cell trip. batNum 16
                // and cell 3650: 16×3600 = 57600 gives "57.6", with restores "56.6" and "57.1".
                tB_SumOV_TwoRestoreValue.Text = ((batNum * (cellOvTwoValue - 50) - 1000) / 100 / 10d).ToString("f1");
                tB_SumOV_TwoTime.Text = sumOvTwoTime.ToString();
                tB_SumOV_ThreeValue.Text = (batNum * (cellOvTwoValue - 50) / 100 / 10d).ToString("f1");
                tB_SumOV_ThreeRestoreValue.Text = ((batNum * (cellOvTwoValue - 50) - 500) / 100 / 10d).ToString("f1");
                tB_SumOV_ThreeTime.Text = sumOvThreeTime.ToString();

                tB_CellUV_OneValue.Text = cellUvOneValue.ToString();
                tB_CellUV_TwoValue.Text = cellUvTwoValue.ToString();
                tB_CellUV_TwoRestoreValue.Text = cellUvTwoRestoreValue.ToString();
                tB_CellUV_TwoTime.Text = cellUvTwoTime.ToString();
                tB_CellUV_ThreeValue.Text = cellUvThreeValue.ToString();
                tB_CellUV_ThreeRestoreValue.Text = cellUvThreeRestoreValue.ToString();
                tB_CellUV_ThreeTime.Text = cellUvThreeTime.ToString();

                // Both pack under-voltage levels use the level-two cell trip, with restore 0.5
                // higher. batNum 16 and cell 2700: 16×2750 = 44000 gives "44.0", with restore
                // "44.5".
                tB_SumUV_OneValue.Text = (batNum * (cellUvOneValue + 50) / 100 / 10d).ToString("f1");
                tB_SumUV_TwoValue.Text = (batNum * (cellUvTwoValue + 50) / 100 / 10d).ToString("f1");
                tB_SumUV_TwoRestoreValue.Text = ((batNum * (cellUvTwoValue + 50) + 500) / 100 / 10d).ToString("f1");
                tB_SumUV_TwoTime.Text = sumUvTwoTime.ToString();
                tB_SumUV_ThreeValue.Text = (batNum * (cellUvTwoValue + 50) / 100 / 10d).ToString("f1");
                tB_SumUV_ThreeRestoreValue.Text = ((batNum * (cellUvTwoValue + 50) + 500) / 100 / 10d).ToString("f1");
                tB_SumUV_ThreeTime.Text = sumUvThreeTime.ToString();

                // The charge current multiples are 1.05, 1.1 and 1.5, so ratedCurrent 100 gives
                // 105, 110 and 150. The chgOc locals are not read for these boards.
                tB_ChgOC_OneValue.Text = (ratedCurrent * 1.05).ToString();
                tB_ChgOC_TwoValue.Text = (ratedCurrent * 1.1).ToString();
                tB_ChgOC_TwoTime.Text = chgOcTwoTime.ToString();
                tB_ChgOC_ThreeValue.Text = (ratedCurrent * 1.5).ToString();
                tB_ChgOC_ThreeTime.Text = chgOcThreeTime.ToString();

                // Discharge uses the same multiples as charge.
                tB_DisOC_OneValue.Text = (ratedCurrent * 1.05).ToString();
                tB_DisOC_TwoValue.Text = (ratedCurrent * 1.1).ToString();
                tB_DisOC_TwoTime.Text = disOcTwoTime.ToString();
                tB_DisOC_ThreeValue.Text = (ratedCurrent * 1.5).ToString();
                tB_DisOC_ThreeTime.Text = disOcThreeTime.ToString();

                // Charge over-temperature trips at 55 and 60, with both restores at 55.
                tB_ChgOT_OneValue.Text = 55.ToString();
                tB_ChgOT_TwoValue.Text = 60.ToString();
                tB_ChgOT_TwoTime.Text = chgOtTwoTime.ToString();
                tB_ChgOT_TwoRestoreValue.Text = 55.ToString();
                tB_ChgOT_ThreeValue.Text = 60.ToString();
                tB_ChgOT_ThreeTime.Text = chgOtThreeTime.ToString();
                tB_ChgOT_ThreeRestoreValue.Text = 55.ToString();

                // The charge under-temperature ladder matches the defaults: 5 and 0, with restore
                // 5.
                tB_ChgUT_OneValue.Text = 5.ToString();
                tB_ChgUT_TwoValue.Text = 0.ToString();
                tB_ChgUT_TwoTime.Text = chgUtTwoTime.ToString();
                tB_ChgUT_TwoRestoreValue.Text = 5.ToString();
                tB_ChgUT_ThreeValue.Text = 0.ToString();
                tB_ChgUT_ThreeTime.Text = chgUtThreeTime.ToString();
                tB_ChgUT_ThreeRestoreValue.Text = 5.ToString();

                // Discharge over-temperature trips at 60 and 65, with restore 60.
                tB_DisOT_OneValue.Text = 60.ToString();
                tB_DisOT_TwoValue.Text = 65.ToString();
                tB_DisOT_TwoTime.Text = disOtTwoTime.ToString();
                tB_DisOT_TwoRestoreValue.Text = 60.ToString();
                tB_DisOT_ThreeValue.Text = 65.ToString();
                tB_DisOT_ThreeTime.Text = disOtThreeTime.ToString();
                tB_DisOT_ThreeRestoreValue.Text = 60.ToString();

                // Discharge under-temperature trips at -15 and -25, with restore -20.
                tB_DisUT_OneValue.Text = (-15).ToString();
                tB_DisUT_TwoValue.Text = (-25).ToString();
                tB_DisUT_TwoTime.Text = disUtTwoTime.ToString();
                tB_DisUT_TwoRestoreValue.Text = (-20).ToString();
                tB_DisUT_ThreeValue.Text = (-25).ToString();
                tB_DisUT_ThreeTime.Text = disUtThreeTime.ToString();
                tB_DisUT_ThreeRestoreValue.Text = (-20).ToString();

                tB_BalanceStartV.Text = balanceStartV.ToString();
                tB_BalanceStartDiffV.Text = balanceStartDiffV.ToString();

                // Cell-difference trips are lower than on other boards: 300 and 500, with restores
                // 450.
                tB_DiffV_OneValue.Text = 300.ToString();
                tB_DiffV_TwoValue.Text = 500.ToString();
                tB_DiffV_TwoTime.Text = 1000.ToString();
                tB_DiffV_TwoRestoreValue.Text = 450.ToString();
                tB_DiffV_ThreeValue.Text = 500.ToString();
                tB_DiffV_ThreeTime.Text = 1000.ToString();
                tB_DiffV_ThreeRestoreValue.Text = 450.ToString();

                // Temperature-difference level two restores at 12 and level three at 10.
                tB_DiffT_OneValue.Text = 10.ToString();
                tB_DiffT_TwoValue.Text = 15.ToString();
                tB_DiffT_TwoTime.Text = 1000.ToString();
                tB_DiffT_TwoRestoreValue.Text = 12.ToString();
                tB_DiffT_ThreeValue.Text = 15.ToString();
                tB_DiffT_ThreeTime.Text = 1000.ToString();
                tB_DiffT_ThreeRestoreValue.Text = 10.ToString();

                tB_SocLowOne.Text = 20.ToString();
                tB_SocLowTwo.Text = 10.ToString();
                tB_SocLowTwoTime.Text = 1000.ToString();
                tB_SocLowTwoRestore.Text = 15.ToString();
                tB_SocLowThree.Text = 5.ToString();
                tB_SocLowThreeTime.Text = 500.ToString();
                tB_SocLowThreeRestore.Text = 10.ToString();

                // The MOS trips are 95 and 100, but both restores drop to 65, far below the trips.
                tB_MosTempHighOne.Text = 95.ToString();
                tB_MosTempHighTwo.Text = 100.ToString();
                tB_MosTempHighTwoTime.Text = 1000.ToString();
                tB_MosTempHighTwoRestore.Text = 65.ToString();
                tB_MosTempHighThree.Text = 100.ToString();
                tB_MosTempHighThreeTime.Text = 1000.ToString();
                tB_MosTempHighThreeRestore.Text = 65.ToString();

                // Board temperature trips at 65 and 70, with both restores at 65.
                tB_BoardTempHighOne.Text = 65.ToString();
                tB_BoardTempHighTwo.Text = 70.ToString();
                tB_BoardTempHighTwoTime.Text = 1000.ToString();
                tB_BoardTempHighTwoRestore.Text = 65.ToString();
                tB_BoardTempHighThree.Text = 70.ToString();
                tB_BoardTempHighThreeTime.Text = 1000.ToString();
                tB_BoardTempHighThreeRestore.Text = 65.ToString();
            }
        }

    }
}
