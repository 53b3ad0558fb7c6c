namespace BMSTool.UI {
    public class TTEConfig : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        public const byte MAX_SLAVE_NUM = 28;
        private const byte SINGLE_VOL = 2;
        private const byte CELL_TEMP = 3;
        private const byte BALANCE_TEMP = 5;
        private System.Windows.Threading.DispatcherTimer SlaveTimer;
        private string path;
        private string lang_path;
        private string testFolderPath;
        private SharpConfig.Configuration config_value;
        private SharpConfig.Configuration config_lang;
        private uint timeout;
        private uint tickCount;
        private byte currentRunSlave;
        public string[] groupParam;
        private byte[] copySlaveNum;
        private bool selecFlag = false;
        private SharpConfig.Configuration new_config_value = new SharpConfig.Configuration();
        private string list_name = "Item_Config";
        internal System.Windows.Controls.DataGrid dataGrid;
        private BMSTool.Communication.Communication comm = BMSTool.Communication.Communication.GetInstance;
        internal System.Windows.Controls.PasswordBox TTE_Pswd;
        private bool _contentLoaded;
        private ushort integralTimeCycle = 10;
        private UI_FUNC uf = new UI_FUNC();
        public static TTEConfig GetInstance
        {
            get
            {
                bool flag = false;
                object obj = null;
                try
                {
                    System.Threading.Monitor.Enter(obj = TTEConfig.slaveConfigObj, ref flag);
                    if (TTEConfig.config_UI == null)
                    {
                        TTEConfig.config_UI = new TTEConfig();
                    }
                    return TTEConfig.config_UI;
                }
                finally
                {
                    if (flag)
                    {
                        System.Threading.Monitor.Exit(obj);
                    }
                }
            }
        }
        public TTEConfig() {
            this.InitializeComponent();
            this.selecFlag = false;
            TTEConfig.slaveFirstStart = true;
        }
        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            if (!TTEConfig.slaveLoad) {
                this.path = G.SOFTWARE_DIR + this.list_name + ".ini";
                this.testFolderPath = G.SOFTWARE_DIR + "testFile";
                this.config_value = SharpConfig.Configuration.LoadFromFile(this.path);
                this.groupParam = CONFIG_FILE.ParamFile_Id_To_Array(this.path);
                if (!this.comm.param_dict.ContainsKey(this.list_name) || this.uf.collection.Count < this.comm.param_dict[this.list_name].Count) {
                    this.uf.Load_Params(this.list_name);
                    this.dataGrid.DataContext = this.uf.collection;
                }
                for (int i = 0; i < this.comm.param_dict[this.list_name].Count; i++) {
                    this.comm.param_dict[this.list_name][i].IsEnabled = "False";
                }
                TTEConfig.slaveLoad = true;
            }
            this.uf.load_param_timer.Start();
        }
        private void UserControl_Unloaded(object sender, System.Windows.RoutedEventArgs e) {
            this.comm.Page = "";
            this.uf.load_param_timer.Stop();
        }
        private void Open_HelpDoc(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            try {
                string str = G.SOFTWARE_DIR + "help\\TTE_AIO_Help.html";
                System.Diagnostics.Process.Start(str);
            } catch {
                System.Windows.MessageBox.Show("文件不存在！");
            }
        }
        private void valueCheck_Click(object sender, System.Windows.RoutedEventArgs e) {
            int index = this.dataGrid.SelectedIndex;
            if (!Run_testCase.testFinish) {
                System.Windows.MessageBox.Show("正在测试中，禁止配置！");
                this.comm.param_dict[this.list_name][this.dataGrid.SelectedIndex].Value = this.config_value[this.groupParam[index]]["Value"].Value;
                return;
            }
            this.config_value[this.groupParam[index]]["Value"].Value = this.comm.param_dict[this.list_name][this.dataGrid.SelectedIndex].Value;
            this.config_value.Save(this.path);
            this.config_value = SharpConfig.Configuration.LoadFromFile(this.path);
        }
        private void Read_Param(object sender, System.Windows.RoutedEventArgs e) {
        }
        private void Write_Param(object sender, System.Windows.RoutedEventArgs e) {
        }
        private void Check_All_Items(object sender, System.Windows.RoutedEventArgs e) {
            if (this.comm.param_dict[this.list_name][0].IsEnabled == "False") {
                return;
            }
            if (!Run_testCase.testFinish) {
                System.Windows.MessageBox.Show("正在测试中，禁止配置！");
                return;
            }
            for (int i = 0; i < this.comm.param_dict[this.list_name].Count; i++) {
                this.comm.param_dict[this.list_name][i].Value = "True";
                this.config_value[this.groupParam[i]]["Value"].Value = "True";
                this.config_value.Save(this.path);
                this.config_value = SharpConfig.Configuration.LoadFromFile(this.path);
            }
        }
        private void Clear_All_Items(object sender, System.Windows.RoutedEventArgs e) {
            if (this.comm.param_dict[this.list_name][0].IsEnabled == "False") {
                return;
            }
            if (!Run_testCase.testFinish) {
                System.Windows.MessageBox.Show("正在测试中，禁止配置！");
                return;
            }
            for (int i = 0; i < this.comm.param_dict[this.list_name].Count; i++) {
                this.comm.param_dict[this.list_name][i].Value = "False";
                this.config_value[this.groupParam[i]]["Value"].Value = "False";
                this.config_value.Save(this.path);
                this.config_value = SharpConfig.Configuration.LoadFromFile(this.path);
            }
        }
        private void TTE_Pswd_Changed(object sender, System.Windows.RoutedEventArgs e) {
            string password = this.TTE_Pswd.Password;
            if (password.ToLower() == "password_placeholder") {
                for (int i = 0; i < this.comm.param_dict[this.list_name].Count; i++) {
                    this.comm.param_dict[this.list_name][i].IsEnabled = "True";
                }
                return;
            }
            for (int i = 0; i < this.comm.param_dict[this.list_name].Count; i++) {
                this.comm.param_dict[this.list_name][i].IsEnabled = "False";
            }
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/BMSTool;component/ui/tte/tte_aio/tte_config.xaml", System.UriKind.Relative);

#line 1 "..\..\ui\tte\tte_aio\tte_config.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);

#line default
#line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:

#line 7 "..\..\ui\tte\tte_aio\tte_config.xaml"
                ((BMSTool.UI.TTEConfig)(target)).Loaded += new System.Windows.RoutedEventHandler(this.UserControl_Loaded);

#line default
#line hidden

#line 7 "..\..\ui\tte\tte_aio\tte_config.xaml"
                ((BMSTool.UI.TTEConfig)(target)).Unloaded += new System.Windows.RoutedEventHandler(this.UserControl_Unloaded);

#line default
#line hidden
                break;
            case 2:
                this.dataGrid = ((System.Windows.Controls.DataGrid)(target));
                return;
            case 4:

#line 109 "..\..\ui\tte\tte_aio\tte_config.xaml"
                ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.Clear_All_Items);

