/*
 * Collects a port name and serial line settings for the printer connection and stores them in
 * static fields of Globals. The receipt printing code reads those fields when it builds its
 * printer engine. On load, each settings combo is bound to the values of one enum and given a
 * default position. The Set button then converts each selected enum value into a System.IO.Ports
 * type or a plain number, writes the port name last and closes the form. The form keeps no result
 * of its own, so a caller sees its outcome only through Globals after it closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Midetia.NETPortComm;
using VariabiliGlobali;
using System.Collections;
using System.IO.Ports;
using InterchangeDataLib;



namespace TestApp
{
    public class CommManager : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboFlow;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBits;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboStop;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboParity;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBaud;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textPID;
        private System.Windows.Forms.Button btnGetPortList;
        private System.Windows.Forms.ComboBox cmbPort;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textRetCode;
        private System.Windows.Forms.Button bttSetComm;

        PortCommError m_errorCode;
        string[] PortArray = new string[10];
        uint NumPort;

        public CommManager()
        {
            InitializeComponent();
        }

        
        /// <summary>
        /// Components are released only when disposing is true, that is, on an explicit Dispose
        /// call; base.Dispose runs in both cases so the window handle is freed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

       

        private void InitializeComponent()
        {
            this.label6 = new System.Windows.Forms.Label();
            this.comboFlow = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBits = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboStop = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboParity = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBaud = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textPID = new System.Windows.Forms.TextBox();
            this.btnGetPortList = new System.Windows.Forms.Button();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textRetCode = new System.Windows.Forms.TextBox();
            this.bttSetComm = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 163);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 13);
            this.label6.TabIndex = 35;
            this.label6.Text = "FlowControl";
            // 
            // comboFlow
            // 
            this.comboFlow.FormattingEnabled = true;
            this.comboFlow.Location = new System.Drawing.Point(77, 160);
            this.comboFlow.Name = "comboFlow";
            this.comboFlow.Size = new System.Drawing.Size(215, 21);
            this.comboFlow.TabIndex = 34;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(224, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 13);
            this.label5.TabIndex = 33;
            this.label5.Text = "Bits";
            // 
            // comboBits
            // 
            this.comboBits.FormattingEnabled = true;
            this.comboBits.Location = new System.Drawing.Point(254, 127);
            this.comboBits.Name = "comboBits";
            this.comboBits.Size = new System.Drawing.Size(122, 21);
            this.comboBits.TabIndex = 32;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 127);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 31;
            this.label4.Text = "Stop";
            // 
            // comboStop
            // 
            this.comboStop.FormattingEnabled = true;
            this.comboStop.Location = new System.Drawing.Point(49, 124);
            this.comboStop.Name = "comboStop";
            this.comboStop.Size = new System.Drawing.Size(123, 21);
            this.comboStop.TabIndex = 30;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(216, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 29;
            this.label3.Text = "Parity";
            // 
            // comboParity
            // 
            this.comboParity.FormattingEnabled = true;
            this.comboParity.Location = new System.Drawing.Point(254, 85);
            this.comboParity.Name = "comboParity";
            this.comboParity.Size = new System.Drawing.Size(122, 21);
            this.comboParity.TabIndex = 28;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 27;
            this.label2.Text = "Baud";
            // 
            // comboBaud
            // 
            this.comboBaud.FormattingEnabled = true;
            this.comboBaud.Location = new System.Drawing.Point(49, 85);
            this.comboBaud.Name = "comboBaud";
            this.comboBaud.Size = new System.Drawing.Size(126, 21);
            this.comboBaud.TabIndex = 26;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(224, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "PID";
            // 
            // textPID
            // 
            this.textPID.Location = new System.Drawing.Point(255, 27);
            this.textPID.MaxLength = 4;
            this.textPID.Name = "textPID";
            this.textPID.Size = new System.Drawing.Size(39, 20);
            this.textPID.TabIndex = 24;
            this.textPID.Text = "0001";
            // 
            // btnGetPortList
            // 
            this.btnGetPortList.Enabled = false;
            this.btnGetPortList.Location = new System.Drawing.Point(30, 22);
            this.btnGetPortList.Name = "btnGetPortList";
            this.btnGetPortList.Size = new System.Drawing.Size(77, 20);
            this.btnGetPortList.TabIndex = 23;
            this.btnGetPortList.Text = "GetPortList";
            this.btnGetPortList.UseVisualStyleBackColor = true;
            this.btnGetPortList.Visible = false;
            // 
            // cmbPort
            // 
            this.cmbPort.FormattingEnabled = true;
            this.cmbPort.Items.AddRange(new object[] {
            "COM1",
            "USB01",
            "LPT1"});
            this.cmbPort.Location = new System.Drawing.Point(113, 23);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(72, 21);
            this.cmbPort.TabIndex = 22;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(41, 191);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 13);
            this.label7.TabIndex = 37;
            this.label7.Text = "Status";
            this.label7.Visible = false;
            // 
            // textRetCode
            // 
            this.textRetCode.Location = new System.Drawing.Point(77, 188);
            this.textRetCode.Name = "textRetCode";
            this.textRetCode.Size = new System.Drawing.Size(196, 20);
            this.textRetCode.TabIndex = 36;
            this.textRetCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textRetCode.Visible = false;
            // 
            // bttSetComm
            // 
            this.bttSetComm.Location = new System.Drawing.Point(317, 160);
            this.bttSetComm.Name = "bttSetComm";
            this.bttSetComm.Size = new System.Drawing.Size(62, 48);
            this.bttSetComm.TabIndex = 38;
            this.bttSetComm.Text = "Set";
            this.bttSetComm.UseVisualStyleBackColor = true;
            this.bttSetComm.Click += new System.EventHandler(this.bttSetComm_Click);
            // 
            // CommManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(391, 220);
            this.Controls.Add(this.bttSetComm);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textRetCode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboFlow);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBits);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboStop);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboParity);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBaud);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textPID);
            this.Controls.Add(this.btnGetPortList);
            this.Controls.Add(this.cmbPort);
            this.Name = "CommManager";
            this.Text = "CommManager";
            this.Load += new System.EventHandler(this.CommManager_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        

        private void btnGetPortList_Click(object sender, EventArgs e)
        {
            string m_len;
            uint m_arraylen = 0;
            ArrayList tmparray = new ArrayList(10);
            string[] _PortArray = new string[10];

            m_len = textPID.Text;
            textRetCode.Text = " ";

            Globals.strPortName = cmbPort.Text;

            if (Globals.strPortName.Contains("COM"))
            {
                m_errorCode = Globals.NetPortCommObj.GetPortList(PortTypes.Serial, null, _PortArray, ref m_arraylen);
            }
            else if (Globals.strPortName.Contains("LPT"))
            {
                m_errorCode = Globals.NetPortCommObj.GetPortList(PortTypes.Parallel, null, _PortArray, ref m_arraylen);
            }
            else
            {
                m_errorCode = Globals.NetPortCommObj.GetPortList(PortTypes.Usb, m_len, _PortArray, ref m_arraylen);
            }


            if (m_errorCode != PortCommError.SUCCESS)
            {
                textRetCode.Text = "ERROR " + m_errorCode.ToString();
                return;
            }
            
            cmbPort.SelectedIndex = -1;
            cmbPort.Items.Clear();
            foreach (string port in _PortArray)
            {
                if (port != null)
                {
                    cmbPort.Items.Add(port);
                    
                }
            }
            textRetCode.Text = "SUCCESS"; ;
            cmbPort.SelectedItem = cmbPort.Items[0];
            
        }

        private void CommManager_Load(object sender, EventArgs e)
        {
            // Binding to Enum.GetValues makes each SelectedItem a boxed enum value, which
            // bttSetComm_Click unboxes by casting to the same enum type, so changing the type
            // bound here requires changing that cast as well.
            comboBaud.DataSource = Enum.GetValues(typeof(SERIAL_BAUD));
            comboParity.DataSource = Enum.GetValues(typeof(SERIAL_PARITY));
            comboBits.DataSource = Enum.GetValues(typeof(SERIAL_BITS));
            comboStop.DataSource = Enum.GetValues(typeof(SERIAL_STOP));
            comboFlow.DataSource = Enum.GetValues(typeof(SERIAL_FLOWCONTROL));

            // Defaults are chosen by position, not by value: Enum.GetValues lists members in order
            // of their underlying values, so renumbering or adding enum members shifts which
            // setting each index selects, and an index past the last member throws
            // ArgumentOutOfRangeException.
            cmbPort.SelectedIndex = 0;
            comboBaud.SelectedIndex = 5;
            comboParity.SelectedIndex = 0;
            comboBits.SelectedIndex = 1;
            comboStop.SelectedIndex = 0;
            comboFlow.SelectedIndex = 2;

        }

        /// <summary>
        /// Translates the current selections into the types the Globals serial fields use; each
        /// switch has a default branch, so an enum member it does not list still writes a value
        /// instead of leaving the previous one in place.
        /// </summary>
        private void bttSetComm_Click(object sender, EventArgs e)
        {
            // The unboxing cast needs a selection in every combo, which CommManager_Load provides;
            // with nothing selected, SelectedItem is null and the cast throws
            // NullReferenceException.
            switch ((SERIAL_PARITY)comboParity.SelectedItem)
            {
                case SERIAL_PARITY.S_EVENPARITY:
                    Globals.CommParity = Parity.Even;
                    break;
                case SERIAL_PARITY.S_ODDPARITY:
                    Globals.CommParity = Parity.Odd;
                    break;
                case SERIAL_PARITY.S_NOPARITY:
                    Globals.CommParity = Parity.None;
                    break;
                default:
                    Globals.CommParity = Parity.None;
                    break;
            }


            // Each listed baud member maps to the rate in its name, for example S_BAUD_9600 gives
            // 9600; members not listed here fall through to 38400.
            switch ((SERIAL_BAUD)comboBaud.SelectedItem)
            {
                case SERIAL_BAUD.S_BAUD_1200:
                    Globals.CommBaud = 1200;
                    break;
                case SERIAL_BAUD.S_BAUD_2400:
                    Globals.CommBaud = 2400;
                    break;
                case SERIAL_BAUD.S_BAUD_4800:
                    Globals.CommBaud = 4800;
                    break;
                case SERIAL_BAUD.S_BAUD_9600:
                    Globals.CommBaud = 9600;
                    break;
                case SERIAL_BAUD.S_BAUD_19200:
                    Globals.CommBaud = 19200;
                    break;
                case SERIAL_BAUD.S_BAUD_38400:
                    Globals.CommBaud = 38400;
                    break;
                default:
                    Globals.CommBaud = 38400;
                    break;
            }


            // Only seven or eight data bits can result here; every member other than S_BITS_7
            // yields 8.
            switch ((SERIAL_BITS)comboBits.SelectedItem)
            {
                case SERIAL_BITS.S_BITS_7:
                    Globals.CommDataBit = 7;
                    break;
                case SERIAL_BITS.S_BITS_8:
                    Globals.CommDataBit = 8;
                    break;
                default:
                    Globals.CommDataBit = 8;
                    break;
            }

            switch ((SERIAL_STOP)comboStop.SelectedItem)
            {
                case SERIAL_STOP.S_ONESTOPBIT:
                    Globals.CommStopBit = StopBits.One;
                    break;
                case SERIAL_STOP.S_TWOSTOPBITS:
                    Globals.CommStopBit = StopBits.Two;
                    break;
                default:
                    Globals.CommStopBit = StopBits.None;
                    break;
            }

            // The XON/XOFF member selects software handshaking, the hardware member selects RTS
            // handshaking, and every other member turns handshaking off.
            switch ((SERIAL_FLOWCONTROL)comboFlow.SelectedItem)
            {
                case SERIAL_FLOWCONTROL.S_FLOW_XON_XOFF:
                    Globals.CommFlowControl = Handshake.XOnXOff;
                    break;
                case SERIAL_FLOWCONTROL.S_FLOW_HARDWARE_PRT100:
                    Globals.CommFlowControl = Handshake.RequestToSend;
                    break;
                default:
                    Globals.CommFlowControl = Handshake.None;
                    break;
            }

            // The port name is taken from the combo's text, so a name typed by hand is stored as
            // well as one picked from the list; closing only after every field is written leaves
            // Globals complete when the form goes away.
            Globals.strPortName = cmbPort.Text;
            this.Close();

        }
    }

    



}
