/*
 * Tracks which boards of a parallel setup are online and lets the user highlight one row of the
 * form's label grid. A 30 ms timer started in the constructor runs ParallelProcessData. On a
 * serial link, that handler collects board replies from SerialUpgrade.ParallelBuffer into
 * parallelOnlineState, then, every few search counts, publishes them through SetParallelState and
 * updates the UpgradeProtrol online and maximum counts. On CAN it marks the reporting board and
 * reports it offline after 1500 ticks. On Load every Label in the child panels of
 * tableLayoutPanel5 gets Label_Click, which colours a whole row and restores the previous one.
 * Resizing rebuilds a rounded window region, and the constructor hides the summary tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class FrmParallel : Form
    {
        /// <summary>
        /// Holds the summary page after ShowTabByProduct removes it from tabControl1, so the
        /// TabPage object stays referenced by the form.
        /// </summary>
        private TabPage _hiddenFirstPage = null;
        /// <summary>
        /// Row index of the row last highlighted by Label_Click; -1 means no row has been
        /// highlighted yet. When a click highlights a different row, this row is restored to
        /// labelOriginalColor.
        /// </summary>
        private int lastRowIndex = -1;
        /// <summary>
        /// Background colour read from label_Bms01 in FrmParallel_Load. Label_Click restores rows
        /// to this colour when they lose the highlight. Until Load runs it holds default(Color),
        /// which is Color.Empty.
        /// </summary>
        Color labelOriginalColor;

        /// <summary>
        /// Designer container; the constructor passes it to the polling Timer so the timer is
        /// disposed together with the container's other components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        /// <summary>
        /// Each of the ten label groups from here down to lbl_ErrorCodeBit31 has 32 members, with
        /// the number 32 declared first. Each group follows the TableLayoutPanel field declared
        /// just before it.
        /// </summary>
        private System.Windows.Forms.Label label_Bms32;
        private System.Windows.Forms.Label label_Bms01;
        private System.Windows.Forms.Label label_Bms02;
        private System.Windows.Forms.Label label_Bms03;
        private System.Windows.Forms.Label label_Bms04;
        private System.Windows.Forms.Label label_Bms05;
        private System.Windows.Forms.Label label_Bms06;
        private System.Windows.Forms.Label label_Bms07;
        private System.Windows.Forms.Label label_Bms08;
        private System.Windows.Forms.Label label_Bms09;
        private System.Windows.Forms.Label label_Bms10;
        private System.Windows.Forms.Label label_Bms11;
        private System.Windows.Forms.Label label_Bms12;
        private System.Windows.Forms.Label label_Bms13;
        private System.Windows.Forms.Label label_Bms14;
        private System.Windows.Forms.Label label_Bms15;
        private System.Windows.Forms.Label label_Bms16;
        private System.Windows.Forms.Label label_Bms17;
        private System.Windows.Forms.Label label_Bms18;
        private System.Windows.Forms.Label label_Bms19;
        private System.Windows.Forms.Label label_Bms20;
        private System.Windows.Forms.Label label_Bms21;
        private System.Windows.Forms.Label label_Bms22;
        private System.Windows.Forms.Label label_Bms23;
        private System.Windows.Forms.Label label_Bms24;
        private System.Windows.Forms.Label label_Bms25;
        private System.Windows.Forms.Label label_Bms26;
        private System.Windows.Forms.Label label_Bms27;
        private System.Windows.Forms.Label label_Bms28;
        private System.Windows.Forms.Label label_Bms29;
        private System.Windows.Forms.Label label_Bms30;
        private System.Windows.Forms.Label label_Bms31;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label lbl_pState32;
        private System.Windows.Forms.Label lbl_pState1;
        private System.Windows.Forms.Label lbl_pState2;
        private System.Windows.Forms.Label lbl_pState3;
        private System.Windows.Forms.Label lbl_pState4;
        private System.Windows.Forms.Label lbl_pState5;
        private System.Windows.Forms.Label lbl_pState6;
        private System.Windows.Forms.Label lbl_pState7;
        private System.Windows.Forms.Label lbl_pState8;
        private System.Windows.Forms.Label lbl_pState9;
        private System.Windows.Forms.Label lbl_pState10;
        private System.Windows.Forms.Label lbl_pState11;
        private System.Windows.Forms.Label lbl_pState12;
        private System.Windows.Forms.Label lbl_pState13;
        private System.Windows.Forms.Label lbl_pState14;
        private System.Windows.Forms.Label lbl_pState15;
        private System.Windows.Forms.Label lbl_pState16;
        private System.Windows.Forms.Label lbl_pState17;
        private System.Windows.Forms.Label lbl_pState18;
        private System.Windows.Forms.Label lbl_pState19;
        private System.Windows.Forms.Label lbl_pState20;
        private System.Windows.Forms.Label lbl_pState21;
        private System.Windows.Forms.Label lbl_pState22;
        private System.Windows.Forms.Label lbl_pState23;
        private System.Windows.Forms.Label lbl_pState24;
        private System.Windows.Forms.Label lbl_pState25;
        private System.Windows.Forms.Label lbl_pState26;
        private System.Windows.Forms.Label lbl_pState27;
        private System.Windows.Forms.Label lbl_pState28;
        private System.Windows.Forms.Label lbl_pState29;
        private System.Windows.Forms.Label lbl_pState30;
        private System.Windows.Forms.Label lbl_pState31;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Label lbl_Life32;
        private System.Windows.Forms.Label lbl_Life1;
        private System.Windows.Forms.Label lbl_Life2;
        private System.Windows.Forms.Label lbl_Life3;
        private System.Windows.Forms.Label lbl_Life4;
        private System.Windows.Forms.Label lbl_Life5;
        private System.Windows.Forms.Label lbl_Life6;
        private System.Windows.Forms.Label lbl_Life7;
        private System.Windows.Forms.Label lbl_Life8;
        private System.Windows.Forms.Label lbl_Life9;
        private System.Windows.Forms.Label lbl_Life10;
        private System.Windows.Forms.Label lbl_Life11;
        private System.Windows.Forms.Label lbl_Life12;
        private System.Windows.Forms.Label lbl_Life13;
        private System.Windows.Forms.Label lbl_Life14;
        private System.Windows.Forms.Label lbl_Life15;
        private System.Windows.Forms.Label lbl_Life16;
        private System.Windows.Forms.Label lbl_Life17;
        private System.Windows.Forms.Label lbl_Life18;
        private System.Windows.Forms.Label lbl_Life19;
        private System.Windows.Forms.Label lbl_Life20;
        private System.Windows.Forms.Label lbl_Life21;
        private System.Windows.Forms.Label lbl_Life22;
        private System.Windows.Forms.Label lbl_Life23;
        private System.Windows.Forms.Label lbl_Life24;
        private System.Windows.Forms.Label lbl_Life25;
        private System.Windows.Forms.Label lbl_Life26;
        private System.Windows.Forms.Label lbl_Life27;
        private System.Windows.Forms.Label lbl_Life28;
        private System.Windows.Forms.Label lbl_Life29;
        private System.Windows.Forms.Label lbl_Life30;
        private System.Windows.Forms.Label lbl_Life31;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label lbl_Voltage32;
        private System.Windows.Forms.Label lbl_Voltage1;
        private System.Windows.Forms.Label lbl_Voltage2;
        private System.Windows.Forms.Label lbl_Voltage3;
        private System.Windows.Forms.Label lbl_Voltage4;
        private System.Windows.Forms.Label lbl_Voltage5;
        private System.Windows.Forms.Label lbl_Voltage6;
        private System.Windows.Forms.Label lbl_Voltage7;
        private System.Windows.Forms.Label lbl_Voltage8;
        private System.Windows.Forms.Label lbl_Voltage9;
        private System.Windows.Forms.Label lbl_Voltage10;
        private System.Windows.Forms.Label lbl_Voltage11;
        private System.Windows.Forms.Label lbl_Voltage12;
        private System.Windows.Forms.Label lbl_Voltage13;
        private System.Windows.Forms.Label lbl_Voltage14;
        private System.Windows.Forms.Label lbl_Voltage15;
        private System.Windows.Forms.Label lbl_Voltage16;
        private System.Windows.Forms.Label lbl_Voltage17;
        private System.Windows.Forms.Label lbl_Voltage18;
        private System.Windows.Forms.Label lbl_Voltage19;
        private System.Windows.Forms.Label lbl_Voltage20;
        private System.Windows.Forms.Label lbl_Voltage21;
        private System.Windows.Forms.Label lbl_Voltage22;
        private System.Windows.Forms.Label lbl_Voltage23;
        private System.Windows.Forms.Label lbl_Voltage24;
        private System.Windows.Forms.Label lbl_Voltage25;
        private System.Windows.Forms.Label lbl_Voltage26;
        private System.Windows.Forms.Label lbl_Voltage27;
        private System.Windows.Forms.Label lbl_Voltage28;
        private System.Windows.Forms.Label lbl_Voltage29;
        private System.Windows.Forms.Label lbl_Voltage30;
        private System.Windows.Forms.Label lbl_Voltage31;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Label lbl_Current32;
        private System.Windows.Forms.Label lbl_Current1;
        private System.Windows.Forms.Label lbl_Current2;
        private System.Windows.Forms.Label lbl_Current3;
        private System.Windows.Forms.Label lbl_Current4;
        private System.Windows.Forms.Label lbl_Current5;
        private System.Windows.Forms.Label lbl_Current6;
        private System.Windows.Forms.Label lbl_Current7;
        private System.Windows.Forms.Label lbl_Current8;
        private System.Windows.Forms.Label lbl_Current9;
        private System.Windows.Forms.Label lbl_Current10;
        private System.Windows.Forms.Label lbl_Current11;
        private System.Windows.Forms.Label lbl_Current12;
        private System.Windows.Forms.Label lbl_Current13;
        private System.Windows.Forms.Label lbl_Current14;
        private System.Windows.Forms.Label lbl_Current15;
        private System.Windows.Forms.Label lbl_Current16;
        private System.Windows.Forms.Label lbl_Current17;
        private System.Windows.Forms.Label lbl_Current18;
        private System.Windows.Forms.Label lbl_Current19;
        private System.Windows.Forms.Label lbl_Current20;
        private System.Windows.Forms.Label lbl_Current21;
        private System.Windows.Forms.Label lbl_Current22;
        private System.Windows.Forms.Label lbl_Current23;
        private System.Windows.Forms.Label lbl_Current24;
        private System.Windows.Forms.Label lbl_Current25;
        private System.Windows.Forms.Label lbl_Current26;
        private System.Windows.Forms.Label lbl_Current27;
        private System.Windows.Forms.Label lbl_Current28;
        private System.Windows.Forms.Label lbl_Current29;
        private System.Windows.Forms.Label lbl_Current30;
        private System.Windows.Forms.Label lbl_Current31;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Label lbl_SOC32;
        private System.Windows.Forms.Label lbl_SOC1;
        private System.Windows.Forms.Label lbl_SOC2;
        private System.Windows.Forms.Label lbl_SOC3;
        private System.Windows.Forms.Label lbl_SOC4;
        private System.Windows.Forms.Label lbl_SOC5;
        private System.Windows.Forms.Label lbl_SOC6;
        private System.Windows.Forms.Label lbl_SOC7;
        private System.Windows.Forms.Label lbl_SOC8;
        private System.Windows.Forms.Label lbl_SOC9;
        private System.Windows.Forms.Label lbl_SOC10;
        private System.Windows.Forms.Label lbl_SOC11;
        private System.Windows.Forms.Label lbl_SOC12;
        private System.Windows.Forms.Label lbl_SOC13;
        private System.Windows.Forms.Label lbl_SOC14;
        private System.Windows.Forms.Label lbl_SOC15;
        private System.Windows.Forms.Label lbl_SOC16;
        private System.Windows.Forms.Label lbl_SOC17;
        private System.Windows.Forms.Label lbl_SOC18;
        private System.Windows.Forms.Label lbl_SOC19;
        private System.Windows.Forms.Label lbl_SOC20;
        private System.Windows.Forms.Label lbl_SOC21;
        private System.Windows.Forms.Label lbl_SOC22;
        private System.Windows.Forms.Label lbl_SOC23;
        private System.Windows.Forms.Label lbl_SOC24;
        private System.Windows.Forms.Label lbl_SOC25;
        private System.Windows.Forms.Label lbl_SOC26;
        private System.Windows.Forms.Label lbl_SOC27;
        private System.Windows.Forms.Label lbl_SOC28;
        private System.Windows.Forms.Label lbl_SOC29;
        private System.Windows.Forms.Label lbl_SOC30;
        private System.Windows.Forms.Label lbl_SOC31;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Label lbl_CMOSstatus32;
        private System.Windows.Forms.Label lbl_CMOSstatus1;
        private System.Windows.Forms.Label lbl_CMOSstatus2;
        private System.Windows.Forms.Label lbl_CMOSstatus3;
        private System.Windows.Forms.Label lbl_CMOSstatus4;
        private System.Windows.Forms.Label lbl_CMOSstatus5;
        private System.Windows.Forms.Label lbl_CMOSstatus6;
        private System.Windows.Forms.Label lbl_CMOSstatus7;
        private System.Windows.Forms.Label lbl_CMOSstatus8;
        private System.Windows.Forms.Label lbl_CMOSstatus9;
        private System.Windows.Forms.Label lbl_CMOSstatus10;
        private System.Windows.Forms.Label lbl_CMOSstatus11;
        private System.Windows.Forms.Label lbl_CMOSstatus12;
        private System.Windows.Forms.Label lbl_CMOSstatus13;
        private System.Windows.Forms.Label lbl_CMOSstatus14;
        private System.Windows.Forms.Label lbl_CMOSstatus15;
        private System.Windows.Forms.Label lbl_CMOSstatus16;
        private System.Windows.Forms.Label lbl_CMOSstatus17;
        private System.Windows.Forms.Label lbl_CMOSstatus18;
        private System.Windows.Forms.Label lbl_CMOSstatus19;
        private System.Windows.Forms.Label lbl_CMOSstatus20;
        private System.Windows.Forms.Label lbl_CMOSstatus21;
        private System.Windows.Forms.Label lbl_CMOSstatus22;
        private System.Windows.Forms.Label lbl_CMOSstatus23;
        private System.Windows.Forms.Label lbl_CMOSstatus24;
        private System.Windows.Forms.Label lbl_CMOSstatus25;
        private System.Windows.Forms.Label lbl_CMOSstatus26;
        private System.Windows.Forms.Label lbl_CMOSstatus27;
        private System.Windows.Forms.Label lbl_CMOSstatus28;
        private System.Windows.Forms.Label lbl_CMOSstatus29;
        private System.Windows.Forms.Label lbl_CMOSstatus30;
        private System.Windows.Forms.Label lbl_CMOSstatus31;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.Label lbl_DMOSstatus32;
        private System.Windows.Forms.Label lbl_DMOSstatus1;
        private System.Windows.Forms.Label lbl_DMOSstatus2;
        private System.Windows.Forms.Label lbl_DMOSstatus3;
        private System.Windows.Forms.Label lbl_DMOSstatus4;
        private System.Windows.Forms.Label lbl_DMOSstatus5;
        private System.Windows.Forms.Label lbl_DMOSstatus6;
        private System.Windows.Forms.Label lbl_DMOSstatus7;
        private System.Windows.Forms.Label lbl_DMOSstatus8;
        private System.Windows.Forms.Label lbl_DMOSstatus9;
        private System.Windows.Forms.Label lbl_DMOSstatus10;
        private System.Windows.Forms.Label lbl_DMOSstatus11;
        private System.Windows.Forms.Label lbl_DMOSstatus12;
        private System.Windows.Forms.Label lbl_DMOSstatus13;
        private System.Windows.Forms.Label lbl_DMOSstatus14;
        private System.Windows.Forms.Label lbl_DMOSstatus15;
        private System.Windows.Forms.Label lbl_DMOSstatus16;
        private System.Windows.Forms.Label lbl_DMOSstatus17;
        private System.Windows.Forms.Label lbl_DMOSstatus18;
        private System.Windows.Forms.Label lbl_DMOSstatus19;
        private System.Windows.Forms.Label lbl_DMOSstatus20;
        private System.Windows.Forms.Label lbl_DMOSstatus21;
        private System.Windows.Forms.Label lbl_DMOSstatus22;
        private System.Windows.Forms.Label lbl_DMOSstatus23;
        private System.Windows.Forms.Label lbl_DMOSstatus24;
        private System.Windows.Forms.Label lbl_DMOSstatus25;
        private System.Windows.Forms.Label lbl_DMOSstatus26;
        private System.Windows.Forms.Label lbl_DMOSstatus27;
        private System.Windows.Forms.Label lbl_DMOSstatus28;
        private System.Windows.Forms.Label lbl_DMOSstatus29;
        private System.Windows.Forms.Label lbl_DMOSstatus30;
        private System.Windows.Forms.Label lbl_DMOSstatus31;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.Label lbl_ErrorCodeByte32;
        private System.Windows.Forms.Label lbl_ErrorCodeByte1;
        private System.Windows.Forms.Label lbl_ErrorCodeByte2;
        private System.Windows.Forms.Label lbl_ErrorCodeByte3;
        private System.Windows.Forms.Label lbl_ErrorCodeByte4;
        private System.Windows.Forms.Label lbl_ErrorCodeByte5;
        private System.Windows.Forms.Label lbl_ErrorCodeByte6;
        private System.Windows.Forms.Label lbl_ErrorCodeByte7;
        private System.Windows.Forms.Label lbl_ErrorCodeByte8;
        private System.Windows.Forms.Label lbl_ErrorCodeByte9;
        private System.Windows.Forms.Label lbl_ErrorCodeByte10;
        private System.Windows.Forms.Label lbl_ErrorCodeByte11;
        private System.Windows.Forms.Label lbl_ErrorCodeByte12;
        private System.Windows.Forms.Label lbl_ErrorCodeByte13;
        private System.Windows.Forms.Label lbl_ErrorCodeByte14;
        private System.Windows.Forms.Label lbl_ErrorCodeByte15;
        private System.Windows.Forms.Label lbl_ErrorCodeByte16;
        private System.Windows.Forms.Label lbl_ErrorCodeByte17;
        private System.Windows.Forms.Label lbl_ErrorCodeByte18;
        private System.Windows.Forms.Label lbl_ErrorCodeByte19;
        private System.Windows.Forms.Label lbl_ErrorCodeByte20;
        private System.Windows.Forms.Label lbl_ErrorCodeByte21;
        private System.Windows.Forms.Label lbl_ErrorCodeByte22;
        private System.Windows.Forms.Label lbl_ErrorCodeByte23;
        private System.Windows.Forms.Label lbl_ErrorCodeByte24;
        private System.Windows.Forms.Label lbl_ErrorCodeByte25;
        private System.Windows.Forms.Label lbl_ErrorCodeByte26;
        private System.Windows.Forms.Label lbl_ErrorCodeByte27;
        private System.Windows.Forms.Label lbl_ErrorCodeByte28;
        private System.Windows.Forms.Label lbl_ErrorCodeByte29;
        private System.Windows.Forms.Label lbl_ErrorCodeByte30;
        private System.Windows.Forms.Label lbl_ErrorCodeByte31;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.Label lbl_ErrorCodeBit32;
        private System.Windows.Forms.Label lbl_ErrorCodeBit1;
        private System.Windows.Forms.Label lbl_ErrorCodeBit2;
        private System.Windows.Forms.Label lbl_ErrorCodeBit3;
        private System.Windows.Forms.Label lbl_ErrorCodeBit4;
        private System.Windows.Forms.Label lbl_ErrorCodeBit5;
        private System.Windows.Forms.Label lbl_ErrorCodeBit6;
        private System.Windows.Forms.Label lbl_ErrorCodeBit7;
        private System.Windows.Forms.Label lbl_ErrorCodeBit8;
        private System.Windows.Forms.Label lbl_ErrorCodeBit9;
        private System.Windows.Forms.Label lbl_ErrorCodeBit10;
        private System.Windows.Forms.Label lbl_ErrorCodeBit11;
        private System.Windows.Forms.Label lbl_ErrorCodeBit12;
        private System.Windows.Forms.Label lbl_ErrorCodeBit13;
        private System.Windows.Forms.Label lbl_ErrorCodeBit14;
        private System.Windows.Forms.Label lbl_ErrorCodeBit15;
        private System.Windows.Forms.Label lbl_ErrorCodeBit16;
        private System.Windows.Forms.Label lbl_ErrorCodeBit17;
        private System.Windows.Forms.Label lbl_ErrorCodeBit18;
        private System.Windows.Forms.Label lbl_ErrorCodeBit19;
        private System.Windows.Forms.Label lbl_ErrorCodeBit20;
        private System.Windows.Forms.Label lbl_ErrorCodeBit21;
        private System.Windows.Forms.Label lbl_ErrorCodeBit22;
        private System.Windows.Forms.Label lbl_ErrorCodeBit23;
        private System.Windows.Forms.Label lbl_ErrorCodeBit24;
        private System.Windows.Forms.Label lbl_ErrorCodeBit25;
        private System.Windows.Forms.Label lbl_ErrorCodeBit26;
        private System.Windows.Forms.Label lbl_ErrorCodeBit27;
        private System.Windows.Forms.Label lbl_ErrorCodeBit28;
        private System.Windows.Forms.Label lbl_ErrorCodeBit29;
        private System.Windows.Forms.Label lbl_ErrorCodeBit30;
        private System.Windows.Forms.Label lbl_ErrorCodeBit31;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label_PackAddress;
        private System.Windows.Forms.Label label_pState;
        private System.Windows.Forms.Label label_Life2;
        private System.Windows.Forms.Label label_Voltage2;
        private System.Windows.Forms.Label label_Current2;
        private System.Windows.Forms.Label label_SOC2;
        private System.Windows.Forms.Label label_CMosState2;
        private System.Windows.Forms.Label label_DMosState2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label_ErrorCode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label_ErrorCodeByte;
        private System.Windows.Forms.Label label1_ErrorCodeBit;
        /// <summary>
        /// ShowTabByProduct, called from the constructor, removes tP_Summary from this control and
        /// selects tP_BoardList.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tP_Summary;
        private System.Windows.Forms.TabPage tP_BoardList;
        private System.Windows.Forms.Label label1;

        public FrmParallel()
        {
            InitializeComponent();
            // A WinForms timer raises Tick on the UI thread that created it, so
            // ParallelProcessData can update labels and shared counters without marshalling.
            Timer ParallelPageProcessData = new Timer(components);
            // The 1500-tick CAN timeout in ParallelProcessData is counted in ticks of this
            // interval, about 45 s at the nominal 30 ms; a slower real tick rate stretches it.
            ParallelPageProcessData.Interval = 30;
            ParallelPageProcessData.Tick += new EventHandler(ParallelProcessData);
            ParallelPageProcessData.Start();
            // Must run after InitializeComponent, because it works on tabControl1 and its pages.
            ShowTabByProduct(FrmMain.m_product);
        }
        /// <summary>
        /// Timer tick handler that acts only for CommStus 1 or 2; any other status makes the tick
        /// do nothing. Status 1 collects replies and publishes them once ParalleSendSearchCount
        /// reaches a threshold. Status 2 refreshes per-board timeout counters on every tick.
        /// </summary>
        private void ParallelProcessData(object sender, EventArgs e)
        {
            int i;
            int num;
            int ParalleCount = 0;
            int RadioCount = 0;
            int Count;
            if (FrmMain.CommStus == 1)
            {
                // Serial replies are evaluated only while parallel_mode is on and CurrentPage is
                // 1. Otherwise the flags and counters keep their values until both conditions hold
                // again.
                if ((FrmMain.parallel_mode) && (FrmMain.CurrentPage == 1))
                {
                    /*****************************************/
                    //更新并机模式下的在线状态显示
                    if ((SerialUpgrade.ParallelBuffer[0] >= (FrmMain.uart_resp_head + 1)) && (SerialUpgrade.ParallelBuffer[1] == 0x03) && (SerialUpgrade.ParallelBuffer[2] == 0xfe))
                    {
                        // The frame check above requires byte 1 to be 0x03, byte 2 to be 0xFE and
                        // byte 0 to exceed uart_resp_head. Byte 0 minus uart_resp_head is then the
                        // 1-based board number. Example: with byte 0 equal to uart_resp_head + 3,
                        // only i = 2 matches, so board 3 is flagged. A board number above
                        // BoardMaxNumber matches no i and flags nothing.
                        for (i = 0; i < UpgradeProtrol.BoardMaxNumber; i++)
                        {
                            if ((i + 1) == (SerialUpgrade.ParallelBuffer[0] - FrmMain.uart_resp_head))
                            {
                                // The flag only records that a reply was seen in the current
                                // window. It is published and cleared further down, so a board
                                // must reply again in each window to stay shown online.
                                parallelOnlineState[i] = 1;
                            }
                        }
                    }
                    // Window length in search counts is 2 while PC_StatisticsMaxNum still equals
                    // BoardMaxNumber. Once the maximum has been narrowed below BoardMaxNumber, the
                    // window is 5 counts, so the first publication comes after fewer counts.
                    if (UpgradeProtrol.PC_StatisticsMaxNum == UpgradeProtrol.BoardMaxNumber) Count = 2; else Count = 5;
                    // ParalleSendSearchCount is only reset here. Publishing happens on the first
                    // tick where it has reached Count, and the next window then counts from zero.
                    if (ParalleSendSearchCount >= Count)
                    {
                        ParalleSendSearchCount = 0;
                        // Publishes every board from 1 to BoardMaxNumber, whether online or not,
                        // so a board that stopped replying is switched off here.
                        for (i = 0; i < UpgradeProtrol.BoardMaxNumber; i++)
                        {
                            bool state;
                            if (parallelOnlineState[i] == 1)
                            {
                                state = true;
                                ParalleCount++;
                                // Because i rises, RadioCount ends as the highest online board
                                // number, not the number of online boards. With boards 1 and 3
                                // online it is 3 while ParalleCount is 2.
                                RadioCount = i + 1;
                            }
                            else state = false;
                            // SetParallelState receives the 1-based board number and the window's
                            // result, so a board that replied on any tick of the window is shown
                            // online.
                            SetParallelState(i + 1, state);//在线显示
                            // Clearing after publishing starts a fresh window; replies on later
                            // ticks set the flags again.
                            parallelOnlineState[i] = 0;
                        }
                        // Narrows the maximum to the highest board that replied, but only while it
                        // still equals BoardMaxNumber. Afterwards the window uses 5 counts, unless
                        // RadioCount itself equals BoardMaxNumber. If no board replied, RadioCount
                        // is 0 and the maximum becomes 0.
                        if (UpgradeProtrol.PC_StatisticsMaxNum == UpgradeProtrol.BoardMaxNumber) UpgradeProtrol.PC_StatisticsMaxNum = (byte)RadioCount;

                        // An OnlineNum above 1 in m_s412Data takes priority. A value of 0 or 1
                        // falls back to the number of boards seen in this window.
                        if (UpgradeProtrol.m_s412Data.OnlineNum > 1)
                            UpgradeProtrol.PC_StatisticsOnLineNum = UpgradeProtrol.m_s412Data.OnlineNum;   // 串口通讯，在线数量
                        else
                            UpgradeProtrol.PC_StatisticsOnLineNum = (byte)ParalleCount;     // 串口通讯，并机模式下才有计算在线数量

                        // Keeps the maximum at least as large as the online count. For example, a
                        // maximum of 3 with 4 boards online raises the maximum to 4.
                        if (UpgradeProtrol.PC_StatisticsOnLineNum > UpgradeProtrol.PC_StatisticsMaxNum)
                            UpgradeProtrol.PC_StatisticsMaxNum = UpgradeProtrol.PC_StatisticsOnLineNum;
                    }
                }
            }
            else if (FrmMain.CommStus == 2)
            {
                // CAN path: only the board whose number equals CanParallelBoardID is marked, and
                // its timeout is reset. At most one board is refreshed per tick, and while
                // CanParallelBoardID keeps the same value, that board's counter is reset on every
                // tick.
                for(i = 0; i < UpgradeProtrol.BoardMaxNumber; i++)
                {
                    if ((i + 1) == SerialUpgrade.CanParallelBoardID)
                    {
                        parallelOnlineState[i] = 1;
                        parallelCanConnTimeOut[i] = 0;
                    }
                }
                // Counts ticks for every flagged board. The flag stays set in this branch, so a
                // board that stays silent gets SetParallelState(false) again every further 1500
                // ticks.
                for (i = 0; i < UpgradeProtrol.BoardMaxNumber; i++)
                {
                    if (parallelOnlineState[i] == 1)
                    {
                        parallelCanConnTimeOut[i]++;
                        // 1500 ticks at 30 ms is about 45 s without the board's ID appearing in
                        // CanParallelBoardID.
                        if (parallelCanConnTimeOut[i] >= 1500)
                        {
                            SetParallelState(i + 1, false);//在线显示
                            // Resetting to 0 starts another 1500-tick count while
                            // parallelOnlineState for the board stays 1.
                            parallelCanConnTimeOut[i] = 0;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Clips the form to a rounded rectangle covering its current Width and Height. The region
        /// is fixed in pixels, so it has to be rebuilt after each size change, which
        /// FrmParallel_Resize does.
        /// </summary>
        public void SetWindowRegion()
        {
            System.Drawing.Drawing2D.GraphicsPath FormPath;
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            // 10 is passed as the radius, but GetRoundedRectPath uses it as the size of each arc's
            // box, so the visible corner radius is 5 pixels.
            FormPath = GetRoundedRectPath(rect, 10);
            this.Region = new Region(FormPath);
        }
        /// <summary>
        /// Builds a closed path of four quarter arcs, one per corner, clockwise from the top-left.
        /// GraphicsPath joins each arc to the previous one with a straight line, which forms the
        /// top, right and bottom edges. For a 200 by 100 rectangle, the 10 by 10 arc boxes sit at
        /// (0,0), (190,0), (190,90) and (0,90).
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // The value becomes the full width and height of each arc's bounding box, so the curve
            // radius is half of radius.
            int diameter = radius;
            // One rectangle is moved from corner to corner. Changing X, then Y, then X again
            // visits top-right, bottom-right and bottom-left in turn, so the order of the
            // assignments below matters.
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));

            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();


            // 左上角
            path.AddArc(arcRect, 180, 90);

            // 右上角
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);

            // 右下角
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            // 左下角
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            // Adds the straight left edge from the end of the bottom-left arc back to the start of
            // the top-left arc, closing the shape used for the Region.
            path.CloseFigure();
            return path;
        }
        /// <summary>
        /// 获取表格中指定行位置上的控件
        /// </summary>
        /// <param name="tableLayout">TableLayoutPanel控件</param>
        /// <param name="rowIndex">行索引</param>
        /// <returns>指定行位置上的控件</returns>
        private Control GetControlAtRow(TableLayoutPanel tableLayout, int rowIndex)
        {
            // Out-of-range indexes, including -1 from GetRowIndexInTableLayout, return null
            // without scanning the controls.
            if (rowIndex < 0 || rowIndex >= tableLayout.RowCount)
                return null;

            // Scans in Controls order and returns the first control found in the row. In a panel
            // with several columns, the other controls of that row are not returned.
            foreach (Control control in tableLayout.Controls)
            {
                if (tableLayout.GetRow(control) == rowIndex)
                {
                    return control;
                }
            }
            return null;
        }
        /// <summary>
        /// Colours one row across every panel inside tableLayoutPanel: for each child panel it
        /// takes the control at rowIndex and sets its BackColor. Label_Click calls it with
        /// tableLayoutPanel5, so the same row number is coloured in every child panel.
        /// </summary>
        private void SetBackColor(TableLayoutPanel tableLayoutPanel, int rowIndex, Color color)
        {
            // The foreach casts each child to TableLayoutPanel, so the container passed in is
            // expected to hold only TableLayoutPanel children.
            foreach (TableLayoutPanel panel in tableLayoutPanel.Controls)
            {
                // A rowIndex beyond a child panel's RowCount is skipped for that panel only, so
                // panels with different row counts can share the container.
                if (rowIndex >= 0 && rowIndex < panel.RowCount)
                {
                    Control controlToChangeColor = GetControlAtRow(panel, rowIndex);
                    if (controlToChangeColor != null)
                    {
                        controlToChangeColor.BackColor = color; // 修改指定行的背景色
                    }
                }
            }
        }
        /// <summary>
        /// Selects tP_BoardList and removes tP_Summary from tabControl1. The Contains check means a
        /// second call changes nothing, and the removed page is kept in _hiddenFirstPage.
        /// </summary>
        public void ShowTabByProduct(string productName)
        {
            tabControl1.SelectedTab = tP_BoardList;
            if (tabControl1.TabPages.Contains(tP_Summary))
            {
                // Keeping the reference holds on to the page and its controls after removal from
                // the tab control.
                _hiddenFirstPage = tP_Summary;
                tabControl1.TabPages.Remove(tP_Summary);
            }
        }
        /// <summary>
        /// 获取控件位于TableLayoutPanel中的行索引
        /// </summary>
        /// <param name="control">控件</param>
        /// <returns>控件位于TableLayoutPanel中的行索引</returns>
        private int GetRowIndexInTableLayout(Control control)
        {
            //先转化为TableLayoutPanel类型
            TableLayoutPanel tableLayoutPanel = control.Parent as TableLayoutPanel;
            //判断TableLayoutPanel是否不等于null
            if (tableLayoutPanel != null)
            {
                //调用GetRow方法得到控件在TableLayoutPanel中的行索引
                return tableLayoutPanel.GetRow(control);
            }
            // Returns -1 when the control has no TableLayoutPanel parent. GetControlAtRow and
            // SetBackColor treat -1 as out of range.
            return -1;
        }
        /// <summary>
        /// Toggles the highlight for the clicked row. Example: clicking a label in row 3 and then
        /// one in row 5 leaves row 5 light blue, restores row 3 to labelOriginalColor and sets
        /// lastRowIndex to 5.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {

            // FrmParallel_Load attaches this handler only to Label controls, so sender is a Label
            // when the handler fires.
            Label label = sender as Label;
            //获取点击的Label所在行
            int rowIndex = GetRowIndexInTableLayout(label);

            // Only the clicked label is checked. Clicking a label that is already light blue
            // resets just that label, to SystemColors.Control rather than labelOriginalColor, and
            // leaves the rest of the row and lastRowIndex unchanged.
            if (label.BackColor == Color.LightBlue)
            {
                //设置Label背景色为默认值
                label.BackColor = SystemColors.Control;

            }
            else
            {
                // 设置Label背景色为亮蓝色
                label.BackColor = Color.LightBlue;
                //调用SetBackColor方法设置TableLayoutPanel一整行的Control控件背景色为亮蓝色
                SetBackColor(tableLayoutPanel5, rowIndex, Color.LightBlue);
                //再次调用SetBackColor方法设置TableLayoutPanel一整行的Control控件背景色
                SetBackColor(tableLayoutPanel5, rowIndex, Color.LightBlue);
                //判断上次行的索引是否有效，并且是否不等于本次行索引
                if (lastRowIndex >= 0 && lastRowIndex != rowIndex)
                {
                    //设置TableLayoutPanel上一行的Control控件的背景色
                    SetBackColor(tableLayoutPanel5, lastRowIndex, labelOriginalColor);
                }


                // Set after the old row has been restored; setting it earlier would make the
                // lastRowIndex != rowIndex test always false. A rowIndex of -1 is stored too, and
                // the >= 0 test then treats it as no previous row.
                lastRowIndex = rowIndex;

            }






        }

        /// <summary>
        /// Attaches Label_Click and a hand cursor to each Label exactly one level inside each
        /// TableLayoutPanel directly under tableLayoutPanel5. Labels nested deeper, or placed
        /// directly in tableLayoutPanel5, are not wired.
        /// </summary>
        private void FrmParallel_Load(object sender, EventArgs e)
        {
            foreach (Control control in tableLayoutPanel5.Controls)
            {
                // Uses as with a null check, so children of tableLayoutPanel5 that are not panels
                // are skipped here, unlike the cast in SetBackColor.
                TableLayoutPanel labelPanel = control as TableLayoutPanel;
                if (labelPanel != null)
                {
                    foreach (Control control1 in labelPanel.Controls)
                    {
                        Label label = control1 as Label;
                        if (label != null)
                        {
                            label.Click += Label_Click;
                            label.Cursor = Cursors.Hand;
                        }
                    }
                }
            }
            // Read after the wiring loop and from label_Bms01 only. Restoring in Label_Click
            // therefore assumes the other grid labels started with the same colour.
            labelOriginalColor = label_Bms01.BackColor;
        }

        private void FrmParallel_Resize(object sender, EventArgs e)
        {
            // Rebuilds the region from the new Width and Height on every resize; without this the
            // rounded clip would keep the old size.
            SetWindowRegion();//设置窗口的圆角显示
        }
    }
}
