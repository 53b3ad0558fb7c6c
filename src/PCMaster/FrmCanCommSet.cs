using System;
using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>
    /// CAN link of the communication settings: the box chosen in FrmSerialCommSet's CAN part
    /// (USBCAN-I, USBCAN-II, USBCAN-E-U, USBCAN-2E-U, PCAN-USB) is opened and closed here, and
    /// m_canDev carries the frames.
    /// </summary>
    public partial class FrmCanCommSet : Form
    {
        // ZLG device type per combo index; index 4 is PCAN-USB.
        private static readonly uint[] zlgDevType = { CanDrvInterface.VCI_USBCAN1, CanDrvInterface.VCI_USBCAN2, CanDrvInterface.VCI_USBCAN_E_U, CanDrvInterface.VCI_USBCAN_2E_U };

        private FrmSerialCommSet m_FrmCommSet = null;
        private FrmMain m_FatherFrm = null;
        public CanDrvInterface m_canDev = new CanDrvInterface();
        public int m_upgradeBaudRate = 0;
        private int m_devType = 0;
        private int m_devIndex = 0;
        private int m_channel = 0;
        private int m_baudIndex = 2;

        public FrmCanCommSet(FrmSerialCommSet frmCommSet)
        {
            InitializeComponent();
            m_FrmCommSet = frmCommSet;
            m_canDev.m_frmCanCommSet = this;
            SetBtnOpenText();
        }

        public void SetFatherFrm(FrmMain frmMain)
        {
            m_FatherFrm = frmMain;
        }

        public void SetCanComboBox(int devType, int devIndex, int channel, int baudIndex)
        {
            m_devType = devType;
            m_devIndex = devIndex;
            m_channel = channel;
            m_baudIndex = baudIndex;
        }

        /// <summary>
        /// Opens the chosen box, or closes it when it is open. Returns true only when the box is
        /// open afterwards; the link status of FrmMain follows.
        /// </summary>
        public bool OpenCan()
        {
            bool ret = false;
            if (m_canDev.IsOpen)
            {
                m_canDev.CloseDevice();
                m_FatherFrm.SetCommStatus(E_COMM_TYPE.COMM_UNKNOW);
                m_FatherFrm.startSendProc();
            }
            else
            {
                m_canDev.canBoxSeclectType = (m_devType == 4) ? 1u : 0u;
                if (m_devType == 4 && m_baudIndex >= 0 && m_baudIndex < CanDrvInterface.m_arrPcanBaudRate.Length)
                    m_canDev.m_PcanBaudrate = CanDrvInterface.m_arrPcanBaudRate[m_baudIndex];
                uint devType = (m_devType >= 0 && m_devType < zlgDevType.Length) ? zlgDevType[m_devType] : 0;
                ret = m_canDev.OpenDevice(devType, (uint)m_devIndex, (uint)m_channel, m_baudIndex);
                if (ret)
                {
                    m_FatherFrm.SetCommStatus(E_COMM_TYPE.COMM_CAN);
                    m_FatherFrm.startSendProc();
                }
            }
            SetBtnOpenText();
            return ret;
        }

        public bool ReadCanSt(uint devType, uint devIdx, uint chan)
        {
            return m_canDev.ReadStatus();
        }

        public string GetBootVer()
        {
            return m_FrmCommSet.Serialport.GetBootVer();
        }

        public void SetBtnOpenText()
        {
            if (FrmMain.m_lang == "en-US")
                btnOpenCan.Text = m_canDev.IsOpen ? "Close CAN" : "Open CAN";
            else
                btnOpenCan.Text = m_canDev.IsOpen ? "关闭CAN" : "打开CAN";
        }

        public void SetRealSearchStep(E_REAL_SEARCH_STEP step)
        {
            m_FrmCommSet.Serialport.RealSearchStep = step;
        }

        public void UpgradeProc()
        {
            m_FrmCommSet.Serialport.ProcessUpgrade(0, 0, E_COMM_TYPE.COMM_CAN);
        }

        /// <summary>A whole reply of the boot loader, received over CAN, goes to the reply checks of the serial link.</summary>
        public void ProcessUpgradeReply(byte[] frame)
        {
            // As the serial receive parser does: a file-data ack (0F 02 AA) clears the ack timeout.
            if (frame.Length > 4 && frame[2] == 0x0F && frame[3] == 0x02 && frame[4] == 0xAA)
                m_FrmCommSet.Serialport.RecvF02TimeOutCnt = 0;
            m_FrmCommSet.Serialport.ProcessRcvMsg(frame);
            // The upgrade's end puts the poll on a Modbus block; over CAN it goes back to the 0x400 search.
            if (m_FrmCommSet.Serialport.UpgradeStep == E_UPGRADE_STEP.UPGRADE_STEP_NULL)
                SetRealSearchStep(E_REAL_SEARCH_STEP.SEARCH_ID_CAN_0x400);
        }

        private void btnOpenCan_Click(object sender, EventArgs e)
        {
            m_FrmCommSet.btn_openCan_Click(sender, e);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Hide();
            m_FrmCommSet.Location = this.Location;
            m_FrmCommSet.Show();
        }
    }
}
