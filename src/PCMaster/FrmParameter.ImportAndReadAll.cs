/*
 * Fills the parameter form's text boxes from text lines and drives its load, save and read-all
 * buttons. ReadStringToParam takes the text held in the static Common.FileDialog.strPackFile and
 * splits it into lines of the form key:value. It matches each key, in Chinese or English, to one
 * text box and copies the value in as text. The load and save buttons set a static flag on FrmMain
 * before raising CFG_File_event, so whatever handles that event can read which one it is. Read-all
 * empties the boxes, may send queries, then refills the boxes on the UI thread after a fixed
 * delay.
 */
using PCMaster.Common;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using static PCMaster.Common.DataDictionary;

namespace PCMaster
{
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// Assigns text to the boxes and never parses or checks the values, so any text after the
        /// colon ends up in a box. Boxes whose key is missing from the text keep their current
        /// content, because nothing here clears them. Short-circuit keys are the only ones that
        /// also touch m_EngineeringFrm. It must run on the UI thread, because it sets Control.Text
        /// directly.
        /// </summary>
        public void ReadStringToParam()
        {
            // strPackFile must not be null here, since Split is called on it straight away. The
            // value is a static field on the shared FileDialog class, so it is whatever that class
            // last stored.
            string strFileText = Common.FileDialog.strPackFile;
            // Splitting on both '\r' and '\n' and dropping empty entries handles CRLF, LF and
            // blank lines alike. For example, "a:1\r\n\r\nb:2" gives exactly two entries, "a:1"
            // and "b:2".
            string[] strText = strFileText.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries); // Read by line
            foreach (var item in strText)
            {
                if (item != string.Empty)
                {
                    // Split keeps empty pieces, so "OCVAlarm level 1:" gives two parts and sets
                    // the box to an empty string. A value that holds a colon, such as "a:b:c",
                    // gives three parts and the line is skipped. Spaces are not trimmed, so "key:
                    // 5" stores " 5", and a key with a trailing space matches no case.
                    var parts = item.Split(':');
                    if (parts.Length != 2)//Not match
                    {
                        continue;
                    }

                    // Keys are compared exactly and are case-sensitive. Because C# rejects
                    // duplicate case labels, each key string reaches exactly one box. There is no
                    // default branch, so unknown keys are ignored silently. If the same key
                    // appears twice, the later line wins, because both lines are assigned in
                    // order.
                    switch (parts[0])
                    {
                        // Each box accepts several aliases: an older Chinese name, a Chinese name
                        // by level, an older English name and an English name by level. For
                        // example, "OCVAlarm value" and "OCVAlarm level 1" both land in
                        // tB_CellOV_OneValue, and "OCVProtection value2" lands in the level-3 box.
                        case "OCV单体过充告警值":
                        case "OCV单体过充一级值":
                        case "OCVAlarm value":
                        case "OCVAlarm level 1":
                            tB_CellOV_OneValue.Text = parts[1];
                            break;
                        case "OCV单体过充保护值":
                        case "OCV单体过充二级值":
                        case "OCVProtection value":
                        case "OCVAlarm level 2":
                            tB_CellOV_TwoValue.Text = parts[1];
                            break;
                        // Recovery-value boxes accept one more alias than the others, the short
                        // English form "OCVRecovery value". Level 1 has only a value box in this
                        // group, so there is no level-1 recovery or delay key.
                        case "OCV单体过充保护恢复值":
                        case "OCV单体过充二级恢复值":
                        case "OCVProtection recovery value":
                        case "OCVRecovery value":
                        case "OCVAlarm recovery level 2":
                            tB_CellOV_TwoRestoreValue.Text = parts[1];
                            break;
                        case "OCV单体过充保护延时":
                        case "OCV单体过充二级延时":
                        case "OCVProtection delay":
                        case "OCVAlarm delay level 2":
                            tB_CellOV_TwoTime.Text = parts[1];
                            break;
                        case "OCV单体过充保护值2":
                        case "OCV单体过充三级值":
                        case "OCVProtection value2":
                        case "OCVAlarm level 3":
                            tB_CellOV_ThreeValue.Text = parts[1];
                            break;
                        case "OCV单体过充保护恢复值2":
                        case "OCV单体过充三级恢复值":
                        case "OCVProtection recovery value2":
                        case "OCVRecovery value2":
                        case "OCVAlarm recovery level 3":
                            tB_CellOV_ThreeRestoreValue.Text = parts[1];
                            break;
                        case "OCV单体过充保护延时2":
                        case "OCV单体过充三级延时":
                        case "OCVProtection delay2":
                        case "OCVAlarm delay level 3":
                            tB_CellOV_ThreeTime.Text = parts[1];
                            break;
                        // The total-voltage group uses the same seven-box layout as the cell group
                        // above. Its keys start with "TOCV" rather than "OCV", so "TOCVAlarm level
                        // 1" fills tB_SumOV_OneValue and not the cell box.
                        case "TOCV总压过充告警值":
                        case "TOCV总压过充一级值":
                        case "TOCVAlarm value":
                        case "TOCVAlarm level 1":
                            tB_SumOV_OneValue.Text = parts[1];
                            break;
                        case "TOCV总压过充保护值":
                        case "TOCV总压过充二级值":
                        case "TOCVProtection value":
                        case "TOCVAlarm level 2":
                            tB_SumOV_TwoValue.Text = parts[1];
                            break;
                        case "TOCV总压过充保护恢复值":
                        case "TOCV总压过充二级恢复值":
                        case "TOCVProtection recovery value":
                        case "TOCVRecovery value":
                        case "TOCVAlarm recovery level 2":
                            tB_SumOV_TwoRestoreValue.Text = parts[1];
                            break;
                        case "TOCV总压过充保护延时":
                        case "TOCV总压过充二级延时":
                        case "TOCVProtection delay":
                        case "TOCVAlarm delay level 2":
                            tB_SumOV_TwoTime.Text = parts[1];
                            break;
                        case "TOCV总压过充保护值2":
                        case "TOCV总压过充三级值":
                        case "TOCVProtection value2":
                        case "TOCVAlarm level 3":
                            tB_SumOV_ThreeValue.Text = parts[1];
                            break;
                        case "TOCV总压过充保护恢复值2":
                        case "TOCV总压过充三级恢复值":
                        case "TOCVProtection recovery value2":
                        case "TOCVRecovery value2":
                        case "TOCVAlarm recovery level 3":
                            tB_SumOV_ThreeRestoreValue.Text = parts[1];
                            break;
                        case "TOCV总压过充保护延时2":
                        case "TOCV总压过充三级延时":
                        case "TOCVProtection delay2":
                        case "TOCVAlarm delay level 3":
                            tB_SumOV_ThreeTime.Text = parts[1];
                            break;

                        // The under-voltage groups mirror the over-voltage groups one to one. They
                        // use the "UCV" prefix for cell boxes and "TUCV" for total boxes, each
                        // with the same seven targets and the same alias pattern.
                        case "UCV单体过放告警值":
                        case "UCV单体过放一级值":
                        case "UCVAlarm value":
                        case "UCVAlarm level 1":
                            tB_CellUV_OneValue.Text = parts[1];
                            break;
                        case "UCV单体过放保护值":
                        case "UCV单体过放二级值":
                        case "UCVProtection value":
                        case "UCVAlarm level 2":
                            tB_CellUV_TwoValue.Text = parts[1];
                            break;
                        case "UCV单体过放保护恢复值":
                        case "UCV单体过放二级恢复值":
                        case "UCVProtection recovery value":
                        case "UCVRecovery value":
                        case "UCVAlarm recovery level 2":
                            tB_CellUV_TwoRestoreValue.Text = parts[1];
                            break;
                        case "UCV单体过放保护延时":
                        case "UCV单体过放二级延时":
                        case "UCVProtection delay":
                        case "UCVAlarm delay level 2":
                            tB_CellUV_TwoTime.Text = parts[1];
                            break;
                        case "UCV单体过放保护值2":
                        case "UCV单体过放三级值":
                        case "UCVProtection value2":
                        case "UCVAlarm level 3":
                            tB_CellUV_ThreeValue.Text = parts[1];
                            break;
                        case "UCV单体过放保护恢复值2":
                        case "UCV单体过放三级恢复值":
                        case "UCVProtection recovery value2":
                        case "UCVRecovery value2":
                        case "UCVAlarm recovery level 3":
                            tB_CellUV_ThreeRestoreValue.Text = parts[1];
                            break;
                        case "UCV单体过放保护延时2":
                        case "UCV单体过放三级延时":
                        case "UCVProtection delay2":
                        case "UCVAlarm delay level 3":
                            tB_CellUV_ThreeTime.Text = parts[1];
                            break;
                        case "TUCV总压过放告警值":
                        case "TUCV总压过放一级值":
                        case "TUCVAlarm value":
                        case "TUCVAlarm level 1":
                            tB_SumUV_OneValue.Text = parts[1];
                            break;
                        case "TUCV总压过放保护值":
                        case "TUCV总压过放二级值":
                        case "TUCVProtection value":
                        case "TUCVAlarm level 2":
                            tB_SumUV_TwoValue.Text = parts[1];
                            break;
                        case "TUCV总压过放保护恢复值":
                        case "TUCV总压过放二级恢复值":
                        case "TUCVProtection recovery value":
                        case "TUCVRecovery value":
                        case "TUCVAlarm recovery level 2":
                            tB_SumUV_TwoRestoreValue.Text = parts[1];
                            break;
                        case "TUCV总压过放保护延时":
                        case "TUCV总压过放二级延时":
                        case "TUCVProtection delay":
                        case "TUCVAlarm delay level 2":
                            tB_SumUV_TwoTime.Text = parts[1];
                            break;
                        case "TUCV总压过放保护值2":
                        case "TUCV总压过放三级值":
                        case "TUCVProtection value2":
                        case "TUCVAlarm level 3":
                            tB_SumUV_ThreeValue.Text = parts[1];
                            break;
                        case "TUCV总压过放保护恢复值2":
                        case "TUCV总压过放三级恢复值":
                        case "TUCVProtection recovery value2":
                        case "TUCVRecovery value2":
                        case "TUCVAlarm recovery level 3":
                            tB_SumUV_ThreeRestoreValue.Text = parts[1];
                            break;
                        case "TUCV总压过放保护延时2":
                        case "TUCV总压过放三级延时":
                        case "TUCVProtection delay2":
                        case "TUCVAlarm delay level 3":
                            tB_SumUV_ThreeTime.Text = parts[1];
                            break;

                        // The charge over-current group has five targets and no recovery box. Its
                        // older English keys number the protection levels "1" and "2" with a
                        // space, as in "OCCProtection value 1", while the level names still count
                        // from level 1 to level 3.
                        case "OCC充电过流告警值":
                        case "OCC充电过流一级值":
                        case "OCCAlarm value":
                        case "OCCAlarm level 1":
                            tB_ChgOC_OneValue.Text = parts[1];
                            break;
                        case "OCC充电过流保护值1":
                        case "OCC充电过流二级值":
                        case "OCCProtection value 1":
                        case "OCCAlarm level 2":
                            tB_ChgOC_TwoValue.Text = parts[1];
                            break;
                        case "OCC充电过流保护值1延时":
                        case "OCC充电过流二级延时":
                        case "OCCProtection value 1 delay":
                        case "OCCAlarm delay level 2":
                            tB_ChgOC_TwoTime.Text = parts[1];
                            break;
                        case "OCC充电过流保护值2":
                        case "OCC充电过流三级值":
                        case "OCCProtection value 2":
                        case "OCCAlarm level 3":
                            tB_ChgOC_ThreeValue.Text = parts[1];
                            break;
                        case "OCC充电过流保护值2延时":
                        case "OCC充电过流三级延时":
                        case "OCCProtection value 2 delay":
                        case "OCCAlarm delay level 3":
                            tB_ChgOC_ThreeTime.Text = parts[1];
                            break;


                        // The discharge over-current group follows the charge over-current layout
                        // exactly, with the "ODC" prefix and five boxes, none of them a recovery
                        // box.
                        case "ODC放电过流告警值":
                        case "ODC放电过流一级值":
                        case "ODCAlarm value":
                        case "ODCAlarm level 1":
                            tB_DisOC_OneValue.Text = parts[1];
                            break;
                        case "ODC放电过流保护值1":
                        case "ODC放电过流二级值":
                        case "ODCProtection value 1":
                        case "ODCAlarm level 2":
                            tB_DisOC_TwoValue.Text = parts[1];
                            break;
                        case "ODC放电过流保护值1延时":
                        case "ODC放电过流二级延时":
                        case "ODCProtection value 1 delay":
                        case "ODCAlarm delay level 2":
                            tB_DisOC_TwoTime.Text = parts[1];
                            break;
                        case "ODC放电过流保护值2":
                        case "ODC放电过流三级值":
                        case "ODCProtection value 2":
                        case "ODCAlarm level 3":
                            tB_DisOC_ThreeValue.Text = parts[1];
                            break;
                        case "ODC放电过流保护值2延时":
                        case "ODC放电过流三级延时":
                        case "ODCProtection value 2 delay":
                        case "ODCAlarm delay level 3":
                            tB_DisOC_ThreeTime.Text = parts[1];
                            break;

                        // The temperature groups take seven targets. Their older English delay
                        // keys read "Protection delay value" rather than "Protection delay", and
                        // the exact spelling is required.
                        case "COT充电高温告警值":
                        case "COT充电高温一级值":
                        case "COTAlarm value":
                        case "COTAlarm level 1":
                            tB_ChgOT_OneValue.Text = parts[1];
                            break;
                        case "COT充电高温保护值":
                        case "COT充电高温二级值":
                        case "COTProtection value":
                        case "COTAlarm level 2":
                            tB_ChgOT_TwoValue.Text = parts[1];
                            break;
                        case "COT充电高温保护值延时":
                        case "COT充电高温二级延时":
                        case "COTProtection delay value":
                        case "COTAlarm delay level 2":
                            tB_ChgOT_TwoTime.Text = parts[1];
                            break;
                        case "COT充电高温保护恢复值":
                        case "COT充电高温二级恢复值":
                        case "COTProtection recovery value":
                        case "COTRecovery value":
                        case "COTAlarm recovery level 2":
                            tB_ChgOT_TwoRestoreValue.Text = parts[1];
                            break;
                        case "COT充电高温保护值2":
                        case "COT充电高温三级值":
                        case "COTProtection value2":
                        case "COTAlarm level 3":
                            tB_ChgOT_ThreeValue.Text = parts[1];
                            break;
                        case "COT充电高温保护值延时2":
                        case "COT充电高温三级延时":
                        case "COTProtection delay value2":
                        case "COTAlarm delay level 3":
                            tB_ChgOT_ThreeTime.Text = parts[1];
                            break;
                        case "COT充电高温保护恢复值2":
                        case "COT充电高温三级恢复值":
                        case "COTProtection recovery value2":
                        case "COTRecovery value2":
                        case "COTAlarm recovery level 3":
                            tB_ChgOT_ThreeRestoreValue.Text = parts[1];
                            break;

                        // The low charge temperature group uses "CUT" keys and the same seven-box
                        // layout and alias set as the "COT" group above.
                        case "CUT充电低温告警值":
                        case "CUT充电低温一级值":
                        case "CUTAlarm value":
                        case "CUTAlarm level 1":
                            tB_ChgUT_OneValue.Text = parts[1];
                            break;
                        case "CUT充电低温保护值":
                        case "CUT充电低温二级值":
                        case "CUTProtection value":
                        case "CUTAlarm level 2":
                            tB_ChgUT_TwoValue.Text = parts[1];
                            break;
                        case "CUT充电低温保护值延时":
                        case "CUT充电低温二级延时":
                        case "CUTProtection delay value":
                        case "CUTAlarm delay level 2":
                            tB_ChgUT_TwoTime.Text = parts[1];
                            break;
                        case "CUT充电低温保护恢复值":
                        case "CUT充电低温二级恢复值":
                        case "CUTProtection recovery value":
                        case "CUTRecovery value":
                        case "CUTAlarm recovery level 2":
                            tB_ChgUT_TwoRestoreValue.Text = parts[1];
                            break;
                        case "CUT充电低温保护值2":
                        case "CUT充电低温三级值":
                        case "CUTProtection value2":
                        case "CUTAlarm level 3":
                            tB_ChgUT_ThreeValue.Text = parts[1];
                            break;
                        case "CUT充电低温保护值延时2":
                        case "CUT充电低温三级延时":
                        case "CUTProtection delay value2":
                        case "CUTAlarm delay level 3":
                            tB_ChgUT_ThreeTime.Text = parts[1];
                            break;
                        case "CUT充电低温保护恢复值2":
                        case "CUT充电低温三级恢复值":
                        case "CUTProtection recovery value2":
                        case "CUTRecovery value2":
                        case "CUTAlarm recovery level 3":
                            tB_ChgUT_ThreeRestoreValue.Text = parts[1];
                            break;

                        // The discharge temperature groups, "DOT" and then "DUT", repeat the
                        // seven-target layout used by the charge temperature groups.
                        case "DOT放电高温告警值":
                        case "DOT放电高温一级值":
                        case "DOTAlarm value":
                        case "DOTAlarm level 1":
                            tB_DisOT_OneValue.Text = parts[1];
                            break;
                        case "DOT放电高温保护值":
                        case "DOT放电高温二级值":
                        case "DOTProtection value":
                        case "DOTAlarm level 2":
                            tB_DisOT_TwoValue.Text = parts[1];
                            break;
                        case "DOT放电高温保护值延时":
                        case "DOT放电高温二级延时":
                        case "DOTProtection delay value":
                        case "DOTAlarm delay level 2":
                            tB_DisOT_TwoTime.Text = parts[1];
                            break;
                        case "DOT放电高温保护恢复值":
                        case "DOT放电高温二级恢复值":
                        case "DOTProtection recovery value":
                        case "DOTRecovery value":
                        case "DOTAlarm recovery level 2":
                            tB_DisOT_TwoRestoreValue.Text = parts[1];
                            break;
                        case "DOT放电高温保护值2":
                        case "DOT放电高温三级值":
                        case "DOTProtection value2":
                        case "DOTAlarm level 3":
                            tB_DisOT_ThreeValue.Text = parts[1];
                            break;
                        case "DOT放电高温保护值延时2":
                        case "DOT放电高温三级延时":
                        case "DOTProtection delay value2":
                        case "DOTAlarm delay level 3":
                            tB_DisOT_ThreeTime.Text = parts[1];
                            break;
                        case "DOT放电高温保护恢复值2":
                        case "DOT放电高温三级恢复值":
                        case "DOTProtection recovery value2":
                        case "DOTRecovery value2":
                        case "DOTAlarm recovery level 3":
                            tB_DisOT_ThreeRestoreValue.Text = parts[1];
                            break;

                        case "DUT放电低温告警值":
                        case "DUT放电低温一级值":
                        case "DUTAlarm value":
                        case "DUTAlarm level 1":
                            tB_DisUT_OneValue.Text = parts[1];
                            break;
                        case "DUT放电低温保护值":
                        case "DUT放电低温二级值":
                        case "DUTProtection value":
                        case "DUTAlarm level 2":
                            tB_DisUT_TwoValue.Text = parts[1];
                            break;
                        case "DUT放电低温保护值延时":
                        case "DUT放电低温二级延时":
                        case "DUTProtection delay value":
                        case "DUTAlarm delay level 2":
                            tB_DisUT_TwoTime.Text = parts[1];
                            break;
                        case "DUT放电低温保护恢复值":
                        case "DUT放电低温二级恢复值":
                        case "DUTProtection recovery value":
                        case "DUTRecovery value":
                        case "DUTAlarm recovery level 2":
                            tB_DisUT_TwoRestoreValue.Text = parts[1];
                            break;
                        case "DUT放电低温保护值2":
                        case "DUT放电低温三级值":
                        case "DUTProtection value2":
                        case "DUTAlarm level 3":
                            tB_DisUT_ThreeValue.Text = parts[1];
                            break;
                        case "DUT放电低温保护值延时2":
                        case "DUT放电低温三级延时":
                        case "DUTProtection delay value2":
                        case "DUTAlarm delay level 3":
                            tB_DisUT_ThreeTime.Text = parts[1];
                            break;
                        case "DUT放电低温保护恢复值2":
                        case "DUT放电低温三级恢复值":
                        case "DUTProtection recovery value2":
                        case "DUTRecovery value2":
                        case "DUTAlarm recovery level 3":
                            tB_DisUT_ThreeRestoreValue.Text = parts[1];
                            break;

                        // The short-circuit current and delay have a single level each. Their
                        // English keys repeat the "SC" prefix in front of the name, as in "SCSC
                        // triggering current".
                        case "SC短路触发电流":
                        case "SCSC triggering current":
                            tB_ShortCurrValue.Text = parts[1];
                            // Passes the box's text just assigned, so the engineering form
                            // receives exactly the same string. m_EngineeringFrm must be non-null
                            // when a file holds this key, or the call throws.
                            m_EngineeringFrm.SetTB_ShortCurrValue(tB_ShortCurrValue.Text);
                            break;
                        case "SC短路延时":
                        case "SCShort-circuit delay":
                            tB_ShortCurrTime.Text = parts[1];
                            m_EngineeringFrm.SetTB_ShortCurrTime(tB_ShortCurrTime.Text);
                            break;

                        // The balance settings share the "SC" prefix with the short-circuit keys,
                        // but they only fill local boxes and are not passed on to
                        // m_EngineeringFrm.
                        case "SC被动均衡开启电压":
                        case "SCBalance turn-on voltage":
                            tB_BalanceStartV.Text = parts[1];
                            break;
                        case "SC被动均衡开启压差":
                        case "SCBalance turn-on diff":
                            tB_BalanceStartDiffV.Text = parts[1];
                            break;


                        // Both the voltage-difference group ("DFV") and the temperature-difference
                        // group ("DFT") use the seven-box layout with level-1 value, level-2 and
                        // level-3 value, delay and recovery.
                        case "DFV压差过大告警值":
                        case "DFV压差过大一级值":
                        case "DFVAlarm value":
                        case "DFVAlarm level 1":
                            tB_DiffV_OneValue.Text = parts[1];
                            break;
                        case "DFV压差过大保护值":
                        case "DFV压差过大二级值":
                        case "DFVProtection value":
                        case "DFVAlarm level 2":
                            tB_DiffV_TwoValue.Text = parts[1];
                            break;
                        case "DFV压差过大保护值延时":
                        case "DFV压差过大二级延时":
                        case "DFVProtection delay value":
                        case "DFVAlarm delay level 2":
                            tB_DiffV_TwoTime.Text = parts[1];
                            break;
                        case "DFV压差过大保护恢复值":
                        case "DFV压差过大二级恢复值":
                        case "DFVProtection recovery value":
                        case "DFVRecovery value":
                        case "DFVAlarm recovery level 2":
                            tB_DiffV_TwoRestoreValue.Text = parts[1];
                            break;
                        case "DFV压差过大保护值2":
                        case "DFV压差过大三级值":
                        case "DFVProtection value2":
                        case "DFVAlarm level 3":
                            tB_DiffV_ThreeValue.Text = parts[1];
                            break;
                        case "DFV压差过大保护值延时2":
                        case "DFV压差过大三级延时":
                        case "DFVProtection delay value2":
                        case "DFVAlarm delay level 3":
                            tB_DiffV_ThreeTime.Text = parts[1];
                            break;
                        case "DFV压差过大保护恢复值2":
                        case "DFV压差过大三级恢复值":
                        case "DFVProtection recovery value2":
                        case "DFVRecovery value2":
                        case "DFVAlarm recovery level 3":
                            tB_DiffV_ThreeRestoreValue.Text = parts[1];
                            break;

                        // A "DFT" key fills only tB_DiffT_* boxes. For example, "DFTAlarm level
                        // 2:8" sets tB_DiffT_TwoValue to "8".
                        case "DFT温差过大告警值":
                        case "DFT温差过大一级值":
                        case "DFTAlarm value":
                        case "DFTAlarm level 1":
                            tB_DiffT_OneValue.Text = parts[1];
                            break;
                        case "DFT温差过大保护值":
                        case "DFT温差过大二级值":
                        case "DFTProtection value":
                        case "DFTAlarm level 2":
                            tB_DiffT_TwoValue.Text = parts[1];
                            break;
                        case "DFT温差过大保护值延时":
                        case "DFT温差过大二级延时":
                        case "DFTProtection delay value":
                        case "DFTAlarm delay level 2":
                            tB_DiffT_TwoTime.Text = parts[1];
                            break;
                        case "DFT温差过大保护恢复值":
                        case "DFT温差过大二级恢复值":
                        case "DFTProtection recovery value":
                        case "DFTRecovery value":
                        case "DFTAlarm recovery level 2":
                            tB_DiffT_TwoRestoreValue.Text = parts[1];
                            break;
                        case "DFT温差过大保护值2":
                        case "DFT温差过大三级值":
                        case "DFTProtection value2":
                        case "DFTAlarm level 3":
                            tB_DiffT_ThreeValue.Text = parts[1];
                            break;
                        case "DFT温差过大保护值延时2":
                        case "DFT温差过大三级延时":
                        case "DFTProtection delay value2":
                        case "DFTAlarm delay level 3":
                            tB_DiffT_ThreeTime.Text = parts[1];
                            break;
                        case "DFT温差过大保护恢复值2":
                        case "DFT温差过大三级恢复值":
                        case "DFTProtection recovery value2":
                        case "DFTRecovery value2":
                        case "DFTAlarm recovery level 3":
                            tB_DiffT_ThreeRestoreValue.Text = parts[1];
                            break;

                        // The "SL" group writes to boxes whose names use One, Two and Three
                        // without the _Value suffix. The key pattern is the same as the groups
                        // above.
                        case "SLSOC过低告警值":
                        case "SLSOC过低一级值":
                        case "SLAlarm value":
                        case "SLAlarm level 1":
                            tB_SocLowOne.Text = parts[1];
                            break;
                        case "SLSOC过低保护值":
                        case "SLSOC过低二级值":
                        case "SLProtection value":
                        case "SLAlarm level 2":
                            tB_SocLowTwo.Text = parts[1];
                            break;
                        case "SLSOC过低保护值延时":
                        case "SLSOC过低二级延时":
                        case "SLProtection delay value":
                        case "SLAlarm delay level 2":
                            tB_SocLowTwoTime.Text = parts[1];
                            break;
                        case "SLSOC过低保护恢复值":
                        case "SLSOC过低二级恢复值":
                        case "SLProtection recovery value":
                        case "SLRecovery value":
                        case "SLAlarm recovery level 2":
                            tB_SocLowTwoRestore.Text = parts[1];
                            break;
                        case "SLSOC过低保护值2":
                        case "SLSOC过低三级值":
                        case "SLProtection value2":
                        case "SLAlarm level 3":
                            tB_SocLowThree.Text = parts[1];
                            break;
                        case "SLSOC过低保护值延时2":
                        case "SLSOC过低三级延时":
                        case "SLProtection delay value2":
                        case "SLAlarm delay level 3":
                            tB_SocLowThreeTime.Text = parts[1];
                            break;
                        case "SLSOC过低保护恢复值2":
                        case "SLSOC过低三级恢复值":
                        case "SLProtection recovery value2":
                        case "SLRecovery value2":
                        case "SLAlarm recovery level 3":
                            tB_SocLowThreeRestore.Text = parts[1];
                            break;

                        // The "MTH" Chinese aliases come in two wordings, one longer and one
                        // shorter. Both must match exactly, character for character.
                        case "MTHMOS温度过高告警值":
                        case "MTHMOS高温一级值":
                        case "MTHAlarm value":
                        case "MTHAlarm level 1":
                            tB_MosTempHighOne.Text = parts[1];
                            break;
                        case "MTHMOS温度过高保护值":
                        case "MTHMOS高温二级值":
                        case "MTHProtection value":
                        case "MTHAlarm level 2":
                            tB_MosTempHighTwo.Text = parts[1];
                            break;
                        case "MTHMOS温度过高保护延时":
                        case "MTHMOS高温二级延时":
                        case "MTHProtection delay value":
                        case "MTHAlarm delay level 2":
                            tB_MosTempHighTwoTime.Text = parts[1];
                            break;
                        case "MTHMOS温度过高保护恢复值":
                        case "MTHMOS高温二级恢复值":
                        case "MTHProtection recovery value":
                        case "MTHRecovery value":
                        case "MTHAlarm recovery level 2":
                            tB_MosTempHighTwoRestore.Text = parts[1];
                            break;
                        case "MTHMOS温度过高保护值2":
                        // This level-3 Chinese alias ends with an extra protection word, unlike
                        // the "三级值" form in the other groups. A file must use this exact form to
                        // reach tB_MosTempHighThree.
                        case "MTHMOS高温三级保护值":
                        case "MTHProtection value2":
                        case "MTHAlarm level 3":
                            tB_MosTempHighThree.Text = parts[1];
                            break;
                        case "MTHMOS温度过高保护延时2":
                        case "MTHMOS高温三级延时":
                        case "MTHProtection delay value2":
                        case "MTHAlarm delay level 3":
                            tB_MosTempHighThreeTime.Text = parts[1];
                            break;
                        case "MTHMOS温度过高保护恢复值2":
                        case "MTHMOS高温三级恢复值":
                        case "MTHProtection recovery value2":
                        case "MTHRecovery value2":
                        case "MTHAlarm recovery level 3":
                            tB_MosTempHighThreeRestore.Text = parts[1];
                            break;

                        // The "BTH" keys fill the tB_BoardTempHigh* boxes with the same
                        // seven-target layout and alias pattern as the "MTH" group.
                        case "BTH环境温度过高告警值":
                        case "BTH环境高温一级值":
                        case "BTHAlarm value":
                        case "BTHAlarm level 1":
                            tB_BoardTempHighOne.Text = parts[1];
                            break;
                        case "BTH环境温度过高保护值":
                        case "BTH环境高温二级值":
                        case "BTHProtection value":
                        case "BTHAlarm level 2":
                            tB_BoardTempHighTwo.Text = parts[1];
                            break;
                        case "BTH环境温度过高保护延时":
                        case "BTH环境高温二级延时":
                        case "BTHProtection delay value":
                        case "BTHAlarm delay level 2":
                            tB_BoardTempHighTwoTime.Text = parts[1];
                            break;
                        case "BTH环境温度过高保护恢复值":
                        case "BTH环境高温二级恢复值":
                        case "BTHProtection recovery value":
                        case "BTHRecovery value":
                        case "BTHAlarm recovery level 2":
                            tB_BoardTempHighTwoRestore.Text = parts[1];
                            break;
                        case "BTH环境温度过高保护值2":
                        case "BTH环境高温三级值":
                        case "BTHProtection value2":
                        case "BTHAlarm level 3":
                            tB_BoardTempHighThree.Text = parts[1];
                            break;
                        case "BTH环境温度过高保护延时2":
                        case "BTH环境高温三级延时":
                        case "BTHProtection delay value2":
                        case "BTHAlarm delay level 3":
                            tB_BoardTempHighThreeTime.Text = parts[1];
                            break;
                        case "BTH环境温度过高保护恢复值2":
                        case "BTH环境高温三级恢复值":
                        case "BTHProtection recovery value2":
                        case "BTHRecovery value2":
                        case "BTHAlarm recovery level 3":
                            tB_BoardTempHighThreeRestore.Text = parts[1];
                            break;


                        // The SOC calibration keys carry no group prefix, and each has one Chinese
                        // and one English alias. For example, "Soc Calib 100 Time:30" sets
                        // tB_Soc100Time to "30".
                        case "SOC校0电压":
                        case "Soc Calib 0 Volt":
                            tB_Soc0Volt.Text = parts[1];
                            break;
                        case "SOC校0延时":
                        case "Soc Calib 0 Time":
                            tB_Soc0Time.Text = parts[1];
                            break;
                        case "SOC校100电压":
                        case "Soc Calib 100 Volt":
                            tB_Soc100Volt.Text = parts[1];
                            break;
                        case "SOC校100延时":
                        case "Soc Calib 100 Time":
                            tB_Soc100Time.Text = parts[1];
                            break;
                    }
                }

            }

        }

        /// <summary>
        /// Raises the same event as the save button; the flag set here is what tells the two apart.
        /// </summary>
        private void Btn_LoadFileDialog_Click(object sender, EventArgs e)
        {
            // Runs synchronously and its result is not checked. The flag and the event below
            // follow no matter what the dialog did.
            Common.FileDialog.LoadFileDialog();
            // Set before the event is raised, so the handler sees it; setting it after the event
            // would leave the handler reading the old value. Nothing in this method resets it.
            FrmMain.loadFileFlag = true;
            CFG_File_event(); // 触发事件 
        }

        /// <summary>
        /// Opens no dialog itself; it only marks a save and raises the shared event.
        /// </summary>
        private void Btn_SaveFileDialog_Click(object sender, EventArgs e) 
        {
            // This is a static field on FrmMain, so it is shared state read outside this form. It
            // must be set before CFG_File_event fires.
            FrmMain.saveFileFlag = true;
            CFG_File_event(); // 触发事件 
        }

        /// <summary>
        /// Returns at once; the boxes stay empty until the delayed copy runs. Each click starts its
        /// own task, so two clicks within 2200 ms give two copies, one after the other.
        /// </summary>
        public void Btn_ReadAll_Click(object sender, EventArgs e)
        {
            // Emptying first means the boxes show blanks during the wait instead of values from an
            // earlier read or file.
            ClearParameterSetData();
            RefreshLblValue();

            // When the link state is Online_alltime (CAN), the queries are sent on the UI thread first.
            if (FrmMain.CommStus == (int)commState.Online_alltime)
            {
                // On any other link state no queries are sent here, and the delayed copy below
                // still runs.
                ReadAllParameterData();
            }
            // The CAN replies arrive after the queries, so both links copy after the wait.
            {
                // The copy runs on a worker task after a fixed 2200 ms wait. Whatever parameter
                // data is present after that wait is copied, whether or not any fresh data has arrived.
                Task readdataTask = new Task(() =>
                {
                    // The sleep blocks a worker thread, not the UI thread, so the form stays
                    // responsive while replies may arrive.
                    Thread.Sleep(2200);
                    // Invoke blocks the worker until the UI thread has run the delegate. The form
                    // needs a live window handle when the wait ends for this call to succeed.
                    Invoke(new Action(() => // 将对控件的操作封送到拥有该控件的UI线程上
                    {
                        // Runs on the UI thread, after every box was cleared 2200 ms earlier by
                        // ClearParameterSetData.
                        CopyParameter2Textbox();
                    }));
                });
                // Start queues the task on the current scheduler, which is the default thread-pool
                // scheduler in a plain click handler. The task is not awaited or stored, so the
                // click handler ends at once.
                readdataTask.Start();
            }
        }

        /// <summary>
        /// Looks exactly two levels deep: at TableLayoutPanels placed directly in flowLayoutPanel1
        /// or flowLayoutPanel2, and at TextBoxes placed directly in those tables. TextBoxes nested
        /// any deeper, or placed straight in a flow panel, keep their text. Other control types are
        /// left alone.
        /// </summary>
        public void ClearParameterSetData()
        {
            // The same scan runs below for flowLayoutPanel2. Both panels must be scanned to reach
            // every box that ReadStringToParam and the read-all copy fill.
            foreach (Control control1 in flowLayoutPanel1.Controls)
            {
                // The pattern match both tests the type and binds table1. Controls that are not
                // tables, such as labels sitting directly in the flow panel, are skipped.
                if (control1 is TableLayoutPanel table1)
                {
                    foreach (Control control2 in table1.Controls)
                    {
                        if (control2 is TextBox textBox)
                        {
                            textBox.Text = string.Empty;
                        }
                    }
                }
            }

            // Repeats the clearing pass for the second panel. Without it, boxes in this panel
            // would keep their old values through a read-all.
            foreach (Control control1 in flowLayoutPanel2.Controls)
            {
                if (control1 is TableLayoutPanel table1)
                {
                    foreach (Control control2 in table1.Controls)
                    {
                        if (control2 is TextBox textBox)
                        {
                            textBox.Text = string.Empty;
                        }
                    }
                }
            }
        }
    }
}