#line default
#line hidden
                break;
            case 5:

#line 112 "..\..\ui\tte\tte_aio\tte_config.xaml"
                ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.Check_All_Items);

#line default
#line hidden
                break;
            case 6:

#line 127 "..\..\ui\tte\tte_aio\tte_config.xaml"
                ((System.Windows.Controls.TextBlock)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Open_HelpDoc);

#line default
#line hidden
                break;
            case 7:
                this.TTE_Pswd = ((System.Windows.Controls.PasswordBox)(target));

#line 135 "..\..\ui\tte\tte_aio\tte_config.xaml"
                this.TTE_Pswd.PasswordChanged += new System.Windows.RoutedEventHandler(this.TTE_Pswd_Changed);

#line default
#line hidden
                return;
            default:
                this._contentLoaded = true;
                break;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IStyleConnector.Connect(int connectionId, object target) {
            if (connectionId == 3)
            {

#line 90 "..\..\ui\tte\tte_aio\tte_config.xaml"
                ((System.Windows.Controls.CheckBox)(target)).Click += new System.Windows.RoutedEventHandler(this.valueCheck_Click);

#line default
#line hidden
            }
        }

public static bool slaveLoad = false;
        public static bool slaveFirstStart = true;
        public static bool slaveStartFlag = false;
        private static readonly object slaveConfigObj = new object();
        private static TTEConfig config_UI = null;
        private System.Collections.Generic.List<Parameter> param_list = new System.Collections.Generic.List<Parameter>();
    }
}
