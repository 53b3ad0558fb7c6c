/*
 * Displays passive-balancing information. On load, the page initializes the balance data in its
 * form and binds the shared passive temperatures. It also binds the switch and hitch status
 * records of the BCU selected in DataApi at that moment, so a later BCU change shows up only after
 * the next load.
 */
using System.Windows;
using System.Windows.Controls;

using BMSTool.Communication;

namespace BMSTool.UI
{
    /// <summary>
    /// BackupPowerBalanceInfo.xaml 的交互逻辑
    /// </summary>
    public partial class BackUpPowerBalanceInfo : UserControl
    {
        private Communication.Communication comm = Communication.Communication.GetInstance;
        private DataApiClass DataApi = DataApiClass.GetInstance;
        BackUpPowerUIManifestForm one = new BackUpPowerUIManifestForm();
        public BackUpPowerBalanceInfo()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            one.InitializeBalanceInfo();
            PassiveBalanceTemp.DataContext = BackUpPowerUIManifestForm.passiveTemp;

            lb_PassiveBalanceSwtich.DataContext = DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].passiveBalncSwitchStatus;
            lb_PassiveBalanceState.DataContext = DataApi.Dict_Bcu_Data[DataApi.Bcu_Id].passiveBalncHitchStatus;
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {

        }

    }
}
