/*
 * The control shows the sampled temperatures of the plate chosen in a combo box and lets the user
 * move a plate to a new ID. `TempPlateInfoMap` builds one UI parameter per sample, each linked to
 * the `DataApi.Temp_Plate_Data` entry for the current `TEMP_PLATE_INFO.tempPlateId`. The control
 * rebinds the grid to a new map when the selection changes or when `refreshFlag` is set. A 100 ms
 * dispatcher timer checks that flag and the connection state, and blanks the values when the link
 * is down. When `rxHeartFlag` is set, a periodic query for the selected plate is handed to `comm`.
 */
using BMSTool.Communication;
using static BMSTool.DataApiClass;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;

namespace BMSTool.UI.Balance_V1_5
{
    /// <summary>
    /// The array length is fixed from `tempSampleNumber` when the map is built, so a new map is
    /// needed whenever the plate or its sample count changes.
    /// </summary>
    class TempPlateInfoMap
    {
        public UiParameter<string>[] temp;


        public TempPlateInfoMap()
        {
            Initial_Temperature();
        }
        public void Initial_Temperature()
        {
           
            // The entry for `tempPlateId` is indexed without a check, so `Create_Temp_Plate_Data`
            // must have run for it first; a sample count of 0 gives an empty array.
            temp = new UiParameter<string>[DataApi.Temp_Plate_Data[TEMP_PLATE_INFO.tempPlateId].tempSampleNumber];
            for (uint i = 0; i < temp.Length; i++)
            {
                var name = "采样温度" + (i + 1).ToString();
                // Display names are one-based: "采样温度1", "采样温度2", and so on. Each slot is
                // registered against the matching slot of the shared plate data.
                REGIST_DATABASEDATA_VARIABLE<string>.REGISTER_MAP_PARAMETER(name, "", ref temp[i], ref DataApi.Temp_Plate_Data[TEMP_PLATE_INFO.tempPlateId].Temp_Plate_Temp[i]);
            }
        }
        public void ClearAllParam()
        {
            // This guard lets a clear run before any data exists for the selected plate.
            if (!DataApi.Temp_Plate_Data.ContainsKey(TEMP_PLATE_INFO.tempPlateId))
                return;
            for (uint i = 0; i < DataApi.Temp_Plate_Data[TEMP_PLATE_INFO.tempPlateId].Temp_Plate_Temp.Length; i++)
            {

                // Each stored sample is set to "0"; the loop runs over the data array's length,
                // not over `temp`.
                DataApi.Temp_Plate_Data[TEMP_PLATE_INFO.tempPlateId].Temp_Plate_Temp[i].Value = "0";
            }
        }
    }

    /// <summary>
    /// Temp_Plata_Info_Show.xaml 的交互逻辑
    /// </summary>
    public partial class Temp_Plata_Info_Show : UserControl
    {
        private const int INTERVAL_FRESH = 100;
        public int UpdateWindowTimeOutPerTask
        {
            get { return (int)UpdateWindowTimer.Interval.TotalMilliseconds; }
            set { UpdateWindowTimer.Interval = TimeSpan.FromMilliseconds(value); }
        }
        private DispatcherTimer UpdateWindowTimer;
        public Temp_Plata_Info_Show()
        {
            InitializeComponent();
            InitialData();
        }

        private void InitialData()
        {
            UpdateWindowTimer = new DispatcherTimer();
            UpdateWindowTimer.Tick += new EventHandler(UpdateWindowTimerEvent);
            // The interval is set before Start, so the first tick comes after 100 ms.
            UpdateWindowTimeOutPerTask = INTERVAL_FRESH;
            UpdateWindowTimer.Start();

        }

        TempPlateInfoMap one;
        private bool load = false;
        private UI_FUNC uf = new UI_FUNC();
        private BMSTool.Communication.Communication comm = BMSTool.Communication.Communication.GetInstance;


        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Setup runs once; later Loaded events only register the query again.
            if (!load)
            {
                tb_All_plate_Ids.Text = comm.All_Temp_Plate_Ids;
                DataApi.Create_Temp_Plate_Data(TEMP_PLATE_INFO.tempPlateId);
                this.Temp_Plate_Id_Choose.Items.Clear();
                // This produces items "温度板00", "温度板01", and so on; the selection handler uses the
                // item index as the plate ID.
                for (uint i = 0; i < TEMP_PLATE_INFO.Temp_Plate_Num; i++)
                    this.Temp_Plate_Id_Choose.Items.Add("温度板" + i.ToString("00"));
                // Changing `SelectedIndex` from -1 to 0 raises `TempPlateId_SelectionChanged`,
                // which sets `tempPlateId` to 0 and binds a map before the lines below bind one
                // again.
                this.Temp_Plate_Id_Choose.SelectedIndex = 0;
                temp_plateId.Text = Temp_Plate_Id_Choose.SelectedIndex.ToString();
                one = new TempPlateInfoMap();
                plate_temp.DataContext = one.temp;
                load = true;
            }
            if (TEMP_PLATE_INFO.rxHeartFlag)
            {
                 LoadAutoQuery();
            }

        }

