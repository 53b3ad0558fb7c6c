using System;
using System.Windows.Forms;
using PCMaster.Common;

namespace PCMaster
{
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// Fills the parameter fields with defaults for the chosen chemistry, cell count, rated
        /// current and board model, then keeps those choices in Main_Product_PublicValue.
        /// </summary>
        public void QuickSet(string pcbTypeName, int pcbType, int bmsType, int batType, int batNum, int ratedCurrent)
        {
            // Dispatch follows FrmMain.m_bmsType, not the bmsType argument. The argument is only
            // recorded below. If neither type matches, no field is filled but the values are still
            // recorded.
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                QuickSet_BMS_TYPE_01(pcbTypeName, pcbType, batType, batNum, ratedCurrent);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                QuickSet_BMS_TYPE_02(pcbTypeName, pcbType, batType, batNum, ratedCurrent);
            }
            // Runs after the fill and whatever the outcome, so the flag and stored choices reflect
            // the request even when nothing was filled.
            Main_Product_PublicValue.M_P_Value_updataflag = 1;
            Main_Product_PublicValue.M_P_Value_pcbType = pcbType;
            Main_Product_PublicValue.M_P_Value_bmsType = bmsType;
            Main_Product_PublicValue.M_P_Value_batType = batType;
            Main_Product_PublicValue.M_P_Value_batNum = batNum;
            Main_Product_PublicValue.M_P_Value_ratedCurrent = ratedCurrent;
        }

        /// <summary>
        /// Builds defaults in layers, each overriding the one before. First the initial values,
        /// then the chemistry table (batType 0, 1 or 2). Next the pcbType adjustment, then the
        /// TK/TM/TS/TH overrides, then the L2/L3 overrides. Finally the fields are written, and
        /// later write blocks overwrite the general ones for those models.
        /// </summary>
        public void QuickSet_BMS_TYPE_01(string pcbTypeName, int pcbType, int batType, int batNum, int ratedCurrent)
        {
            // These starting values match the batType 0 table. They are only defaults, because
            // every batType that reaches the field writes passes through one of the three tables.
            int num = 3650;
            int num2 = 3750;
            int num3 = 3650;
            double num4 = 1000.0;
            int num5 = 3800;
            int num6 = 3700;
            double num7 = 500.0;
            int num8 = 2300;
            int num9 = 2200;
            int num10 = 2300;
            double num11 = 1000.0;
            int num12 = 2100;
            int num13 = 2200;
            double num14 = 500.0;
            double num15 = 3.65;
            double num16 = 3.75;
            double num17 = 3.65;
            double num18 = 1000.0;
            double num19 = 3.8;
            double num20 = 3.7;
            double num21 = 500.0;
            double num22 = 2.3;
            double num23 = 2.2;
            double num24 = 2.3;
            double num25 = 1000.0;
            double num26 = 2.1;
            double num27 = 2.2;
            double num28 = 500.0;
            int num29 = 2700;
            int num30 = 3000;
            int num31 = 3445;
            int num32 = 3000;
            double num33 = 3.4;
            double num34 = 0.02;
            double num35 = 1000.0;
            double num36 = 500.0;
            double num37 = 1000.0;
            double num38 = 500.0;
            double num39 = 1000.0;
            double num40 = 500.0;
            double num41 = 1000.0;
            double num42 = 500.0;
            double num43 = 1000.0;
            double num44 = 500.0;
            double num45 = 1000.0;
            double num46 = 500.0;
            // Over-current limits scale with ratedCurrent as 1.2x, 1.5x and 2.0x, for charge and
            // discharge alike. Example: ratedCurrent 100 gives 120, 150 and 200.
            double num47 = (double)ratedCurrent * 1.2;
            double num48 = (double)ratedCurrent * 1.5;
            double num49 = (double)ratedCurrent * 2.0;
            double num50 = (double)ratedCurrent * 1.2;
            double num51 = (double)ratedCurrent * 1.5;
            double num52 = (double)ratedCurrent * 2.0;
            int num53 = ratedCurrent * 10;
            int num54 = 320;
            // Stored before the chemistry check, so an unknown batType still changes it.
            BatNumSetDefaultParameters = batNum;
            if (batType == 0)
            {
                num = 3650;
                num2 = 3750;
                num3 = 3650;
                num4 = 1000.0;
                num5 = 3800;
                num6 = 3700;
                num7 = 500.0;
                num8 = 2300;
                num9 = 2200;
                num10 = 2300;
                num11 = 1000.0;
                num12 = 2100;
                num13 = 2200;
                num14 = 500.0;
                num15 = 3.65;
                num16 = 3.75;
                num17 = 3.65;
                num18 = 1000.0;
                num19 = 3.8;
                num20 = 3.7;
                num21 = 500.0;
                num22 = 2.3;
                num23 = 2.2;
                num24 = 2.3;
                num25 = 1000.0;
                num26 = 2.1;
                num27 = 2.2;
                num28 = 500.0;
                num29 = 2700;
                num30 = 3000;
                num31 = 3445;
                num32 = 3000;
                num33 = 3.4;
                num34 = 0.02;
            }
            else if (batType == 1)
            {
                num = 4150;
                num2 = 4250;
                num3 = 4150;
                num4 = 1000.0;
                num5 = 4300;
                num6 = 4200;
                num7 = 500.0;
                num8 = 2800;
                num9 = 2700;
                num10 = 2800;
                num11 = 1000.0;
                num12 = 2600;
                num13 = 2700;
                num14 = 500.0;
                num15 = 4.15;
                num16 = 4.25;
                num17 = 4.15;
                num18 = 1000.0;
                num19 = 4.3;
                num20 = 4.2;
                num21 = 500.0;
                num22 = 2.8;
                num23 = 2.7;
                num24 = 2.8;
                num25 = 1000.0;
                num26 = 2.6;
                num27 = 2.7;
                num28 = 500.0;
                num29 = 2900;
                num30 = 3000;
                num31 = 4100;
                num32 = 3000;
                num33 = 3.9;
                num34 = 0.05;
            }
            else if (batType == 2)
            {
                num = 2650;
                num2 = 2750;
                num3 = 2700;
                num4 = 1000.0;
                num5 = 2850;
                num6 = 2800;
                num7 = 500.0;
                num8 = 1900;
                num9 = 1800;
                num10 = 1850;
                num11 = 5000.0;
                num12 = 1700;
                num13 = 1750;
                num14 = 3000.0;
                num15 = 2.75;
                num16 = 2.85;
                num17 = 2.75;
                num18 = 1000.0;
                num19 = 4.3;
                num20 = 4.2;
                num21 = 500.0;
                num22 = 1.8;
                num23 = 1.7;
                num24 = 1.8;
                num25 = 5000.0;
                num26 = 2.6;
                num27 = 2.7;
                num28 = 3000.0;
                num29 = 1900;
                num30 = 3000;
                num31 = 2600;
                num32 = 3000;
                num33 = 2.4;
                num34 = 0.02;
            }
            else
            {
                // An unrecognised batType leaves every field untouched. BatNumSetDefaultParameters
                // was already updated above, and QuickSet still records all of the caller's values
                // afterwards.
                return;
            }
            // Board types 0 to 3 get longer level-two and level-three over-current delays (2000
            // and 1000 instead of 1000 and 500). The TK/TM/TS/TH block sets the same values again,
            // and L2/L3 resets them to 1000.
            if (pcbType == 0 || pcbType == 1 || pcbType == 2 || pcbType == 3)
            {
                num35 = 2000.0;
                num36 = 1000.0;
                num37 = 2000.0;
                num38 = 1000.0;
            }
            // By this point batType is 0, 1 or 2, because any other value has already returned.
            // The batType check therefore holds for every board name listed.
            if ((pcbTypeName == "TK" || pcbTypeName == "TM" || pcbTypeName == "TS" || pcbTypeName == "TH") && batType >= 0)
            {
                Console.WriteLine(batType + "==================== batType");
                if (batType == 0)
                {
                    num = 3550;
                    num2 = 3600;
                    num3 = 3550;
                    num4 = 1000.0;
                    num5 = 3800;
                    num6 = 3700;
                    num7 = 500.0;
                    num8 = 2650;
                    num9 = 2600;
                    num10 = 2650;
                    num11 = 1000.0;
                    num12 = 2100;
                    num13 = 2200;
                    num14 = 500.0;
                    num18 = 1000.0;
                    num21 = 500.0;
                    // For TK/TM/TS/TH the pack under-voltage delays become 5000 and 3000 for every
                    // chemistry, longer than the over-voltage delays of 1000 and 500.
                    num25 = 5000.0;
                    num28 = 3000.0;
                }
                if (batType == 1)
                {
                    num = 4100;
                    num2 = 4200;
                    num3 = 4100;
                    num4 = 1000.0;
                    num5 = 4300;
                    num6 = 4200;
                    num7 = 500.0;
                    num8 = 2850;
                    num9 = 2820;
                    num10 = 2850;
                    num11 = 1000.0;
                    num12 = 2600;
                    num13 = 2700;
                    num14 = 500.0;
                    num18 = 1000.0;
                    num21 = 500.0;
                    num25 = 5000.0;
                    num28 = 3000.0;
                }
                if (batType == 2)
                {
                    num = 2650;
                    num2 = 2700;
                    num3 = 2650;
                    num4 = 1000.0;
                    num5 = 2850;
                    num6 = 2800;
                    num7 = 500.0;
                    num8 = 1850;
                    num9 = 1800;
                    num10 = 1850;
                    num11 = 5000.0;
                    num12 = 1700;
                    num13 = 1750;
                    num14 = 3000.0;
                    num18 = 1000.0;
                    num21 = 500.0;
                    num25 = 5000.0;
                    num28 = 3000.0;
                }
                num49 = (double)ratedCurrent * 2.0;
                num52 = (double)ratedCurrent * 2.0;
                num35 = 2000.0;
                num36 = 1000.0;
                num37 = 2000.0;
                num38 = 1000.0;
                num39 = 1000.0;
                num40 = 500.0;
                num41 = 1000.0;
                num42 = 500.0;
                num43 = 1000.0;
                num44 = 500.0;
                num45 = 1000.0;
                num46 = 500.0;
                // num53 depends on the board: 3x rated current for TK/TM/TS and 7x for TH.
                // Otherwise it keeps its 10x start, or 1000/2000 for L2/L3.
                if (pcbTypeName == "TK" || pcbTypeName == "TM" || pcbTypeName == "TS")
                {
                    num53 = ratedCurrent * 3;
                }
                if (pcbTypeName == "TH")
                {
                    num53 = ratedCurrent * 7;
                }
                num54 = 50;
                // Inside this block the following check always passes, so the balance start ends
                // at 2.0 with 0.01 difference for these boards.
                num33 = 3.0;
                num34 = 0.01;
                if (pcbTypeName == "TK" || pcbTypeName == "TM" || pcbTypeName == "TS" || pcbTypeName == "TH")
                {
                    num33 = 2.0;
                    num34 = 0.01;
                }
            }
            // L2 and L3 never match the TK/TM/TS/TH names, so only one of the two override sets
            // applies to a given board.
            switch (pcbTypeName)
            {
            case "L2":
            case "L3":
                // Always true once the chemistry check has passed. L2/L3 per-cell limits are
                // therefore fixed and do not depend on chemistry.
                if (batType >= 0)
                {
                    Console.WriteLine(batType + "==================== batType");
                    num = 3600;
                    num2 = 3650;
                    num3 = 3500;
                    num4 = 1000.0;
                    num5 = 3650;
                    num6 = 3500;
                    num7 = 1000.0;
                    num8 = 2800;
                    num9 = 2700;
                    num10 = 2900;
                    num11 = 1000.0;
                    num12 = 2700;
                    num13 = 2900;
                    num14 = 1000.0;
                    num15 = 27.6;
                    num16 = 28.0;
                    num17 = 27.5;
                    num18 = 1000.0;
                    num19 = 28.0;
                    num20 = 27.5;
                    num21 = 1000.0;
                    num22 = 26.0;
                    num23 = 25.2;
                    num24 = 25.7;
                    num25 = 1000.0;
                    num26 = 25.2;
                    num27 = 25.7;
                    num28 = 1000.0;
                    // L2/L3 restores the general balance settings of 3.4 and 0.02, whatever the
                    // chemistry.
                    num33 = 3.4;
                    num34 = 0.02;
                    // L2/L3 uses 1000 for all four over-current delays, replacing any pcbType 0 to
                    // 3 value.
                    num35 = 1000.0;
                    num36 = 1000.0;
                    num37 = 1000.0;
                    num38 = 1000.0;
                    if (pcbTypeName == "L2")
                    {
                        num53 = 1000;
                    }
                    if (pcbTypeName == "L3")
                    {
                        num53 = 2000;
                    }
                    num54 = 300;
                }
                break;
            }
            // General field write for every board. The model-specific blocks below overwrite parts
            // of it, so they must stay after this.
            tB_CellOV_OneValue.Text = num.ToString();
            tB_CellOV_TwoValue.Text = num2.ToString();
            tB_CellOV_TwoRestoreValue.Text = num3.ToString();
            tB_CellOV_TwoTime.Text = num4.ToString();
            tB_CellOV_ThreeValue.Text = num5.ToString();
            tB_CellOV_ThreeRestoreValue.Text = num6.ToString();
            tB_CellOV_ThreeTime.Text = num7.ToString();
            // Pack limits come from the per-cell value times batNum, less 50 per cell, then
            // divided by 1000 to one decimal. The integer division by 100 drops the remainder
            // before the final /10.0, so the result is truncated, not rounded. Example: batNum 3,
            // value 2700 gives 3*2650 = 7950, then 79, shown as "7.9" rather than 7.95.
            tB_SumOV_OneValue.Text = ((double)(batNum * (num - 50) / 100) / 10.0).ToString("f1");
            tB_SumOV_TwoValue.Text = ((double)(batNum * (num2 - 50) / 100) / 10.0).ToString("f1");
            tB_SumOV_TwoRestoreValue.Text = ((double)(batNum * (num3 - 50) / 100) / 10.0).ToString("f1");
            tB_SumOV_TwoTime.Text = num18.ToString();
            tB_SumOV_ThreeValue.Text = ((double)(batNum * (num5 - 50) / 100) / 10.0).ToString("f1");
            tB_SumOV_ThreeRestoreValue.Text = ((double)(batNum * (num6 - 50) / 100) / 10.0).ToString("f1");
            tB_SumOV_ThreeTime.Text = num21.ToString();
            tB_CellUV_OneValue.Text = num8.ToString();
            tB_CellUV_TwoValue.Text = num9.ToString();
            tB_CellUV_TwoRestoreValue.Text = num10.ToString();
            tB_CellUV_TwoTime.Text = num11.ToString();
            tB_CellUV_ThreeValue.Text = num12.ToString();
            tB_CellUV_ThreeRestoreValue.Text = num13.ToString();
            tB_CellUV_ThreeTime.Text = num14.ToString();
            // Pack under-voltage limits add 50 per cell instead of subtracting it, then use the
            // same truncating divide. Example: batNum 16, value 2300 gives 16*2350 = 37600, then
            // 376, shown as "37.6".
            tB_SumUV_OneValue.Text = ((double)(batNum * (num8 + 50) / 100) / 10.0).ToString("f1");
            tB_SumUV_TwoValue.Text = ((double)(batNum * (num9 + 50) / 100) / 10.0).ToString("f1");
            tB_SumUV_TwoRestoreValue.Text = ((double)(batNum * (num10 + 50) / 100) / 10.0).ToString("f1");
            tB_SumUV_TwoTime.Text = num25.ToString();
            tB_SumUV_ThreeValue.Text = ((double)(batNum * (num12 + 50) / 100) / 10.0).ToString("f1");
            tB_SumUV_ThreeRestoreValue.Text = ((double)(batNum * (num13 + 50) / 100) / 10.0).ToString("f1");
            tB_SumUV_ThreeTime.Text = num28.ToString();
            // Charge and discharge current limits are written as plain double.ToString(), with no
            // fixed number of decimals, unlike the "f1" voltage fields.
            tB_ChgOC_OneValue.Text = num47.ToString();
            tB_ChgOC_TwoValue.Text = num48.ToString();
            tB_ChgOC_TwoTime.Text = num35.ToString();
            tB_ChgOC_ThreeValue.Text = num49.ToString();
            tB_ChgOC_ThreeTime.Text = num36.ToString();
            tB_DisOC_OneValue.Text = num50.ToString();
            tB_DisOC_TwoValue.Text = num51.ToString();
            tB_DisOC_TwoTime.Text = num37.ToString();
            tB_DisOC_ThreeValue.Text = num52.ToString();
            tB_DisOC_ThreeTime.Text = num38.ToString();
            // Temperature, imbalance, charge-level and MOS/board temperature values in this
            // section are the same for every chemistry. Only their delays come from variables.
            tB_ChgOT_OneValue.Text = 60.ToString();
            tB_ChgOT_TwoValue.Text = 65.ToString();
            tB_ChgOT_TwoTime.Text = num39.ToString();
            tB_ChgOT_TwoRestoreValue.Text = 60.ToString();
            tB_ChgOT_ThreeValue.Text = 75.ToString();
            tB_ChgOT_ThreeTime.Text = num40.ToString();
            tB_ChgOT_ThreeRestoreValue.Text = 65.ToString();
            tB_ChgUT_OneValue.Text = (-30).ToString();
            tB_ChgUT_TwoValue.Text = (-35).ToString();
            tB_ChgUT_TwoTime.Text = num41.ToString();
            tB_ChgUT_TwoRestoreValue.Text = (-30).ToString();
            tB_ChgUT_ThreeValue.Text = (-40).ToString();
            tB_ChgUT_ThreeTime.Text = num42.ToString();
            tB_ChgUT_ThreeRestoreValue.Text = (-35).ToString();
            tB_DisOT_OneValue.Text = 65.ToString();
            tB_DisOT_TwoValue.Text = 70.ToString();
            tB_DisOT_TwoTime.Text = num43.ToString();
            tB_DisOT_TwoRestoreValue.Text = 65.ToString();
            tB_DisOT_ThreeValue.Text = 75.ToString();
            tB_DisOT_ThreeTime.Text = num44.ToString();
            tB_DisOT_ThreeRestoreValue.Text = 70.ToString();
            tB_DisUT_OneValue.Text = (-30).ToString();
            tB_DisUT_TwoValue.Text = (-35).ToString();
            tB_DisUT_TwoTime.Text = num45.ToString();
            tB_DisUT_TwoRestoreValue.Text = (-30).ToString();
            tB_DisUT_ThreeValue.Text = (-40).ToString();
            tB_DisUT_ThreeTime.Text = num46.ToString();
            tB_DisUT_ThreeRestoreValue.Text = (-35).ToString();
            tB_ShortCurrValue.Text = "";
            tB_ShortCurrTime.Text = "";
            // num33 and num34 hold the balance start value and start difference, chosen by
            // chemistry and then by board model.
            tB_BalanceStartV.Text = num33.ToString();
            tB_BalanceStartDiffV.Text = num34.ToString();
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
            tB_SocLowOne.Text = 20.ToString();
            tB_SocLowTwo.Text = 10.ToString();
            tB_SocLowTwoTime.Text = 1000.ToString();
            tB_SocLowTwoRestore.Text = 15.ToString();
            tB_SocLowThree.Text = 5.ToString();
            tB_SocLowThreeTime.Text = 500.ToString();
            tB_SocLowThreeRestore.Text = 10.ToString();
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
            // TK/TM/TS/TH overrides for the general values above. They use narrower charge and
            // discharge under-temperature limits (-10/-20) and lower charge-level thresholds (10
            // and 3). This block must run after the general block or its values would be replaced.
            if (pcbTypeName == "TK" || pcbTypeName == "TM" || pcbTypeName == "TS" || pcbTypeName == "TH")
            {
                tB_ChgOT_OneValue.Text = 55.ToString();
                tB_ChgOT_TwoValue.Text = 65.ToString();
                tB_ChgOT_TwoTime.Text = num39.ToString();
                tB_ChgOT_TwoRestoreValue.Text = 60.ToString();
                tB_ChgOT_ThreeValue.Text = 75.ToString();
                tB_ChgOT_ThreeTime.Text = num40.ToString();
                tB_ChgOT_ThreeRestoreValue.Text = 65.ToString();
                // Charge under-temperature for these boards is -10 at level one and -20 at level
                // two, while level three stays at -40.
                tB_ChgUT_OneValue.Text = (-10).ToString();
                tB_ChgUT_TwoValue.Text = (-20).ToString();
                tB_ChgUT_TwoTime.Text = num41.ToString();
                tB_ChgUT_TwoRestoreValue.Text = (-15).ToString();
                tB_ChgUT_ThreeValue.Text = (-40).ToString();
                tB_ChgUT_ThreeTime.Text = num42.ToString();
                tB_ChgUT_ThreeRestoreValue.Text = (-35).ToString();
                tB_DisOT_OneValue.Text = 65.ToString();
                tB_DisOT_TwoValue.Text = 70.ToString();
                tB_DisOT_TwoTime.Text = num43.ToString();
                tB_DisOT_TwoRestoreValue.Text = 65.ToString();
                tB_DisOT_ThreeValue.Text = 75.ToString();
                tB_DisOT_ThreeTime.Text = num44.ToString();
                tB_DisOT_ThreeRestoreValue.Text = 70.ToString();
                tB_DisUT_OneValue.Text = (-10).ToString();
                tB_DisUT_TwoValue.Text = (-20).ToString();
                tB_DisUT_TwoTime.Text = num45.ToString();
                tB_DisUT_TwoRestoreValue.Text = (-10).ToString();
                tB_DisUT_ThreeValue.Text = (-40).ToString();
                tB_DisUT_ThreeTime.Text = num46.ToString();
                tB_DisUT_ThreeRestoreValue.Text = (-35).ToString();
                tB_DiffV_OneValue.Text = 500.ToString();
                tB_DiffV_TwoValue.Text = 800.ToString();
                tB_DiffV_TwoTime.Text = 1000.ToString();
                // The only imbalance difference from the general set is the level-two restore
                // value, 700 instead of 500.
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
                // Level two and level three share the value 3 here, and both restore at 15.
                tB_SocLowOne.Text = 10.ToString();
                tB_SocLowTwo.Text = 3.ToString();
                tB_SocLowTwoTime.Text = 1000.ToString();
                tB_SocLowTwoRestore.Text = 15.ToString();
                tB_SocLowThree.Text = 3.ToString();
                tB_SocLowThreeTime.Text = 500.ToString();
                tB_SocLowThreeRestore.Text = 15.ToString();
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
            // override changes num29 to num32. L2/L3 boards therefore keep chemistry-dependent
            // values here.
            tB_Soc0Volt.Text = num29.ToString();
            tB_Soc0Time.Text = num30.ToString();
            tB_Soc100Volt.Text = num31.ToString();
            tB_Soc100Time.Text = num32.ToString();
            // L2/L3 rewrites almost every field written above. Its pack voltages follow different
            // rules, and its current limits are recomputed as 1.05x, 1.1x and 1.5x rated current
            // rather than taken from num47 to num52.
            if (pcbTypeName == "L2" || pcbTypeName == "L3")
            {
                tB_CellOV_OneValue.Text = num.ToString();
                tB_CellOV_TwoValue.Text = num2.ToString();
                tB_CellOV_TwoRestoreValue.Text = num3.ToString();
                tB_CellOV_TwoTime.Text = num4.ToString();
                tB_CellOV_ThreeValue.Text = num5.ToString();
                tB_CellOV_ThreeRestoreValue.Text = num6.ToString();
                tB_CellOV_ThreeTime.Text = num7.ToString();
                tB_SumOV_OneValue.Text = ((double)(batNum * (num - 50) / 100) / 10.0).ToString("f1");
                tB_SumOV_TwoValue.Text = ((double)(batNum * (num2 - 50) / 100) / 10.0).ToString("f1");
                // For L2/L3 both pack restore values come from the level-two trip value (num2),
                // not from num3 or num6. Level-two restore sits 1000 below the trip and
                // level-three restore 500 below, before scaling. Example: batNum 8, num2 3600
                // gives 8*3550 = 28400. Less 1000 is 27400, shown as "27.4" against a trip of
                // "28.4".
                tB_SumOV_TwoRestoreValue.Text = ((double)((batNum * (num2 - 50) - 1000) / 100) / 10.0).ToString("f1");
                tB_SumOV_TwoTime.Text = num18.ToString();
                // L2/L3 level-three pack over-voltage reuses num2, so it equals the level-two
                // value, and num5 is not used here.
                tB_SumOV_ThreeValue.Text = ((double)(batNum * (num2 - 50) / 100) / 10.0).ToString("f1");
                tB_SumOV_ThreeRestoreValue.Text = ((double)((batNum * (num2 - 50) - 500) / 100) / 10.0).ToString("f1");
                tB_SumOV_ThreeTime.Text = num21.ToString();
                tB_CellUV_OneValue.Text = num8.ToString();
                tB_CellUV_TwoValue.Text = num9.ToString();
                tB_CellUV_TwoRestoreValue.Text = num10.ToString();
                tB_CellUV_TwoTime.Text = num11.ToString();
                tB_CellUV_ThreeValue.Text = num12.ToString();
                tB_CellUV_ThreeRestoreValue.Text = num13.ToString();
                tB_CellUV_ThreeTime.Text = num14.ToString();
                tB_SumUV_OneValue.Text = ((double)(batNum * (num8 + 50) / 100) / 10.0).ToString("f1");
                tB_SumUV_TwoValue.Text = ((double)(batNum * (num9 + 50) / 100) / 10.0).ToString("f1");
                // L2/L3 pack under-voltage restores sit 500 above the level-two under-voltage trip
                // (num9). Example: batNum 8, num9 2700 gives 8*2750 = 22000. Plus 500 is 22500,
                // shown as "22.5" against "22.0".
                tB_SumUV_TwoRestoreValue.Text = ((double)((batNum * (num9 + 50) + 500) / 100) / 10.0).ToString("f1");
                tB_SumUV_TwoTime.Text = num25.ToString();
                // L2/L3 level-three pack under-voltage reuses num9 and ignores num12.
                tB_SumUV_ThreeValue.Text = ((double)(batNum * (num9 + 50) / 100) / 10.0).ToString("f1");
                tB_SumUV_ThreeRestoreValue.Text = ((double)((batNum * (num9 + 50) + 500) / 100) / 10.0).ToString("f1");
                tB_SumUV_ThreeTime.Text = num28.ToString();
                // Example: ratedCurrent 100 gives 105, 110 and 150 for both charge and discharge.
                tB_ChgOC_OneValue.Text = ((double)ratedCurrent * 1.05).ToString();
                tB_ChgOC_TwoValue.Text = ((double)ratedCurrent * 1.1).ToString();
                tB_ChgOC_TwoTime.Text = num35.ToString();
                tB_ChgOC_ThreeValue.Text = ((double)ratedCurrent * 1.5).ToString();
                tB_ChgOC_ThreeTime.Text = num36.ToString();
                tB_DisOC_OneValue.Text = ((double)ratedCurrent * 1.05).ToString();
                tB_DisOC_TwoValue.Text = ((double)ratedCurrent * 1.1).ToString();
                tB_DisOC_TwoTime.Text = num37.ToString();
                tB_DisOC_ThreeValue.Text = ((double)ratedCurrent * 1.5).ToString();
                tB_DisOC_ThreeTime.Text = num38.ToString();
                tB_ChgOT_OneValue.Text = 55.ToString();
                tB_ChgOT_TwoValue.Text = 60.ToString();
                tB_ChgOT_TwoTime.Text = num39.ToString();
                tB_ChgOT_TwoRestoreValue.Text = 55.ToString();
                tB_ChgOT_ThreeValue.Text = 60.ToString();
                tB_ChgOT_ThreeTime.Text = num40.ToString();
                tB_ChgOT_ThreeRestoreValue.Text = 55.ToString();
                // Charge under-temperature for L2/L3 sits above zero: trip at 5 and 0, restore at
                // 5.
                tB_ChgUT_OneValue.Text = 5.ToString();
                tB_ChgUT_TwoValue.Text = 0.ToString();
                tB_ChgUT_TwoTime.Text = num41.ToString();
                tB_ChgUT_TwoRestoreValue.Text = 5.ToString();
                tB_ChgUT_ThreeValue.Text = 0.ToString();
                tB_ChgUT_ThreeTime.Text = num42.ToString();
                tB_ChgUT_ThreeRestoreValue.Text = 5.ToString();
                tB_DisOT_OneValue.Text = 60.ToString();
                tB_DisOT_TwoValue.Text = 65.ToString();
                tB_DisOT_TwoTime.Text = num43.ToString();
                tB_DisOT_TwoRestoreValue.Text = 60.ToString();
                tB_DisOT_ThreeValue.Text = 65.ToString();
                tB_DisOT_ThreeTime.Text = num44.ToString();
                tB_DisOT_ThreeRestoreValue.Text = 60.ToString();
                tB_DisUT_OneValue.Text = (-15).ToString();
                tB_DisUT_TwoValue.Text = (-25).ToString();
                tB_DisUT_TwoTime.Text = num45.ToString();
                tB_DisUT_TwoRestoreValue.Text = (-20).ToString();
                tB_DisUT_ThreeValue.Text = (-25).ToString();
                tB_DisUT_ThreeTime.Text = num46.ToString();
                tB_DisUT_ThreeRestoreValue.Text = (-20).ToString();
                tB_BalanceStartV.Text = num33.ToString();
                tB_BalanceStartDiffV.Text = num34.ToString();
                // L2/L3 imbalance limits are tighter (300/500), and the level-two and level-three
                // trips are equal at 500.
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
                // MOS over-temperature for L2/L3 trips at 95 and 100 but restores at 65, a much
                // wider gap than the 5-degree gap used for other boards.
                tB_MosTempHighOne.Text = 95.ToString();
                tB_MosTempHighTwo.Text = 100.ToString();
                tB_MosTempHighTwoTime.Text = 1000.ToString();
                tB_MosTempHighTwoRestore.Text = 65.ToString();
                tB_MosTempHighThree.Text = 100.ToString();
                tB_MosTempHighThreeTime.Text = 1000.ToString();
                tB_MosTempHighThreeRestore.Text = 65.ToString();
                // Board over-temperature for L2/L3 trips at 65 and 70 and restores at 65, lower
                // than the 90 to 110 range used elsewhere.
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
