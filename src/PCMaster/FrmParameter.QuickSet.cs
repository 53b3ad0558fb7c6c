/*
 * Fills the parameter form's protection-threshold text boxes with preset values chosen from
 * battery type, board model and rated current, then records those choices in shared product
 * values. QuickSet picks a per-BMS routine from FrmMain.m_bmsType and afterwards stores its own
 * arguments in Main_Product_PublicValue with the update flag set. QuickSet_BMS_TYPE_01 works in
 * stages on local variables: defaults, a batType table, a pcbType timing tweak, then board-name
 * overrides, and finally writes to the text boxes. Each stage overwrites the one before it, so the
 * order of stages decides which value a box ends with.
 */
using System;
using System.Windows.Forms;
using PCMaster.Common;

namespace PCMaster
{
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// Entry point for applying a preset. The form is filled only by the routine matched to
        /// FrmMain.m_bmsType. The bmsType argument is not used to choose that routine; it is only
        /// stored. The shared values below are written on every call, even when no routine matches
        /// or the routine returns early.
        /// </summary>
        public void QuickSet(string pcbTypeName, int pcbType, int bmsType, int batType, int batNum, int ratedCurrent)
        {
            // Dispatch reads the global BMS type, not the bmsType parameter. If FrmMain.m_bmsType
            // matches neither constant, no text box changes.
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                QuickSet_BMS_TYPE_01(pcbTypeName, pcbType, batType, batNum, ratedCurrent);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                QuickSet_BMS_TYPE_02(pcbTypeName, pcbType, batType, batNum, ratedCurrent);
            }
            // Runs after the form update and regardless of its outcome. Other code can read the
            // flag value 1 together with the preset that was requested, whether or not the form
            // accepted it.
            Main_Product_PublicValue.M_P_Value_updataflag = 1;
            Main_Product_PublicValue.M_P_Value_pcbType = pcbType;
            Main_Product_PublicValue.M_P_Value_bmsType = bmsType;
            Main_Product_PublicValue.M_P_Value_batType = batType;
            Main_Product_PublicValue.M_P_Value_batNum = batNum;
            Main_Product_PublicValue.M_P_Value_ratedCurrent = ratedCurrent;
        }

        /// <summary>
        /// Works out every threshold in locals first and writes the text boxes at the end. batType
        /// must be 0, 1 or 2, or the method returns before touching the form. pcbTypeName selects
        /// the TK/TM/TS/TH or L2/L3 overrides, and pcbType only affects the overcurrent delay
        /// times. Voltages are plain integers, delays are doubles, and the current limits are
        /// doubles derived from ratedCurrent.
        /// </summary>
        public void QuickSet_BMS_TYPE_01(string pcbTypeName, int pcbType, int batType, int batNum, int ratedCurrent)
        {
            // These starting values equal the batType 0 branch below, so that branch leaves them
            // unchanged. The sum* locals hold pack-level figures, but the pack text boxes are
            // later computed from the cell values and batNum. Only the sum*Time locals reach the
            // form.
            int cellOvOneValue = 3650;
            int cellOvTwoValue = 3750;
            int cellOvTwoRestoreValue = 3650;
            double cellOvTwoTime = 1000.0;
            int cellOvThreeValue = 3800;
            int cellOvThreeRestoreValue = 3700;
            double cellOvThreeTime = 500.0;
            int cellUvOneValue = 2300;
            int cellUvTwoValue = 2200;
            int cellUvTwoRestoreValue = 2300;
            double cellUvTwoTime = 1000.0;
            int cellUvThreeValue = 2100;
            int cellUvThreeRestoreValue = 2200;
            double cellUvThreeTime = 500.0;
            double sumOvOneValue = 3.65;
            double sumOvTwoValue = 3.75;
            double sumOvTwoRestoreValue = 3.65;
            double sumOvTwoTime = 1000.0;
            double sumOvThreeValue = 3.8;
            double sumOvThreeRestoreValue = 3.7;
            double sumOvThreeTime = 500.0;
            double sumUvOneValue = 2.3;
            double sumUvTwoValue = 2.2;
            double sumUvTwoRestoreValue = 2.3;
            double sumUvTwoTime = 1000.0;
            double sumUvThreeValue = 2.1;
            double sumUvThreeRestoreValue = 2.2;
            double sumUvThreeTime = 500.0;
            int socZeroVolt = 2700;
            int socZeroTime = 3000;
            int socFullVolt = 3445;
            int socFullTime = 3000;
            double balanceStartV = 3.4;
            double balanceStartDiffV = 0.02;
            double chgOcTwoTime = 1000.0;
            double chgOcThreeTime = 500.0;
            double disOcTwoTime = 1000.0;
            double disOcThreeTime = 500.0;
            double chgOtTwoTime = 1000.0;
            double chgOtThreeTime = 500.0;
            double chgUtTwoTime = 1000.0;
            double chgUtThreeTime = 500.0;
            double disOtTwoTime = 1000.0;
            double disOtThreeTime = 500.0;
            double disUtTwoTime = 1000.0;
            double disUtThreeTime = 500.0;
            // Overcurrent trips scale with ratedCurrent at 1.2, 1.5 and 2.0 times. For example,
            // ratedCurrent 100 gives 120, 150 and 200 before formatting. The L2/L3 write-out at
            // the end replaces these with its own multipliers.
            double chgOcOneValue = ratedCurrent * 1.2;
            double chgOcTwoValue = ratedCurrent * 1.5;
            double chgOcThreeValue = ratedCurrent * 2.0;
            double disOcOneValue = ratedCurrent * 1.2;
            double disOcTwoValue = ratedCurrent * 1.5;
            double disOcThreeValue = ratedCurrent * 2.0;
            // Integer product, ten times rated current. TK/TM/TS/TH later change it to 3x or 7x,
            // and L2/L3 to a fixed 1000 or 2000.
            int shortCurrValue = ratedCurrent * 10;
            int shortCurrTime = 320;
            // Stored before batType is validated, so the cell count is kept even when an unknown
            // batType makes the method return without filling the form.
            BatNumSetDefaultParameters = batNum;
            // First override stage, keyed only on batType. Each branch sets all the cell and pack
            // voltage thresholds, their delays, the charge-level calibration points and the
            // balance settings.
            if (batType == 0)
            {
                cellOvOneValue = 3650;
                cellOvTwoValue = 3750;
                cellOvTwoRestoreValue = 3650;
                cellOvTwoTime = 1000.0;
                cellOvThreeValue = 3800;
                cellOvThreeRestoreValue = 3700;
                cellOvThreeTime = 500.0;
                cellUvOneValue = 2300;
                cellUvTwoValue = 2200;
                cellUvTwoRestoreValue = 2300;
                cellUvTwoTime = 1000.0;
                cellUvThreeValue = 2100;
                cellUvThreeRestoreValue = 2200;
                cellUvThreeTime = 500.0;
                sumOvOneValue = 3.65;
                sumOvTwoValue = 3.75;
                sumOvTwoRestoreValue = 3.65;
                sumOvTwoTime = 1000.0;
                sumOvThreeValue = 3.8;
                sumOvThreeRestoreValue = 3.7;
                sumOvThreeTime = 500.0;
                sumUvOneValue = 2.3;
                sumUvTwoValue = 2.2;
                sumUvTwoRestoreValue = 2.3;
                sumUvTwoTime = 1000.0;
                sumUvThreeValue = 2.1;
                sumUvThreeRestoreValue = 2.2;
                sumUvThreeTime = 500.0;
                socZeroVolt = 2700;
                socZeroTime = 3000;
                socFullVolt = 3445;
                socFullTime = 3000;
                balanceStartV = 3.4;
                balanceStartDiffV = 0.02;
            }
            else if (batType == 1)
            {
                // batType 1 raises every voltage threshold compared with batType 0. For example,
                // level-one cell over-voltage goes from 3650 to 4150 and level-one under-voltage
                // from 2300 to 2800.
                cellOvOneValue = 4150;
                cellOvTwoValue = 4250;
                cellOvTwoRestoreValue = 4150;
                cellOvTwoTime = 1000.0;
                cellOvThreeValue = 4300;
                cellOvThreeRestoreValue = 4200;
                cellOvThreeTime = 500.0;
                cellUvOneValue = 2800;
                cellUvTwoValue = 2700;
                cellUvTwoRestoreValue = 2800;
                cellUvTwoTime = 1000.0;
                cellUvThreeValue = 2600;
                cellUvThreeRestoreValue = 2700;
                cellUvThreeTime = 500.0;
                sumOvOneValue = 4.15;
                sumOvTwoValue = 4.25;
                sumOvTwoRestoreValue = 4.15;
                sumOvTwoTime = 1000.0;
                sumOvThreeValue = 4.3;
                sumOvThreeRestoreValue = 4.2;
                sumOvThreeTime = 500.0;
                sumUvOneValue = 2.8;
                sumUvTwoValue = 2.7;
                sumUvTwoRestoreValue = 2.8;
                sumUvTwoTime = 1000.0;
                sumUvThreeValue = 2.6;
                sumUvThreeRestoreValue = 2.7;
                sumUvThreeTime = 500.0;
                socZeroVolt = 2900;
                socZeroTime = 3000;
                socFullVolt = 4100;
                socFullTime = 3000;
                balanceStartV = 3.9;
                balanceStartDiffV = 0.05;
            }
            else if (batType == 2)
            {
                // batType 2 has the lowest thresholds and the only longer under-voltage delays in
                // the table, 5000 and 3000 instead of 1000 and 500.
                cellOvOneValue = 2650;
                cellOvTwoValue = 2750;
                cellOvTwoRestoreValue = 2700;
                cellOvTwoTime = 1000.0;
                cellOvThreeValue = 2850;
                cellOvThreeRestoreValue = 2800;
                cellOvThreeTime = 500.0;
                cellUvOneValue = 1900;
                cellUvTwoValue = 1800;
                cellUvTwoRestoreValue = 1850;
                cellUvTwoTime = 5000.0;
                cellUvThreeValue = 1700;
                cellUvThreeRestoreValue = 1750;
                cellUvThreeTime = 3000.0;
                sumOvOneValue = 2.75;
                sumOvTwoValue = 2.85;
                sumOvTwoRestoreValue = 2.75;
                sumOvTwoTime = 1000.0;
                sumOvThreeValue = 4.3;
                sumOvThreeRestoreValue = 4.2;
                sumOvThreeTime = 500.0;
                sumUvOneValue = 1.8;
                sumUvTwoValue = 1.7;
                sumUvTwoRestoreValue = 1.8;
                sumUvTwoTime = 5000.0;
                sumUvThreeValue = 2.6;
                sumUvThreeRestoreValue = 2.7;
                sumUvThreeTime = 3000.0;
                socZeroVolt = 1900;
                socZeroTime = 3000;
                socFullVolt = 2600;
                socFullTime = 3000;
                balanceStartV = 2.4;
                balanceStartDiffV = 0.02;
            }
            else
            {
                // Any batType other than 0, 1 or 2 leaves the form untouched. QuickSet still
                // records the request in the shared product values afterwards.
                return;
            }
            // pcbType 0 to 3 doubles the level-two and level-three overcurrent delays, to 2000 and
            // 1000. The TK/TM/TS/TH stage sets these same values again, and L2/L3 resets them to
            // 1000. So this step only decides the result for other board names.
            if (pcbType == 0 || pcbType == 1 || pcbType == 2 || pcbType == 3)
            {
                chgOcTwoTime = 2000.0;
                chgOcThreeTime = 1000.0;
                disOcTwoTime = 2000.0;
                disOcThreeTime = 1000.0;
            }
            // Only batType 0, 1 or 2 gets this far, so the batType test is always true. The block
            // runs for these four board names alone. It cannot overlap the L2/L3 case below
            // because pcbTypeName has a single value.
            if ((pcbTypeName == "TK" || pcbTypeName == "TM" || pcbTypeName == "TS" || pcbTypeName == "TH") && batType >= 0)
            {
                // Console trace of the chemistry index; it does not affect any value.
                Console.WriteLine(batType + "==================== batType");
                if (batType == 0)
                {
                    // Board-specific cell thresholds for batType 0. Over-voltage level one drops
                    // to 3550 and under-voltage level one rises to 2650. The sum*Value locals keep
                    // their chemistry values, because the pack boxes are computed from these cell
                    // values.
                    cellOvOneValue = 3550;
                    cellOvTwoValue = 3600;
                    cellOvTwoRestoreValue = 3550;
                    cellOvTwoTime = 1000.0;
                    cellOvThreeValue = 3800;
                    cellOvThreeRestoreValue = 3700;
                    cellOvThreeTime = 500.0;
                    cellUvOneValue = 2650;
                    cellUvTwoValue = 2600;
                    cellUvTwoRestoreValue = 2650;
                    cellUvTwoTime = 1000.0;
                    cellUvThreeValue = 2100;
                    cellUvThreeRestoreValue = 2200;
                    cellUvThreeTime = 500.0;
                    sumOvTwoTime = 1000.0;
                    sumOvThreeTime = 500.0;
                    // For these boards the pack under-voltage delays lengthen to 5000 and 3000 for
                    // every batType, not just batType 2.
                    sumUvTwoTime = 5000.0;
                    sumUvThreeTime = 3000.0;
                }
                if (batType == 1)
                {
                    // batType 1 on these boards. The level-two under-voltage trip of 2820 is only
                    // 30 below level one. After the pack formula's truncation, that gap can vanish
                    // for small cell counts.
                    cellOvOneValue = 4100;
                    cellOvTwoValue = 4200;
                    cellOvTwoRestoreValue = 4100;
                    cellOvTwoTime = 1000.0;
                    cellOvThreeValue = 4300;
                    cellOvThreeRestoreValue = 4200;
                    cellOvThreeTime = 500.0;
                    cellUvOneValue = 2850;
                    cellUvTwoValue = 2820;
                    cellUvTwoRestoreValue = 2850;
                    cellUvTwoTime = 1000.0;
                    cellUvThreeValue = 2600;
                    cellUvThreeRestoreValue = 2700;
                    cellUvThreeTime = 500.0;
                    sumOvTwoTime = 1000.0;
                    sumOvThreeTime = 500.0;
                    sumUvTwoTime = 5000.0;
                    sumUvThreeTime = 3000.0;
                }
                if (batType == 2)
                {
                    // batType 2 on these boards mostly keeps the chemistry table. Level-two
                    // over-voltage and its restore, and level-one under-voltage, are lowered.
                    cellOvOneValue = 2650;
                    cellOvTwoValue = 2700;
                    cellOvTwoRestoreValue = 2650;
                    cellOvTwoTime = 1000.0;
                    cellOvThreeValue = 2850;
                    cellOvThreeRestoreValue = 2800;
                    cellOvThreeTime = 500.0;
                    cellUvOneValue = 1850;
                    cellUvTwoValue = 1800;
                    cellUvTwoRestoreValue = 1850;
                    cellUvTwoTime = 5000.0;
                    cellUvThreeValue = 1700;
                    cellUvThreeRestoreValue = 1750;
                    cellUvThreeTime = 3000.0;
                    sumOvTwoTime = 1000.0;
                    sumOvThreeTime = 500.0;
                    sumUvTwoTime = 5000.0;
                    sumUvThreeTime = 3000.0;
                }
                // Recomputes the same 2x multiple set at the start. The level-one and level-two
                // charge and discharge trips keep their 1.2x and 1.5x values.
                chgOcThreeValue = ratedCurrent * 2.0;
                disOcThreeValue = ratedCurrent * 2.0;
                chgOcTwoTime = 2000.0;
                chgOcThreeTime = 1000.0;
                disOcTwoTime = 2000.0;
                disOcThreeTime = 1000.0;
                chgOtTwoTime = 1000.0;
                chgOtThreeTime = 500.0;
                chgUtTwoTime = 1000.0;
                chgUtThreeTime = 500.0;
                disOtTwoTime = 1000.0;
                disOtThreeTime = 500.0;
                disUtTwoTime = 1000.0;
                disUtThreeTime = 500.0;
                // shortCurrValue depends on the board: 3x rated current for TK/TM/TS and 7x for TH.
                // Otherwise it keeps its 10x start, or 1000/2000 for L2/L3.
                if (pcbTypeName == "TK" || pcbTypeName == "TM" || pcbTypeName == "TS")
                {
                    // For example, ratedCurrent 100 gives 300 here, and 700 for TH.
                    shortCurrValue = ratedCurrent * 3;
                }
                if (pcbTypeName == "TH")
                {
                    shortCurrValue = ratedCurrent * 7;
                }
                // Applies to all four board names and replaces the initial value of 320.
                shortCurrTime = 50;
                // The inner test repeats the outer condition, so it always runs here. Balance
                // start therefore ends at 2.0 with a 0.01 difference for every TK/TM/TS/TH preset,
                // whatever the batType.
                balanceStartV = 3.0;
                balanceStartDiffV = 0.01;
                if (pcbTypeName == "TK" || pcbTypeName == "TM" || pcbTypeName == "TS" || pcbTypeName == "TH")
                {
                    balanceStartV = 2.0;
                    balanceStartDiffV = 0.01;
                }
            }
            // Second board-name override, for L2 and L3 only. It uses the same values for all
            // three batTypes.
            switch (pcbTypeName)
            {
            case "L2":
            case "L3":
                // This test is always true here, since unknown batTypes have already returned.
                if (batType >= 0)
                {
                    Console.WriteLine(batType + "==================== batType");
                    cellOvOneValue = 3600;
                    cellOvTwoValue = 3650;
                    cellOvTwoRestoreValue = 3500;
                    // For L2/L3 the level-three trips, restores and delays equal level two. The
                    // level-three boxes therefore repeat the level-two settings.
                    cellOvTwoTime = 1000.0;
                    cellOvThreeValue = 3650;
                    cellOvThreeRestoreValue = 3500;
                    cellOvThreeTime = 1000.0;
                    cellUvOneValue = 2800;
                    cellUvTwoValue = 2700;
                    cellUvTwoRestoreValue = 2900;
                    cellUvTwoTime = 1000.0;
                    cellUvThreeValue = 2700;
                    cellUvThreeRestoreValue = 2900;
                    cellUvThreeTime = 1000.0;
                    sumOvOneValue = 27.6;
                    sumOvTwoValue = 28.0;
                    sumOvTwoRestoreValue = 27.5;
                    sumOvTwoTime = 1000.0;
                    sumOvThreeValue = 28.0;
                    sumOvThreeRestoreValue = 27.5;
                    sumOvThreeTime = 1000.0;
                    sumUvOneValue = 26.0;
                    sumUvTwoValue = 25.2;
                    sumUvTwoRestoreValue = 25.7;
                    sumUvTwoTime = 1000.0;
                    sumUvThreeValue = 25.2;
                    sumUvThreeRestoreValue = 25.7;
                    sumUvThreeTime = 1000.0;
                    balanceStartV = 3.4;
                    balanceStartDiffV = 0.02;
                    // Sets all four overcurrent delays to 1000. This replaces any pcbType 0 to 3
                    // lengthening.
                    chgOcTwoTime = 1000.0;
                    chgOcThreeTime = 1000.0;
                    disOcTwoTime = 1000.0;
                    disOcThreeTime = 1000.0;
                    if (pcbTypeName == "L2")
                    {
                        // Fixed short-circuit values that do not scale with ratedCurrent.
                        shortCurrValue = 1000;
                    }
                    if (pcbTypeName == "L3")
                    {
                        shortCurrValue = 2000;
                    }
                    shortCurrTime = 300;
                }
                break;
            }
            // Write-out stage. Cell thresholds go straight into the boxes. Later blocks for
            // TK/TM/TS/TH and L2/L3 overwrite some of these boxes again.
            tB_CellOV_OneValue.Text = cellOvOneValue.ToString();
            tB_CellOV_TwoValue.Text = cellOvTwoValue.ToString();
            tB_CellOV_TwoRestoreValue.Text = cellOvTwoRestoreValue.ToString();
            tB_CellOV_TwoTime.Text = cellOvTwoTime.ToString();
            tB_CellOV_ThreeValue.Text = cellOvThreeValue.ToString();
            tB_CellOV_ThreeRestoreValue.Text = cellOvThreeRestoreValue.ToString();
            tB_CellOV_ThreeTime.Text = cellOvThreeTime.ToString();
            // Pack value = batNum times (cell trip minus 50), truncated by integer division by
            // 100, then divided by 10.0 to show one decimal. Example: batNum 16, cellOvOneValue
            // 3650 gives 16*3600 = 57600, 576 after truncation, shown as "57.6". Over-voltage
            // subtracts 50 per cell and under-voltage adds 50, so the pack trips sit inside the
            // per-cell ones.
            tB_SumOV_OneValue.Text = ((batNum * (cellOvOneValue - 50) / 100) / 10.0).ToString("f1");
            tB_SumOV_TwoValue.Text = ((batNum * (cellOvTwoValue - 50) / 100) / 10.0).ToString("f1");
            tB_SumOV_TwoRestoreValue.Text = ((batNum * (cellOvTwoRestoreValue - 50) / 100) / 10.0).ToString("f1");
            // Pack delays come from the sum*Time locals, which the chemistry and board stages set
            // on their own.
            tB_SumOV_TwoTime.Text = sumOvTwoTime.ToString();
            tB_SumOV_ThreeValue.Text = ((batNum * (cellOvThreeValue - 50) / 100) / 10.0).ToString("f1");
            tB_SumOV_ThreeRestoreValue.Text = ((batNum * (cellOvThreeRestoreValue - 50) / 100) / 10.0).ToString("f1");
            tB_SumOV_ThreeTime.Text = sumOvThreeTime.ToString();
            tB_CellUV_OneValue.Text = cellUvOneValue.ToString();
            tB_CellUV_TwoValue.Text = cellUvTwoValue.ToString();
            tB_CellUV_TwoRestoreValue.Text = cellUvTwoRestoreValue.ToString();
            tB_CellUV_TwoTime.Text = cellUvTwoTime.ToString();
            tB_CellUV_ThreeValue.Text = cellUvThreeValue.ToString();
            tB_CellUV_ThreeRestoreValue.Text = cellUvThreeRestoreValue.ToString();
            tB_CellUV_ThreeTime.Text = cellUvThreeTime.ToString();
            // Under-voltage adds 50 per cell. Example: batNum 3, cellUvTwoValue 2820 gives 3*2870
            // = 8610, truncated to 86, shown as "8.6". The last 10 is lost to integer division.
            tB_SumUV_OneValue.Text = ((batNum * (cellUvOneValue + 50) / 100) / 10.0).ToString("f1");
            tB_SumUV_TwoValue.Text = ((batNum * (cellUvTwoValue + 50) / 100) / 10.0).ToString("f1");
            tB_SumUV_TwoRestoreValue.Text = ((batNum * (cellUvTwoRestoreValue + 50) / 100) / 10.0).ToString("f1");
            tB_SumUV_TwoTime.Text = sumUvTwoTime.ToString();
            tB_SumUV_ThreeValue.Text = ((batNum * (cellUvThreeValue + 50) / 100) / 10.0).ToString("f1");
            tB_SumUV_ThreeRestoreValue.Text = ((batNum * (cellUvThreeRestoreValue + 50) / 100) / 10.0).ToString("f1");
            tB_SumUV_ThreeTime.Text = sumUvThreeTime.ToString();
            // Doubles converted with default ToString, so a fractional product such as 1.2 times
            // an odd ratedCurrent shows decimals.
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
            // Temperature thresholds are constants, the same for every batType and pcbType. Only
            // the board-name blocks that follow change them.
            tB_ChgOT_OneValue.Text = 60.ToString();
            tB_ChgOT_TwoValue.Text = 65.ToString();
            tB_ChgOT_TwoTime.Text = chgOtTwoTime.ToString();
            tB_ChgOT_TwoRestoreValue.Text = 60.ToString();
            tB_ChgOT_ThreeValue.Text = 75.ToString();
            tB_ChgOT_ThreeTime.Text = chgOtThreeTime.ToString();
            tB_ChgOT_ThreeRestoreValue.Text = 65.ToString();
            // Negative literals need parentheses so that ToString is called on the negative
            // number, not the result negated.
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
            tB_ShortCurrValue.Text = "";
            tB_ShortCurrTime.Text = "";
            // balanceStartV and balanceStartDiffV hold the balance start value and start difference, chosen by
            // chemistry and then by board model.
            tB_BalanceStartV.Text = balanceStartV.ToString();
            tB_BalanceStartDiffV.Text = balanceStartDiffV.ToString();
            // Cell-difference and temperature-difference limits are constants shared by all
            // presets, apart from the board-name rewrites below.
            tB_DiffV_OneValue.Text = 500.ToString();
            tB_DiffV_TwoValue.Text = 800.ToString();
            tB_DiffV_TwoTime.Text = 1000.ToString();
            tB_DiffV_TwoRestoreValue.Text = 500.ToString();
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
            // Level-one charge-level alarm 20, level-two 10 with restore 15, level-three 5 with
            // restore 10. Each restore sits above its trip.
            tB_SocLowOne.Text = 20.ToString();
            tB_SocLowTwo.Text = 10.ToString();
            tB_SocLowTwoTime.Text = 1000.ToString();
            tB_SocLowTwoRestore.Text = 15.ToString();
            tB_SocLowThree.Text = 5.ToString();
            tB_SocLowThreeTime.Text = 500.ToString();
            tB_SocLowThreeRestore.Text = 10.ToString();
            // The MOS and board temperature defaults match each other, with restores 5 below each
            // trip.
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
            // Rewrites the temperature and alarm boxes for TK/TM/TS/TH. Most values match the
            // defaults above. The differences are charge over-temperature level one (55), warmer
            // under-temperature trips, a level-two cell-difference restore of 700, and lower
            // charge-level alarms.
            if (pcbTypeName == "TK" || pcbTypeName == "TM" || pcbTypeName == "TS" || pcbTypeName == "TH")
            {
                tB_ChgOT_OneValue.Text = 55.ToString();
                tB_ChgOT_TwoValue.Text = 65.ToString();
                tB_ChgOT_TwoTime.Text = chgOtTwoTime.ToString();
                tB_ChgOT_TwoRestoreValue.Text = 60.ToString();
                tB_ChgOT_ThreeValue.Text = 75.ToString();
                tB_ChgOT_ThreeTime.Text = chgOtThreeTime.ToString();
                tB_ChgOT_ThreeRestoreValue.Text = 65.ToString();
                // Charge under-temperature moves from -30/-35 to -10/-20 for levels one and two.
                // Level three stays at -40.
                tB_ChgUT_OneValue.Text = (-10).ToString();
                tB_ChgUT_TwoValue.Text = (-20).ToString();
                tB_ChgUT_TwoTime.Text = chgUtTwoTime.ToString();
                tB_ChgUT_TwoRestoreValue.Text = (-15).ToString();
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
                // The discharge under-temperature level-two restore is -10, equal to level one,
                // unlike the -15 used for charging.
                tB_DisUT_OneValue.Text = (-10).ToString();
                tB_DisUT_TwoValue.Text = (-20).ToString();
                tB_DisUT_TwoTime.Text = disUtTwoTime.ToString();
                tB_DisUT_TwoRestoreValue.Text = (-10).ToString();
                tB_DisUT_ThreeValue.Text = (-40).ToString();
                tB_DisUT_ThreeTime.Text = disUtThreeTime.ToString();
                tB_DisUT_ThreeRestoreValue.Text = (-35).ToString();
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
                // Level-one alarm 10, levels two and three at 3, each restoring at 15.
                tB_SocLowOne.Text = 10.ToString();
                tB_SocLowTwo.Text = 3.ToString();
                tB_SocLowTwoTime.Text = 1000.ToString();
                tB_SocLowTwoRestore.Text = 15.ToString();
                tB_SocLowThree.Text = 3.ToString();
                tB_SocLowThreeTime.Text = 500.ToString();
                tB_SocLowThreeRestore.Text = 15.ToString();
                // Identical to the defaults. These lines only restate them for these boards.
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
            // Charge-level calibration points come only from the chemistry table, since no board
            // override changes socZeroVolt to socFullTime. L2/L3 boards therefore keep chemistry-dependent
            // values here.
            tB_Soc0Volt.Text = socZeroVolt.ToString();
            tB_Soc0Time.Text = socZeroTime.ToString();
            tB_Soc100Volt.Text = socFullVolt.ToString();
            tB_Soc100Time.Text = socFullTime.ToString();
            // L2/L3 rewrites almost every field written above. Its pack voltages follow different
            // rules, and its current limits are recomputed as 1.05x, 1.1x and 1.5x rated current
            // rather than taken from chgOcOneValue to disOcThreeValue.
            if (pcbTypeName == "L2" || pcbTypeName == "L3")
            {
                // Last stage, for L2/L3 only, so its writes are final. Cell boxes receive the
                // L2/L3 values already in the locals, which the first write-out also used.
                tB_CellOV_OneValue.Text = cellOvOneValue.ToString();
                tB_CellOV_TwoValue.Text = cellOvTwoValue.ToString();
                tB_CellOV_TwoRestoreValue.Text = cellOvTwoRestoreValue.ToString();
                tB_CellOV_TwoTime.Text = cellOvTwoTime.ToString();
                tB_CellOV_ThreeValue.Text = cellOvThreeValue.ToString();
                tB_CellOV_ThreeRestoreValue.Text = cellOvThreeRestoreValue.ToString();
                tB_CellOV_ThreeTime.Text = cellOvThreeTime.ToString();
                // Example: batNum 8, cellOvOneValue 3600 gives 8*3550 = 28400, shown as "28.4".
                tB_SumOV_OneValue.Text = ((batNum * (cellOvOneValue - 50) / 100) / 10.0).ToString("f1");
                tB_SumOV_TwoValue.Text = ((batNum * (cellOvTwoValue - 50) / 100) / 10.0).ToString("f1");
                // For L2/L3 both pack restore values come from the level-two trip value (cellOvTwoValue),
                // not from cellOvTwoRestoreValue or cellOvThreeRestoreValue. Level-two restore sits 1000 below the trip and
                // level-three restore 500 below, before scaling. Example: batNum 8, cellOvTwoValue 3600
                // gives 8*3550 = 28400. Less 1000 is 27400, shown as "27.4" against a trip of
                // "28.4".
                tB_SumOV_TwoRestoreValue.Text = (((batNum * (cellOvTwoValue - 50) - 1000) / 100) / 10.0).ToString("f1");
                tB_SumOV_TwoTime.Text = sumOvTwoTime.ToString();
                // L2/L3 level-three pack over-voltage reuses cellOvTwoValue, so it equals the level-two
                // value, and cellOvThreeValue is not used here.
                tB_SumOV_ThreeValue.Text = ((batNum * (cellOvTwoValue - 50) / 100) / 10.0).ToString("f1");
                tB_SumOV_ThreeRestoreValue.Text = (((batNum * (cellOvTwoValue - 50) - 500) / 100) / 10.0).ToString("f1");
                tB_SumOV_ThreeTime.Text = sumOvThreeTime.ToString();
                // L2/L3 under-voltage restores are 2900, above both the 2800 and 2700 trips.
                tB_CellUV_OneValue.Text = cellUvOneValue.ToString();
                tB_CellUV_TwoValue.Text = cellUvTwoValue.ToString();
                tB_CellUV_TwoRestoreValue.Text = cellUvTwoRestoreValue.ToString();
                tB_CellUV_TwoTime.Text = cellUvTwoTime.ToString();
                tB_CellUV_ThreeValue.Text = cellUvThreeValue.ToString();
                tB_CellUV_ThreeRestoreValue.Text = cellUvThreeRestoreValue.ToString();
                tB_CellUV_ThreeTime.Text = cellUvThreeTime.ToString();
                // Example: batNum 8, cellUvOneValue 2800 gives 8*2850 = 22800, shown as "22.8".
                tB_SumUV_OneValue.Text = ((batNum * (cellUvOneValue + 50) / 100) / 10.0).ToString("f1");
                tB_SumUV_TwoValue.Text = ((batNum * (cellUvTwoValue + 50) / 100) / 10.0).ToString("f1");
                // L2/L3 pack under-voltage restores sit 500 above the level-two under-voltage trip
                // (cellUvTwoValue). Example: batNum 8, cellUvTwoValue 2700 gives 8*2750 = 22000. Plus 500 is 22500,
                // shown as "22.5" against "22.0".
                tB_SumUV_TwoRestoreValue.Text = (((batNum * (cellUvTwoValue + 50) + 500) / 100) / 10.0).ToString("f1");
                tB_SumUV_TwoTime.Text = sumUvTwoTime.ToString();
                // L2/L3 level-three pack under-voltage reuses cellUvTwoValue and ignores cellUvThreeValue.
                tB_SumUV_ThreeValue.Text = ((batNum * (cellUvTwoValue + 50) / 100) / 10.0).ToString("f1");
                tB_SumUV_ThreeRestoreValue.Text = (((batNum * (cellUvTwoValue + 50) + 500) / 100) / 10.0).ToString("f1");
                tB_SumUV_ThreeTime.Text = sumUvThreeTime.ToString();
                // L2/L3 current trips are computed inline at 1.05x, 1.1x and 1.5x rated current.
                // For example, ratedCurrent 200 gives 210, 220 and 300 before formatting. The
                // level-two and level-three delays are both 1000 from the switch.
                tB_ChgOC_OneValue.Text = (ratedCurrent * 1.05).ToString();
                tB_ChgOC_TwoValue.Text = (ratedCurrent * 1.1).ToString();
                tB_ChgOC_TwoTime.Text = chgOcTwoTime.ToString();
                tB_ChgOC_ThreeValue.Text = (ratedCurrent * 1.5).ToString();
                tB_ChgOC_ThreeTime.Text = chgOcThreeTime.ToString();
                tB_DisOC_OneValue.Text = (ratedCurrent * 1.05).ToString();
                tB_DisOC_TwoValue.Text = (ratedCurrent * 1.1).ToString();
                tB_DisOC_TwoTime.Text = disOcTwoTime.ToString();
                tB_DisOC_ThreeValue.Text = (ratedCurrent * 1.5).ToString();
                tB_DisOC_ThreeTime.Text = disOcThreeTime.ToString();
                // L2/L3 temperature limits: each level-three trip equals level two, and each
                // restore equals level one.
                tB_ChgOT_OneValue.Text = 55.ToString();
                tB_ChgOT_TwoValue.Text = 60.ToString();
                tB_ChgOT_TwoTime.Text = chgOtTwoTime.ToString();
                tB_ChgOT_TwoRestoreValue.Text = 55.ToString();
                tB_ChgOT_ThreeValue.Text = 60.ToString();
                tB_ChgOT_ThreeTime.Text = chgOtThreeTime.ToString();
                tB_ChgOT_ThreeRestoreValue.Text = 55.ToString();
                // Charge under-temperature trips are positive here, 5 and 0, with restore 5.
                tB_ChgUT_OneValue.Text = 5.ToString();
                tB_ChgUT_TwoValue.Text = 0.ToString();
                tB_ChgUT_TwoTime.Text = chgUtTwoTime.ToString();
                tB_ChgUT_TwoRestoreValue.Text = 5.ToString();
                tB_ChgUT_ThreeValue.Text = 0.ToString();
                tB_ChgUT_ThreeTime.Text = chgUtThreeTime.ToString();
                tB_ChgUT_ThreeRestoreValue.Text = 5.ToString();
                tB_DisOT_OneValue.Text = 60.ToString();
                tB_DisOT_TwoValue.Text = 65.ToString();
                tB_DisOT_TwoTime.Text = disOtTwoTime.ToString();
                tB_DisOT_TwoRestoreValue.Text = 60.ToString();
                tB_DisOT_ThreeValue.Text = 65.ToString();
                tB_DisOT_ThreeTime.Text = disOtThreeTime.ToString();
                tB_DisOT_ThreeRestoreValue.Text = 60.ToString();
                tB_DisUT_OneValue.Text = (-15).ToString();
                tB_DisUT_TwoValue.Text = (-25).ToString();
                tB_DisUT_TwoTime.Text = disUtTwoTime.ToString();
                tB_DisUT_TwoRestoreValue.Text = (-20).ToString();
                tB_DisUT_ThreeValue.Text = (-25).ToString();
                tB_DisUT_ThreeTime.Text = disUtThreeTime.ToString();
                tB_DisUT_ThreeRestoreValue.Text = (-20).ToString();
                // Writes the L2/L3 balance settings again (3.4 and 0.02 from the switch). These
                // match what the first write-out already placed in the boxes.
                tB_BalanceStartV.Text = balanceStartV.ToString();
                tB_BalanceStartDiffV.Text = balanceStartDiffV.ToString();
                // The L2/L3 cell-difference limits are tighter than the defaults: 300 and 500,
                // each restoring at 450.
                tB_DiffV_OneValue.Text = 300.ToString();
                tB_DiffV_TwoValue.Text = 500.ToString();
                tB_DiffV_TwoTime.Text = 1000.ToString();
                tB_DiffV_TwoRestoreValue.Text = 450.ToString();
                tB_DiffV_ThreeValue.Text = 500.ToString();
                tB_DiffV_ThreeTime.Text = 1000.ToString();
                tB_DiffV_ThreeRestoreValue.Text = 450.ToString();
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
                // The MOS restores fall to 65, well below the 100 trip. Board temperature trips at
                // 65 and 70 and restores at 65.
                tB_MosTempHighOne.Text = 95.ToString();
                tB_MosTempHighTwo.Text = 100.ToString();
                tB_MosTempHighTwoTime.Text = 1000.ToString();
                tB_MosTempHighTwoRestore.Text = 65.ToString();
                tB_MosTempHighThree.Text = 100.ToString();
                tB_MosTempHighThreeTime.Text = 1000.ToString();
                tB_MosTempHighThreeRestore.Text = 65.ToString();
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