        private void LoadAutoQuery()
        {
            List<CAN_MSG> qryList = new List<CAN_MSG>();
            byte[] dat = new byte[2];
            // The first byte is the plate ID + 3 (plate 2 sends 5). The second byte is the known
            // sample count, or 0 when no data exists yet; the message goes out with ID 2036.
            dat[0] = (byte)(TEMP_PLATE_INFO.tempPlateId + 3);
            if (DataApi.Temp_Plate_Data.ContainsKey(TEMP_PLATE_INFO.tempPlateId)) dat[1] = (byte)DataApi.Temp_Plate_Data[TEMP_PLATE_INFO.tempPlateId].tempSampleNumber;
            else dat[1] = 0;
            CAN_MSG cm1 = new CAN_MSG(2036u, 0, 0, (byte)dat.Length, dat);
            qryList.Add(cm1);
            if (qryList.Count > 0)
            {
                comm.Init_CanTxQryList(qryList);
            }
        }

        private void UpdateWindowTimerEvent(object sender, EventArgs e)
        {
            // Nothing is refreshed or cleared until data exists for the selected plate.
            if (!DataApi.Temp_Plate_Data.ContainsKey(TEMP_PLATE_INFO.tempPlateId))
                return;
            if (TEMP_PLATE_INFO.refreshFlag == true)
            {

                tb_All_plate_Ids.Text = comm.All_Temp_Plate_Ids;
                // The map is rebuilt so the array length follows a changed sample count.
                one = new TempPlateInfoMap();
                one.Initial_Temperature();
                plate_temp.DataContext = one.temp;
                TEMP_PLATE_INFO.refreshFlag = false;
            }

            // `&&` binds tighter than `||`, so values are cleared when CAN is open but not linked,
            // or when `uartConnetStatus.Data` is 1.
            if ((comm.ConnectionStatus.Value & (int)G.CONNECTION_STATUS.CAN_OPEN) > 0 && (comm.ConnectionStatus.Value & (int)G.CONNECTION_STATUS.CAN_LINK) == 0 || comm.uartConnetStatus.Data == 1)
            {
                tb_All_plate_Ids.Text = "";
                one.ClearAllParam();

            }
        }


        private void TempPlateId_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comm != null)
            {
                // The combo index is taken directly as the plate ID.
                TEMP_PLATE_INFO.tempPlateId = Temp_Plate_Id_Choose.SelectedIndex;
                if (TEMP_PLATE_INFO.rxHeartFlag)
                {
                    LoadAutoQuery();
                }
                DataApi.Create_Temp_Plate_Data(TEMP_PLATE_INFO.tempPlateId);
                one = new TempPlateInfoMap();
                plate_temp.DataContext = one.temp;
                temp_plateId.Text = Temp_Plate_Id_Choose.SelectedIndex.ToString();
            }
        }

        private void Clear_All_Temp_Plate_Ids(object sender, RoutedEventArgs e)
        {
            comm.All_Temp_Plate_Ids = "";
            comm.Clr_Temp_Plate_Data();
        }

        private void TempPlateConfig(object sender, RoutedEventArgs e)
        {
            bool flag = false;
            string temp_compare = tb_All_plate_Ids.Text;
            // Splitting on '#' and dropping empty parts turns "#1#3#" into "1" and "3". The match
            // is on exact text, so "01" does not match "1".
            string[] temp = temp_compare.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < temp.Length; i++)
            {
                if (temp[i] == temp_plateId.Text)
                {
                    flag = true;
                }
            }
            if (temp_plateId.Text == "" || target_temp_plateId.Text == "")
            {
                MessageBox.Show("配置的ID不为空！");
            }
            else if (flag == false)
            {
                MessageBox.Show("当前总线上不存在该ID为" + temp_plateId.Text + "的温度板！");
            }
            else
            {
                try
                {
                    // `Convert.ToByte` throws for non-digit text or values above 255, and that
                    // lands in the catch.
                    comm.send_tempPlateConfig(Convert.ToByte(temp_plateId.Text), Convert.ToByte(target_temp_plateId.Text));
                    // The old ID's sample count is zeroed, then selecting the target index
                    // switches the view to the new ID.
                    DataApi.Temp_Plate_Data[Convert.ToInt32(temp_plateId.Text)].tempSampleNumber = 0;
                    Temp_Plate_Id_Choose.SelectedIndex = Convert.ToInt32(target_temp_plateId.Text);

                    TEMP_PLATE_INFO.plateID_ChangeFlag = true;
                }
                catch
                {
                    MessageBox.Show("配置的ID内容为数字！");
                }
            }
        }
    }
}
