namespace PCMaster
{
    public partial class FrmProduct : System.Windows.Forms.Form
    {
        private void InitializeComponentPart2()
        {
            this.label_485ResControl.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_485ResControl.Location = new System.Drawing.Point(461, 276);
            this.label_485ResControl.Name = "label_485ResControl";
            this.label_485ResControl.Size = new System.Drawing.Size(157, 23);
            this.label_485ResControl.TabIndex = 228;
            this.label_485ResControl.Text = "RS485终端电阻";
            this.label_485ResControl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Btn_0x1824Data
            // 
            this.Btn_0x1824Data.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x1824Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x1824Data.FlatAppearance.BorderSize = 0;
            this.Btn_0x1824Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x1824Data.Location = new System.Drawing.Point(935, 210);
            this.Btn_0x1824Data.Name = "Btn_0x1824Data";
            this.Btn_0x1824Data.Size = new System.Drawing.Size(75, 17);
            this.Btn_0x1824Data.TabIndex = 226;
            this.Btn_0x1824Data.Text = "设置";
            this.Btn_0x1824Data.UseVisualStyleBackColor = false;
            this.Btn_0x1824Data.Click += new System.EventHandler(this.Btn_0x1824Data_Click);
            // 
            // Btn_0x1822Data
            // 
            this.Btn_0x1822Data.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x1822Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x1822Data.FlatAppearance.BorderColor = System.Drawing.Color.Gold;
            this.Btn_0x1822Data.FlatAppearance.BorderSize = 0;
            this.Btn_0x1822Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x1822Data.Location = new System.Drawing.Point(935, 233);
            this.Btn_0x1822Data.Name = "Btn_0x1822Data";
            this.Btn_0x1822Data.Size = new System.Drawing.Size(75, 17);
            this.Btn_0x1822Data.TabIndex = 225;
            this.Btn_0x1822Data.Text = "设置";
            this.Btn_0x1822Data.UseVisualStyleBackColor = false;
            this.Btn_0x1822Data.Click += new System.EventHandler(this.Btn_0x1822Data_Click);
            // 
            // Btn_0x1820Data
            // 
            this.Btn_0x1820Data.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x1820Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x1820Data.FlatAppearance.BorderSize = 0;
            this.Btn_0x1820Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x1820Data.Location = new System.Drawing.Point(935, 187);
            this.Btn_0x1820Data.Name = "Btn_0x1820Data";
            this.Btn_0x1820Data.Size = new System.Drawing.Size(75, 17);
            this.Btn_0x1820Data.TabIndex = 224;
            this.Btn_0x1820Data.Text = "设置";
            this.Btn_0x1820Data.UseVisualStyleBackColor = false;
            this.Btn_0x1820Data.Click += new System.EventHandler(this.Btn_0x1820Data_Click);
            // 
            // Btn_0x181CData
            // 
            this.Btn_0x181CData.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x181CData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x181CData.FlatAppearance.BorderSize = 0;
            this.Btn_0x181CData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x181CData.Location = new System.Drawing.Point(935, 164);
            this.Btn_0x181CData.Name = "Btn_0x181CData";
            this.Btn_0x181CData.Size = new System.Drawing.Size(75, 17);
            this.Btn_0x181CData.TabIndex = 223;
            this.Btn_0x181CData.Text = "设置";
            this.Btn_0x181CData.UseVisualStyleBackColor = false;
            this.Btn_0x181CData.Click += new System.EventHandler(this.Btn_0x181CData_Click);
            // 
            // Btn_0x1843Data
            // 
            this.Btn_0x1843Data.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x1843Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x1843Data.FlatAppearance.BorderSize = 0;
            this.Btn_0x1843Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x1843Data.Location = new System.Drawing.Point(935, 141);
            this.Btn_0x1843Data.Name = "Btn_0x1843Data";
            this.Btn_0x1843Data.Size = new System.Drawing.Size(75, 17);
            this.Btn_0x1843Data.TabIndex = 222;
            this.Btn_0x1843Data.Text = "设置";
            this.Btn_0x1843Data.UseVisualStyleBackColor = false;
            this.Btn_0x1843Data.Click += new System.EventHandler(this.Btn_0x1843Data_Click);
            // 
            // Btn_SetCadc
            // 
            this.Btn_SetCadc.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetCadc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetCadc.FlatAppearance.BorderSize = 0;
            this.Btn_SetCadc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetCadc.Location = new System.Drawing.Point(935, 118);
            this.Btn_SetCadc.Name = "Btn_SetCadc";
            this.Btn_SetCadc.Size = new System.Drawing.Size(75, 17);
            this.Btn_SetCadc.TabIndex = 221;
            this.Btn_SetCadc.Text = "设置";
            this.Btn_SetCadc.UseVisualStyleBackColor = false;
            this.Btn_SetCadc.Click += new System.EventHandler(this.Btn_SetCadc_Click);
            // 
            // Btn_SetSCProtect
            // 
            this.Btn_SetSCProtect.BackColor = System.Drawing.Color.Gold;
            this.Btn_SetSCProtect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_SetSCProtect.FlatAppearance.BorderSize = 0;
            this.Btn_SetSCProtect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetSCProtect.Location = new System.Drawing.Point(935, 95);
            this.Btn_SetSCProtect.Name = "Btn_SetSCProtect";
            this.Btn_SetSCProtect.Size = new System.Drawing.Size(75, 17);
            this.Btn_SetSCProtect.TabIndex = 220;
            this.Btn_SetSCProtect.Text = "设置";
            this.Btn_SetSCProtect.UseVisualStyleBackColor = false;
            this.Btn_SetSCProtect.Click += new System.EventHandler(this.Btn_SetSCProtect_Click);
            // 
            // cB_InverterProtocol
            // 
            this.cB_InverterProtocol.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.cB_InverterProtocol, 3);
            this.cB_InverterProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_InverterProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_InverterProtocol.FormattingEnabled = true;
            this.cB_InverterProtocol.Items.AddRange(new object[] {
            "RS485",
            "CAN",
            "ALL"});
            this.cB_InverterProtocol.Location = new System.Drawing.Point(787, 210);
            this.cB_InverterProtocol.Name = "cB_InverterProtocol";
            this.cB_InverterProtocol.Size = new System.Drawing.Size(142, 20);
            this.cB_InverterProtocol.TabIndex = 219;
            this.cB_InverterProtocol.SelectedIndexChanged += new System.EventHandler(this.cB_InverterProtocol_SelectedIndexChanged);
            // 
            // cB_InverterBrand
            // 
            this.cB_InverterBrand.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.cB_InverterBrand, 3);
            this.cB_InverterBrand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_InverterBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_InverterBrand.FormattingEnabled = true;
            this.cB_InverterBrand.Items.AddRange(new object[] {
            "NONE",
            "Pylon",
            "Grwatt",
            "Sofar",
            "Voltronicpower",
            "Goodwe",
            "Srne",
            "Must",
            "Victronenergy",
            "SMA",
            "DeYe",
            "Aiswei",
            "Sacolar",
            "Solark",
            "XMT",
            "Solis",
            "Luxpowertek",
            "Studer",
            "Sorotec",
            "Sunsynk",
            "MEGAREVO",
            "Techfine",
            "SCHNEIDER",
            "YWTNBQ",
            "Self-Identification"});
            this.cB_InverterBrand.Location = new System.Drawing.Point(787, 233);
            this.cB_InverterBrand.Name = "cB_InverterBrand";
            this.cB_InverterBrand.Size = new System.Drawing.Size(142, 20);
            this.cB_InverterBrand.TabIndex = 218;
            // 
            // cB_KeyControl
            // 
            this.cB_KeyControl.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.cB_KeyControl, 3);
            this.cB_KeyControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_KeyControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_KeyControl.FormattingEnabled = true;
            this.cB_KeyControl.Items.AddRange(new object[] {
            "失能",
            "放电和休眠",
            "放电",
            "充放电",
            "充放电和休眠"});
            this.cB_KeyControl.Location = new System.Drawing.Point(787, 187);
            this.cB_KeyControl.Name = "cB_KeyControl";
            this.cB_KeyControl.Size = new System.Drawing.Size(142, 20);
            this.cB_KeyControl.TabIndex = 217;
            // 
            // cB_BatteryType
            // 
            this.cB_BatteryType.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.cB_BatteryType, 3);
            this.cB_BatteryType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_BatteryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_BatteryType.FormattingEnabled = true;
            this.cB_BatteryType.Items.AddRange(new object[] {
            "磷酸铁锂",
            "三元锂",
            "钛酸锂",
            "钠离子",
            "其他类型"});
            this.cB_BatteryType.Location = new System.Drawing.Point(787, 164);
            this.cB_BatteryType.Name = "cB_BatteryType";
            this.cB_BatteryType.Size = new System.Drawing.Size(142, 20);
            this.cB_BatteryType.TabIndex = 216;
            // 
            // cB_BuzzerAlarm
            // 
            this.cB_BuzzerAlarm.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.cB_BuzzerAlarm, 3);
            this.cB_BuzzerAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_BuzzerAlarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_BuzzerAlarm.FormattingEnabled = true;
            this.cB_BuzzerAlarm.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.cB_BuzzerAlarm.Location = new System.Drawing.Point(787, 141);
            this.cB_BuzzerAlarm.Name = "cB_BuzzerAlarm";
            this.cB_BuzzerAlarm.Size = new System.Drawing.Size(142, 20);
            this.cB_BuzzerAlarm.TabIndex = 215;
            // 
            // cB_Cadc
            // 
            this.cB_Cadc.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.cB_Cadc, 3);
            this.cB_Cadc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_Cadc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_Cadc.FormattingEnabled = true;
            this.cB_Cadc.Items.AddRange(new object[] {
            "VADC",
            "CADC"});
            this.cB_Cadc.Location = new System.Drawing.Point(787, 118);
            this.cB_Cadc.Name = "cB_Cadc";
            this.cB_Cadc.Size = new System.Drawing.Size(142, 20);
            this.cB_Cadc.TabIndex = 214;
            // 
            // cB_SCProtect
            // 
            this.cB_SCProtect.BackColor = System.Drawing.Color.MintCream;
            this.tableLayoutPanel2.SetColumnSpan(this.cB_SCProtect, 3);
            this.cB_SCProtect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cB_SCProtect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_SCProtect.FormattingEnabled = true;
            this.cB_SCProtect.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.cB_SCProtect.Location = new System.Drawing.Point(787, 95);
            this.cB_SCProtect.Name = "cB_SCProtect";
            this.cB_SCProtect.Size = new System.Drawing.Size(142, 20);
            this.cB_SCProtect.TabIndex = 213;
            // 
            // lbl_InverterProtocol
            // 
            this.lbl_InverterProtocol.AutoSize = true;
            this.lbl_InverterProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_InverterProtocol.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_InverterProtocol.ForeColor = System.Drawing.Color.Green;
            this.lbl_InverterProtocol.Location = new System.Drawing.Point(624, 207);
            this.lbl_InverterProtocol.Name = "lbl_InverterProtocol";
            this.lbl_InverterProtocol.Size = new System.Drawing.Size(157, 23);
            this.lbl_InverterProtocol.TabIndex = 212;
            this.lbl_InverterProtocol.Text = "0000";
            this.lbl_InverterProtocol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_InverterBrand
            // 
            this.lbl_InverterBrand.AutoSize = true;
            this.lbl_InverterBrand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_InverterBrand.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_InverterBrand.ForeColor = System.Drawing.Color.Green;
            this.lbl_InverterBrand.Location = new System.Drawing.Point(624, 230);
            this.lbl_InverterBrand.Name = "lbl_InverterBrand";
            this.lbl_InverterBrand.Size = new System.Drawing.Size(157, 23);
            this.lbl_InverterBrand.TabIndex = 211;
            this.lbl_InverterBrand.Text = "0000";
            this.lbl_InverterBrand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_KeyLogic
            // 
            this.lbl_KeyLogic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_KeyLogic.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_KeyLogic.ForeColor = System.Drawing.Color.Green;
            this.lbl_KeyLogic.Location = new System.Drawing.Point(624, 184);
            this.lbl_KeyLogic.Name = "lbl_KeyLogic";
            this.lbl_KeyLogic.Size = new System.Drawing.Size(157, 23);
            this.lbl_KeyLogic.TabIndex = 210;
            this.lbl_KeyLogic.Text = "放电和休眠";
            this.lbl_KeyLogic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_BatteryType
            // 
            this.lbl_BatteryType.AutoSize = true;
            this.lbl_BatteryType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_BatteryType.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BatteryType.ForeColor = System.Drawing.Color.Green;
            this.lbl_BatteryType.Location = new System.Drawing.Point(624, 161);
            this.lbl_BatteryType.Name = "lbl_BatteryType";
            this.lbl_BatteryType.Size = new System.Drawing.Size(157, 23);
            this.lbl_BatteryType.TabIndex = 209;
            this.lbl_BatteryType.Text = "0000";
            this.lbl_BatteryType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_BuzzerAlarm
            // 
            this.lbl_BuzzerAlarm.AutoSize = true;
            this.lbl_BuzzerAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_BuzzerAlarm.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_BuzzerAlarm.ForeColor = System.Drawing.Color.Green;
            this.lbl_BuzzerAlarm.Location = new System.Drawing.Point(624, 138);
            this.lbl_BuzzerAlarm.Name = "lbl_BuzzerAlarm";
            this.lbl_BuzzerAlarm.Size = new System.Drawing.Size(157, 23);
            this.lbl_BuzzerAlarm.TabIndex = 208;
            this.lbl_BuzzerAlarm.Text = "OFF";
            this.lbl_BuzzerAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Cadc
            // 
            this.lbl_Cadc.AutoSize = true;
            this.lbl_Cadc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Cadc.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_Cadc.ForeColor = System.Drawing.Color.Green;
            this.lbl_Cadc.Location = new System.Drawing.Point(624, 115);
            this.lbl_Cadc.Name = "lbl_Cadc";
            this.lbl_Cadc.Size = new System.Drawing.Size(157, 23);
            this.lbl_Cadc.TabIndex = 207;
            this.lbl_Cadc.Text = "VADC";
            this.lbl_Cadc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_SCProtect
            // 
            this.lbl_SCProtect.AutoSize = true;
            this.lbl_SCProtect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SCProtect.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_SCProtect.ForeColor = System.Drawing.Color.Green;
            this.lbl_SCProtect.Location = new System.Drawing.Point(624, 92);
            this.lbl_SCProtect.Name = "lbl_SCProtect";
            this.lbl_SCProtect.Size = new System.Drawing.Size(157, 23);
            this.lbl_SCProtect.TabIndex = 206;
            this.lbl_SCProtect.Text = "OFF";
            this.lbl_SCProtect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_SleepTime
            // 
            this.lbl_SleepTime.AutoSize = true;
            this.lbl_SleepTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SleepTime.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_SleepTime.ForeColor = System.Drawing.Color.Green;
            this.lbl_SleepTime.Location = new System.Drawing.Point(624, 46);
            this.lbl_SleepTime.Name = "lbl_SleepTime";
            this.lbl_SleepTime.Size = new System.Drawing.Size(157, 23);
            this.lbl_SleepTime.TabIndex = 201;
            this.lbl_SleepTime.Text = "0000";
            this.lbl_SleepTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_InverterBrand
            // 
            this.label_InverterBrand.AutoSize = true;
            this.label_InverterBrand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_InverterBrand.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_InverterBrand.Location = new System.Drawing.Point(461, 230);
            this.label_InverterBrand.Name = "label_InverterBrand";
            this.label_InverterBrand.Size = new System.Drawing.Size(157, 23);
            this.label_InverterBrand.TabIndex = 190;
            this.label_InverterBrand.Text = "逆变器品牌";
            this.label_InverterBrand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_InverterProtocol
            // 
            this.label_InverterProtocol.AutoSize = true;
            this.label_InverterProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_InverterProtocol.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_InverterProtocol.Location = new System.Drawing.Point(461, 207);
            this.label_InverterProtocol.Name = "label_InverterProtocol";
            this.label_InverterProtocol.Size = new System.Drawing.Size(157, 23);
            this.label_InverterProtocol.TabIndex = 191;
            this.label_InverterProtocol.Text = "逆变器协议";
            this.label_InverterProtocol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_SleepTime
            // 
            this.label_SleepTime.AutoSize = true;
            this.label_SleepTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SleepTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SleepTime.Location = new System.Drawing.Point(461, 46);
            this.label_SleepTime.Name = "label_SleepTime";
            this.label_SleepTime.Size = new System.Drawing.Size(157, 23);
            this.label_SleepTime.TabIndex = 193;
            this.label_SleepTime.Text = "休眠时间";
            this.label_SleepTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_BatteryType
            // 
            this.label_BatteryType.AutoSize = true;
            this.label_BatteryType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BatteryType.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BatteryType.Location = new System.Drawing.Point(461, 161);
            this.label_BatteryType.Name = "label_BatteryType";
            this.label_BatteryType.Size = new System.Drawing.Size(157, 23);
            this.label_BatteryType.TabIndex = 194;
            this.label_BatteryType.Text = "电池类型";
            this.label_BatteryType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_KeyLogic
            // 
            this.label_KeyLogic.AutoSize = true;
            this.label_KeyLogic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_KeyLogic.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_KeyLogic.Location = new System.Drawing.Point(461, 184);
            this.label_KeyLogic.Name = "label_KeyLogic";
            this.label_KeyLogic.Size = new System.Drawing.Size(157, 23);
            this.label_KeyLogic.TabIndex = 195;
            this.label_KeyLogic.Text = "钥匙逻辑";
            this.label_KeyLogic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_BuzzerAlarm
            // 
            this.label_BuzzerAlarm.AutoSize = true;
            this.label_BuzzerAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BuzzerAlarm.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BuzzerAlarm.Location = new System.Drawing.Point(461, 138);
            this.label_BuzzerAlarm.Name = "label_BuzzerAlarm";
            this.label_BuzzerAlarm.Size = new System.Drawing.Size(157, 23);
            this.label_BuzzerAlarm.TabIndex = 196;
            this.label_BuzzerAlarm.Text = "蜂鸣器报警";
            this.label_BuzzerAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Cadc
            // 
            this.label_Cadc.AutoSize = true;
            this.label_Cadc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Cadc.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Cadc.Location = new System.Drawing.Point(461, 115);
            this.label_Cadc.Name = "label_Cadc";
            this.label_Cadc.Size = new System.Drawing.Size(157, 23);
            this.label_Cadc.TabIndex = 197;
            this.label_Cadc.Text = "电流采样方式";
            this.label_Cadc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_SCProtect
            // 
            this.label_SCProtect.AutoSize = true;
            this.label_SCProtect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SCProtect.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SCProtect.Location = new System.Drawing.Point(461, 92);
            this.label_SCProtect.Name = "label_SCProtect";
            this.label_SCProtect.Size = new System.Drawing.Size(157, 23);
            this.label_SCProtect.TabIndex = 198;
            this.label_SCProtect.Text = "硬件加速短路保护";
            this.label_SCProtect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tB_SampleTempNum3
            // 
            this.tB_SampleTempNum3.BackColor = System.Drawing.Color.MintCream;
            this.tB_SampleTempNum3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SampleTempNum3.Location = new System.Drawing.Point(889, 26);
            this.tB_SampleTempNum3.Name = "tB_SampleTempNum3";
            this.tB_SampleTempNum3.Size = new System.Drawing.Size(40, 21);
            this.tB_SampleTempNum3.TabIndex = 189;
            // 
            // tB_SampleTempNum2
            // 
            this.tB_SampleTempNum2.BackColor = System.Drawing.Color.MintCream;
            this.tB_SampleTempNum2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SampleTempNum2.Location = new System.Drawing.Point(833, 26);
            this.tB_SampleTempNum2.Name = "tB_SampleTempNum2";
            this.tB_SampleTempNum2.Size = new System.Drawing.Size(50, 21);
            this.tB_SampleTempNum2.TabIndex = 188;
            // 
            // tB_SampleTempNum1
            // 
            this.tB_SampleTempNum1.BackColor = System.Drawing.Color.MintCream;
            this.tB_SampleTempNum1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SampleTempNum1.Location = new System.Drawing.Point(787, 26);
            this.tB_SampleTempNum1.Name = "tB_SampleTempNum1";
            this.tB_SampleTempNum1.Size = new System.Drawing.Size(40, 21);
            this.tB_SampleTempNum1.TabIndex = 187;
            // 
            // Btn_0x1804Data
            // 
            this.Btn_0x1804Data.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x1804Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x1804Data.FlatAppearance.BorderSize = 0;
            this.Btn_0x1804Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x1804Data.Location = new System.Drawing.Point(935, 26);
            this.Btn_0x1804Data.Name = "Btn_0x1804Data";
            this.Btn_0x1804Data.Size = new System.Drawing.Size(75, 17);
            this.Btn_0x1804Data.TabIndex = 186;
            this.Btn_0x1804Data.Text = "设置";
            this.Btn_0x1804Data.UseVisualStyleBackColor = false;
            this.Btn_0x1804Data.Click += new System.EventHandler(this.Btn_0x1804Data_Click);
            // 
            // lbl_SampleTempNum1
            // 
            this.lbl_SampleTempNum1.AutoSize = true;
            this.lbl_SampleTempNum1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SampleTempNum1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_SampleTempNum1.ForeColor = System.Drawing.Color.Green;
            this.lbl_SampleTempNum1.Location = new System.Drawing.Point(624, 23);
            this.lbl_SampleTempNum1.Name = "lbl_SampleTempNum1";
            this.lbl_SampleTempNum1.Size = new System.Drawing.Size(157, 23);
            this.lbl_SampleTempNum1.TabIndex = 185;
            this.lbl_SampleTempNum1.Text = "00";
            this.lbl_SampleTempNum1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SampleTempNum
            // 
            this.label_SampleTempNum.AutoSize = true;
            this.label_SampleTempNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SampleTempNum.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SampleTempNum.Location = new System.Drawing.Point(461, 23);
            this.label_SampleTempNum.Name = "label_SampleTempNum";
            this.label_SampleTempNum.Size = new System.Drawing.Size(157, 23);
            this.label_SampleTempNum.TabIndex = 184;
            this.label_SampleTempNum.Text = "温度采样路数";
            this.label_SampleTempNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_HeatEndTemp
            // 
            this.label_HeatEndTemp.AutoSize = true;
            this.label_HeatEndTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_HeatEndTemp.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_HeatEndTemp.Location = new System.Drawing.Point(3, 230);
            this.label_HeatEndTemp.Name = "label_HeatEndTemp";
            this.label_HeatEndTemp.Size = new System.Drawing.Size(157, 23);
            this.label_HeatEndTemp.TabIndex = 180;
            this.label_HeatEndTemp.Text = "加热关闭温度";
            this.label_HeatEndTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tB_HeatEndTemp
            // 
            this.tB_HeatEndTemp.BackColor = System.Drawing.Color.MintCream;
            this.tB_HeatEndTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_HeatEndTemp.Location = new System.Drawing.Point(278, 233);
            this.tB_HeatEndTemp.Name = "tB_HeatEndTemp";
            this.tB_HeatEndTemp.Size = new System.Drawing.Size(96, 21);
            this.tB_HeatEndTemp.TabIndex = 181;
            // 
            // Btn_0x1810Data
            // 
            this.Btn_0x1810Data.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x1810Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x1810Data.FlatAppearance.BorderSize = 0;
            this.Btn_0x1810Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x1810Data.Location = new System.Drawing.Point(380, 233);
            this.Btn_0x1810Data.Name = "Btn_0x1810Data";
            this.Btn_0x1810Data.Size = new System.Drawing.Size(65, 17);
            this.Btn_0x1810Data.TabIndex = 182;
            this.Btn_0x1810Data.Text = "设置";
            this.Btn_0x1810Data.UseVisualStyleBackColor = false;
            this.Btn_0x1810Data.Click += new System.EventHandler(this.Btn_0x1810Data_Click);
            // 
            // lbl_HeatEndTemp
            // 
            this.lbl_HeatEndTemp.AutoSize = true;
            this.lbl_HeatEndTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_HeatEndTemp.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_HeatEndTemp.ForeColor = System.Drawing.Color.Green;
            this.lbl_HeatEndTemp.Location = new System.Drawing.Point(166, 230);
            this.lbl_HeatEndTemp.Name = "lbl_HeatEndTemp";
            this.lbl_HeatEndTemp.Size = new System.Drawing.Size(106, 23);
            this.lbl_HeatEndTemp.TabIndex = 183;
            this.lbl_HeatEndTemp.Text = "0000";
            this.lbl_HeatEndTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HeatStartTemp
            // 
            this.label_HeatStartTemp.AutoSize = true;
            this.label_HeatStartTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_HeatStartTemp.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label_HeatStartTemp.Location = new System.Drawing.Point(3, 207);
            this.label_HeatStartTemp.Name = "label_HeatStartTemp";
            this.label_HeatStartTemp.Size = new System.Drawing.Size(157, 23);
            this.label_HeatStartTemp.TabIndex = 176;
            this.label_HeatStartTemp.Text = "加热开启温度";
            this.label_HeatStartTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tB_HeatStartTemp
            // 
            this.tB_HeatStartTemp.BackColor = System.Drawing.Color.MintCream;
            this.tB_HeatStartTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_HeatStartTemp.Location = new System.Drawing.Point(278, 210);
            this.tB_HeatStartTemp.Name = "tB_HeatStartTemp";
            this.tB_HeatStartTemp.Size = new System.Drawing.Size(96, 21);
            this.tB_HeatStartTemp.TabIndex = 177;
            // 
            // Btn_0x180EData
            // 
            this.Btn_0x180EData.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x180EData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x180EData.FlatAppearance.BorderSize = 0;
            this.Btn_0x180EData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x180EData.Location = new System.Drawing.Point(380, 210);
            this.Btn_0x180EData.Name = "Btn_0x180EData";
            this.Btn_0x180EData.Size = new System.Drawing.Size(65, 17);
            this.Btn_0x180EData.TabIndex = 178;
            this.Btn_0x180EData.Text = "设置";
            this.Btn_0x180EData.UseVisualStyleBackColor = false;
            this.Btn_0x180EData.Click += new System.EventHandler(this.Btn_0x180EData_Click);
            // 
            // lbl_HeatStartTemp
            // 
            this.lbl_HeatStartTemp.AutoSize = true;
            this.lbl_HeatStartTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_HeatStartTemp.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_HeatStartTemp.ForeColor = System.Drawing.Color.Green;
            this.lbl_HeatStartTemp.Location = new System.Drawing.Point(166, 207);
            this.lbl_HeatStartTemp.Name = "lbl_HeatStartTemp";
            this.lbl_HeatStartTemp.Size = new System.Drawing.Size(106, 23);
            this.lbl_HeatStartTemp.TabIndex = 179;
            this.lbl_HeatStartTemp.Text = "0000";
            this.lbl_HeatStartTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SOC
            // 
            this.label_SOC.AutoSize = true;
            this.label_SOC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SOC.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SOC.Location = new System.Drawing.Point(3, 184);
            this.label_SOC.Name = "label_SOC";
            this.label_SOC.Size = new System.Drawing.Size(157, 23);
            this.label_SOC.TabIndex = 172;
            this.label_SOC.Text = "SOC";
            this.label_SOC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tB_SOC
            // 
            this.tB_SOC.BackColor = System.Drawing.Color.MintCream;
            this.tB_SOC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SOC.Location = new System.Drawing.Point(278, 187);
            this.tB_SOC.Name = "tB_SOC";
            this.tB_SOC.Size = new System.Drawing.Size(96, 21);
            this.tB_SOC.TabIndex = 173;
            // 
            // Btn_0x181EData
            // 
            this.Btn_0x181EData.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x181EData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x181EData.FlatAppearance.BorderSize = 0;
            this.Btn_0x181EData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x181EData.Location = new System.Drawing.Point(380, 187);
            this.Btn_0x181EData.Name = "Btn_0x181EData";
            this.Btn_0x181EData.Size = new System.Drawing.Size(65, 17);
            this.Btn_0x181EData.TabIndex = 174;
            this.Btn_0x181EData.Text = "设置";
            this.Btn_0x181EData.UseVisualStyleBackColor = false;
            this.Btn_0x181EData.Click += new System.EventHandler(this.Btn_0x181EData_Click);
            // 
            // lbl_SOC
            // 
            this.lbl_SOC.AutoSize = true;
            this.lbl_SOC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SOC.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_SOC.ForeColor = System.Drawing.Color.Green;
            this.lbl_SOC.Location = new System.Drawing.Point(166, 184);
            this.lbl_SOC.Name = "lbl_SOC";
            this.lbl_SOC.Size = new System.Drawing.Size(106, 23);
            this.lbl_SOC.TabIndex = 175;
            this.lbl_SOC.Text = "0000";
            this.lbl_SOC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LimitCurrent
            // 
            this.label_LimitCurrent.AutoSize = true;
            this.label_LimitCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_LimitCurrent.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_LimitCurrent.Location = new System.Drawing.Point(3, 161);
            this.label_LimitCurrent.Name = "label_LimitCurrent";
            this.label_LimitCurrent.Size = new System.Drawing.Size(157, 23);
            this.label_LimitCurrent.TabIndex = 168;
            this.label_LimitCurrent.Text = "限流电流";
            this.label_LimitCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_LimitCurrent
            // 
            this.tb_LimitCurrent.BackColor = System.Drawing.Color.MintCream;
            this.tb_LimitCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_LimitCurrent.Location = new System.Drawing.Point(278, 164);
            this.tb_LimitCurrent.Name = "tb_LimitCurrent";
            this.tb_LimitCurrent.Size = new System.Drawing.Size(96, 21);
            this.tb_LimitCurrent.TabIndex = 169;
            // 
            // Btn_0x1828Data
            // 
            this.Btn_0x1828Data.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x1828Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x1828Data.FlatAppearance.BorderSize = 0;
            this.Btn_0x1828Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x1828Data.Location = new System.Drawing.Point(380, 164);
            this.Btn_0x1828Data.Name = "Btn_0x1828Data";
            this.Btn_0x1828Data.Size = new System.Drawing.Size(65, 17);
            this.Btn_0x1828Data.TabIndex = 170;
            this.Btn_0x1828Data.Text = "设置";
            this.Btn_0x1828Data.UseVisualStyleBackColor = false;
            this.Btn_0x1828Data.Click += new System.EventHandler(this.Btn_0x1828Data_Click);
            // 
            // lbl_LimitCurrent
            // 
            this.lbl_LimitCurrent.AutoSize = true;
            this.lbl_LimitCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_LimitCurrent.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_LimitCurrent.ForeColor = System.Drawing.Color.Green;
            this.lbl_LimitCurrent.Location = new System.Drawing.Point(166, 161);
            this.lbl_LimitCurrent.Name = "lbl_LimitCurrent";
            this.lbl_LimitCurrent.Size = new System.Drawing.Size(106, 23);
            this.lbl_LimitCurrent.TabIndex = 171;
            this.lbl_LimitCurrent.Text = "0000";
            this.lbl_LimitCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_WaveCurrent
            // 
            this.label_WaveCurrent.AutoSize = true;
            this.label_WaveCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_WaveCurrent.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_WaveCurrent.Location = new System.Drawing.Point(3, 138);
            this.label_WaveCurrent.Name = "label_WaveCurrent";
            this.label_WaveCurrent.Size = new System.Drawing.Size(157, 23);
            this.label_WaveCurrent.TabIndex = 164;
            this.label_WaveCurrent.Text = "零漂电流";
            this.label_WaveCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tB_WaveCurrent
            // 
            this.tB_WaveCurrent.BackColor = System.Drawing.Color.MintCream;
            this.tB_WaveCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_WaveCurrent.Location = new System.Drawing.Point(278, 141);
            this.tB_WaveCurrent.Name = "tB_WaveCurrent";
            this.tB_WaveCurrent.Size = new System.Drawing.Size(96, 21);
            this.tB_WaveCurrent.TabIndex = 165;
            // 
            // Btn_0x1818Data
            // 
            this.Btn_0x1818Data.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x1818Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x1818Data.FlatAppearance.BorderSize = 0;
            this.Btn_0x1818Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x1818Data.Location = new System.Drawing.Point(380, 141);
            this.Btn_0x1818Data.Name = "Btn_0x1818Data";
            this.Btn_0x1818Data.Size = new System.Drawing.Size(65, 17);
            this.Btn_0x1818Data.TabIndex = 166;
            this.Btn_0x1818Data.Text = "设置";
            this.Btn_0x1818Data.UseVisualStyleBackColor = false;
            this.Btn_0x1818Data.Click += new System.EventHandler(this.Btn_0x1818Data_Click);
            // 
            // lbl_WaveCurrent
            // 
            this.lbl_WaveCurrent.AutoSize = true;
            this.lbl_WaveCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_WaveCurrent.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_WaveCurrent.ForeColor = System.Drawing.Color.Green;
            this.lbl_WaveCurrent.Location = new System.Drawing.Point(166, 138);
            this.lbl_WaveCurrent.Name = "lbl_WaveCurrent";
            this.lbl_WaveCurrent.Size = new System.Drawing.Size(106, 23);
            this.lbl_WaveCurrent.TabIndex = 167;
            this.lbl_WaveCurrent.Text = "0000";
            this.lbl_WaveCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DisTotalAh
            // 
            this.DisTotalAh.AutoSize = true;
            this.DisTotalAh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DisTotalAh.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DisTotalAh.Location = new System.Drawing.Point(3, 115);
            this.DisTotalAh.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.DisTotalAh.Name = "DisTotalAh";
            this.DisTotalAh.Size = new System.Drawing.Size(160, 23);
            this.DisTotalAh.TabIndex = 160;
            this.DisTotalAh.Text = "放电总安时";
            this.DisTotalAh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tB_DisTotalAh
            // 
            this.tB_DisTotalAh.BackColor = System.Drawing.Color.MintCream;
            this.tB_DisTotalAh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_DisTotalAh.Location = new System.Drawing.Point(278, 118);
            this.tB_DisTotalAh.Name = "tB_DisTotalAh";
            this.tB_DisTotalAh.Size = new System.Drawing.Size(96, 21);
            this.tB_DisTotalAh.TabIndex = 161;
            // 
            // Btn_0x180CData
            // 
            this.Btn_0x180CData.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x180CData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x180CData.FlatAppearance.BorderSize = 0;
            this.Btn_0x180CData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x180CData.Location = new System.Drawing.Point(380, 118);
            this.Btn_0x180CData.Name = "Btn_0x180CData";
            this.Btn_0x180CData.Size = new System.Drawing.Size(65, 17);
            this.Btn_0x180CData.TabIndex = 162;
            this.Btn_0x180CData.Text = "设置";
            this.Btn_0x180CData.UseVisualStyleBackColor = false;
            this.Btn_0x180CData.Click += new System.EventHandler(this.Btn_0x180CData_Click);
            // 
            // lbl_DisTotalAh
            // 
            this.lbl_DisTotalAh.AutoSize = true;
            this.lbl_DisTotalAh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DisTotalAh.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_DisTotalAh.ForeColor = System.Drawing.Color.Green;
            this.lbl_DisTotalAh.Location = new System.Drawing.Point(166, 115);
            this.lbl_DisTotalAh.Name = "lbl_DisTotalAh";
            this.lbl_DisTotalAh.Size = new System.Drawing.Size(106, 23);
            this.lbl_DisTotalAh.TabIndex = 163;
            this.lbl_DisTotalAh.Text = "0000";
            this.lbl_DisTotalAh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ChgTotalAh
            // 
            this.label_ChgTotalAh.AutoSize = true;
            this.label_ChgTotalAh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ChgTotalAh.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ChgTotalAh.Location = new System.Drawing.Point(3, 92);
            this.label_ChgTotalAh.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_ChgTotalAh.Name = "label_ChgTotalAh";
            this.label_ChgTotalAh.Size = new System.Drawing.Size(160, 23);
            this.label_ChgTotalAh.TabIndex = 156;
            this.label_ChgTotalAh.Text = "充电总安时";
            this.label_ChgTotalAh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tB_ChgTotalAh
            // 
            this.tB_ChgTotalAh.BackColor = System.Drawing.Color.MintCream;
            this.tB_ChgTotalAh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_ChgTotalAh.Location = new System.Drawing.Point(278, 95);
            this.tB_ChgTotalAh.Name = "tB_ChgTotalAh";
            this.tB_ChgTotalAh.Size = new System.Drawing.Size(96, 21);
            this.tB_ChgTotalAh.TabIndex = 157;
            // 
            // Btn_0x180AData
            // 
            this.Btn_0x180AData.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x180AData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x180AData.FlatAppearance.BorderSize = 0;
            this.Btn_0x180AData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x180AData.Location = new System.Drawing.Point(380, 95);
            this.Btn_0x180AData.Name = "Btn_0x180AData";
            this.Btn_0x180AData.Size = new System.Drawing.Size(65, 17);
            this.Btn_0x180AData.TabIndex = 158;
            this.Btn_0x180AData.Text = "设置";
            this.Btn_0x180AData.UseVisualStyleBackColor = false;
            this.Btn_0x180AData.Click += new System.EventHandler(this.Btn_0x180AData_Click);
            // 
            // lbl_ChgTotalAh
            // 
            this.lbl_ChgTotalAh.AutoSize = true;
            this.lbl_ChgTotalAh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ChgTotalAh.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_ChgTotalAh.ForeColor = System.Drawing.Color.Green;
            this.lbl_ChgTotalAh.Location = new System.Drawing.Point(166, 92);
            this.lbl_ChgTotalAh.Name = "lbl_ChgTotalAh";
            this.lbl_ChgTotalAh.Size = new System.Drawing.Size(106, 23);
            this.lbl_ChgTotalAh.TabIndex = 159;
            this.lbl_ChgTotalAh.Text = "0000";
            this.lbl_ChgTotalAh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ActCap
            // 
            this.label_ActCap.AutoSize = true;
            this.label_ActCap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ActCap.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ActCap.Location = new System.Drawing.Point(3, 69);
            this.label_ActCap.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_ActCap.Name = "label_ActCap";
            this.label_ActCap.Size = new System.Drawing.Size(160, 23);
            this.label_ActCap.TabIndex = 152;
            this.label_ActCap.Text = "实际容量";
            this.label_ActCap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tB_ActCap
            // 
            this.tB_ActCap.BackColor = System.Drawing.Color.MintCream;
            this.tB_ActCap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_ActCap.Location = new System.Drawing.Point(278, 72);
            this.tB_ActCap.Name = "tB_ActCap";
            this.tB_ActCap.Size = new System.Drawing.Size(96, 21);
            this.tB_ActCap.TabIndex = 153;
            // 
            // Btn_0x1808Data
            // 
            this.Btn_0x1808Data.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x1808Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x1808Data.FlatAppearance.BorderSize = 0;
            this.Btn_0x1808Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x1808Data.Location = new System.Drawing.Point(380, 72);
            this.Btn_0x1808Data.Name = "Btn_0x1808Data";
            this.Btn_0x1808Data.Size = new System.Drawing.Size(65, 17);
            this.Btn_0x1808Data.TabIndex = 154;
            this.Btn_0x1808Data.Text = "设置";
            this.Btn_0x1808Data.UseVisualStyleBackColor = false;
            this.Btn_0x1808Data.Click += new System.EventHandler(this.Btn_0x1808Data_Click);
            // 
            // lbl_ActCap
            // 
            this.lbl_ActCap.AutoSize = true;
            this.lbl_ActCap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ActCap.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_ActCap.ForeColor = System.Drawing.Color.Green;
            this.lbl_ActCap.Location = new System.Drawing.Point(166, 69);
            this.lbl_ActCap.Name = "lbl_ActCap";
            this.lbl_ActCap.Size = new System.Drawing.Size(106, 23);
            this.lbl_ActCap.TabIndex = 155;
            this.lbl_ActCap.Text = "0000";
            this.lbl_ActCap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RateCap
            // 
            this.label_RateCap.AutoSize = true;
            this.label_RateCap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_RateCap.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_RateCap.Location = new System.Drawing.Point(3, 46);
            this.label_RateCap.Name = "label_RateCap";
            this.label_RateCap.Size = new System.Drawing.Size(157, 23);
            this.label_RateCap.TabIndex = 148;
            this.label_RateCap.Text = "额定容量";
            this.label_RateCap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tB_RateCap
            // 
            this.tB_RateCap.BackColor = System.Drawing.Color.MintCream;
            this.tB_RateCap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_RateCap.Location = new System.Drawing.Point(278, 49);
            this.tB_RateCap.Name = "tB_RateCap";
            this.tB_RateCap.Size = new System.Drawing.Size(96, 21);
            this.tB_RateCap.TabIndex = 149;
            // 
            // Btn_0x1806Data
            // 
            this.Btn_0x1806Data.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x1806Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x1806Data.FlatAppearance.BorderSize = 0;
            this.Btn_0x1806Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x1806Data.Location = new System.Drawing.Point(380, 49);
            this.Btn_0x1806Data.Name = "Btn_0x1806Data";
            this.Btn_0x1806Data.Size = new System.Drawing.Size(65, 17);
            this.Btn_0x1806Data.TabIndex = 150;
            this.Btn_0x1806Data.Text = "设置";
            this.Btn_0x1806Data.UseVisualStyleBackColor = false;
            this.Btn_0x1806Data.Click += new System.EventHandler(this.Btn_0x1806Data_Click);
            // 
            // lbl_RateCap
            // 
            this.lbl_RateCap.AutoSize = true;
            this.lbl_RateCap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_RateCap.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_RateCap.ForeColor = System.Drawing.Color.Green;
            this.lbl_RateCap.Location = new System.Drawing.Point(166, 46);
            this.lbl_RateCap.Name = "lbl_RateCap";
            this.lbl_RateCap.Size = new System.Drawing.Size(106, 23);
            this.lbl_RateCap.TabIndex = 151;
            this.lbl_RateCap.Text = "0000";
            this.lbl_RateCap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SampleResistor
            // 
            this.label_SampleResistor.AutoSize = true;
            this.label_SampleResistor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SampleResistor.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SampleResistor.Location = new System.Drawing.Point(3, 23);
            this.label_SampleResistor.Name = "label_SampleResistor";
            this.label_SampleResistor.Size = new System.Drawing.Size(157, 23);
            this.label_SampleResistor.TabIndex = 144;
            this.label_SampleResistor.Text = "电流采样电阻";
            this.label_SampleResistor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_SampleResistor.Visible = false;
            // 
            // tB_SampleResistor
            // 
            this.tB_SampleResistor.BackColor = System.Drawing.Color.MintCream;
            this.tB_SampleResistor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SampleResistor.Location = new System.Drawing.Point(278, 26);
            this.tB_SampleResistor.Name = "tB_SampleResistor";
            this.tB_SampleResistor.Size = new System.Drawing.Size(96, 21);
            this.tB_SampleResistor.TabIndex = 145;
            this.tB_SampleResistor.Visible = false;
            // 
            // Btn_0x1814Data
            // 
            this.Btn_0x1814Data.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x1814Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x1814Data.FlatAppearance.BorderSize = 0;
            this.Btn_0x1814Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x1814Data.Location = new System.Drawing.Point(380, 26);
            this.Btn_0x1814Data.Name = "Btn_0x1814Data";
            this.Btn_0x1814Data.Size = new System.Drawing.Size(65, 17);
            this.Btn_0x1814Data.TabIndex = 146;
            this.Btn_0x1814Data.Text = "设置";
            this.Btn_0x1814Data.UseVisualStyleBackColor = false;
            this.Btn_0x1814Data.Visible = false;
            this.Btn_0x1814Data.Click += new System.EventHandler(this.Btn_0x1814Data_Click);
            // 
            // lbl_SampleResistor
            // 
            this.lbl_SampleResistor.AutoSize = true;
            this.lbl_SampleResistor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SampleResistor.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_SampleResistor.ForeColor = System.Drawing.Color.Green;
            this.lbl_SampleResistor.Location = new System.Drawing.Point(166, 23);
            this.lbl_SampleResistor.Name = "lbl_SampleResistor";
            this.lbl_SampleResistor.Size = new System.Drawing.Size(106, 23);
            this.lbl_SampleResistor.TabIndex = 147;
            this.lbl_SampleResistor.Text = "0.000";
            this.lbl_SampleResistor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_SampleResistor.Visible = false;
            // 
            // Btn_0x1802Data
            // 
            this.Btn_0x1802Data.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x1802Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn_0x1802Data.FlatAppearance.BorderSize = 0;
            this.Btn_0x1802Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x1802Data.Location = new System.Drawing.Point(935, 3);
            this.Btn_0x1802Data.Name = "Btn_0x1802Data";
            this.Btn_0x1802Data.Size = new System.Drawing.Size(75, 17);
            this.Btn_0x1802Data.TabIndex = 143;
            this.Btn_0x1802Data.Text = "设置";
            this.Btn_0x1802Data.UseVisualStyleBackColor = false;
            this.Btn_0x1802Data.Click += new System.EventHandler(this.Btn_0x1802Data_Click);
            // 
            // tB_SampleVoltNum3
            // 
            this.tB_SampleVoltNum3.BackColor = System.Drawing.Color.MintCream;
            this.tB_SampleVoltNum3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SampleVoltNum3.Location = new System.Drawing.Point(889, 3);
            this.tB_SampleVoltNum3.Name = "tB_SampleVoltNum3";
            this.tB_SampleVoltNum3.Size = new System.Drawing.Size(40, 21);
            this.tB_SampleVoltNum3.TabIndex = 142;
            // 
            // tB_SampleVoltNum2
            // 
            this.tB_SampleVoltNum2.BackColor = System.Drawing.Color.MintCream;
            this.tB_SampleVoltNum2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SampleVoltNum2.Location = new System.Drawing.Point(833, 3);
            this.tB_SampleVoltNum2.Name = "tB_SampleVoltNum2";
            this.tB_SampleVoltNum2.Size = new System.Drawing.Size(50, 21);
            this.tB_SampleVoltNum2.TabIndex = 141;
            // 
            // tB_SampleVoltNum1
            // 
            this.tB_SampleVoltNum1.BackColor = System.Drawing.Color.MintCream;
            this.tB_SampleVoltNum1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_SampleVoltNum1.Location = new System.Drawing.Point(787, 3);
            this.tB_SampleVoltNum1.Name = "tB_SampleVoltNum1";
            this.tB_SampleVoltNum1.Size = new System.Drawing.Size(40, 21);
            this.tB_SampleVoltNum1.TabIndex = 140;
            // 
            // lbl_SampleVoltNum1
            // 
            this.lbl_SampleVoltNum1.AutoSize = true;
            this.lbl_SampleVoltNum1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SampleVoltNum1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_SampleVoltNum1.ForeColor = System.Drawing.Color.Green;
            this.lbl_SampleVoltNum1.Location = new System.Drawing.Point(624, 0);
            this.lbl_SampleVoltNum1.Name = "lbl_SampleVoltNum1";
            this.lbl_SampleVoltNum1.Size = new System.Drawing.Size(157, 23);
            this.lbl_SampleVoltNum1.TabIndex = 139;
            this.lbl_SampleVoltNum1.Text = "00";
            this.lbl_SampleVoltNum1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SampleVoltNum
            // 
            this.label_SampleVoltNum.AutoSize = true;
            this.label_SampleVoltNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SampleVoltNum.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SampleVoltNum.Location = new System.Drawing.Point(461, 0);
            this.label_SampleVoltNum.Name = "label_SampleVoltNum";
            this.label_SampleVoltNum.Size = new System.Drawing.Size(157, 23);
            this.label_SampleVoltNum.TabIndex = 138;
            this.label_SampleVoltNum.Text = "采集板采样路数";
            this.label_SampleVoltNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Btn_0x1800Data
            // 
            this.Btn_0x1800Data.BackColor = System.Drawing.Color.Gold;
            this.Btn_0x1800Data.FlatAppearance.BorderSize = 0;
            this.Btn_0x1800Data.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_0x1800Data.Location = new System.Drawing.Point(380, 3);
            this.Btn_0x1800Data.Name = "Btn_0x1800Data";
            this.Btn_0x1800Data.Size = new System.Drawing.Size(65, 17);
            this.Btn_0x1800Data.TabIndex = 137;
            this.Btn_0x1800Data.Text = "设置";
            this.Btn_0x1800Data.UseVisualStyleBackColor = false;
            this.Btn_0x1800Data.Click += new System.EventHandler(this.Btn_0x1800Data_Click);
            // 
            // tB_BoardNo
            // 
            this.tB_BoardNo.BackColor = System.Drawing.Color.MintCream;
            this.tB_BoardNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tB_BoardNo.Location = new System.Drawing.Point(278, 3);
            this.tB_BoardNo.Name = "tB_BoardNo";
            this.tB_BoardNo.Size = new System.Drawing.Size(96, 21);
            this.tB_BoardNo.TabIndex = 136;
            // 
            // lbl_BoardNo
            // 
            this.lbl_BoardNo.AutoSize = true;
            this.lbl_BoardNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_BoardNo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BoardNo.ForeColor = System.Drawing.Color.Green;
            this.lbl_BoardNo.Location = new System.Drawing.Point(166, 0);
            this.lbl_BoardNo.Name = "lbl_BoardNo";
            this.lbl_BoardNo.Size = new System.Drawing.Size(106, 23);
            this.lbl_BoardNo.TabIndex = 135;
            this.lbl_BoardNo.Text = "1";
            this.lbl_BoardNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BoardNo
            // 
            this.label_BoardNo.AutoSize = true;
            this.label_BoardNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BoardNo.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BoardNo.Location = new System.Drawing.Point(3, 0);
            this.label_BoardNo.Name = "label_BoardNo";
            this.label_BoardNo.Size = new System.Drawing.Size(157, 23);
            this.label_BoardNo.TabIndex = 24;
            this.label_BoardNo.Text = "板号";
            this.label_BoardNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_SN_Number
            // 
            this.label_SN_Number.AutoSize = true;
            this.label_SN_Number.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SN_Number.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SN_Number.Location = new System.Drawing.Point(3, 575);
            this.label_SN_Number.Name = "label_SN_Number";
            this.label_SN_Number.Size = new System.Drawing.Size(157, 23);
            this.label_SN_Number.TabIndex = 235;
            this.label_SN_Number.Text = "SN";
            this.label_SN_Number.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_BatteryCode
            // 
            this.label_BatteryCode.AutoSize = true;
            this.label_BatteryCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BatteryCode.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BatteryCode.Location = new System.Drawing.Point(3, 598);
            this.label_BatteryCode.Name = "label_BatteryCode";
            this.label_BatteryCode.Size = new System.Drawing.Size(157, 23);
            this.label_BatteryCode.TabIndex = 236;
            this.label_BatteryCode.Text = "电池编码";
            this.label_BatteryCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_BatteryIP
            // 
            this.label_BatteryIP.AutoSize = true;
            this.label_BatteryIP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BatteryIP.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BatteryIP.Location = new System.Drawing.Point(3, 621);
            this.label_BatteryIP.Name = "label_BatteryIP";
            this.label_BatteryIP.Size = new System.Drawing.Size(157, 23);
            this.label_BatteryIP.TabIndex = 237;
            this.label_BatteryIP.Text = "IP";
            this.label_BatteryIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_SubHVersion
            // 
            this.label_SubHVersion.AutoSize = true;
            this.label_SubHVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_SubHVersion.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SubHVersion.Location = new System.Drawing.Point(3, 644);
            this.label_SubHVersion.Name = "label_SubHVersion";
            this.label_SubHVersion.Size = new System.Drawing.Size(157, 23);
            this.label_SubHVersion.TabIndex = 241;
            this.label_SubHVersion.Text = "H";
            this.label_SubHVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_BTName
            // 
            this.label_BTName.AutoSize = true;
            this.label_BTName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BTName.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BTName.Location = new System.Drawing.Point(3, 667);
            this.label_BTName.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_BTName.Name = "label_BTName";
            this.label_BTName.Size = new System.Drawing.Size(160, 23);
            this.label_BTName.TabIndex = 290;
            this.label_BTName.Text = "蓝牙名称";
            this.label_BTName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_SN_Number
            // 
            this.lbl_SN_Number.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.lbl_SN_Number, 5);
            this.lbl_SN_Number.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_SN_Number.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_SN_Number.ForeColor = System.Drawing.Color.Green;
            this.lbl_SN_Number.Location = new System.Drawing.Point(166, 575);
            this.lbl_SN_Number.Name = "lbl_SN_Number";
            this.lbl_SN_Number.Size = new System.Drawing.Size(452, 23);
            this.lbl_SN_Number.TabIndex = 238;
            this.lbl_SN_Number.Text = "0000000000";
            this.lbl_SN_Number.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_BatteryCode
            // 
            this.lbl_BatteryCode.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.lbl_BatteryCode, 5);
            this.lbl_BatteryCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_BatteryCode.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BatteryCode.ForeColor = System.Drawing.Color.Green;
            this.lbl_BatteryCode.Location = new System.Drawing.Point(166, 598);
            this.lbl_BatteryCode.Name = "lbl_BatteryCode";
            this.lbl_BatteryCode.Size = new System.Drawing.Size(452, 23);
        }
    }
}
