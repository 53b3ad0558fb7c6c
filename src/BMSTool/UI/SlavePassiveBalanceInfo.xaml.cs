/*
 * Shows the current board's balance temperatures, switches and states in three list controls,
 * filled each time the control loads.
 */
using System.Windows;
using System.Windows.Controls;

namespace BMSTool.UI
{
    public partial class SlavePassiveBalanceInfo : UserControl
    {
        DataApiClass DataApi = DataApiClass.GetInstance;

        public SlavePassiveBalanceInfo()
        {
            this.InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // When the current board has no entry nothing is rebound, and earlier contexts stay as
            // they were.
            if (DataApi.Dict_Bmu_Data.ContainsKey(SLAVE_GLOBAL_INFO.present_BmuId))
            {
                // The form sizes its cell lists from slaveBoard, which no page of the slave profiles creates.
                if (SLAVE_GLOBAL_INFO.slaveBoard == null)
                {
                    // Every slot gets a default-constructed entry, so slaveBoard[present_BmuId -
                    // 1] is non-null when the form reads it.
                    SLAVE_GLOBAL_INFO.slaveBoard = new SLAVE_BOARD_INFO[SLAVE_GLOBAL_INFO.SLAVE_BOARD_MAX_NUMBER];
                    for (uint i = 0; i < SLAVE_GLOBAL_INFO.SLAVE_BOARD_MAX_NUMBER; i++)
                        SLAVE_GLOBAL_INFO.slaveBoard[i] = new SLAVE_BOARD_INFO();
                }
                // The form registers passiveTemp and the switch and state titles for this board.
                new DataUIManifestForm();
                // Clearing first lets WPF see a change even when the same static passiveTemp array
                // or board arrays are assigned again, so the lists refresh.
                PassiveBalanceTemp.DataContext = null;
                lb_PassiveBalanceSwtich.DataContext = null;
                lb_PassiveBalanceState.DataContext = null;
                PassiveBalanceTemp.DataContext = DataUIManifestForm.passiveTemp;
                lb_PassiveBalanceSwtich.DataContext = DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].slavePassiveBalanceSwitch;
                lb_PassiveBalanceState.DataContext = DataApi.Dict_Bmu_Data[SLAVE_GLOBAL_INFO.present_BmuId].slavePassiveBalanceState;
            }
        }
    }
}
