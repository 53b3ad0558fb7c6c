/*
 * Shows the master's passive balancing data by pointing three list controls at static members of
 * DataUIManifestFormMaster when the control loads, so their bindings read temperatures, switch
 * states and fault states.
 */
using System.Windows;
using System.Windows.Controls;


namespace BMSTool.UI
{
    /// <summary>
    /// Master_PassiveBalanceInfo.xaml 的交互逻辑
    /// </summary>
    public partial class Master_PassiveBalanceInfo : UserControl
    {
        public Master_PassiveBalanceInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each Loaded event sets these data contexts again from the same static sources, so the
        /// lists follow whatever objects those members hold at that moment.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // 绑定被动均衡温度的ListBox
            PassiveBalanceTemp.DataContext = DataUIManifestFormMaster.PassiveBalanceTemp;
            // 绑定被动均衡开关状态的ListBox
            PassiveBalanceSwtich.DataContext = DataUIManifestFormMaster.balanceSwitch;
            // 绑定被动均衡故障状态的ListBox
            PassiveBalanceState.DataContext = DataUIManifestFormMaster.balanceHitch;
        }
    }
}
