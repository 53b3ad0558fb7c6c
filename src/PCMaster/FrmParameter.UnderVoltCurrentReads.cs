/*
 * Reads protection thresholds from a battery management system over CAN and shows them on the
 * parameter form. Each SendMessage_ method blanks one label and, when the form is not in an
 * upgrade step and the communication status is 2, sends a read request whose layout depends on
 * FrmMain.m_bmsType. Each Show0x18xxData method copies a value already stored in a static
 * SerialUpgrade string into a label, often the one a send method blanked. For type 01, a request
 * id and its Show method share the middle bytes, as with 0x18BA0080 and Show0x18BAData. For type
 * 02, a few ids are shared, a selector byte picks the parameter, and several Show methods fill
 * unrelated labels chosen from mLParam.
 */
namespace PCMaster
{
	public partial class FrmParameter : System.Windows.Forms.Form
	{
		/// <summary>
		/// Type 01 requests pass a zero data value and 4 to SendCanData_ProcSignal with an id of
		/// the form 0x18xx0080. Type 02 requests pass 3 and put a parameter selector in the data,
		/// with an id of the form 0x16Bx0080.
		/// </summary>
		private void SendMessage_UV2()
		{
			// While IsUpgradeStepNull returns false the method does nothing, so the label keeps
			// its previous text and no frame is sent.
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				// The label is blanked before the CommStus check. When the status is not 2 it
				// stays empty until a later read succeeds and the matching Show method fills it.
				lbl_CellUV_TwoValue.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18B90080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					// In type 02 the low byte uses the nibble layout the Show methods decode: 0x21
					// is level 2, item 1 (value). Every type 02 request in this file uses 0xFF02
					// above the selector. Only the id tells the groups apart: 0x16B2 here, up to
					// 0x16B7 for the last group.
					CAN_Send_Data = 0xFF0221u;
					SendCanData_ProcSignal(0x16B20080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// For type 01 the handler ignores mLParam and fills lbl_CellUV_TwoRestoreValue, the label
		/// SendMessage_UVR2 blanks before sending 0x18BA0080. For type 02 it fills one of the
		/// lbl_DiffV_ labels, chosen by mLParam.
		/// </summary>
		public void Show0x18BAData(ushort mLParam)
		{
			if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
			{
				// The early return keeps the nibble decoding below from running for type 01, where
				// mLParam plays no part.
				lbl_CellUV_TwoRestoreValue.Text = SerialUpgrade.m_strLessVoltTwoRestore;
				return;
			}
			// The high byte of mLParam is discarded. The upper nibble of the low byte selects the
			// level (1 to 3) and the lower nibble selects the item: 1 value, 2 time, 3 restore.
			// Example: 0x0023 gives level = 2 and item = 3, the level-two restore label. Any other
			// combination changes no label.
			byte level = (byte)((mLParam & 0xFF) >> 4);
			byte item = (byte)(mLParam & 0xF);
			// Level one has only a value (item == 1). A time or restore code for level one is
			// ignored.
			if (level == 1)
			{
				if (item == 1)
				{
					lbl_DiffV_OneValue.Text = SerialUpgrade.m_strOverDiffVOne;
				}
			}
			else if (level == 2)
			{
				if (item == 1)
				{
					lbl_DiffV_TwoValue.Text = SerialUpgrade.m_strOverDiffVTwo;
				}
				else if (item == 2)
				{
					lbl_DiffV_TwoTime.Text = SerialUpgrade.m_strOverDiffVTwoTime;
				}
				else if (item == 3)
				{
					lbl_DiffV_TwoRestoreValue.Text = SerialUpgrade.m_strOverDiffVTwoRestore;
				}
			}
			else if (level == 3)
			{
				if (item == 1)
				{
					lbl_DiffV_ThreeValue.Text = SerialUpgrade.m_strOverDiffVThree;
				}
				else if (item == 2)
				{
					lbl_DiffV_ThreeTime.Text = SerialUpgrade.m_strOverDiffVThreeTime;
				}
				else if (item == 3)
				{
					lbl_DiffV_ThreeRestoreValue.Text = SerialUpgrade.m_strOverDiffVThreeRestore;
				}
			}
		}

		/// <summary>
		/// Follows the same guard and branch pattern as SendMessage_UV2. The type 01 id 0x18BA0080
		/// pairs with Show0x18BAData.
		/// </summary>
		private void SendMessage_UVR2()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_CellUV_TwoRestoreValue.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18BA0080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					// 0x23 gives level 2, item 3, the restore item, in the same nibble layout
					// Show0x18BAData decodes.
					CAN_Send_Data = 0xFF0223u;
					SendCanData_ProcSignal(0x16B20080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// Type 01 fills lbl_CellUV_TwoTime, which SendMessage_UVT2 blanks before sending
		/// 0x18BB0080. Type 02 routes mLParam to the lbl_DiffT_ labels with the same level and item
		/// decoding as Show0x18BAData.
		/// </summary>
		public void Show0x18BBData(ushort mLParam)
		{
			if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
			{
				lbl_CellUV_TwoTime.Text = SerialUpgrade.m_strLessVoltTwoTime;
				return;
			}
			byte level = (byte)((mLParam & 0xFF) >> 4);
			byte item = (byte)(mLParam & 0xF);
			// Level 1 accepts only item 1, and levels 2 and 3 accept items 1 to 3. Any other
			// level, such as 0 or 4 to 15, leaves every label unchanged. Example: 0x0032 gives
			// level 3, item 2 and sets lbl_DiffT_ThreeTime.
			if (level == 1)
			{
				if (item == 1)
				{
					lbl_DiffT_OneValue.Text = SerialUpgrade.m_strOverDiffTOne;
				}
			}
			else if (level == 2)
			{
				if (item == 1)
				{
					lbl_DiffT_TwoValue.Text = SerialUpgrade.m_strOverDiffTtwo;
				}
				else if (item == 2)
				{
					lbl_DiffT_TwoTime.Text = SerialUpgrade.m_strOverDiffTtwoTime;
				}
				else if (item == 3)
				{
					lbl_DiffT_TwoRestoreValue.Text = SerialUpgrade.m_strOverDiffTtwoRestore;
				}
			}
			else if (level == 3)
			{
				if (item == 1)
				{
					lbl_DiffT_ThreeValue.Text = SerialUpgrade.m_strOverDiffTthree;
				}
				else if (item == 2)
				{
					lbl_DiffT_ThreeTime.Text = SerialUpgrade.m_strOverDiffTthreeTime;
				}
				else if (item == 3)
				{
					lbl_DiffT_ThreeRestoreValue.Text = SerialUpgrade.m_strOverDiffTthreeRestore;
				}
			}
		}

		/// <summary>
		/// Item 2 is the time item and item 3 the restore item, so this time request uses selector
		/// 0x22 while SendMessage_UVR2 uses 0x23. The type 01 id 0x18BB0080 pairs with
		/// Show0x18BBData.
		/// </summary>
		private void SendMessage_UVT2()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_CellUV_TwoTime.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18BB0080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					// 0x22 decodes as level 2, item 2.
					CAN_Send_Data = 0xFF0222u;
					SendCanData_ProcSignal(0x16B20080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// For type 02, level three requests keep the same id as level two, 0x16B20080, and move
		/// the level nibble to 3.
		/// </summary>
		private void SendMessage_UV3()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_CellUV_ThreeValue.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					// 0x31 is level 3, item 1, the value item.
					CAN_Send_Data = 0xFF0231u;
					SendCanData_ProcSignal(0x16B20080u, 3, CAN_Send_Data);
				}
			}
		}

		private void SendMessage_UVR3()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_CellUV_ThreeRestoreValue.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					// 0x33 is level 3, item 3, the restore item, mirroring 0x23 in
					// SendMessage_UVR2.
					CAN_Send_Data = 0xFF0233u;
					SendCanData_ProcSignal(0x16B20080u, 3, CAN_Send_Data);
				}
			}
		}

		private void SendMessage_UVT3()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_CellUV_ThreeTime.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					// 0x32 is level 3, item 2, the time item, mirroring 0x22 in SendMessage_UVT2.
					CAN_Send_Data = 0xFF0232u;
					SendCanData_ProcSignal(0x16B20080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// Type 01 fills lbl_SumUV_OneValue, which SendMessage_TUV1 blanks for id 0x18BC0080. Type
		/// 02 decodes mLParam into the lbl_SocLow labels. Example: 0x0023 sets
		/// lbl_SocLowTwoRestore, and 0x0013 changes nothing.
		/// </summary>
		public void Show0x18BCData(ushort mLParam)
		{
			if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
			{
				lbl_SumUV_OneValue.Text = SerialUpgrade.m_strLessSumVoltOne;
				return;
			}
			byte level = (byte)((mLParam & 0xFF) >> 4);
			byte item = (byte)(mLParam & 0xF);
			if (level == 1)
			{
				if (item == 1)
				{
					lbl_SocLowOne.Text = SerialUpgrade.m_strLessSocOne;
				}
			}
			else if (level == 2)
			{
				if (item == 1)
				{
					lbl_SocLowTwo.Text = SerialUpgrade.m_strLessSocTwo;
				}
				else if (item == 2)
				{
					lbl_SocLowTwoTime.Text = SerialUpgrade.m_strLessSocTwoTime;
				}
				else if (item == 3)
				{
					lbl_SocLowTwoRestore.Text = SerialUpgrade.m_strLessSocTwoRestore;
				}
			}
			else if (level == 3)
			{
				if (item == 1)
				{
					lbl_SocLowThree.Text = SerialUpgrade.m_strLessSocThree;
				}
				else if (item == 2)
				{
					lbl_SocLowThreeTime.Text = SerialUpgrade.m_strLessSocThreeTime;
				}
				else if (item == 3)
				{
					lbl_SocLowThreeRestore.Text = SerialUpgrade.m_strLessSocThreeRestore;
				}
			}
		}

		/// <summary>
		/// Type 02 uses id 0x16B30080 for the whole TUV group and starts the selectors again at
		/// 0x11. The same selector byte therefore appears under several ids, and only the id
		/// separates the requests.
		/// </summary>
		private void SendMessage_TUV1()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_SumUV_OneValue.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18BC0080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					// 0x11 is level 1, item 1. Level one has only a value item in every Show
					// decoder here.
					CAN_Send_Data = 0xFF0211u;
					SendCanData_ProcSignal(0x16B30080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// Type 01 fills lbl_SumUV_TwoValue, the label SendMessage_TUV2 blanks for 0x18BD0080. Type
		/// 02 fills the lbl_MosTempHigh labels using the level and item nibbles of mLParam.
		/// </summary>
		public void Show0x18BDData(ushort mLParam)
		{
			if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
			{
				lbl_SumUV_TwoValue.Text = SerialUpgrade.m_strLessSumVoltTwo;
				return;
			}
			byte level = (byte)((mLParam & 0xFF) >> 4);
			byte item = (byte)(mLParam & 0xF);
			if (level == 1)
			{
				if (item == 1)
				{
					lbl_MosTempHighOne.Text = SerialUpgrade.m_strOverMosTOne;
				}
			}
			else if (level == 2)
			{
				if (item == 1)
				{
					lbl_MosTempHighTwo.Text = SerialUpgrade.m_strOverMosTtwo;
				}
				else if (item == 2)
				{
					lbl_MosTempHighTwoTime.Text = SerialUpgrade.m_strOverMosTtwoTime;
				}
				else if (item == 3)
				{
					lbl_MosTempHighTwoRestore.Text = SerialUpgrade.m_strOverMosTtwoRestore;
				}
			}
			else if (level == 3)
			{
				if (item == 1)
				{
					lbl_MosTempHighThree.Text = SerialUpgrade.m_strOverMosTthree;
				}
				else if (item == 2)
				{
					lbl_MosTempHighThreeTime.Text = SerialUpgrade.m_strOverMosTthreeTime;
				}
				else if (item == 3)
				{
					lbl_MosTempHighThreeRestore.Text = SerialUpgrade.m_strOverMosTthreeRestore;
				}
			}
		}

		/// <summary>
		/// The type 02 data 0xFF0221 equals the value SendMessage_UV2 sends. Only the id 0x16B30080
		/// distinguishes this request.
		/// </summary>
		private void SendMessage_TUV2()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_SumUV_TwoValue.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18BD0080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0221u;
					SendCanData_ProcSignal(0x16B30080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// Type 01 fills lbl_SumUV_TwoRestoreValue, blanked by SendMessage_TUVR2 for 0x18BE0080.
		/// Type 02 fills the lbl_BoardTempHigh labels, for example 0x0031 sets
		/// lbl_BoardTempHighThree.
		/// </summary>
		public void Show0x18BEData(ushort mLParam)
		{
			if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
			{
				lbl_SumUV_TwoRestoreValue.Text = SerialUpgrade.m_strLessSumVoltTwoRestore;
				return;
			}
			byte level = (byte)((mLParam & 0xFF) >> 4);
			byte item = (byte)(mLParam & 0xF);
			if (level == 1)
			{
				if (item == 1)
				{
					lbl_BoardTempHighOne.Text = SerialUpgrade.m_strOverBoardTOne;
				}
			}
			else if (level == 2)
			{
				if (item == 1)
				{
					lbl_BoardTempHighTwo.Text = SerialUpgrade.m_strOverBoardTtwo;
				}
				else if (item == 2)
				{
					lbl_BoardTempHighTwoTime.Text = SerialUpgrade.m_strOverBoardTtwoTime;
				}
				else if (item == 3)
				{
					lbl_BoardTempHighTwoRestore.Text = SerialUpgrade.m_strOverBoardTtwoRestore;
				}
			}
			else if (level == 3)
			{
				if (item == 1)
				{
					lbl_BoardTempHighThree.Text = SerialUpgrade.m_strOverBoardTthree;
				}
				else if (item == 2)
				{
					lbl_BoardTempHighThreeTime.Text = SerialUpgrade.m_strOverBoardTthreeTime;
				}
				else if (item == 3)
				{
					lbl_BoardTempHighThreeRestore.Text = SerialUpgrade.m_strOverBoardTthreeRestore;
				}
			}
		}

		/// <summary>
		/// The type 02 selector 0x23 is level 2, restore, sent under 0x16B30080.
		/// </summary>
		private void SendMessage_TUVR2()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_SumUV_TwoRestoreValue.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18BE0080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0223u;
					SendCanData_ProcSignal(0x16B30080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// Type 01 fills lbl_SumUV_TwoTime, blanked by SendMessage_TUVT2 for 0x18BF0080.
		/// </summary>
		public void Show0x18BFData(ushort mLParam)
		{
			if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
			{
				lbl_SumUV_TwoTime.Text = SerialUpgrade.m_strLessSumVoltTwoTime;
				return;
			}
			byte level = (byte)((mLParam & 0xFF) >> 4);
			byte item = (byte)(mLParam & 0xF);
			// Type 02 has one parameter here: only low byte 0x11 updates lbl_BalanceStartV.
			// Example: 0x0021 gives level 2 and changes nothing.
			if (level == 1 && item == 1)
			{
				lbl_BalanceStartV.Text = SerialUpgrade.m_strBalOpenVolt;
			}
		}

		/// <summary>
		/// 0x22 is level 2, the time item, under 0x16B30080.
		/// </summary>
		private void SendMessage_TUVT2()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_SumUV_TwoTime.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18BF0080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0222u;
					SendCanData_ProcSignal(0x16B30080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// The level three TUV requests use selectors 0x31, 0x33 and 0x32, with the same meanings
		/// as in the cell requests, all under 0x16B30080.
		/// </summary>
		private void SendMessage_TUV3()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_SumUV_ThreeValue.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0231u;
					SendCanData_ProcSignal(0x16B30080u, 3, CAN_Send_Data);
				}
			}
		}

		private void SendMessage_TUVR3()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_SumUV_ThreeRestoreValue.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0233u;
					SendCanData_ProcSignal(0x16B30080u, 3, CAN_Send_Data);
				}
			}
		}

		private void SendMessage_TUVT3()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_SumUV_ThreeTime.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0232u;
					SendCanData_ProcSignal(0x16B30080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// Type 01 fills lbl_ChgOC_OneValue, which SendMessage_OCC1 blanks for 0x18C00080.
		/// </summary>
		public void Show0x18C0Data(ushort mLParam)
		{
			if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
			{
				lbl_ChgOC_OneValue.Text = SerialUpgrade.m_strOverChgCurOne;
				return;
			}
			byte level = (byte)((mLParam & 0xFF) >> 4);
			byte item = (byte)(mLParam & 0xF);
			// For type 02 only low byte 0x11 sets lbl_BalanceStartDiffV; every other code is
			// ignored.
			if (level == 1 && item == 1)
			{
				lbl_BalanceStartDiffV.Text = SerialUpgrade.m_strBalOpenDiffV;
			}
		}

		/// <summary>
		/// Type 02 charge-current requests share id 0x16B40080 and again start at selector 0x11.
		/// </summary>
		private void SendMessage_OCC1()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_ChgOC_OneValue.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18C00080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0211u;
					SendCanData_ProcSignal(0x16B40080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// Type 01 fills lbl_ChgOC_TwoValue, blanked by SendMessage_OCC2 for 0x18C10080. Type 02
		/// reads only level 1 here, where item 1 is the short-current value and item 2 its time.
		/// Level 2 or 3 codes change nothing.
		/// </summary>
		public void Show0x18C1Data(ushort mLParam)
		{
			if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
			{
				lbl_ChgOC_TwoValue.Text = SerialUpgrade.m_strOverChgCurTwo;
				return;
			}
			byte level = (byte)((mLParam & 0xFF) >> 4);
			byte item = (byte)(mLParam & 0xF);
			if (level == 1)
			{
				if (item == 1)
				{
					lbl_ShortCurrValue.Text = SerialUpgrade.m_strShortCirCurr;
					// The same string goes to m_EngineeringFrm through its setter, so that form
					// shows the reading this form just received.
					m_EngineeringFrm.Setlbl_ShortCurrValue(SerialUpgrade.m_strShortCirCurr);
				}
				else if (item == 2)
				{
					lbl_ShortCurrTime.Text = SerialUpgrade.m_strShortCirTime;
					m_EngineeringFrm.Setlbl_ShortCurrTime(SerialUpgrade.m_strShortCirTime);
				}
			}
		}

		private void SendMessage_OCC2()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_ChgOC_TwoValue.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18C10080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0221u;
					SendCanData_ProcSignal(0x16B40080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// This method has no BMS type check and no parameter. Whenever it runs it copies
		/// m_strOverChgCurTwoTime into lbl_ChgOC_TwoTime, the label SendMessage_OCCT2 blanks for
		/// 0x18C20080. Show0x18C3Data through Show0x18CFData follow the same one-line form.
		/// </summary>
		public void Show0x18C2Data()
		{
			lbl_ChgOC_TwoTime.Text = SerialUpgrade.m_strOverChgCurTwoTime;
		}

		/// <summary>
		/// 0x22 requests the level 2 time item under 0x16B40080.
		/// </summary>
		private void SendMessage_OCCT2()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_ChgOC_TwoTime.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18C20080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0222u;
					SendCanData_ProcSignal(0x16B40080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// Fills the label SendMessage_OCC3 blanks for type 01 id 0x18C30080.
		/// </summary>
		public void Show0x18C3Data()
		{
			lbl_ChgOC_ThreeValue.Text = SerialUpgrade.m_strOverChgCurThree;
		}

		private void SendMessage_OCC3()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_ChgOC_ThreeValue.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18C30080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0231u;
					SendCanData_ProcSignal(0x16B40080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// Fills the label SendMessage_OCCT3 blanks for 0x18C40080.
		/// </summary>
		public void Show0x18C4Data()
		{
			lbl_ChgOC_ThreeTime.Text = SerialUpgrade.m_strOverChgCurThreeTime;
		}

		private void SendMessage_OCCT3()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_ChgOC_ThreeTime.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18C40080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0232u;
					SendCanData_ProcSignal(0x16B40080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// Fills the label SendMessage_OCD1 blanks for 0x18C50080.
		/// </summary>
		public void Show0x18C5Data()
		{
			lbl_DisOC_OneValue.Text = SerialUpgrade.m_strOverDisChgCurOne;
		}

		/// <summary>
		/// Type 02 discharge-current requests share id 0x16B50080, with selectors 0x11, 0x21, 0x22,
		/// 0x31 and 0x32 across this group.
		/// </summary>
		private void SendMessage_OCD1()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_DisOC_OneValue.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18C50080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0211u;
					SendCanData_ProcSignal(0x16B50080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// Fills the label SendMessage_OCD2 blanks for 0x18C60080.
		/// </summary>
		public void Show0x18C6Data()
		{
			lbl_DisOC_TwoValue.Text = SerialUpgrade.m_strOverDisChgCurTwo;
		}

		private void SendMessage_OCD2()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_DisOC_TwoValue.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18C60080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0221u;
					SendCanData_ProcSignal(0x16B50080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// Fills the label SendMessage_OCDT2 blanks for 0x18C70080.
		/// </summary>
		public void Show0x18C7Data()
		{
			lbl_DisOC_TwoTime.Text = SerialUpgrade.m_strOverDisChgCurTwoTime;
		}

		private void SendMessage_OCDT2()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_DisOC_TwoTime.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18C70080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0222u;
					SendCanData_ProcSignal(0x16B50080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// Fills the label SendMessage_OCD3 blanks for 0x18C80080.
		/// </summary>
		public void Show0x18C8Data()
		{
			lbl_DisOC_ThreeValue.Text = SerialUpgrade.m_strOverDisChgCurThree;
		}

		private void SendMessage_OCD3()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_DisOC_ThreeValue.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18C80080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0231u;
					SendCanData_ProcSignal(0x16B50080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// Fills the label SendMessage_OCDT3 blanks for 0x18C90080.
		/// </summary>
		public void Show0x18C9Data()
		{
			lbl_DisOC_ThreeTime.Text = SerialUpgrade.m_strOverDisChgCurThreeTime;
		}

		private void SendMessage_OCDT3()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_DisOC_ThreeTime.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18C90080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0232u;
					SendCanData_ProcSignal(0x16B50080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// Fills the label SendMessage_OTC1 blanks for 0x18CA0080.
		/// </summary>
		public void Show0x18CAData()
		{
			lbl_ChgOT_OneValue.Text = SerialUpgrade.m_strOverChgTOne;
		}

		/// <summary>
		/// Type 02 charge-temperature requests share id 0x16B60080. This is the only group here
		/// using all six selectors, 0x11 to 0x33.
		/// </summary>
		private void SendMessage_OTC1()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_ChgOT_OneValue.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18CA0080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0211u;
					SendCanData_ProcSignal(0x16B60080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// Fills the label SendMessage_OTC2 blanks for 0x18CB0080.
		/// </summary>
		public void Show0x18CBData()
		{
			lbl_ChgOT_TwoValue.Text = SerialUpgrade.m_strOverChgTtwo;
		}

		private void SendMessage_OTC2()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_ChgOT_TwoValue.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18CB0080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0221u;
					SendCanData_ProcSignal(0x16B60080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// Fills the label SendMessage_OTCR2 blanks for 0x18CC0080.
		/// </summary>
		public void Show0x18CCData()
		{
			lbl_ChgOT_TwoRestoreValue.Text = SerialUpgrade.m_strOverChgTtwoRestore;
		}

		private void SendMessage_OTCR2()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_ChgOT_TwoRestoreValue.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18CC0080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0223u;
					SendCanData_ProcSignal(0x16B60080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// Fills the label SendMessage_OTCT2 blanks for 0x18CD0080.
		/// </summary>
		public void Show0x18CDData()
		{
			lbl_ChgOT_TwoTime.Text = SerialUpgrade.m_strOverChgTtwoTime;
		}

		private void SendMessage_OTCT2()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_ChgOT_TwoTime.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18CD0080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0222u;
					SendCanData_ProcSignal(0x16B60080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// The level three charge-temperature requests send 0x31, 0x33 and 0x32 under 0x16B60080
		/// for value, restore and time.
		/// </summary>
		private void SendMessage_OTC3()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_ChgOT_ThreeValue.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0231u;
					SendCanData_ProcSignal(0x16B60080u, 3, CAN_Send_Data);
				}
			}
		}

		private void SendMessage_OTCR3()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_ChgOT_ThreeRestoreValue.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0233u;
					SendCanData_ProcSignal(0x16B60080u, 3, CAN_Send_Data);
				}
			}
		}

		private void SendMessage_OTCT3()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_ChgOT_ThreeTime.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0232u;
					SendCanData_ProcSignal(0x16B60080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// Fills the label SendMessage_OTD1 blanks for 0x18CE0080.
		/// </summary>
		public void Show0x18CEData()
		{
			lbl_DisOT_OneValue.Text = SerialUpgrade.m_strOverDisChgTOne;
		}

		/// <summary>
		/// Type 02 discharge-temperature requests use id 0x16B70080 with selectors 0x11 and 0x21.
		/// </summary>
		private void SendMessage_OTD1()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_DisOT_OneValue.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18CE0080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0211u;
					SendCanData_ProcSignal(0x16B70080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// Fills the label SendMessage_OTD2 blanks for 0x18CF0080.
		/// </summary>
		public void Show0x18CFData()
		{
			lbl_DisOT_TwoValue.Text = SerialUpgrade.m_strOverDisChgTtwo;
		}

		private void SendMessage_OTD2()
		{
			if (m_FatherFrm.IsUpgradeStepNull())
			{
				uint CAN_Send_Data = 0u;
				lbl_DisOT_TwoValue.Text = "";
				if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
				{
					if (FrmMain.CommStus == 2)
					{
						SendCanData_ProcSignal(0x18CF0080u, 4, CAN_Send_Data);
					}
				}
				else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.CommStus == 2)
				{
					CAN_Send_Data = 0xFF0221u;
					SendCanData_ProcSignal(0x16B70080u, 3, CAN_Send_Data);
				}
			}
		}

		/// <summary>
		/// Unlike Show0x18C2Data to Show0x18CFData, this method checks the BMS type. Only type 01
		/// updates lbl_DisOT_TwoRestoreValue, and for any other type the call changes nothing.
		/// </summary>
		public void Show0x18D0Data()
		{
			if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
			{
				lbl_DisOT_TwoRestoreValue.Text = SerialUpgrade.m_strOverDisChgTtwoRestore;
			}
		}
	}
}
