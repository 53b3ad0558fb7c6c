/*
 * Holds the state of a Windows Forms window: two settings objects created with each instance, two
 * integer widths, and the controls that make up its layout. Most value groups share one naming
 * scheme: a public Button named with a set prefix, a stem and a level suffix; a private TextBox
 * named tB_ with the same stem; and private Label fields in lbl_ and label_ forms plus numbered
 * labels. Bulk-action buttons, many TableLayoutPanel containers and an auto-sync check box sit
 * beside these groups. Only fields are declared here, so nothing fixes a call order, and every
 * button-to-text-box pairing rests on names alone.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace PCMaster
{
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// Its field initializer runs before any constructor body, so each form gets its own
        /// instance and the field is non-null from the start unless code later assigns null. The
        /// same holds for setItem0x10 below.
        /// </summary>
        private ParaSet0x06 setItem0x06 = new ParaSet0x06();
        private ParaSet0x10 setItem0x10 = new ParaSet0x10();
        /// <summary>
        /// With no initializer this int reads 0 until assigned. Code that sizes children from it
        /// before an assignment works with a width of 0. Its name matches flowLayoutPanel1, and
        /// flowLayoutPanel2_width likewise matches flowLayoutPanel2, but nothing in these
        /// declarations ties the numbers to those panels.
        /// </summary>
        int flowLayoutPanel1_width;
        int flowLayoutPanel2_width;
        /// <summary>
        /// The only unsuffixed container fields in the file, tableLayoutPanel1 and panel1, are
        /// declared first, ahead of every value group. Their place in the control tree is set
        /// wherever the controls are added, not in these declarations.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        /// <summary>
        /// Public, like nearly every set button in this class, so code outside the form can reach
        /// it directly. The text boxes and labels are private and can only be reached through the
        /// class.
        /// </summary>
        public Button Btn_0x181AData;
        private Label label209;
        private Label label210;
        private Label label211;
        private Label label212;
        /// <summary>
        /// These set buttons use the AmbientTHigh stem, while the text boxes and labels they sit
        /// with use BoardTempHigh. Anyone searching for every control of this group must search
        /// both stems. The suffixes 1, 2, T2 and R2 line up by name with One, Two, TwoTime and
        /// TwoRestore.
        /// </summary>
        public Button Btn_Set_AmbientTHigh1;
        public Button Btn_Set_AmbientTHigh2;
        public Button Btn_Set_AmbientTHighT2;
        public Button Btn_Set_AmbientTHighR2;
        private Label lbl_BoardTempHighOne;
        private Label lbl_BoardTempHighTwo;
        private Label lbl_BoardTempHighTwoTime;
        private Label lbl_BoardTempHighTwoRestore;
        /// <summary>
        /// lbl_RTC and label_Rtc have no matching TextBox or Btn_Set_ field anywhere in the class.
        /// This pair therefore breaks the lbl_/tB_/label_/button pattern that the neighbouring
        /// groups follow.
        /// </summary>
        private Label lbl_RTC;
        private TextBox tB_BoardTempHighOne;
        private TextBox tB_BoardTempHighTwo;
        private TextBox tB_BoardTempHighTwoTime;
        private TextBox tB_BoardTempHighTwoRestore;
        private Label label_BoardTempHighOne;
        private Label label_BoardTempHighTwo;
        private Label label_BoardTempHighTwoTime;
        private Label label_BoardTempHighTwoRestore;
        private Label label_Rtc;
        /// <summary>
        /// Declared in the order R2, T2, 2, 1, which is the reverse of the 1, 2, T2, R2 order the
        /// SocLow buttons below use. Declaration order has no effect on behaviour. Layout order
        /// comes from how the controls are added to their panels.
        /// </summary>
        public Button Btn_Set_MosTHighR2;
        public Button Btn_Set_MosTHighT2;
        public Button Btn_Set_MosTHigh2;
        public Button Btn_Set_MosTHigh1;
        /// <summary>
        /// Numbered labels such as label145 to label158 carry no stem. The only link to a value
        /// group is their position among the group's fields, and nothing in the declarations
        /// enforces that link.
        /// </summary>
        private Label label145;
        private Label label146;
        private Label label149;
        private Label label150;
        private Label label153;
        private Label label154;
        private Label label157;
        private Label label158;
        public Button Btn_Set_SocLow1;
        public Button Btn_Set_SocLow2;
        public Button Btn_Set_SocLowT2;
        public Button Btn_Set_SocLowR2;
        /// <summary>
        /// Each value shows the same trio of fields: lbl_ and label_ Labels plus a tB_ TextBox. For
        /// example, lbl_SocLowOne, tB_SocLowOne and label_SocLowOne belong to the same value by
        /// name. Renaming one of them breaks only the name link.
        /// </summary>
        private Label lbl_SocLowOne;
        private Label lbl_SocLowTwo;
        private Label lbl_SocLowTwoTime;
        private Label lbl_SocLowTwoRestore;
        private Label lbl_MosTempHighOne;
        private Label lbl_MosTempHighTwo;
        private Label lbl_MosTempHighTwoTime;
        private Label lbl_MosTempHighTwoRestore;
        private TextBox tB_SocLowOne;
        private TextBox tB_SocLowTwo;
        private TextBox tB_SocLowTwoTime;
        private TextBox tB_SocLowTwoRestore;
        /// <summary>
        /// The MosTempHigh text boxes are declared in reverse order (TwoRestore, TwoTime, Two,
        /// One). The SocLow text boxes just above are declared forward.
        /// </summary>
        private TextBox tB_MosTempHighTwoRestore;
        private TextBox tB_MosTempHighTwoTime;
        private TextBox tB_MosTempHighTwo;
        private TextBox tB_MosTempHighOne;
        private Label label_SocLowOne;
        private Label label_SocLowTwo;
        private Label label_SocLowTwoTime;
        private Label label_SocLowTwoRestore;
        private Label label_MosTempHighOne;
        private Label label_MosTempHighTwo;
        private Label label_MosTempHighTwoTime;
        private Label label_MosTempHighTwoRestore;
        /// <summary>
        /// Buttons for the second stem of a pair group, here DiffT, come before its numbered labels
        /// and before the first stem's buttons, here DiffV. The same layout repeats for the
        /// UTD/OTD, UTC/OTC, OCD/OCC, TUV/UV and TOV/OV groups further down.
        /// </summary>
        public Button Btn_Set_DiffTR2;
        public Button Btn_Set_DiffTT2;
        public Button Btn_Set_DiffT2;
        public Button Btn_Set_DiffT1;
        private Label label165;
        private Label label166;
        private Label label167;
        private Label label168;
        private Label label169;
        private Label label170;
        private Label label171;
        private Label label172;
        public Button Btn_Set_DiffV1;
        public Button Btn_Set_DiffV2;
        public Button Btn_Set_DiffVT2;
        public Button Btn_Set_DiffVR2;
        private Label lbl_DiffV_OneValue;
        private Label lbl_DiffV_TwoValue;
        private Label lbl_DiffV_TwoTime;
        private Label lbl_DiffV_TwoRestoreValue;
        private Label lbl_DiffT_OneValue;
        private Label lbl_DiffT_TwoValue;
        private Label lbl_DiffT_TwoTime;
        private Label lbl_DiffT_TwoRestoreValue;
        /// <summary>
        /// DiffV text boxes run One, Two, TwoTime, TwoRestore, and DiffT text boxes run in reverse.
        /// A maintainer matching them to the buttons above should go by suffix, not by position.
        /// </summary>
        private TextBox tB_DiffV_OneValue;
        private TextBox tB_DiffV_TwoValue;
        private TextBox tB_DiffV_TwoTime;
        private TextBox tB_DiffV_TwoRestoreValue;
        private TextBox tB_DiffT_TwoRestoreValue;
        private TextBox tB_DiffT_TwoTime;
        private TextBox tB_DiffT_TwoValue;
        private TextBox tB_DiffT_OneValue;
        private Label label_DiffV_OneValue;
        private Label label_DiffV_TwoValue;
        private Label label_DiffV_TwoTime;
        private Label label_DiffV_TwoRestoreValue;
        private Label label_DiffT_OneValue;
        private Label label_DiffT_TwoValue;
        private Label label_DiffT_TwoTime;
        private Label label_DiffT_TwoRestoreValue;
        /// <summary>
        /// These four buttons are named by hexadecimal tags rather than by a Set prefix and a stem.
        /// Nothing in their names ties them to the ShortCurr and Balance text boxes declared beside
        /// them.
        /// </summary>
        public Button Btn_0x189FData;
        public Button Btn_0x189EData;
        private Label label139;
        private Label label140;
        private Label label143;
        private Label label144;
        public Button Btn_0x18A0Data;
        public Button Btn_0x18A1Data;
        /// <summary>
        /// This group has only two levels per stem, value and time for ShortCurr and start value
        /// and difference for Balance. It has no Two, TwoTime or TwoRestore fields.
        /// </summary>
        private Label lbl_ShortCurrValue;
        private Label lbl_ShortCurrTime;
        private Label lbl_BalanceStartV;
        private Label lbl_BalanceStartDiffV;
        private TextBox tB_ShortCurrValue;
        private TextBox tB_ShortCurrTime;
        private TextBox tB_BalanceStartDiffV;
        private TextBox tB_BalanceStartV;
        private Label label_ShortCurrValue;
        private Label label_ShortCurrTime;
        private Label label_BalanceStartV;
        private Label label_BalanceStartDiffV;
        /// <summary>
        /// UTD buttons are named with T2 and R2 suffixes, and their text boxes are named
        /// DisUT_TwoTime and DisUT_TwoRestoreValue. The suffix letters, not the stems, carry the
        /// match.
        /// </summary>
        public Button Btn_Set_UTDR2;
        public Button Btn_Set_UTDT2;
        public Button Btn_Set_UTD2;
        public Button Btn_Set_UTD1;
        private Label label113;
        private Label label114;
        private Label label115;
        private Label label116;
        private Label label117;
        private Label label118;
        private Label label119;
        private Label label120;
        public Button Btn_Set_OTD1;
        public Button Btn_Set_OTD2;
        public Button Btn_Set_OTDT2;
        public Button Btn_Set_OTDR2;
        /// <summary>
        /// The lbl_ labels of the DisOT and DisUT stems are declared together, ahead of both stems'
        /// text boxes. That matches the ordering used by the other two-stem groups.
        /// </summary>
        private Label lbl_DisOT_OneValue;
        private Label lbl_DisOT_TwoValue;
        private Label lbl_DisOT_TwoTime;
        private Label lbl_DisOT_TwoRestoreValue;
        private Label lbl_DisUT_OneValue;
        private Label lbl_DisUT_TwoValue;
        private Label lbl_DisUT_TwoTime;
        private Label lbl_DisUT_TwoRestoreValue;
        private TextBox tB_DisOT_OneValue;
        private TextBox tB_DisOT_TwoValue;
        private TextBox tB_DisOT_TwoTime;
        private TextBox tB_DisOT_TwoRestoreValue;
        private TextBox tB_DisUT_TwoRestoreValue;
        private TextBox tB_DisUT_TwoTime;
        private TextBox tB_DisUT_TwoValue;
        private TextBox tB_DisUT_OneValue;
        private Label label_DisOT_OneValue;
        private Label label_DisOT_TwoValue;
        private Label label_DisOT_TwoTime;
        private Label label_DisOT_TwoRestoreValue;
        private Label label_DisUT_OneValue;
        private Label label_DisUT_TwoValue;
        private Label label_DisUT_TwoTime;
        private Label label_DisUT_TwoRestoreValue;
        /// <summary>
        /// The UTC and OTC buttons pair with the ChgUT and ChgOT text boxes by suffix. The stems
        /// differ between the buttons and the text boxes, as in the UTD/OTD group.
        /// </summary>
        public Button Btn_Set_UTCR2;
        public Button Btn_Set_UTCT2;
        public Button Btn_Set_UTC2;
        public Button Btn_Set_UTC1;
        private Label label81;
        private Label label82;
        private Label label83;
        private Label label84;
        private Label label85;
        private Label label86;
        private Label label87;
        private Label label88;
        public Button Btn_Set_OTC1;
        public Button Btn_Set_OTC2;
        public Button Btn_Set_OTCT2;
        public Button Btn_Set_OTCR2;
        private Label lbl_ChgOT_OneValue;
        private Label lbl_ChgOT_TwoValue;
        private Label lbl_ChgOT_TwoTime;
        private Label lbl_ChgOT_TwoRestoreValue;
        private Label lbl_ChgUT_OneValue;
        private Label lbl_ChgUT_TwoValue;
        private Label lbl_ChgUT_TwoTime;
        private Label lbl_ChgUT_TwoRestoreValue;
        private TextBox tB_ChgOT_OneValue;
        private TextBox tB_ChgOT_TwoValue;
        private TextBox tB_ChgOT_TwoTime;
        private TextBox tB_ChgOT_TwoRestoreValue;
        private TextBox tB_ChgUT_TwoRestoreValue;
        private TextBox tB_ChgUT_TwoTime;
        private TextBox tB_ChgUT_TwoValue;
        private TextBox tB_ChgUT_OneValue;
        private Label label_ChgOT_OneValue;
        private Label label_ChgOT_TwoValue;
        private Label label_ChgOT_TwoTime;
        private Label label_ChgOT_TwoRestoreValue;
        private Label label_ChgUT_OneValue;
        private Label label_ChgUT_TwoValue;
        private Label label_ChgUT_TwoTime;
        private Label label_ChgUT_TwoRestoreValue;
        /// <summary>
        /// In this group the button set is 1, 2, T2 and 3, with no R2. The matching text boxes use
        /// One, Two, TwoTime and ThreeValue, not a restore field. The ThreeTime fields for the same
        /// stems appear later, together with Btn_Set_OCCT3 and Btn_Set_OCDT3.
        /// </summary>
        public Button Btn_Set_OCD3;
        public Button Btn_Set_OCDT2;
        public Button Btn_Set_OCD2;
        public Button Btn_Set_OCD1;
        private Label label55;
        private Label label56;
        private Label label57;
        private Label label58;
        private Label label59;
        private Label label60;
        private Label label61;
        private Label label62;
        public Button Btn_Set_OCC1;
        public Button Btn_Set_OCC2;
        public Button Btn_Set_OCCT2;
        public Button Btn_Set_OCC3;
        /// <summary>
        /// The ChgOC and DisOC labels follow the same One, Two, TwoTime, ThreeValue layout as the
        /// buttons above. There is no restore entry in this group.
        /// </summary>
        private Label lbl_ChgOC_OneValue;
        private Label lbl_ChgOC_TwoValue;
        private Label lbl_ChgOC_TwoTime;
        private Label lbl_ChgOC_ThreeValue;
        private Label lbl_DisOC_OneValue;
        private Label lbl_DisOC_TwoValue;
        private Label lbl_DisOC_TwoTime;
        private Label lbl_DisOC_ThreeValue;
        private TextBox tB_ChgOC_OneValue;
        private TextBox tB_ChgOC_TwoValue;
        private TextBox tB_ChgOC_TwoTime;
        private TextBox tB_ChgOC_ThreeValue;
        private TextBox tB_DisOC_ThreeValue;
        private TextBox tB_DisOC_TwoTime;
        private TextBox tB_DisOC_TwoValue;
        private TextBox tB_DisOC_OneValue;
        private Label label_ChgOC_OneValue;
        private Label label_ChgOC_TwoValue;
        private Label label_ChgOC_TwoTime;
        private Label label_ChgOC_ThreeValue;
        private Label label_DisOC_OneValue;
        private Label label_DisOC_TwoValue;
        private Label label_DisOC_TwoTime;
        private Label label_DisOC_ThreeValue;
        /// <summary>
        /// A second block extends the ChgOC/DisOC group with a ThreeTime level. Its labels, text
        /// boxes and the two buttons that follow are declared apart from the group's other fields.
        /// </summary>
        private Label label_ChgOC_ThreeTime;
        private Label label106;
        private Label label107;
        private TextBox tB_ChgOC_ThreeTime;
        private TextBox tB_DisOC_ThreeTime;
        private Label lbl_ChgOC_ThreeTime;
        private Label lbl_DisOC_ThreeTime;
        private Label label_DisOC_ThreeTime;
        public Button Btn_Set_OCCT3;
        public Button Btn_Set_OCDT3;
        /// <summary>
        /// TUV buttons run T2, R2, 2, 1, and UV buttons below run 1, 2, R2, T2. In both, the R2
        /// button precedes T2, and the matching text boxes list TwoRestoreValue before TwoTime.
        /// </summary>
        public Button Btn_Set_TUVT2;
        public Button Btn_Set_TUVR2;
        public Button Btn_Set_TUV2;
        public Button Btn_Set_TUV1;
        private Label label29;
        private Label label30;
        private Label label31;
        private Label label32;
        private Label label33;
        private Label label34;
        private Label label35;
        private Label label36;
        public Button Btn_Set_UV1;
        public Button Btn_Set_UV2;
        public Button Btn_Set_UVR2;
        public Button Btn_Set_UVT2;
        /// <summary>
        /// The CellUV and SumUV trios complete the level-two layout for these stems. Their
        /// level-three fields are declared much later, in the interleaved block.
        /// </summary>
        private Label lbl_CellUV_OneValue;
        private Label lbl_CellUV_TwoValue;
        private Label lbl_CellUV_TwoRestoreValue;
        private Label lbl_CellUV_TwoTime;
        private Label lbl_SumUV_OneValue;
        private Label lbl_SumUV_TwoValue;
        private Label lbl_SumUV_TwoRestoreValue;
        private Label lbl_SumUV_TwoTime;
        private TextBox tB_CellUV_OneValue;
        private TextBox tB_CellUV_TwoValue;
        private TextBox tB_CellUV_TwoRestoreValue;
        private TextBox tB_CellUV_TwoTime;
        private TextBox tB_SumUV_TwoTime;
        private TextBox tB_SumUV_TwoRestoreValue;
        private TextBox tB_SumUV_TwoValue;
        private TextBox tB_SumUV_OneValue;
        private Label label_CellUV_OneValue;
        private Label label_CellUV_TwoValue;
        private Label label_CellUV_TwoRestoreValue;
        private Label label_CellUV_TwoTime;
        private Label label_SumUV_OneValue;
        private Label label_SumUV_TwoValue;
        private Label label_SumUV_TwoRestoreValue;
        private Label label_SumUV_TwoTime;
        /// <summary>
        /// TOV and OV mirror the TUV and UV layout, with the R2 button ahead of T2. The label311 to
        /// label318 numbered labels sit between the two button sets.
        /// </summary>
        public Button Btn_Set_TOVT2;
        public Button Btn_Set_TOVR2;
        public Button Btn_Set_TOV2;
        public Button Btn_Set_TOV1;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label10;
        private Label label9;
        private Label label8;
        private Label label7;
        public Button Btn_Set_OV1;
        public Button Btn_Set_OV2;
        public Button Btn_Set_OVR2;
        public Button Btn_Set_OVT2;
        private Label lbl_CellOV_OneValue;
        private Label lbl_CellOV_TwoValue;
        private Label lbl_CellOV_TwoRestoreValue;
        private Label lbl_CellOV_TwoTime;
        private Label lbl_SumOV_OneValue;
        private Label lbl_SumOV_TwoValue;
        private Label lbl_SumOV_TwoRestoreValue;
        private Label lbl_SumOV_TwoTime;
        /// <summary>
        /// The CellOV text boxes are declared One, Two, TwoRestore, TwoTime. The SumOV text boxes
        /// are in reverse. The level-three SumOV time text box is declared far below, near
        /// tableLayoutPanel_TotalOVT3.
        /// </summary>
        private TextBox tB_CellOV_OneValue;
        private TextBox tB_CellOV_TwoValue;
        private TextBox tB_CellOV_TwoRestoreValue;
        private TextBox tB_CellOV_TwoTime;
        private TextBox tB_SumOV_TwoTime;
        private TextBox tB_SumOV_TwoRestoreValue;
        private TextBox tB_SumOV_TwoValue;
        private TextBox tB_SumOV_OneValue;
        private Label label_CellOV_OneValue;
        private Label label_CellOV_TwoValue;
        private Label label_CellOV_TwoRestoreValue;
        private Label label_CellOV_TwoTime;
        private Label label_SumOV_OneValue;
        private Label label_SumOV_TwoValue;
        private Label label_SumOV_TwoRestoreValue;
        private Label label_SumOV_TwoTime;
        /// <summary>
        /// Bulk-action buttons for read-all, save-file, load-file, set-all and default are private,
        /// unlike the per-value set buttons. Outside code cannot reach them directly.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel2;
        private Button Btn_ReadAll;
        private Button Btn_SaveFileDialog;
        private Button Btn_LoadFileDialog;
        private Button Btn_SetAll;
        private Button Btn_DefaultPar;
        private TableLayoutPanel tableLayoutPanel13;
        /// <summary>
        /// flowLayoutPanel1 and flowLayoutPanel2 are the two flow containers in the class, and
        /// their names match the two int width fields. Any wrapping or sizing logic that uses those
        /// widths has to keep the pairs in step.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Containers named tableLayoutPanel_ plus a stem and level echo the button suffixes. For
        /// example, tableLayoutPanel_OVR2 lines up by name with Btn_Set_OVR2 and
        /// tB_CellOV_TwoRestoreValue.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel_OV1;
        private TableLayoutPanel tableLayoutPanel_OV2;
        private TableLayoutPanel tableLayoutPanel_OVR2;
        private TableLayoutPanel tableLayoutPanel_OVT2;
        private FlowLayoutPanel flowLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel_TotalOV1;
        private TableLayoutPanel tableLayoutPanel_TotalOV2;
        private TableLayoutPanel tableLayoutPanel_TotalOVR2;
        private TableLayoutPanel tableLayoutPanel_TotalOVT2;
        /// <summary>
        /// Containers ending in _Tip, one per value group, sit beside that group's level
        /// containers. The label_ParamTip fields are declared below; which tip label sits in which
        /// _Tip panel is fixed by where the controls are added, not by the names.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel_UV_Tip;
        private TableLayoutPanel tableLayoutPanel_UV1;
        private TableLayoutPanel tableLayoutPanel_UV2;
        private TableLayoutPanel tableLayoutPanel_UVR2;
        private TableLayoutPanel tableLayoutPanel_UVT2;
        private TableLayoutPanel tableLayoutPanel_OCC_Tip;
        private TableLayoutPanel tableLayoutPanel_OCC1;
        private TableLayoutPanel tableLayoutPanel_OCC2;
        /// <summary>
        /// tableLayoutPanel_OCCT has no level digit in its name, while its button is Btn_Set_OCCT2.
        /// tableLayoutPanelDiffTT2 further down also drops the underscore. Searches by pattern can
        /// miss these two.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel_OCCT;
        private TableLayoutPanel tableLayoutPanel_OCC3;
        private TableLayoutPanel tableLayoutPanel_OCCT3;
        private TableLayoutPanel tableLayoutPanel_OTC_Tip;
        private TableLayoutPanel tableLayoutPanel_TotalUV1;
        private TableLayoutPanel tableLayoutPanel_TotalUV2;
        private TableLayoutPanel tableLayoutPanel_TotalUVR2;
        private TableLayoutPanel tableLayoutPanel_TotalUVT2;
        private TableLayoutPanel tableLayoutPanel_OCD_Tip;
        private TableLayoutPanel tableLayoutPanel_OCD1;
        private TableLayoutPanel tableLayoutPanel_OCD2;
        private TableLayoutPanel tableLayoutPanel_OCDT2;
        private TableLayoutPanel tableLayoutPanel_OCD3;
        private TableLayoutPanel tableLayoutPanel_OCDT3;
        /// <summary>
        /// The _Tip container names here are shifted against the groups around them.
        /// tableLayoutPanel_UTC_Tip sits among the OTC containers, and tableLayoutPanel_OTD_Tip
        /// among the OTD ones. Do not infer placement from declaration order.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel_UTC_Tip;
        private TableLayoutPanel tableLayoutPanel_OTC1;
        private TableLayoutPanel tableLayoutPanel_OTC2;
        private TableLayoutPanel tableLayoutPanel_OTCT2;
        private TableLayoutPanel tableLayoutPanel_OTCR2;
        private TableLayoutPanel tableLayoutPanel_OTD_Tip;
        private TableLayoutPanel tableLayoutPanel_OTD1;
        private TableLayoutPanel tableLayoutPanel_OTD2;
        private TableLayoutPanel tableLayoutPanel_UTC1;
        private TableLayoutPanel tableLayoutPanel_UTC2;
        private TableLayoutPanel tableLayoutPanel_UTCT2;
        private TableLayoutPanel tableLayoutPanel_UTCR2;
        private TableLayoutPanel tableLayoutPanel_UTD_Tip;
        private TableLayoutPanel tableLayoutPanel_UTD1;
        private TableLayoutPanel tableLayoutPanel_UTD2;
        private TableLayoutPanel tableLayoutPanel_OTDT2;
        private TableLayoutPanel tableLayoutPanel_OTDR2;
        /// <summary>
        /// The SC containers have only base and time variants, matching the two-level ShortCurr
        /// group. They have no numbered levels.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel_SC_Tip;
        private TableLayoutPanel tableLayoutPanel_SC;
        private TableLayoutPanel tableLayoutPanel_SCT;
        private TableLayoutPanel tableLayoutPanel_DiffV_Tip;
        private TableLayoutPanel tableLayoutPanel_DiffV1;
        private TableLayoutPanel tableLayoutPanel_DiffV2;
        private TableLayoutPanel tableLayoutPanel_DiffVT2;
        private TableLayoutPanel tableLayoutPanel_DiffVR2;
        private TableLayoutPanel tableLayoutPanel_SocLow_Tip;
        private TableLayoutPanel tableLayoutPanel_SocLow1;
        private TableLayoutPanel tableLayoutPanel_SocLow2;
        private TableLayoutPanel tableLayoutPanel_SocLowT2;
        private TableLayoutPanel tableLayoutPanel_SocLowR2;
        private TableLayoutPanel tableLayoutPanel_AmbientTH_Tip;
        private TableLayoutPanel tableLayoutPanel_AmbientH1;
        private TableLayoutPanel tableLayoutPanel_UTDT2;
        private TableLayoutPanel tableLayoutPanel_UTDR2;
        /// <summary>
        /// The balance containers are named BalStartVolt and BalDiffVolt and have no level suffix,
        /// in line with the two-field Balance group.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel_BalStartVolt;
        private TableLayoutPanel tableLayoutPanel_BalDiffVolt;
        private TableLayoutPanel tableLayoutPanel_DiffT_Tip;
        private TableLayoutPanel tableLayoutPanel_DiffT1;
        private TableLayoutPanel tableLayoutPanel_DiffT2;
        private TableLayoutPanel tableLayoutPanelDiffTT2;
        private TableLayoutPanel tableLayoutPanel_DiffTR2;
        private TableLayoutPanel tableLayoutPanel_MosTH_Tip;
        private TableLayoutPanel tableLayoutPanel_MosTH1;
        private TableLayoutPanel tableLayoutPanel_MosTH2;
        private TableLayoutPanel tableLayoutPanel_MosTHT2;
        private TableLayoutPanel tableLayoutPanel_MosTHR2;
        private TableLayoutPanel tableLayoutPanel_AmbientH2;
        private TableLayoutPanel tableLayoutPanel_AmbientHT2;
        private TableLayoutPanel tableLayoutPanel_AmbientHR2;
        private TableLayoutPanel tableLayoutPanel_UTC3;
        private TableLayoutPanel tableLayoutPanel_TotalUV_Tip;
        private TableLayoutPanel tableLayoutPanel_OV_Tip;
        private TableLayoutPanel tableLayoutPanel_TotalOV_Tip;
        /// <summary>
        /// The tip labels are numbered 01 to 17. They are declared odd numbers first, then evens.
        /// label_ParamTip12 is absent from this run and is declared later, next to
        /// label_SocCalibVolt_Tip.
        /// </summary>
        private Label label_ParamTip01;
        private Label label_ParamTip03;
        private Label label_ParamTip05;
        private Label label_ParamTip07;
        private Label label_ParamTip09;
        private Label label_ParamTip11;
        private Label label_ParamTip13;
        private Label label_ParamTip15;
        private Label label_ParamTip17;
        private Label label_ParamTip02;
        private Label label_ParamTip04;
        private Label label_ParamTip06;
        private Label label_ParamTip08;
        private Label label_ParamTip10;
        private Label label_ParamTip14;
        private Label label_ParamTip16;
        /// <summary>
        /// Level-three containers, one per stem and variant, are declared together. Their controls
        /// follow in an interleaved block rather than grouped by control type.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel_OV3;
        private TableLayoutPanel tableLayoutPanel_OVR3;
        private TableLayoutPanel tableLayoutPanel_OVT3;
        private TableLayoutPanel tableLayoutPanel_UV3;
        private TableLayoutPanel tableLayoutPanel_UVR3;
        private TableLayoutPanel tableLayoutPanel_UVT3;
        private TableLayoutPanel tableLayoutPanel_OTC3;
        private TableLayoutPanel tableLayoutPanel_OTCT3;
        private TableLayoutPanel tableLayoutPanel_OTCR3;
        private TableLayoutPanel tableLayoutPanel_OTD3;
        private TableLayoutPanel tableLayoutPanel_OTDT3;
        private TableLayoutPanel tableLayoutPanel_OTDR3;
        private TableLayoutPanel tableLayoutPanel_DiffV3;
        private TableLayoutPanel tableLayoutPanel_DiffVT3;
        private TableLayoutPanel tableLayoutPanel_DiffVR3;
        private TableLayoutPanel tableLayoutPanel_SocLow3;
        private TableLayoutPanel tableLayoutPanel_SocLowT3;
        private TableLayoutPanel tableLayoutPanel_SocLowR3;
        private TableLayoutPanel tableLayoutPanel_AmbientH3;
        private TableLayoutPanel tableLayoutPanel_AmbientHT3;
        private TableLayoutPanel tableLayoutPanel_AmbientHR3;
        private TableLayoutPanel tableLayoutPanel_TotalOV3;
        private TableLayoutPanel tableLayoutPanel_TotalOVR3;
        private TableLayoutPanel tableLayoutPanel_TotalUV3;
        private TableLayoutPanel tableLayoutPanel_TotalUVR3;
        private TableLayoutPanel tableLayoutPanel_TotalUVT3;
        private TableLayoutPanel tableLayoutPanel_UTCT3;
        private TableLayoutPanel tableLayoutPanel_UTCR3;
        private TableLayoutPanel tableLayoutPanel_UTD3;
        private TableLayoutPanel tableLayoutPanel_UTDT3;
        private TableLayoutPanel tableLayoutPanel_UTDR3;
        private TableLayoutPanel tableLayoutPanel_DiffT3;
        private TableLayoutPanel tableLayoutPanel_DiffTT3;
        private TableLayoutPanel tableLayoutPanel_DiffTR3;
        private TableLayoutPanel tableLayoutPanel_MosTH3;
        private TableLayoutPanel tableLayoutPanel_MosTHT3;
        private TableLayoutPanel tableLayoutPanel_MosTHR3;
        /// <summary>
        /// From here the level-three Label, TextBox and Button fields for the OV, UV, TOV and TUV
        /// stems are interleaved. Each value's fields appear close together in this block, but not
        /// in a fixed lbl_, tB_, label_ order.
        /// </summary>
        private Label label_CellOV_ThreeValue;
        private Label label11;
        private Label lbl_CellOV_ThreeValue;
        private Label label17;
        private Label lbl_CellOV_ThreeRestoreValue;
        private Label label_CellOV_ThreeRestoreValue;
        private Label label16;
        private Label lbl_CellOV_ThreeTime;
        private Label label_CellOV_ThreeTime;
        private Label label37;
        private Label lbl_CellUV_ThreeValue;
        private Label label_CellUV_ThreeValue;
        private Label label40;
        private Label lbl_CellUV_ThreeRestoreValue;
        private Label label_CellUV_ThreeRestoreValue;
        private Label label43;
        private Label lbl_CellUV_ThreeTime;
        private Label label_CellUV_ThreeTime;
        private Label label20;
        private Label lbl_SumOV_ThreeValue;
        private Label label_SumOV_ThreeValue;
        private Label label23;
        private Label lbl_SumOV_ThreeRestoreValue;
        private Label label_SumOV_ThreeRestoreValue;
        private Label label46;
        private Label lbl_SumUV_ThreeValue;
        private Label label_SumUV_ThreeValue;
        private Label label49;
        private Label lbl_SumUV_ThreeRestoreValue;
        private Label label_SumUV_ThreeRestoreValue;
        private Label label52;
        private Label lbl_SumUV_ThreeTime;
        private Label label_SumUV_ThreeTime;
        /// <summary>
        /// Each Btn_Set_ field here is followed directly by the TextBox it matches by name. For
        /// example, Btn_Set_OVR3 is followed by tB_CellOV_ThreeRestoreValue.
        /// </summary>
        public Button Btn_Set_OV3;
        private TextBox tB_CellOV_ThreeValue;
        public Button Btn_Set_OVR3;
        private TextBox tB_CellOV_ThreeRestoreValue;
        public Button Btn_Set_OVT3;
        private TextBox tB_CellOV_ThreeTime;
        public Button Btn_Set_UV3;
        private TextBox tB_CellUV_ThreeValue;
        public Button Btn_Set_UVR3;
        private TextBox tB_CellUV_ThreeRestoreValue;
        public Button Btn_Set_UVT3;
        private TextBox tB_CellUV_ThreeTime;
        /// <summary>
        /// The TOV level-three set has no time button in this block. Btn_Set_TOVT3 and
        /// tB_SumOV_ThreeTime are declared near the end of the class, with
        /// tableLayoutPanel_TotalOVT3.
        /// </summary>
        public Button Btn_Set_TOV3;
        private TextBox tB_SumOV_ThreeValue;
        public Button Btn_Set_TOVR3;
        private TextBox tB_SumOV_ThreeRestoreValue;
        public Button Btn_Set_TUV3;
        private TextBox tB_SumUV_ThreeValue;
        public Button Btn_Set_TUVR3;
        private TextBox tB_SumUV_ThreeRestoreValue;
        public Button Btn_Set_TUVT3;
        private TextBox tB_SumUV_ThreeTime;
        /// <summary>
        /// The ChgOT level-three fields mix labels, text boxes and buttons in value-time-restore
        /// order. The OTC3 button family matches them by the 3, T3 and R3 suffixes.
        /// </summary>
        private Label label_ChgOT_ThreeValue;
        public Button Btn_Set_OTC3;
        private TextBox tB_ChgOT_ThreeValue;
        private Label label28;
        private Label lbl_ChgOT_ThreeValue;
        public Button Btn_Set_OTCT3;
        private TextBox tB_ChgOT_ThreeTime;
        private Label label27;
        private Label label_ChgOT_ThreeTime;
        private Label lbl_ChgOT_ThreeTime;
        private Label lbl_ChgOT_ThreeRestoreValue;
        public Button Btn_Set_OTCR3;
        private TextBox tB_ChgOT_ThreeRestoreValue;
        private Label label24;
        private Label label_ChgOT_ThreeRestoreValue;
        private Label lbl_DisOT_ThreeValue;
        private Label label_DisOT_ThreeValue;
        public Button Btn_Set_OTD3;
        private TextBox tB_DisOT_ThreeValue;
        private Label label21;
        private Label lbl_DisOT_ThreeTime;
        public Button Btn_Set_OTDT3;
        private TextBox tB_DisOT_ThreeTime;
        private Label label19;
        private Label label_DisOT_ThreeTime;
        private Label lbl_DisOT_ThreeRestoreValue;
        public Button Btn_Set_OTDR3;
        private TextBox tB_DisOT_ThreeRestoreValue;
        private Label label18;
        private Label label_DisOT_ThreeRestoreValue;
        /// <summary>
        /// The UTC and UTD level-three fields follow the same interleaved style. Each button again
        /// sits next to the text box it matches by name.
        /// </summary>
        public Button Btn_Set_UTC3;
        private TextBox tB_ChgUT_ThreeValue;
        private Label label2;
        private Label label_ChgUT_ThreeValue;
        private Label lbl_ChgUT_ThreeValue;
        public Button Btn_Set_UTCT3;
        private TextBox tB_ChgUT_ThreeTime;
        private Label label1;
        private Label label_ChgUT_ThreeTime;
        private Label lbl_ChgUT_ThreeTime;
        public Button Btn_Set_UTCR3;
        private TextBox tB_ChgUT_ThreeRestoreValue;
        private Label label12;
        private Label lbl_ChgUT_ThreeRestoreValue;
        private Label label_ChgUT_ThreeRestoreValue;
        private Label lbl_DisUT_ThreeValue;
        private Label label_DisUT_ThreeValue;
        public Button Btn_Set_UTD3;
        private TextBox tB_DisUT_ThreeValue;
        private Label label13;
        private Label lbl_DisUT_ThreeTime;
        private Label label_DisUT_ThreeTime;
        public Button Btn_Set_UTDT3;
        private TextBox tB_DisUT_ThreeTime;
        private Label label14;
        private Label lbl_DisUT_ThreeRestoreValue;
        private Label label_DisUT_ThreeRestoreValue;
        public Button Btn_Set_UTDR3;
        private TextBox tB_DisUT_ThreeRestoreValue;
        private Label label15;
        /// <summary>
        /// Level-three label_ fields for five stems (DiffV, SocLow, BoardTempHigh, DiffT,
        /// MosTempHigh) are declared in one run. Their lbl_ labels, text boxes and buttons follow
        /// in separate runs in the same stem order.
        /// </summary>
        private Label label_DiffV_ThreeValue;
        private Label label_DiffV_ThreeTime;
        private Label label_DiffV_ThreeRestoreValue;
        private Label label_SocLowThree;
        private Label label_SocLowThreeTime;
        private Label label_SocLowThreeRestore;
        private Label label_BoardTempHighThree;
        private Label label_BoardTempHighThreeTime;
        private Label label_BoardTempHighThreeRestore;
        private Label label_DiffT_ThreeValue;
        private Label label_DiffT_ThreeTime;
        private Label label_DiffT_ThreeRestoreValue;
        private Label label_MosTempHighThree;
        private Label label_MosTempHighThreeTime;
        private Label label_MosTempHighThreeRestore;
        private Label lbl_DiffV_ThreeValue;
        private Label label38;
        private Label lbl_DiffV_ThreeTime;
        private Label label39;
        private Label lbl_DiffV_ThreeRestoreValue;
        private Label label41;
        private Label lbl_SocLowThree;
        private Label label75;
        private Label lbl_SocLowThreeTime;
        private Label label80;
        private Label lbl_SocLowThreeRestore;
        private Label label76;
        private Label lbl_BoardTempHighThree;
        private Label label89;
        private Label lbl_BoardTempHighThreeTime;
        private Label label90;
        private Label lbl_BoardTempHighThreeRestore;
        private Label label91;
        private Label lbl_DiffT_ThreeValue;
        private Label label51;
        private Label lbl_DiffT_ThreeTime;
        private Label label53;
        private Label lbl_DiffT_ThreeRestoreValue;
        private Label label54;
        private Label lbl_MosTempHighThree;
        private Label label78;
        private Label lbl_MosTempHighThreeTime;
        private Label label79;
        private Label lbl_MosTempHighThreeRestore;
        private Label label77;
        /// <summary>
        /// The text boxes here keep the stem order of the label_ run above. Each stem has value,
        /// time and restore in that order.
        /// </summary>
        private TextBox tB_DiffV_ThreeValue;
        private TextBox tB_DiffV_ThreeTime;
        private TextBox tB_DiffV_ThreeRestoreValue;
        private TextBox tB_SocLowThree;
        private TextBox tB_SocLowThreeTime;
        private TextBox tB_SocLowThreeRestore;
        private TextBox tB_BoardTempHighThree;
        private TextBox tB_BoardTempHighThreeTime;
        private TextBox tB_BoardTempHighThreeRestore;
        private TextBox tB_DiffT_ThreeValue;
        private TextBox tB_DiffT_ThreeTime;
        private TextBox tB_DiffT_ThreeRestoreValue;
        private TextBox tB_MosTempHighThree;
        private TextBox tB_MosTempHighThreeTime;
        private TextBox tB_MosTempHighThreeRestore;
        /// <summary>
        /// The set buttons keep the same stem order but use the AmbientTHigh and MosTHigh stems
        /// where the text boxes use BoardTempHigh and MosTempHigh.
        /// </summary>
        public Button Btn_Set_DiffV3;
        public Button Btn_Set_DiffVT3;
        public Button Btn_Set_DiffVR3;
        public Button Btn_Set_SocLow3;
        public Button Btn_Set_SocLowT3;
        public Button Btn_Set_SocLowR3;
        public Button Btn_Set_AmbientTHigh3;
        public Button Btn_Set_AmbientTHighT3;
        public Button Btn_Set_AmbientTHighR3;
        public Button Btn_Set_DiffT3;
        public Button Btn_Set_DiffTT3;
        public Button Btn_Set_DiffTR3;
        public Button Btn_Set_MosTHigh3;
        public Button Btn_Set_MosTHighT3;
        public Button Btn_Set_MosTHighR3;
        /// <summary>
        /// tableLayoutPanel8, 9 and 11 carry only numbers, so their role cannot be read from their
        /// names. The same holds for tableLayoutPanel3 to 5, 10, 12, 47 and 75.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel8;
        private TableLayoutPanel tableLayoutPanel9;
        private TableLayoutPanel tableLayoutPanel11;
        private TableLayoutPanel tableLayoutPanel_SocCalibVolt_Tip;
        private TableLayoutPanel tableLayoutPanel75;
        private TableLayoutPanel tableLayoutPanel47;
        private TableLayoutPanel tableLayoutPanel_Bal_Tip;
        private Label label_ParamTip12;
        private Label label_SocCalibVolt_Tip;
        /// <summary>
        /// These buttons drop the Set prefix that most value buttons use. By name they pair with
        /// tB_Soc0Volt, and Btn_Soc0Time with tB_Soc0Time. The Soc100 pair below repeats the same
        /// layout.
        /// </summary>
        public Button Btn_Soc0Volt;
        private TextBox tB_Soc0Volt;
        private Label label47;
        private Label lbl_Soc0Volt;
        private Label label_Soc0Volt;
        private Label label48;
        private Label lbl_Soc0Time;
        private Label label_Soc0Time;
        private TextBox tB_Soc0Time;
        public Button Btn_Soc0Time;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel5;
        private Label label66;
        private Label lbl_Soc100Volt;
        private Label label_Soc100Volt;
        private TextBox tB_Soc100Volt;
        public Button Btn_Soc100Volt;
        private Label label67;
        private Label lbl_Soc100Time;
        private Label label_Soc100Time;
        private TextBox tB_Soc100Time;
        public Button Btn_Soc100Time;
        /// <summary>
        /// This third-level SumOV time container, its button, text box and labels belong with the
        /// SumOV level-three fields declared earlier but are declared here. Code that loops over or
        /// searches those fields by position must look here as well.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel_TotalOVT3;
        public Button Btn_Set_TOVT3;
        private TextBox tB_SumOV_ThreeTime;
        private Label label26;
        private Label lbl_SumOV_ThreeTime;
        private Label label_SumOV_ThreeTime;
        private TableLayoutPanel tableLayoutPanel10;
        private TableLayoutPanel tableLayoutPanel12;
        /// <summary>
        /// A WinForms CheckBox starts unchecked unless its Checked property is set. It is the only
        /// CheckBox field in the class.
        /// </summary>
        private CheckBox ckB_AutoSync;
    }


}
