/*
 * Fills the product form's parameter text boxes and drop-downs with preset values for one board
 * family, chosen by a numeric board index (0 to 4) and a board name string, together with battery
 * type, cell count and rated current. Every block is a separate if rather than an else-if, so an
 * index block and a name block can both run, and the later one overwrites the controls they share.
 * A first pass picks a ratio coefficient and an interval string from board and current; a second
 * pass writes the controls; a final step forces the limit-module choice for three names. If
 * neither the index nor any listed name matches, the sample resistor box is the only control that
 * changes.
 */
namespace PCMaster
{
    public partial class FrmProduct
    {
        /// <summary>
        /// Writes preset values into the form's controls. pcbType is matched against 0 to 4 and
        /// pcbTypeName against TK, TM, TS, TH, Q3, Q4, L2 and L3, using case-sensitive string
        /// equality, so a null name simply matches nothing. batType goes straight into a ComboBox
        /// SelectedIndex and must be -1 or a valid item index, otherwise WinForms throws
        /// ArgumentOutOfRangeException. batNum drives how the cell count is split across the
        /// sample-voltage boxes, and ratedCurrent selects table rows and, for the TK/TM/TS names,
        /// the model string.
        /// </summary>
        public void QuickSet_BMS_TYPE_02(string pcbTypeName, int pcbType, int batType, int batNum, int ratedCurrent)
        {
            // These start at 0.0 and empty and keep those values when pcbType is outside 0 to 4
            // and the name is none of the listed ones.
            double imRatioCoef = 0.0;
            string hmosInterValue = string.Empty;
            string productModel = string.Empty;
           
            // "f2" formats with the current culture, so on a comma-decimal system this shows
            // "0,05". Every matching block below blanks this box again, so the value remains only
            // when no block matches.
            tB_SampleResistor.Text = 0.05.ToString("f2");

            // M4 table: a rated current of 30 or 40 gives 0.25, and any other current (50, 60 or
            // an unlisted value such as 35) gives 0.2. The interval is "1" in every case.
            if (pcbType == 0)//M4
            {
                if (ratedCurrent == 30)
                {
                    imRatioCoef = 0.25;
                    hmosInterValue = "1";
                }
                else if (ratedCurrent == 40)
                {

                    imRatioCoef = 0.25;
                    hmosInterValue = "1";
                }
                else if (ratedCurrent == 50)
                {

                    imRatioCoef = 0.2;
                    hmosInterValue = "1";
                }
                else if (ratedCurrent == 60)
                {
                    imRatioCoef = 0.2;
                    hmosInterValue = "1";
                }
                else
                {
                    imRatioCoef = 0.2;
                    hmosInterValue = "1";
                }

            }
            // M5 table: 40 gives 0.25, 50 or 60 gives 0.166, and 80, 100, 120 or any other value
            // gives 0.1. The interval is always "1", so an unlisted current such as 70 falls to
            // the 0.1 row.
            if (pcbType == 1)//M5
            {
                if (ratedCurrent == 40)
                {
                    imRatioCoef = 0.25;
                    hmosInterValue = "1";
                }
                else if (ratedCurrent == 50)
                {

                    imRatioCoef = 0.166;
                    hmosInterValue = "1";
                }
                else if (ratedCurrent == 60)
                {
                    imRatioCoef = 0.166;
                    hmosInterValue = "1";
                }
                else if (ratedCurrent == 80)
                {
                    imRatioCoef = 0.1;
                    hmosInterValue = "1";
                }
                else if (ratedCurrent == 100)
                {
                    imRatioCoef = 0.1;
                    hmosInterValue = "1";
                }
                else if (ratedCurrent == 120)
                {
                    imRatioCoef = 0.1;
                    hmosInterValue = "1";
                }
                else
                {
                    imRatioCoef = 0.1;
                    hmosInterValue = "1";
                }

            }
            // T4 uses 0.05 and "2.5" whatever the rated current; the branches on 150 and 200 all
            // write the same pair.
            if (pcbType == 2)//T4
            {
                if (ratedCurrent == 150)
                {
                    imRatioCoef = 0.05;
                    hmosInterValue = "2.5";
                }
                else if (ratedCurrent == 200)
                {
                    imRatioCoef = 0.05;
                    hmosInterValue = "2.5";
                }
                else
                {
                    imRatioCoef = 0.05;
                    hmosInterValue = "2.5";
                }
            }
            // T5 uses 0.055 and "3" for every rated current, including values outside 250, 300 and
            // 400.
            if (pcbType == 3)//T5
            {
                if (ratedCurrent == 250)
                {
                    imRatioCoef = 0.055;
                    hmosInterValue = "3";
                }
                else if (ratedCurrent == 300)
                {
                    imRatioCoef = 0.055;
                    hmosInterValue = "3";
                }
                else if (ratedCurrent == 400)
                {

                    imRatioCoef = 0.055;
                    hmosInterValue = "3";
                }
                else
                {
                    imRatioCoef = 0.055;
                    hmosInterValue = "3";
                }

            }
            // T6 repeats the T5 pair, 0.055 and "3", for every rated current.
            if (pcbType == 4)//T6
            {
                if (ratedCurrent == 250)
                {
                    imRatioCoef = 0.055;
                    hmosInterValue = "3";
                }
                else if (ratedCurrent == 300)
                {
                    imRatioCoef = 0.055;
                    hmosInterValue = "3";
                }
                else if (ratedCurrent == 400)
                {

                    imRatioCoef = 0.055;
                    hmosInterValue = "3";
                }
                else
                {
                    imRatioCoef = 0.055;
                    hmosInterValue = "3";
                }

            }

            // The name checks come after the index tables and overwrite them. For example, pcbType
            // 1 with ratedCurrent 80 first gets 0.1, and if the name is "TK" it ends at 0.166 with
            // interval "1".
            if (pcbTypeName == "TK" || pcbTypeName == "TM" || pcbTypeName == "TS" || pcbTypeName == "TH")
            {
                imRatioCoef = 0.166;
                hmosInterValue = "1";
            }
            // Inside this block the name is one of the two, so Q3 gives 0.05 and Q4 gives 0.075.
            // Both share interval "3".
            if (pcbTypeName == "Q3" || pcbTypeName == "Q4")
            {
                if (pcbTypeName == "Q3")
                    imRatioCoef = 0.05;
                else if (pcbTypeName == "Q4")
                    imRatioCoef = 0.075;
                hmosInterValue = "3";
            }
            // L2 and L3 share interval "2" and differ only in the coefficient, 0.1 against 0.05.
            if (pcbTypeName == "L2")
            {
                imRatioCoef = 0.1;
                hmosInterValue = "2";
            }
            if (pcbTypeName == "L3")
            {
                imRatioCoef = 0.05;
                hmosInterValue = "2";
            }

            // M4 preset: board 1, capacity 30, SOC 50, both Ah totals reset to 0, heating
            // temperatures 0, fan start 47. The sample resistor and current boxes are blanked,
            // which overwrites the value written near the top.
            if (pcbType == 0 )//M4
            {
                tB_BoardNo.Text = "1";
                tB_SampleResistor.Text = "";
                tB_RateCap.Text = "30";
                tB_ActCap.Text = "30";
                tB_ChgTotalAh.Text = "0";
                tB_DisTotalAh.Text = "0";
                tB_WaveCurrent.Text = "";
                // M4 leaves the limit current empty, while the M5, T4, T5 and T6 blocks write "1".
                tb_LimitCurrent.Text = string.Empty;
                tB_SOC.Text = "50";
                tB_HeatStartTemp.Text = "0";
                tB_HeatEndTemp.Text = "0";
                tB_SelfConsumption.Text = "30";
                tB_FanStartTemp.Text = "47";

                // Splits batNum across two voltage-sample groups. Above 24 both are 0. 21 to 24
                // puts 8 in group 2 and the rest in group 1, so 22 gives 14 and 8. 17 to 20 puts 6
                // in group 2, so 18 gives 12 and 6.
                if (batNum > 24)
                {
                   
                        tB_SampleVoltNum1.Text = "0";
                        tB_SampleVoltNum2.Text = "0";
                    
                }
                else if (batNum > 20)
                {

                    tB_SampleVoltNum1.Text = (batNum - 8).ToString();
                    tB_SampleVoltNum2.Text = "8";

                }
                else if (batNum > 16) 
                {
                        tB_SampleVoltNum1.Text = (batNum - 6).ToString();
                        tB_SampleVoltNum2.Text = "6";
                    
                }

                else
                {
                        // 16 or fewer go entirely to group 1; 0 or a negative count is written
                        // unchanged, such as "0" or "-2".
                        tB_SampleVoltNum1.Text = batNum.ToString();
                        tB_SampleVoltNum2.Text = "0";
                    
                }
                tB_SampleVoltNum3.Text = "0";
                tB_SampleTempNum1.Text = "2";
                tB_SampleTempNum2.Text = "0";
                tB_SampleTempNum3.Text = "0";
                // Clearing the selection first discards any item picked earlier, so the displayed
                // value comes from the Text assignment of 3600 that follows.
                cB_SleepTime.SelectedIndex = -1;
                cB_SleepTime.Text = "3600";
                tB_CapFading.Text = "0.1";
                cB_SCProtect.SelectedIndex = 0;
                cB_Cadc.SelectedIndex = 0;
                cB_BuzzerAlarm.SelectedIndex = 0;
                // batType is used directly as the list index, so its value must line up with the
                // order of the battery-type items.
                cB_BatteryType.SelectedIndex = batType;
                cB_KeyControl.SelectedIndex = 0;
                cB_InverterBrand.SelectedIndex = 0;
                cB_InverterProtocol.SelectedIndex = 0;
                cB_CanResControl.SelectedIndex = 0;
                cB_485ResControl.SelectedIndex = 0;
                // This test runs inside the M4 block, where pcbType is always 0, so the limit
                // module always gets index 0 here.
                if(pcbType ==0)
                {
                    cB_LimitModule.SelectedIndex = 0;
                }
                else
                {
                    cB_LimitModule.SelectedIndex = 1;
                }
                
                cB_ActiveBalanceModule.SelectedIndex = 0;
                cB_ParallelModule.SelectedIndex = 0;
                cB_TCprotocol.SelectedIndex = 0;
                cB_TTprotocol.SelectedIndex = 0;
                tB_BattaryPDateYear.Text = "";
                tB_BattaryPDateMonth.Text = "";
                tB_BattaryPDateDay.Text = "";

            }
            // M5 preset: the same values as M4 except that the limit current is "1" and the limit
            // module ends at index 1.
            if (pcbType == 1)//M5
            {
                tB_BoardNo.Text = "1";
                tB_SampleResistor.Text = "";
                tB_RateCap.Text = "30";
                tB_ActCap.Text = "30";
                tB_ChgTotalAh.Text = "0";
                tB_DisTotalAh.Text = "0";
                tB_WaveCurrent.Text = "";
                tb_LimitCurrent.Text = "1";
                tB_SOC.Text = "50";
                tB_HeatStartTemp.Text = "0";
                tB_HeatEndTemp.Text = "0";
                tB_SelfConsumption.Text = "30";
                tB_FanStartTemp.Text = "47";


                // Same four-band split as the M4 block. For example, batNum 24 gives 16 and 8, and
                // batNum 25 gives 0 and 0.
                if (batNum > 24)
                {
                    
                        tB_SampleVoltNum1.Text = "0";
                        tB_SampleVoltNum2.Text = "0";
                    
                }
                else if (batNum > 20)
                {

                    tB_SampleVoltNum1.Text = (batNum - 8).ToString();
                    tB_SampleVoltNum2.Text = "8";

                }
                else if (batNum > 16)
                {
                        tB_SampleVoltNum1.Text = (batNum - 6).ToString();
                        tB_SampleVoltNum2.Text = "6";
                    
                }
                else
                {
                        tB_SampleVoltNum1.Text = batNum.ToString();
                        tB_SampleVoltNum2.Text = "0";
                    
                }
                tB_SampleVoltNum3.Text = "0";
                tB_SampleTempNum1.Text = "2";
                tB_SampleTempNum2.Text = "0";
                tB_SampleTempNum3.Text = "0";
                cB_SleepTime.SelectedIndex = -1;
                cB_SleepTime.Text = "3600";
                tB_CapFading.Text = "0.1";
                cB_SCProtect.SelectedIndex = 0;
                cB_Cadc.SelectedIndex = 0;
                cB_BuzzerAlarm.SelectedIndex = 0;
                cB_BatteryType.SelectedIndex = batType;
                cB_KeyControl.SelectedIndex = 0;
                cB_InverterBrand.SelectedIndex = 0;
                cB_InverterProtocol.SelectedIndex = 0;
                cB_CanResControl.SelectedIndex = 0;
                cB_485ResControl.SelectedIndex = 0;
                // Inside the M5 block pcbType is 1, so this always takes the else branch and sets
                // index 1.
                if (pcbType == 0)
                {
                    cB_LimitModule.SelectedIndex = 0;
                }
                else
                {
                    cB_LimitModule.SelectedIndex = 1;
                }

                cB_ActiveBalanceModule.SelectedIndex = 0;
                cB_ParallelModule.SelectedIndex = 0;
                cB_TCprotocol.SelectedIndex = 0;
                    cB_TTprotocol.SelectedIndex = 0;
                tB_BattaryPDateYear.Text = "";
                tB_BattaryPDateMonth.Text = "";
                tB_BattaryPDateDay.Text = "";

            }
            // T4 preset: identical to the M5 preset, including capacity 30, limit current "1" and
            // limit module index 1.
            if (pcbType == 2)//T4
            {
                tB_BoardNo.Text = "1";
                tB_SampleResistor.Text = "";
                tB_RateCap.Text = "30";
                tB_ActCap.Text = "30";
                tB_ChgTotalAh.Text = "0";
                tB_DisTotalAh.Text = "0";
                tB_WaveCurrent.Text = "";
                tb_LimitCurrent.Text = "1";
                tB_SOC.Text = "50";
                tB_HeatStartTemp.Text = "0";
                tB_HeatEndTemp.Text = "0";
                tB_SelfConsumption.Text = "30";
                tB_FanStartTemp.Text = "47";


                // Same cell split as M4 and M5: above 24 gives zeros, 21 to 24 puts 8 in group 2,
                // 17 to 20 puts 6 in group 2, and otherwise everything goes to group 1.
                if (batNum > 24)
                {
                    
                        tB_SampleVoltNum1.Text = "0";
                        tB_SampleVoltNum2.Text = "0";
                    
                }
                else if (batNum > 20)
                {

                    tB_SampleVoltNum1.Text = (batNum - 8).ToString();
                    tB_SampleVoltNum2.Text = "8";

                }
                else if (batNum > 16)
                {
                        tB_SampleVoltNum1.Text = (batNum - 6).ToString();
                        tB_SampleVoltNum2.Text = "6";
                    
                }
                else
                {
                        tB_SampleVoltNum1.Text = batNum.ToString();
                        tB_SampleVoltNum2.Text = "0";
                    
                }
                tB_SampleVoltNum3.Text = "0";
                tB_SampleTempNum1.Text = "2";
                tB_SampleTempNum2.Text = "0";
                tB_SampleTempNum3.Text = "0";
                cB_SleepTime.SelectedIndex = -1;
                cB_SleepTime.Text = "3600";
                tB_CapFading.Text = "0.1";
                cB_SCProtect.SelectedIndex = 0;
                cB_Cadc.SelectedIndex = 0;
                cB_BuzzerAlarm.SelectedIndex = 0;
                cB_BatteryType.SelectedIndex = batType;
                cB_KeyControl.SelectedIndex = 0;
                cB_InverterBrand.SelectedIndex = 0;
                cB_InverterProtocol.SelectedIndex = 0;
                cB_CanResControl.SelectedIndex = 0;
                cB_485ResControl.SelectedIndex = 0;
                // pcbType is 2 here, so the limit module is set to index 1.
                if (pcbType == 0)
                {
                    cB_LimitModule.SelectedIndex = 0;
                }
                else
                {
                    cB_LimitModule.SelectedIndex = 1;
                }

                cB_ActiveBalanceModule.SelectedIndex = 0;
                cB_ParallelModule.SelectedIndex = 0;
                cB_TCprotocol.SelectedIndex = 0;
                cB_TTprotocol.SelectedIndex = 0;
                tB_BattaryPDateYear.Text = "";
                tB_BattaryPDateMonth.Text = "";
                tB_BattaryPDateDay.Text = "";

            }
            // T5 preset: the same values as T4, with capacity 30 and limit module index 1.
            if (pcbType == 3)//T5
            {
                tB_BoardNo.Text = "1";
                tB_SampleResistor.Text = "";
                tB_RateCap.Text = "30";
                tB_ActCap.Text = "30";
                tB_ChgTotalAh.Text = "0";
                tB_DisTotalAh.Text = "0";
                tB_WaveCurrent.Text = "";
                tb_LimitCurrent.Text = "1";
                tB_SOC.Text = "50";
                tB_HeatStartTemp.Text = "0";
                tB_HeatEndTemp.Text = "0";
                tB_SelfConsumption.Text = "30";
                tB_FanStartTemp.Text = "47";


                if (batNum > 24)
                {
                    
                        tB_SampleVoltNum1.Text = "0";
                        tB_SampleVoltNum2.Text = "0";
                    
                }
                else if (batNum > 20)
                {

                    tB_SampleVoltNum1.Text = (batNum - 8).ToString();
                    tB_SampleVoltNum2.Text = "8";

                }
                else if (batNum > 16)
                {
                        tB_SampleVoltNum1.Text = (batNum - 6).ToString();
                        tB_SampleVoltNum2.Text = "6";
                    
                }
                else
                {
                        tB_SampleVoltNum1.Text = batNum.ToString();
                        tB_SampleVoltNum2.Text = "0";
                    
                }
                tB_SampleVoltNum3.Text = "0";
                tB_SampleTempNum1.Text = "2";
                tB_SampleTempNum2.Text = "0";
                tB_SampleTempNum3.Text = "0";
                cB_SleepTime.SelectedIndex = -1;
                cB_SleepTime.Text = "3600";
                tB_CapFading.Text = "0.1";
                cB_SCProtect.SelectedIndex = 0;
                cB_Cadc.SelectedIndex = 0;
                cB_BuzzerAlarm.SelectedIndex = 0;
                cB_BatteryType.SelectedIndex = batType;
                cB_KeyControl.SelectedIndex = 0;
                cB_InverterBrand.SelectedIndex = 0;
                cB_InverterProtocol.SelectedIndex = 0;
                cB_CanResControl.SelectedIndex = 0;
                cB_485ResControl.SelectedIndex = 0;
                // pcbType is 3 inside this block, so index 1 is always chosen.
                if (pcbType == 0)
                {
                    cB_LimitModule.SelectedIndex = 0;
                }
                else
                {
                    cB_LimitModule.SelectedIndex = 1;
                }

                cB_ActiveBalanceModule.SelectedIndex = 0;
                cB_ParallelModule.SelectedIndex = 0;
                cB_TCprotocol.SelectedIndex = 0;
                cB_TTprotocol.SelectedIndex = 0;
                tB_BattaryPDateYear.Text = "";
                tB_BattaryPDateMonth.Text = "";
                tB_BattaryPDateDay.Text = "";

            }
            // T6 preset: differs from T5 only in the rated and actual capacity, which are 300
            // instead of 30.
            if (pcbType == 4)//T6
            {
                tB_BoardNo.Text = "1";
                tB_SampleResistor.Text = "";
                tB_RateCap.Text = "300";
                tB_ActCap.Text = "300";
                tB_ChgTotalAh.Text = "0";
                tB_DisTotalAh.Text = "0";
                tB_WaveCurrent.Text = "";
                tb_LimitCurrent.Text = "1";
                tB_SOC.Text = "50";
                tB_HeatStartTemp.Text = "0";
                tB_HeatEndTemp.Text = "0";
                tB_SelfConsumption.Text = "30";
                tB_FanStartTemp.Text = "47";


                // Same four-band cell split as the other index blocks; batNum 20 gives 14 and 6.
                if (batNum > 24)
                {
                    
                        tB_SampleVoltNum1.Text = "0";
                        tB_SampleVoltNum2.Text = "0";
                    
                }
                else if (batNum > 20)
                {

                    tB_SampleVoltNum1.Text = (batNum - 8).ToString();
                    tB_SampleVoltNum2.Text = "8";

                }
                else if (batNum > 16)
                {
                        tB_SampleVoltNum1.Text = (batNum - 6).ToString();
                        tB_SampleVoltNum2.Text = "6";
                    
                }
                else
                {
                        tB_SampleVoltNum1.Text = batNum.ToString();
                        tB_SampleVoltNum2.Text = "0";
                    
                }
                tB_SampleVoltNum3.Text = "0";
                tB_SampleTempNum1.Text = "2";
                tB_SampleTempNum2.Text = "0";
                tB_SampleTempNum3.Text = "0";
                cB_SleepTime.SelectedIndex = -1;
                cB_SleepTime.Text = "3600";
                tB_CapFading.Text = "0.1";
                cB_SCProtect.SelectedIndex = 0;
                cB_Cadc.SelectedIndex = 0;
                cB_BuzzerAlarm.SelectedIndex = 0;
                cB_BatteryType.SelectedIndex = batType;
                cB_KeyControl.SelectedIndex = 0;
                cB_InverterBrand.SelectedIndex = 0;
                cB_InverterProtocol.SelectedIndex = 0;
                cB_CanResControl.SelectedIndex = 0;
                cB_485ResControl.SelectedIndex = 0;
                // pcbType is 4 inside this block, so the limit module gets index 1.
                if (pcbType == 0)
                {
                    cB_LimitModule.SelectedIndex = 0;
                }
                else
                {
                    cB_LimitModule.SelectedIndex = 1;
                }

                cB_ActiveBalanceModule.SelectedIndex = 0;
                cB_ParallelModule.SelectedIndex = 0;
                cB_TCprotocol.SelectedIndex = 0;
                cB_TTprotocol.SelectedIndex = 0;
                tB_BattaryPDateYear.Text = "";
                tB_BattaryPDateMonth.Text = "";
                tB_BattaryPDateDay.Text = "";

            }
            // TK/TM/TS/TH preset. It runs after any index block and overwrites the shared
            // controls: capacity 40, limit current 0.5, fan start 47.
            if (pcbTypeName == "TK" || pcbTypeName == "TM" || pcbTypeName == "TS" || pcbTypeName == "TH")
            {

                tB_BoardNo.Text = "1";
                tB_SampleResistor.Text = "";
                tB_RateCap.Text = "40";
                tB_ActCap.Text = "40";
                tB_ChgTotalAh.Text = "0";
                tB_DisTotalAh.Text = "0";
                tB_WaveCurrent.Text = "";
                tb_LimitCurrent.Text = "0.5";
                tB_SOC.Text = "50";
                tB_HeatStartTemp.Text = "0";
                tB_HeatEndTemp.Text = "0";
                tB_SelfConsumption.Text = "30";
                tB_FanStartTemp.Text = "47";



                // Unlike the index presets, there is no split here. Up to 24 cells all go to group
                // 1 (24 gives "24" and "0"), and above 24 both are 0.
                if (batNum > 24)
                {
                    tB_SampleVoltNum1.Text = "0";
                    tB_SampleVoltNum2.Text = "0";
                }
                else
                {
                    tB_SampleVoltNum1.Text = batNum.ToString();
                    tB_SampleVoltNum2.Text = "0";
                }
                tB_SampleVoltNum3.Text = "0";
                tB_SampleTempNum1.Text = "2";
                tB_SampleTempNum2.Text = "0";
                tB_SampleTempNum3.Text = "0";
                cB_SleepTime.SelectedIndex = -1;
                cB_SleepTime.Text = "3600";
                tB_CapFading.Text = "0.1";
                cB_SCProtect.SelectedIndex = 0;
                cB_Cadc.SelectedIndex = 0;
                cB_BuzzerAlarm.SelectedIndex = 0;
                cB_BatteryType.SelectedIndex = batType;
                cB_KeyControl.SelectedIndex = 0;
                cB_InverterBrand.SelectedIndex = 0;
                cB_InverterProtocol.SelectedIndex = 0;
                cB_CanResControl.SelectedIndex = 0;
                cB_485ResControl.SelectedIndex = 0;
                // Fixed at index 1 for these names, independent of pcbType.
                cB_LimitModule.SelectedIndex = 1;
                cB_ActiveBalanceModule.SelectedIndex = 0;
                cB_ParallelModule.SelectedIndex = 0;
                cB_TCprotocol.SelectedIndex = 0;
                cB_TTprotocol.SelectedIndex = 0;


                // For TK, TM and TS the model string follows the rated current, not the name: 40
                // to 100, 150 to 200 and 250 to 500 each pick one string. So "TS" with
                // ratedCurrent 60 gets the same string as "TK" with 60.
                if (pcbTypeName == "TK" || pcbTypeName == "TM" || pcbTypeName == "TS")
                {
                    if (ratedCurrent >= 40 && ratedCurrent <= 100)
                    {
                        productModel = "R24TK1A";

                    }
                    // The ranges do not overlap, so at most one assignment runs. Currents in the
                    // gaps, such as 120, 210, 30 or 600, leave productModel at its empty start
                    // value.
                    if (ratedCurrent >= 150 && ratedCurrent <= 200)
                    {

                        productModel = "R24TM1A";

                    }
                    if (ratedCurrent >= 250 && ratedCurrent <= 500)
                    {

                        productModel = "R24TS1A";
                    }



                }


                // TH takes its own model string whatever the rated current.
                if (pcbTypeName == "TH")
                {

                    productModel = "R24TH1A";
                }

                // The battery production date fields are cleared in every preset, so a date left
                // over from an earlier load never stays on screen.
                tB_BattaryPDateYear.Text = "";
                tB_BattaryPDateMonth.Text = "";
                tB_BattaryPDateDay.Text = "";

            }

            // Q3/Q4 preset: capacity 200, limit current empty, heat end temperature 5 instead of
            // 0, and capacity fading 0 instead of 0.1.
            if (pcbTypeName == "Q3" || pcbTypeName == "Q4")
            {
                tB_BoardNo.Text = "1";
                tB_SampleResistor.Text = "";
                tB_RateCap.Text = "200";
                tB_ActCap.Text = "200";
                tB_ChgTotalAh.Text = "0";
                tB_DisTotalAh.Text = "0";
                tB_WaveCurrent.Text = "";
                tb_LimitCurrent.Text = string.Empty;
                tB_SOC.Text = "50";
                tB_HeatStartTemp.Text = "0";
                tB_HeatEndTemp.Text = "5";
                tB_SelfConsumption.Text = "30";
                // Only Q3 gets a fan start of -40; Q4 keeps the 47 used by the other families.
                if (pcbTypeName == "Q3")
                    tB_FanStartTemp.Text = "-40";
                else
                    tB_FanStartTemp.Text = "47";

                // Cell limit here is 10: 10 or fewer go entirely to group 1, so 8 gives "8" and
                // "0", and 11 or more gives zeros in both groups.
                if (batNum > 10)
                {
                    tB_SampleVoltNum1.Text = "0";
                    tB_SampleVoltNum2.Text = "0";
                }
                else
                {
                    tB_SampleVoltNum1.Text = batNum.ToString();
                    tB_SampleVoltNum2.Text = "0";
                }                                                                
                tB_SampleVoltNum3.Text = "0";
                tB_SampleTempNum1.Text = "2";
                tB_SampleTempNum2.Text = "0";
                tB_SampleTempNum3.Text = "0";
                cB_SleepTime.SelectedIndex = -1;
                cB_SleepTime.Text = "3600";
                tB_CapFading.Text = "0";
                cB_SCProtect.SelectedIndex = 0;
                // Q4 selects index 1 for this list and Q3 selects index 0.
                if (pcbTypeName == "Q4")
                    cB_Cadc.SelectedIndex = 1;
                else
                    cB_Cadc.SelectedIndex = 0;
                cB_BuzzerAlarm.SelectedIndex = 0;
                cB_BatteryType.SelectedIndex = batType;
                cB_KeyControl.SelectedIndex = 0;
                cB_InverterBrand.SelectedIndex = 0;
                cB_InverterProtocol.SelectedIndex = 0;
                cB_CanResControl.SelectedIndex = 0;
                cB_485ResControl.SelectedIndex = 0;
                // The result here depends on pcbType, but the final step of the method sets index
                // 0 again for Q3 and Q4, so index 0 is what remains.
                if (pcbType == 0)
                {
                    cB_LimitModule.SelectedIndex = 0;
                }
                else
                {
                    cB_LimitModule.SelectedIndex = 1;
                }

                cB_ActiveBalanceModule.SelectedIndex = 0;
                cB_ParallelModule.SelectedIndex = 0;
                cB_TCprotocol.SelectedIndex = 0;
                cB_TTprotocol.SelectedIndex = 0;
                tB_BattaryPDateYear.Text = "";
                tB_BattaryPDateMonth.Text = "";
                tB_BattaryPDateDay.Text = "";

            }

            // L2 preset: capacity 100, limit current 10, heat end temperature 5, fan start 95,
            // capacity fading 1.
            if (pcbTypeName == "L2")
            {

                tB_BoardNo.Text = "1";
                tB_SampleResistor.Text = "";
                tB_RateCap.Text = "100";
                tB_ActCap.Text = "100";
                tB_ChgTotalAh.Text = "0";
                tB_DisTotalAh.Text = "0";
                tB_WaveCurrent.Text = "";
                tb_LimitCurrent.Text = "10";
                tB_SOC.Text = "50";
                tB_HeatStartTemp.Text = "0";
                tB_HeatEndTemp.Text = "5";
                tB_SelfConsumption.Text = "30";
                tB_FanStartTemp.Text = "95";
                tB_CapFading.Text = "1";

                // Cell limit is 16 for L2: 16 or fewer go to group 1, and 17 or more zero both
                // groups.
                if (batNum > 16)
                {
                    tB_SampleVoltNum1.Text = "0";
                    tB_SampleVoltNum2.Text = "0";
                }
                else
                {
                    tB_SampleVoltNum1.Text = batNum.ToString();
                    tB_SampleVoltNum2.Text = "0";
                }
                tB_SampleVoltNum3.Text = "0";
                // L2 and L3 set four temperature samples in group 1, where every other preset sets
                // two.
                tB_SampleTempNum1.Text = "4";
                tB_SampleTempNum2.Text = "0";
                tB_SampleTempNum3.Text = "0";
                cB_SleepTime.SelectedIndex = -1;
                cB_SleepTime.Text = "3600";
                cB_SCProtect.SelectedIndex = 0;
                cB_Cadc.SelectedIndex = 1;
                cB_BuzzerAlarm.SelectedIndex = 0;
                cB_BatteryType.SelectedIndex = batType;
                cB_KeyControl.SelectedIndex = 0;
                cB_InverterBrand.SelectedIndex = 0;
                cB_InverterProtocol.SelectedIndex = 0;
                // Both resistor-control lists take index 1 only in the L2 and L3 presets; every
                // other preset uses 0.
                cB_CanResControl.SelectedIndex = 1;
                cB_485ResControl.SelectedIndex = 1;
                // L2 is not part of the final override, so this choice stands: index 0 when
                // pcbType is 0, otherwise index 1.
                if (pcbType == 0)
                {
                    cB_LimitModule.SelectedIndex = 0;
                }
                else
                {
                    cB_LimitModule.SelectedIndex = 1;
                }

                cB_ActiveBalanceModule.SelectedIndex = 0;
                cB_ParallelModule.SelectedIndex = 0;
                cB_TCprotocol.SelectedIndex = 0;
                cB_TTprotocol.SelectedIndex = 0;
                tB_BattaryPDateYear.Text = "";
                tB_BattaryPDateMonth.Text = "";
                tB_BattaryPDateDay.Text = "";

            }

            // L3 preset: the same as L2 except a limit current of 5 and short-circuit protection
            // at index 1.
            if (pcbTypeName == "L3")
            {

                tB_BoardNo.Text = "1";
                tB_SampleResistor.Text = "";
                tB_RateCap.Text = "100";
                tB_ActCap.Text = "100";
                tB_ChgTotalAh.Text = "0";
                tB_DisTotalAh.Text = "0";
                tB_WaveCurrent.Text = "";
                tb_LimitCurrent.Text = "5";
                tB_SOC.Text = "50";
                tB_HeatStartTemp.Text = "0";
                tB_HeatEndTemp.Text = "5";
                tB_SelfConsumption.Text = "30";
                tB_FanStartTemp.Text = "95";
                tB_CapFading.Text = "1";

                // Same 16-cell limit as L2: batNum 12 gives "12" and "0", and batNum 20 gives
                // zeros in both groups.
                if (batNum > 16)
                {
                    tB_SampleVoltNum1.Text = "0";
                    tB_SampleVoltNum2.Text = "0";
                }
                else
                {
                    tB_SampleVoltNum1.Text = batNum.ToString();
                    tB_SampleVoltNum2.Text = "0";
                }
                tB_SampleVoltNum3.Text = "0";
                tB_SampleTempNum1.Text = "4";
                tB_SampleTempNum2.Text = "0";
                tB_SampleTempNum3.Text = "0";
                cB_SleepTime.SelectedIndex = -1;
                cB_SleepTime.Text = "3600";
                // L3 is the only preset that selects index 1 for short-circuit protection.
                cB_SCProtect.SelectedIndex = 1;
                cB_Cadc.SelectedIndex = 1;
                cB_BuzzerAlarm.SelectedIndex = 0;
                cB_BatteryType.SelectedIndex = batType;
                cB_KeyControl.SelectedIndex = 0;
                cB_InverterBrand.SelectedIndex = 0;
                cB_InverterProtocol.SelectedIndex = 0;
                cB_CanResControl.SelectedIndex = 1;
                cB_485ResControl.SelectedIndex = 1;
                // Whatever this picks is replaced by index 0 in the final step, because L3 is one
                // of the names forced there.
                if (pcbType == 0)
                {
                    cB_LimitModule.SelectedIndex = 0;
                }
                else
                {
                    cB_LimitModule.SelectedIndex = 1;
                }

                cB_ActiveBalanceModule.SelectedIndex = 0;
                cB_ParallelModule.SelectedIndex = 0;
                cB_TCprotocol.SelectedIndex = 0;
                cB_TTprotocol.SelectedIndex = 0;
                tB_BattaryPDateYear.Text = "";
                tB_BattaryPDateMonth.Text = "";
                tB_BattaryPDateDay.Text = "";

            }

            // Runs last, so for Q3, Q4 and L3 the limit module ends at index 0 regardless of
            // pcbType or of what their own blocks set.
            if (pcbTypeName == "Q3" || pcbTypeName == "Q4" || pcbTypeName == "L3")
            {
                cB_LimitModule.SelectedIndex = 0;
            }

        }
    }
}
