/*
 * Bulk-reads and bulk-writes BMS protection parameters from the parameter form. Btn_SetAll_Click
 * writes by pressing each parameter's own Set button in a fixed group order, pausing between
 * presses. A stop or restart is coordinated through the setAllRunning flag and the serial port's
 * two write queues, which both this handler and a nested second press touch. ReadAllParameterData
 * requests the same groups in the same order as bursts of SendMessage calls. CopyParameter2Textbox
 * moves displayed label text into the matching edit boxes. All three run on the UI thread and
 * block it with Sleep, pumping messages only at their explicit DoEvents calls.
 */
using System;
using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>
    ///     Form that facilitates the reading, writing, and management of BMS (Battery Management System) parameters.
    /// </summary>
    public partial class FrmParameter : Form
    {

        // True while a Set All pass runs; a second press clears it and so stops the pass.
        private bool setAllRunning;

        /// <summary>
        /// Acts as a start/stop toggle. Each write step follows one pattern: press the button, pump
        /// messages, check the flag, then wait. Groups run in a fixed order: the 0x181A block, the
        /// voltage and temperature-sum thresholds, current, charge and discharge temperature, cell
        /// difference, low SOC, MOS and ambient temperature, and finally the calibration blocks. A
        /// pass ends either by running to the end, which clears the flag, or by an early return
        /// once a nested stop press has cleared it.
        /// </summary>
        private void Btn_SetAll_Click(object sender, EventArgs e)
        {
            // Pressing Set All while a pass runs or either write queue still holds requests cancels
            // the batch: both queues are emptied and nothing new is sent. A second press therefore
            // acts as a stop, and only a press with no pass running and both queues empty starts a
            // fresh write.
            if (setAllRunning || m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Count > 0 || m_FatherFrm.FrmCommSet.Serialport.queueSet0x10.Count > 0) 
            {
                // This drops every pending write request, whatever queued it, including requests
                // from individual Set buttons pressed before Set All. A press made while only such
                // individual writes are pending therefore cancels them and starts nothing; a
                // further press is needed to begin a pass.
                m_FatherFrm.FrmCommSet.Serialport.queueSet0x06.Clear();
                m_FatherFrm.FrmCommSet.Serialport.queueSet0x10.Clear();
                // When this press came in through a running pass's DoEvents, it runs nested inside
                // that call. Clearing the flag does not abort the pass directly; the pass sees the
                // cleared flag when its DoEvents returns and then leaves.
                setAllRunning = false;
                // A stop and a start never happen in the same press, so the queues are always left
                // empty after a stop.
                return;
            }

            // Everything below runs on the UI thread, so each Sleep blocks the form. The DoEvents
            // calls let pending messages run between writes. While DoEvents runs, a second click
            // on Set All can re-enter this handler: it clears the queues and setAllRunning, and the
            // check after that DoEvents ends this pass.
            setAllRunning = true;
            // Sleep pumps no messages, so a stop click made during this first 500 ms is held in
            // the message queue. It is handled only at the first DoEvents, after the 0x181A write
            // has already been queued.
            System.Threading.Thread.Sleep(500);
            // The 0x181A block is written first, before any threshold. Each PerformClick runs that
            // button's own Click handler as if the user had pressed it. Any checks or conversions
            // in that handler apply here too.
            Btn_0x181AData.PerformClick();
            // The flag check must come after DoEvents, because DoEvents is the only place a stop
            // press can run. With the check placed before it, the next button would be pressed
            // after the queues were cleared, and one more write would slip out past the stop.
            Application.DoEvents();
            // Returning leaves the flag false, as the nested handler set it, so the next press can
            // start a new pass. If any pressed button's handler throws, the flag stays true, and
            // the next press acts as a stop rather than a start.
            if (!setAllRunning) return;
            // Each write is followed by a 140 ms pause to space out the queued requests. A full
            // pass sleeps about 500 ms plus 140 ms per button: roughly 91 pauses on a BMS_TYPE_02
            // pack, about 13 seconds. Other pack types take about 58 pauses, about 8.6 seconds.
            System.Threading.Thread.Sleep(140);
            // Button.PerformClick raises Click only when the button can be selected, meaning it is
            // enabled and visible, and when validation of the active control is not cancelled. A
            // step whose button fails that test sends nothing, and the pass moves on without
            // noticing.
            Btn_Set_OV1.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            // The OV group shows the standard shape: level 1, level-2 value, restore, and time,
            // each followed by one 140 ms pause. That is 4 × 140 = 560 ms per group, or 7 × 140 =
            // 980 ms once the three level-3 steps are added.
            System.Threading.Thread.Sleep(140);
            Btn_Set_OV2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            // No DoEvents follows this restore-value write or the other restore-value writes, so
            // the UI does not refresh between them and the next step. Only the sleep separates
            // them.
            Btn_Set_OVR2.PerformClick();
            System.Threading.Thread.Sleep(140);
            Btn_Set_OVT2.PerformClick();
            // This DoEvents also handles a stop click made during the restore write or its pause,
            // since neither pumps messages. The restore and time writes are therefore both queued
            // before the stop clears the queues.
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            // Third-level thresholds (value, restore and time) are written only when the pack type
            // is BMS_TYPE_02. On other types the level-3 fields are never sent by Set All, even
            // though ReadAllParameterData always requests them.
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                // m_bmsType is read again at every group rather than once at the start. If
                // something handled during a DoEvents changed it mid-pass, one pass could write
                // level 3 for some groups and skip it for others.
                Btn_Set_OV3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
                Btn_Set_OVR3.PerformClick();
                System.Threading.Thread.Sleep(140);
                Btn_Set_OVT3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
            }
            // The total-voltage group repeats the OV shape exactly, including its BMS_TYPE_02
            // level-3 branch.
            Btn_Set_TOV1.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_TOV2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_TOVR2.PerformClick();
            System.Threading.Thread.Sleep(140);
            Btn_Set_TOVT2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                Btn_Set_TOV3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
                Btn_Set_TOVR3.PerformClick();
                System.Threading.Thread.Sleep(140);
                Btn_Set_TOVT3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
            }
            // The undervoltage groups mirror the two overvoltage groups step for step, with the
            // same pauses and checks.
            Btn_Set_UV1.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_UV2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_UVR2.PerformClick();
            System.Threading.Thread.Sleep(140);
            Btn_Set_UVT2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                Btn_Set_UV3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
                Btn_Set_UVR3.PerformClick();
                System.Threading.Thread.Sleep(140);
                Btn_Set_UVT3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
            }
            Btn_Set_TUV1.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_TUV2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_TUVR2.PerformClick();
            System.Threading.Thread.Sleep(140);
            Btn_Set_TUVT2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                Btn_Set_TUV3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
                Btn_Set_TUVR3.PerformClick();
                System.Threading.Thread.Sleep(140);
                Btn_Set_TUVT3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
            }
            // Charge and discharge over-current have no restore-value step. Their level-3 writes
            // also sit outside the BMS_TYPE_02 check, so they are sent for every pack type.
            Btn_Set_OCC1.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            // Unlike the threshold groups, every current step, time writes included, has its own
            // DoEvents and check. A stop can therefore end the pass between any two current
            // writes.
            Btn_Set_OCC2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            // Each current group has five steps of 140 ms, so charge plus discharge adds 10 × 140
            // = 1400 ms on every pack type.
            Btn_Set_OCCT2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_OCC3.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_OCCT3.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            // The discharge current group has the same five steps as charge, level 3 included, so
            // both are written whatever the pack type.
            Btn_Set_OCD1.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_OCD2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_OCDT2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_OCD3.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_OCDT3.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            // The temperature groups from here on return to the standard shape, with a restore
            // step and a level-3 branch for BMS_TYPE_02 only.
            Btn_Set_OTC1.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_OTC2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_OTCR2.PerformClick();
            System.Threading.Thread.Sleep(140);
            Btn_Set_OTCT2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                Btn_Set_OTC3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
                Btn_Set_OTCR3.PerformClick();
                System.Threading.Thread.Sleep(140);
                Btn_Set_OTCT3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
            }
            Btn_Set_OTD1.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_OTD2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_OTDR2.PerformClick();
            System.Threading.Thread.Sleep(140);
            Btn_Set_OTDT2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                // This step has no sleep between the level-3 value and its restore value, so the
                // two writes are queued back to back. UTC2 and UTCR2 below behave the same way.
                Btn_Set_OTD3.PerformClick();
                Btn_Set_OTDR3.PerformClick();
                System.Threading.Thread.Sleep(140);
                // Because one pause covers both the value and the restore write, this level-3
                // branch waits 2 × 140 = 280 ms instead of the usual 420 ms.
                Btn_Set_OTDT3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
            }
            Btn_Set_UTC1.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            // No DoEvents or check follows UTC2 either. UTC2, UTCR2 and UTCT2 are therefore all
            // queued before a stop press can be handled.
            Btn_Set_UTC2.PerformClick();
            Btn_Set_UTCR2.PerformClick();
            System.Threading.Thread.Sleep(140);
            // The UTC level-2 steps share three pauses instead of four, so they take 3 × 140 = 420
            // ms rather than 560 ms.
            Btn_Set_UTCT2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                Btn_Set_UTC3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
                Btn_Set_UTCR3.PerformClick();
                System.Threading.Thread.Sleep(140);
                Btn_Set_UTCT3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
            }
            // The discharge low-temperature group is back to the standard shape, with a separate
            // pause after the level-2 value and after the restore.
            Btn_Set_UTD1.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_UTD2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_UTDR2.PerformClick();
            System.Threading.Thread.Sleep(140);
            Btn_Set_UTDT2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                Btn_Set_UTD3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
                Btn_Set_UTDR3.PerformClick();
                System.Threading.Thread.Sleep(140);
                Btn_Set_UTDT3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
            }
            // The cell-voltage difference and temperature difference groups keep the standard
            // seven-step shape when BMS_TYPE_02 adds level 3.
            Btn_Set_DiffV1.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_DiffV2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_DiffVR2.PerformClick();
            System.Threading.Thread.Sleep(140);
            Btn_Set_DiffVT2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                Btn_Set_DiffV3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
                Btn_Set_DiffVR3.PerformClick();
                System.Threading.Thread.Sleep(140);
                Btn_Set_DiffVT3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
            }
            Btn_Set_DiffT1.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_DiffT2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_DiffTR2.PerformClick();
            System.Threading.Thread.Sleep(140);
            Btn_Set_DiffTT2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                Btn_Set_DiffT3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
                Btn_Set_DiffTR3.PerformClick();
                System.Threading.Thread.Sleep(140);
                Btn_Set_DiffTT3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
            }
            // The low-SOC group uses the same order: level 1, level-2 value, restore, time, and
            // then the optional level 3.
            Btn_Set_SocLow1.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_SocLow2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_SocLowR2.PerformClick();
            System.Threading.Thread.Sleep(140);
            Btn_Set_SocLowT2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                Btn_Set_SocLow3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
                Btn_Set_SocLowR3.PerformClick();
                System.Threading.Thread.Sleep(140);
                Btn_Set_SocLowT3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
            }
            Btn_Set_MosTHigh1.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_MosTHigh2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_MosTHighR2.PerformClick();
            System.Threading.Thread.Sleep(140);
            Btn_Set_MosTHighT2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                Btn_Set_MosTHigh3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
                Btn_Set_MosTHighR3.PerformClick();
                System.Threading.Thread.Sleep(140);
                Btn_Set_MosTHighT3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
            }
            // This ambient temperature group is the last threshold group. After it, only the block
            // and calibration writes remain.
            Btn_Set_AmbientTHigh1.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_AmbientTHigh2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Set_AmbientTHighR2.PerformClick();
            System.Threading.Thread.Sleep(140);
            Btn_Set_AmbientTHighT2.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                Btn_Set_AmbientTHigh3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
                Btn_Set_AmbientTHighR3.PerformClick();
                System.Threading.Thread.Sleep(140);
                Btn_Set_AmbientTHighT3.PerformClick();
                Application.DoEvents();
                if (!setAllRunning) return;
                System.Threading.Thread.Sleep(140);
            }
            // These writes cover the 0x189E and 0x189F blocks and the SOC 0 % and 100 %
            // calibration voltage and time. They come after all protection thresholds and use the
            // same 140 ms spacing.
            Btn_0x189EData.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            // Like every other block write here, the 0x189F write follows the same press, pump,
            // check and wait pattern as the threshold steps.
            Btn_0x189FData.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Soc0Volt.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Soc0Time.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            Btn_Soc100Volt.PerformClick();
            Application.DoEvents();
            if (!setAllRunning) return;
            System.Threading.Thread.Sleep(140);
            // No flag check follows this last DoEvents. A stop pressed now still clears the
            // queues, and the pass then falls through to reset the flag itself.
            Btn_Soc100Time.PerformClick();
            Application.DoEvents();
            System.Threading.Thread.Sleep(140);
            // Once the flag is cleared, the next press starts a new pass only if both queues have
            // drained by then. If requests written by this pass are still queued, that press just
            // clears them.
            setAllRunning = false;
        }
        /// <summary>
        ///     Sends all the Parameter messages.
        /// </summary>
        private void ReadAllParameterData()
        {
            // The DoEvents calls at the start and end let the form repaint and handle pending
            // input around the blocking sequence.
            Application.DoEvents();
            // The 0x181B request comes first. It is the read side of the 0x181A block that Set All
            // writes first.
            SendMessage0x181B();
            // Each item is one SendMessage call, and the pause comes after each group rather than
            // after each item. The calls add up to 107: one for 0x181B, seven per threshold group,
            // ten for current, and five for the final blocks. Fourteen 100 ms pauses plus the
            // closing 150 ms block the UI for about 1.55 s.
            SendMessage_OV1();
            SendMessage_OV2();
            SendMessage_OVR2();
            SendMessage_OVT2();
            // Level-3 items are requested here regardless of the BMS type, unlike Set All, which
            // writes them only for BMS_TYPE_02.
            SendMessage_OV3();
            SendMessage_OVR3();
            SendMessage_OVT3();
            // Unlike Set All, this method checks no flag and never inspects or clears the write
            // queues. It always runs to the end once called.
            System.Threading.Thread.Sleep(100);
            SendMessage_TOV1();
            SendMessage_TOV2();
            SendMessage_TOVR2();
            SendMessage_TOVT2();
            SendMessage_TOV3();
            SendMessage_TOVR3();
            SendMessage_TOVT3();
            System.Threading.Thread.Sleep(100);
            SendMessage_UV1();
            SendMessage_UV2();
            SendMessage_UVR2();
            SendMessage_UVT2();
            SendMessage_UV3();
            SendMessage_UVR3();
            SendMessage_UVT3();
            System.Threading.Thread.Sleep(100);
            // As with the other groups, the four level-2 and three level-3 total-voltage requests
            // go out back to back, and only then comes the single pause.
            SendMessage_TUV1();
            SendMessage_TUV2();
            SendMessage_TUVR2();
            SendMessage_TUVT2();
            SendMessage_TUV3();
            SendMessage_TUVR3();
            SendMessage_TUVT3();
            System.Threading.Thread.Sleep(100);
            // The current groups have no restore-value requests, which matches the write side.
            // Charge and discharge are requested together before one shared pause.
            SendMessage_OCC1();
            SendMessage_OCC2();
            SendMessage_OCCT2();
            SendMessage_OCC3();
            SendMessage_OCCT3();
            SendMessage_OCD1();
            SendMessage_OCD2();
            SendMessage_OCDT2();
            SendMessage_OCD3();
            SendMessage_OCDT3();
            // This single pause follows ten back-to-back current requests, the largest burst in
            // the method.
            System.Threading.Thread.Sleep(100);
            // The temperature groups below go back to seven requests each, with restore and level
            // 3 always included.
            SendMessage_OTC1();
            SendMessage_OTC2();
            SendMessage_OTCR2();
            SendMessage_OTCT2();
            SendMessage_OTC3();
            SendMessage_OTCR3();
            SendMessage_OTCT3();
            System.Threading.Thread.Sleep(100);
            SendMessage_OTD1();
            SendMessage_OTD2();
            SendMessage_OTDR2();
            SendMessage_OTDT2();
            SendMessage_OTD3();
            SendMessage_OTDR3();
            SendMessage_OTDT3();
            System.Threading.Thread.Sleep(100);
            SendMessage_UTC1();
            SendMessage_UTC2();
            SendMessage_UTCR2();
            SendMessage_UTCT2();
            SendMessage_UTC3();
            SendMessage_UTCR3();
            SendMessage_UTCT3();
            System.Threading.Thread.Sleep(100);
            SendMessage_UTD1();
            SendMessage_UTD2();
            SendMessage_UTDR2();
            SendMessage_UTDT2();
            SendMessage_UTD3();
            SendMessage_UTDR3();
            SendMessage_UTDT3();
            System.Threading.Thread.Sleep(100);
            // The groups keep the same order as Set All writes them. Adding a parameter to only
            // one of the two sequences leaves that order out of step.
            SendMessage_DiffV1();
            SendMessage_DiffV2();
            SendMessage_DiffVR2();
            SendMessage_DiffVT2();
            SendMessage_DiffV3();
            SendMessage_DiffVR3();
            SendMessage_DiffVT3();
            System.Threading.Thread.Sleep(100);
            SendMessage_DiffT1();
            SendMessage_DiffT2();
            SendMessage_DiffTR2();
            SendMessage_DiffTT2();
            SendMessage_DiffT3();
            SendMessage_DiffTR3();
            SendMessage_DiffTT3();
            System.Threading.Thread.Sleep(100);
            SendMessage_SocLow1();
            SendMessage_SocLow2();
            SendMessage_SocLowR2();
            SendMessage_SocLowT2();
            SendMessage_SocLow3();
            SendMessage_SocLowR3();
            SendMessage_SocLowT3();
            System.Threading.Thread.Sleep(100);
            SendMessage_MosTHigh1();
            SendMessage_MosTHigh2();
            SendMessage_MosTHighR2();
            SendMessage_MosTHighT2();
            SendMessage_MosTHigh3();
            SendMessage_MosTHighR3();
            SendMessage_MosTHighT3();
            System.Threading.Thread.Sleep(100);
            SendMessage_AmTHigh1();
            SendMessage_AmTHigh2();
            SendMessage_AmTHighR2();
            SendMessage_AmTHighT2();
            SendMessage_AmTHigh3();
            SendMessage_AmTHighR3();
            SendMessage_AmTHighT3();
            // The pause after the ambient-temperature group precedes the final burst of five
            // requests, which gets its own longer pause.
            System.Threading.Thread.Sleep(100);
            // These four requests are the read side of the 0x189E/0x189F and SOC 0/100 blocks.
            // SendMessage0x171D is called with both arguments zero.
            SendMessage0x18EE();
            SendMessage0x18EF();
            SendMessage0x18F0();
            SendMessage0x18F1();
            SendMessage0x171D(0, 0);
            // The final pause is longer, at 150 ms, to give the last burst time before control
            // returns to the form.
            System.Threading.Thread.Sleep(150);
            // No messages are pumped between the first DoEvents and this one, so clicks made
            // during the sleeps are handled here. A Set All press queued then starts its pass
            // before this method returns.
            Application.DoEvents();
        }

        /// <summary>
        /// Copies each value shown in a read-only label into its matching editable text box, so a
        /// Set All after a read writes back exactly what was read unless the user edits a field. It
        /// must run after the labels are refreshed from a read; otherwise it copies stale or
        /// placeholder text. No parsing or validation happens here; the text is copied verbatim.
        /// </summary>
        private void CopyParameter2Textbox()
        {
            // Each box is overwritten with the label's current text, whatever that text is.
            // Assigning a different text raises the box's TextChanged event, so any handlers on
            // these boxes run once per changed field.
            tB_CellOV_OneValue.Text = lbl_CellOV_OneValue.Text;
            tB_CellOV_TwoValue.Text = lbl_CellOV_TwoValue.Text;
            tB_CellOV_TwoRestoreValue.Text = lbl_CellOV_TwoRestoreValue.Text;
            tB_CellOV_TwoTime.Text = lbl_CellOV_TwoTime.Text;
            // Level-3 boxes are filled for every pack type, while Set All presses the level-3
            // buttons of these groups only on BMS_TYPE_02.
            tB_CellOV_ThreeValue.Text = lbl_CellOV_ThreeValue.Text;
            tB_CellOV_ThreeRestoreValue.Text = lbl_CellOV_ThreeRestoreValue.Text;
            tB_CellOV_ThreeTime.Text = lbl_CellOV_ThreeTime.Text;

            // Each of these voltage groups copies seven fields in the same order: level 1, level-2
            // value, restore, time, then level-3 value, restore and time.
            tB_SumOV_OneValue.Text = lbl_SumOV_OneValue.Text;
            tB_SumOV_TwoValue.Text = lbl_SumOV_TwoValue.Text;
            tB_SumOV_TwoRestoreValue.Text = lbl_SumOV_TwoRestoreValue.Text;
            tB_SumOV_TwoTime.Text = lbl_SumOV_TwoTime.Text;
            tB_SumOV_ThreeValue.Text = lbl_SumOV_ThreeValue.Text;
            tB_SumOV_ThreeRestoreValue.Text = lbl_SumOV_ThreeRestoreValue.Text;
            tB_SumOV_ThreeTime.Text = lbl_SumOV_ThreeTime.Text;

            tB_CellUV_OneValue.Text = lbl_CellUV_OneValue.Text;
            tB_CellUV_TwoValue.Text = lbl_CellUV_TwoValue.Text;
            tB_CellUV_TwoRestoreValue.Text = lbl_CellUV_TwoRestoreValue.Text;
            tB_CellUV_TwoTime.Text = lbl_CellUV_TwoTime.Text;
            tB_CellUV_ThreeValue.Text = lbl_CellUV_ThreeValue.Text;
            tB_CellUV_ThreeRestoreValue.Text = lbl_CellUV_ThreeRestoreValue.Text;
            tB_CellUV_ThreeTime.Text = lbl_CellUV_ThreeTime.Text;

            tB_SumUV_OneValue.Text = lbl_SumUV_OneValue.Text;
            tB_SumUV_TwoValue.Text = lbl_SumUV_TwoValue.Text;
            tB_SumUV_TwoRestoreValue.Text = lbl_SumUV_TwoRestoreValue.Text;
            tB_SumUV_TwoTime.Text = lbl_SumUV_TwoTime.Text;
            tB_SumUV_ThreeValue.Text = lbl_SumUV_ThreeValue.Text;
            tB_SumUV_ThreeRestoreValue.Text = lbl_SumUV_ThreeRestoreValue.Text;
            tB_SumUV_ThreeTime.Text = lbl_SumUV_ThreeTime.Text;

            // Charge and discharge over-current have no restore fields, matching the absence of
            // OCCR/OCDR writes in Set All.
            tB_ChgOC_OneValue.Text = lbl_ChgOC_OneValue.Text;
            // The current groups copy five fields each, two fewer than the seven-field groups.
            tB_ChgOC_TwoValue.Text = lbl_ChgOC_TwoValue.Text;
            tB_ChgOC_TwoTime.Text = lbl_ChgOC_TwoTime.Text;
            tB_ChgOC_ThreeValue.Text = lbl_ChgOC_ThreeValue.Text;
            tB_ChgOC_ThreeTime.Text = lbl_ChgOC_ThreeTime.Text;

            tB_DisOC_OneValue.Text = lbl_DisOC_OneValue.Text;
            tB_DisOC_TwoValue.Text = lbl_DisOC_TwoValue.Text;
            tB_DisOC_TwoTime.Text = lbl_DisOC_TwoTime.Text;
            tB_DisOC_ThreeValue.Text = lbl_DisOC_ThreeValue.Text;
            tB_DisOC_ThreeTime.Text = lbl_DisOC_ThreeTime.Text;

            // The temperature groups copy the time before the restore value, the reverse of the
            // voltage groups. The order matters only if TextChanged handlers on these boxes depend
            // on one another.
            tB_ChgOT_OneValue.Text = lbl_ChgOT_OneValue.Text;
            tB_ChgOT_TwoValue.Text = lbl_ChgOT_TwoValue.Text;
            tB_ChgOT_TwoTime.Text = lbl_ChgOT_TwoTime.Text;
            tB_ChgOT_TwoRestoreValue.Text = lbl_ChgOT_TwoRestoreValue.Text;
            tB_ChgOT_ThreeValue.Text = lbl_ChgOT_ThreeValue.Text;
            tB_ChgOT_ThreeTime.Text = lbl_ChgOT_ThreeTime.Text;
            tB_ChgOT_ThreeRestoreValue.Text = lbl_ChgOT_ThreeRestoreValue.Text;

            tB_ChgUT_OneValue.Text = lbl_ChgUT_OneValue.Text;
            tB_ChgUT_TwoValue.Text = lbl_ChgUT_TwoValue.Text;
            tB_ChgUT_TwoTime.Text = lbl_ChgUT_TwoTime.Text;
            tB_ChgUT_TwoRestoreValue.Text = lbl_ChgUT_TwoRestoreValue.Text;
            tB_ChgUT_ThreeValue.Text = lbl_ChgUT_ThreeValue.Text;
            tB_ChgUT_ThreeTime.Text = lbl_ChgUT_ThreeTime.Text;
            tB_ChgUT_ThreeRestoreValue.Text = lbl_ChgUT_ThreeRestoreValue.Text;

            tB_DisOT_OneValue.Text = lbl_DisOT_OneValue.Text;
            tB_DisOT_TwoValue.Text = lbl_DisOT_TwoValue.Text;
            tB_DisOT_TwoTime.Text = lbl_DisOT_TwoTime.Text;
            tB_DisOT_TwoRestoreValue.Text = lbl_DisOT_TwoRestoreValue.Text;
            tB_DisOT_ThreeValue.Text = lbl_DisOT_ThreeValue.Text;
            tB_DisOT_ThreeTime.Text = lbl_DisOT_ThreeTime.Text;
            tB_DisOT_ThreeRestoreValue.Text = lbl_DisOT_ThreeRestoreValue.Text;

            tB_DisUT_OneValue.Text = lbl_DisUT_OneValue.Text;
            tB_DisUT_TwoValue.Text = lbl_DisUT_TwoValue.Text;
            tB_DisUT_TwoTime.Text = lbl_DisUT_TwoTime.Text;
            tB_DisUT_TwoRestoreValue.Text = lbl_DisUT_TwoRestoreValue.Text;
            tB_DisUT_ThreeValue.Text = lbl_DisUT_ThreeValue.Text;
            tB_DisUT_ThreeTime.Text = lbl_DisUT_ThreeTime.Text;
            tB_DisUT_ThreeRestoreValue.Text = lbl_DisUT_ThreeRestoreValue.Text;

            // Short-circuit and balance fields are copied here, but no button for them is pressed
            // in Set All. Edits to these boxes are not written by that path.
            tB_ShortCurrValue.Text = lbl_ShortCurrValue.Text;
            tB_ShortCurrTime.Text = lbl_ShortCurrTime.Text;

            tB_BalanceStartV.Text = lbl_BalanceStartV.Text;
            tB_BalanceStartDiffV.Text = lbl_BalanceStartDiffV.Text;

            // The difference groups copy time before restore, in the same order as the temperature
            // groups above.
            tB_DiffV_OneValue.Text = lbl_DiffV_OneValue.Text;
            tB_DiffV_TwoValue.Text = lbl_DiffV_TwoValue.Text;
            tB_DiffV_TwoTime.Text = lbl_DiffV_TwoTime.Text;
            tB_DiffV_TwoRestoreValue.Text = lbl_DiffV_TwoRestoreValue.Text;
            tB_DiffV_ThreeValue.Text = lbl_DiffV_ThreeValue.Text;
            tB_DiffV_ThreeTime.Text = lbl_DiffV_ThreeTime.Text;
            tB_DiffV_ThreeRestoreValue.Text = lbl_DiffV_ThreeRestoreValue.Text;

            tB_DiffT_OneValue.Text = lbl_DiffT_OneValue.Text;
            tB_DiffT_TwoValue.Text = lbl_DiffT_TwoValue.Text;
            tB_DiffT_TwoTime.Text = lbl_DiffT_TwoTime.Text;
            tB_DiffT_TwoRestoreValue.Text = lbl_DiffT_TwoRestoreValue.Text;
            tB_DiffT_ThreeValue.Text = lbl_DiffT_ThreeValue.Text;
            tB_DiffT_ThreeTime.Text = lbl_DiffT_ThreeTime.Text;
            tB_DiffT_ThreeRestoreValue.Text = lbl_DiffT_ThreeRestoreValue.Text;

            // The SOC and high-temperature groups drop the Value suffix in their names but keep
            // the seven-field layout.
            tB_SocLowOne.Text = lbl_SocLowOne.Text;
            tB_SocLowTwo.Text = lbl_SocLowTwo.Text;
            tB_SocLowTwoTime.Text = lbl_SocLowTwoTime.Text;
            tB_SocLowTwoRestore.Text = lbl_SocLowTwoRestore.Text;
            tB_SocLowThree.Text = lbl_SocLowThree.Text;
            tB_SocLowThreeTime.Text = lbl_SocLowThreeTime.Text;
            tB_SocLowThreeRestore.Text = lbl_SocLowThreeRestore.Text;

            tB_MosTempHighOne.Text = lbl_MosTempHighOne.Text;
            tB_MosTempHighTwo.Text = lbl_MosTempHighTwo.Text;
            tB_MosTempHighTwoTime.Text = lbl_MosTempHighTwoTime.Text;
            tB_MosTempHighTwoRestore.Text = lbl_MosTempHighTwoRestore.Text;
            tB_MosTempHighThree.Text = lbl_MosTempHighThree.Text;
            tB_MosTempHighThreeTime.Text = lbl_MosTempHighThreeTime.Text;
            tB_MosTempHighThreeRestore.Text = lbl_MosTempHighThreeRestore.Text;

            tB_BoardTempHighOne.Text = lbl_BoardTempHighOne.Text;
            tB_BoardTempHighTwo.Text = lbl_BoardTempHighTwo.Text;
            tB_BoardTempHighTwoTime.Text = lbl_BoardTempHighTwoTime.Text;
            tB_BoardTempHighTwoRestore.Text = lbl_BoardTempHighTwoRestore.Text;
            tB_BoardTempHighThree.Text = lbl_BoardTempHighThree.Text;
            tB_BoardTempHighThreeTime.Text = lbl_BoardTempHighThreeTime.Text;
            tB_BoardTempHighThreeRestore.Text = lbl_BoardTempHighThreeRestore.Text;

            // The SOC 0 % and 100 % voltage and time fields correspond to the last four buttons
            // pressed by Set All.
            tB_Soc0Volt.Text = lbl_Soc0Volt.Text;
            tB_Soc0Time.Text = lbl_Soc0Time.Text;
            tB_Soc100Volt.Text = lbl_Soc100Volt.Text;
            // In all, 109 fields are copied. No label for the 0x181A, 0x189E or 0x189F blocks is
            // copied here, even though Set All presses their buttons.
            tB_Soc100Time.Text = lbl_Soc100Time.Text;
        }
        
    }
}
