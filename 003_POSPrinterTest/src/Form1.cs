/*
 * Drives a Windows Forms test panel for a UPOS POS printer. The constructor builds the controls,
 * creates the UPOSPrinter object, hooks its status, error, direct I/O and output-complete events
 * to handlers on the form, disables the device controls through DisableEnable and shows the
 * control object's description and version. DisableEnable switches the device-dependent buttons
 * and groups on or off together and colors the status button from the printer's state.
 * errorToString and extendedErrorToString turn UPOS result codes into labeled text, and the first
 * calls the second only for the extended result code. translateValue converts a measurement
 * between dots, twips, inches and millimetres, taking the target unit from the metricState field.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CO_UPOSPrinter;
using System.Diagnostics;

using Microsoft.PointOfService;
using Point = System.Drawing.Point;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace POSPrinterTest
{
    /// <summary>
    /// Descrizione di riepilogo per Form1.
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Cursor that DisableEnable(true) puts back; DisableEnable(false) shows the wait cursor
        /// instead.
        /// </summary>
        private System.Windows.Forms.Cursor cursor;
        private System.Windows.Forms.ListBox List;				// lista che riporta le operazioni effettuate dalla classe UPOSPrinter
        private System.Windows.Forms.Button CloseButton;		// bottone per la chiusura di una sessione con il device
        private System.ComponentModel.Container components;
        private System.Windows.Forms.Button PrintButton;		// bottone per la stampa di una linea di testo
        private System.Windows.Forms.Button Release;
        private System.Windows.Forms.Button checkhealt;			// bottone per verificare lo stato di salute di un device
        private System.Windows.Forms.Button printBarCode;
        private System.Windows.Forms.Button getProperty;
        private System.Windows.Forms.Button ClearInput;
        private System.Windows.Forms.Button RetrieveStatistics;
        private System.Windows.Forms.Button exit;
        private System.Windows.Forms.Button JRNProperty;
        private System.Windows.Forms.Button RECProperty;
        private System.Windows.Forms.Button SLPProperty;
        private System.Windows.Forms.Button clearList;
        private System.Windows.Forms.Button getPageModeProperties;
        /// <summary>
        /// Target unit read by translateValue, with the same codes as its cases: 1 dots, 2 twips, 3
        /// inches, 4 millimetres. It starts at millimetres, so translateValue produces hundredths
        /// of a millimetre until it changes.
        /// </summary>
        private int metricState = 4;			// millimetri
        private int rotation = 1;
        private int pageModePrintState = 3;
        private System.Windows.Forms.RadioButton rbNormalPrint;
        private System.Windows.Forms.RadioButton rbTransactionPrint;
        private System.Windows.Forms.GroupBox gbTransactionPrint;
        private System.Windows.Forms.GroupBox gbPageModePrint;
        private System.Windows.Forms.RadioButton rbPageModeCancel;
        private System.Windows.Forms.RadioButton rbPageModeNormal;
        private System.Windows.Forms.RadioButton rbPageModePrint;
        private System.Windows.Forms.RadioButton rbPageModeSave;
        private System.Windows.Forms.RadioButton rbINCH;
        private System.Windows.Forms.RadioButton rmMM;
        private System.Windows.Forms.RadioButton rbTWIPS;
        private System.Windows.Forms.RadioButton rbDOT;
        private System.Windows.Forms.GroupBox gbMetrics;
        private int countLines;
        private System.Windows.Forms.GroupBox gbRotation;
        private System.Windows.Forms.RadioButton rb90;
        private System.Windows.Forms.RadioButton rb180;
        private System.Windows.Forms.RadioButton rb_90;
        private System.Windows.Forms.RadioButton rb0;
        private System.Windows.Forms.Button bAddLine;
        private System.Windows.Forms.Button bAddBarCode;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gbJustificationBC;
        private System.Windows.Forms.RadioButton rbRight;
        private System.Windows.Forms.RadioButton rbCenter;
        private System.Windows.Forms.RadioButton rbLeft;
        private System.Windows.Forms.GroupBox gbWidthBC;
        private System.Windows.Forms.RadioButton rbWidth6;
        private System.Windows.Forms.RadioButton rbWidth5;
        private System.Windows.Forms.RadioButton rbWidth4;
        private System.Windows.Forms.RadioButton rbWidth3;
        private System.Windows.Forms.RadioButton rbWidth2;
        private System.Windows.Forms.GroupBox gbTypeBC;
        private System.Windows.Forms.RadioButton rbCODE39;
        private System.Windows.Forms.RadioButton rbJAN8;
        private System.Windows.Forms.RadioButton rbJAN13;
        private System.Windows.Forms.RadioButton rbUPC_E;
        private System.Windows.Forms.RadioButton rbUPC_A;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbBCHeight;
        private System.Windows.Forms.RadioButton rbCODE128;
        private System.Windows.Forms.RadioButton rbCODE93;
        private System.Windows.Forms.RadioButton rbCODABAR;
        private System.Windows.Forms.RadioButton rbITF;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox bcText;
        private System.Windows.Forms.GroupBox gbPrintText;
        private System.Windows.Forms.TextBox textToPrint;
        private System.Windows.Forms.Button bClearTextToPrint;
        private System.Windows.Forms.GroupBox gbHRI;
        private System.Windows.Forms.RadioButton rbNone;
        private System.Windows.Forms.RadioButton rbAbove;
        private System.Windows.Forms.RadioButton rbBelow;
        private System.Windows.Forms.GroupBox gbPMPA;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbVPos;
        private System.Windows.Forms.TextBox tbHPos;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbHeight;
        private System.Windows.Forms.TextBox tbWidth;
        private System.Windows.Forms.TextBox tbY;
        private System.Windows.Forms.TextBox tbX;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button bAddPageData;
        private System.Windows.Forms.Button bPageModeTest;
        private System.Windows.Forms.GroupBox gbPageModeExamplePrint;


        private System.Windows.Forms.Button bBitmapTest;
        private System.Windows.Forms.Button bBarcodeTest;
        private System.Windows.Forms.GroupBox gbPitmap;
        private System.Windows.Forms.Button bAddBitmap;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Windows.Forms.Button bSetBitmap;
        private System.Windows.Forms.Button bPrintBitmap;
        private System.Windows.Forms.Button bClearBitmap;
        private System.Windows.Forms.GroupBox gbSetBitmap;
        private System.Windows.Forms.CheckedListBox clbBMPList;
        private System.Windows.Forms.Button bOpen;
        private System.Windows.Forms.GroupBox bgJustificationBitmap;
        private System.Windows.Forms.RadioButton rbBMPRight;
        private System.Windows.Forms.RadioButton rbBMPCenter;
        private System.Windows.Forms.RadioButton rbBMPLeft;
        private System.Windows.Forms.Button bNVOpen;
        private System.Windows.Forms.Button bBitmapPrint;
        private System.Windows.Forms.Button bClearPrintArea;
        private System.Windows.Forms.ListBox ListEvent;
        private System.Windows.Forms.GroupBox gbValidateData;
        private System.Windows.Forms.Button bValidateData;
        private System.Windows.Forms.TextBox tbCommand;
        /// <summary>
        /// Printer control object, created once in the constructor; DisableEnable reads its State
        /// and extendedErrorToString reads its ResultCodeExtended, so both need it to exist for
        /// full results.
        /// </summary>
        UPOSPrinter Printer1;

        /// <summary>
        /// Starting values for the barcode type, module width, justification and HRI position
        /// settings, kept as the raw integer codes.
        /// </summary>
        private int m_barcodeType = 101;
        private int m_barcodeWidth = 2;
        private int m_barcodeJustification = -1;
        private int m_barcodeHRI = -13;
        private System.Windows.Forms.GroupBox gbMode;
        private System.Windows.Forms.CheckBox cbMode;
        private System.Windows.Forms.OpenFileDialog openFwFileDlg;
        private System.Windows.Forms.Button bCompareFW;
        private System.Windows.Forms.Button bUpdatefw;
        private System.Windows.Forms.Label lbEvents;
        private System.Windows.Forms.Label lbMessages;
        private System.Windows.Forms.ProgressBar pgbFirmwareUpdate;
        private System.Windows.Forms.Label lPrintMessages;
        private System.Windows.Forms.Label lPrintEvents;
        private System.Windows.Forms.ProgressBar pgbEventList;
        private System.Windows.Forms.ComboBox comboDeviceName;
        private System.Windows.Forms.Label lDeviceName;
        private System.Windows.Forms.TextBox tbCODescription;
        private System.Windows.Forms.TextBox tbCOVersion;
        private System.Windows.Forms.GroupBox gbCO;
        private System.Windows.Forms.GroupBox gbSO;
        private System.Windows.Forms.TextBox tbSODescription;
        private System.Windows.Forms.TextBox tbSOVersion;
        private System.Windows.Forms.GroupBox gbDEVICE;
        private System.Windows.Forms.TextBox tbDEVDescription;
        private System.Windows.Forms.TextBox tbDEVName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox cbRotateprint;
        private System.Windows.Forms.Button rsOnOff;        
        private Stopwatch stopWatch;
        private PictureBox pictureBoxBMP;
        /// <summary>
        /// Directory the executable was started from, taken once when the form is created.
        /// </summary>
        private string exeDir = Application.StartupPath;
        /// <summary>
        /// True when the process runs as 64-bit, since a pointer is then 8 bytes; the constructor
        /// uses it to choose the x64 or x86 suffix in the window title.
        /// </summary>
        private bool b64 = (IntPtr.Size == 8);
        private PictureBox pictureBox1;

        /// <summary>
        /// Builds the form and prepares the printer object without opening a device; the order
        /// matters because DisableEnable below reads Printer1.
        /// </summary>
        public Form1()
        {
            // Richiesto per il supporto del designer Windows Form
            InitializeComponent();

            // inizializzazione.
            if (b64)
                this.Text= "PRT100 UPOS POSPrinter via Microsoft.NET 1.0.0 (x64)";
            else
                this.Text = "PRT100 UPOS POSPrinter via Microsoft.NET 1.0.0 (x86)";

            stopWatch = new System.Diagnostics.Stopwatch();
                        
            PosExplorer explorer = new PosExplorer(this);
            explorer.GetDevices();
            ArrayList list = new ArrayList(explorer.GetDevices(DeviceType.PosPrinter));
            foreach (DeviceInfo deviceInfo in list)
            {
                string info = new string (deviceInfo.ServiceObjectName.ToCharArray());  
            }
            
            // Printer1 is created before the first DisableEnable call; if it were still null
            // there, the status button would be colored red instead of reflecting the Closed
            // state.
            Printer1 = new UPOSPrinter();
            // Each of the four printer events is routed to a handler method on this form; these
            // subscriptions are made once here, so each event reaches its handler once.
            Printer1.StatusUpdateEvent += new StatusUpdateEventHandler(this.PrinterStatusUpdateHandler);
            Printer1.ErrorEvent += new DeviceErrorEventHandler(this.ErrorEventHandler);
            Printer1.DirectIOEvent += new DirectIOEventHandler(this.DirectIOEventEventHandler);
            Printer1.OutputCompleteEvent += new OutputCompleteEventHandler(this.OutputCompleteEventHandler);
            // The controls start disabled, and the status button shows the closed printer.
            DisableEnable(false);
            
            // Description and version come from the control object itself, so they can be shown
            // right after construction, before any device is opened.
            tbCODescription.Text = Printer1.ControlObjectDescription; 
            tbCOVersion.Text = Printer1.ControlObjectVersion.ToString();            
        }

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is true when called through Dispose() and false from a finalizer; only in
            // the first case are managed components released here.
            if( disposing )
            {
                // components stays null when the designer added no components that need disposal,
                // so the check avoids a null dereference.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // The base Form cleanup runs in both cases, after the components are released.
            base.Dispose( disposing );
        }

        /// <summary>
        /// Labels the printer-specific extended result code, read from Printer1 at the moment of
        /// the call, as "(code) NAME"; codes it does not know give an empty string.
        /// </summary>
        private string extendedErrorToString()
        {
            // ResultCodeExtended describes the most recent printer operation, so this must be
            // called right after the failing call and before any other call on Printer1.
            int extendedError = Printer1.ResultCodeExtended;
            // For example, 203 gives "(203) REC_EMPTY" and 206 gives "(206) TOOBIG".
            switch (extendedError)
            {
                    
                case 201:    // OPOS_EPTR_COVER_OPEN
                    return "(" + extendedError + ") COVER_OPEN";
                
                case 202:    // OPOS_EPTR_JRN_EMPTY
                    return "(" + extendedError + ") JRN EMPTY";
                
                case 203:    // OPOS_EPTR_REC_EMPTY
                    return "(" + extendedError + ") REC_EMPTY";

                case 204:    // OPOS_EPTR_SLP_EMPTY
                    return "(" + extendedError + ") SLP_EMPTY";
                
                case 205:    // OPOS_EPTR_SLP_FORM
                    return "(" + extendedError + ") SLP_FORM";
                
                case 206:    // OPOS_EPTR_TOOBIG
                    return "(" + extendedError + ") TOOBIG";
                
                case 207:    // OPOS_EPTR_BADFORMAT
                    return "(" + extendedError + ") BADFORMAT";

                case 208:    // OPOS_EPTR_JRN_CARTRIDGE_REMOVED
                    return "(" + extendedError + ") JRN_CARTRIDGE_REMOVED";
                
                case 209:    // OPOS_EPTR_JRN_CARTRIDGE_EMPTY
                    return "(" + extendedError + ") JRN_CARTRIDGE_EMPTY";
                
                case 210:    // OPOS_EPTR_JRN_HEAD_CLEANING
                    return "(" + extendedError + ") JRN_HEAD_CLEANING";

                case 211:    // OPOS_EPTR_REC_CARTRIDGE_REMOVED
                    return "(" + extendedError + ") REC_CARTRIDGE_REMOVED";
                
                case 212:    // OPOS_EPTR_REC_CARTRIDGE_EMPTY
                    return "(" + extendedError + ") REC_CARTRIDGE_EMPTY";
                
                case 213:    // OPOS_EPTR_REC_HEAD_CLEANING
                    return "(" + extendedError + ") REC_HEAD_CLEANING";

                case 214:    // OPOS_EPTR_SLP_CARTRIDGE_REMOVED
                    return "(" + extendedError + ") SLP_CARTRIDGE_REMOVED";
                
                case 215:    // OPOS_EPTR_SLP_CARTRIDGE_EMPTY
                    return "(" + extendedError + ") SLP_CARTRIDGE_EMPTY";
                
                case 216:    // OPOS_EPTR_SLP_HEAD_CLEANING
                    return "(" + extendedError + ") SLP_HEAD_CLEANING";

                // The 280 to 282 codes sit out of numeric order; a switch matches by value, so the
                // order has no effect.
                case 280:    // statistics error
                    return "(" + extendedError + ") STATISTICS ERROR";

                case 282:    // statistics dependency
                    return "(" + extendedError + ") STATISTICS DEPENDENCY";

                case 281:    // firmware bad file
                    return "(" + extendedError + ") FIRMWARE_BAD_FILE";


                    // Non gestito
                default:
                    // An empty result means a caller appending this text adds nothing for codes
                    // outside the listed set.
                    return "";
            }
        }

        /// <summary>
        /// Labels a general UPOS result code as "(code) NAME"; unknown codes give an empty string
        /// rather than the bare number.
        /// </summary>
        public  string errorToString(int resultCode)
        {
            string s;
            s=resultCode.ToString();
            switch (resultCode)
            {
                // 0 gives "(0)  SUCCESS", with two spaces before the name, unlike the other cases.
                case 0:      // OPOS_SUCCESS
                    return "(" + resultCode + ")  SUCCESS";
                case 101:    // OPOS_E_CLOSED
                    return "(" + resultCode + ") CLOSED";
                case 102:    // OPOS_E_CLAIMED
                    return "(" + resultCode + ") CLAIMED";
                case 103:    // OPOS_E_NOTCLAIMED
                    return "(" + resultCode + ") NOTCLAIMED";
                case 104:    // OPOS_E_NOSERVICE
                    return "(" + resultCode + ") NOSERVICE";
                case 105:    // OPOS_E_DISABLED
                    return "(" + resultCode + ") DISABLED";
                case 106:    // OPOS_E_ILLEGAL
                    return "(" + resultCode + ") ILLEGAL";
                case 107:    // OPOS_E_NOHARDWARE
                    return "(" + resultCode + ") NOHARDWARE";
                case 108:    // OPOS_E_OFFLINE
                    return "(" + resultCode + ") OFFLINE";
                case 109:    // OPOS_E_NOEXIST
                    return "(" + resultCode + ") NOEXIST";
                case 110:    // OPOS_E_EXISTS
                    return "(" + resultCode + ") EXISTS";
                case 111:    // OPOS_E_FAILURE
                    return "(" + resultCode + ") FAILURE";
                case 112:    // OPOS_E_TIMEOUT
                    return "(" + resultCode + ") TIMEOUT";
                case 113:    // OPOS_E_BUSY
                    return "(" + resultCode + ") BUSY";
                case 114:    // OPOS_E_EXTENDED
                    // Only this case looks at the extended code; for example, 114 with extended
                    // 201 gives "(114) EXTENDED extended error = (201) COVER_OPEN".
                    return "(" + resultCode + ") EXTENDED extended error = " + extendedErrorToString();
                case 115:    // OPOS_E_DEPRECATED
                    return "(" + resultCode + ") DEPRECATED";

                // Any code outside 0 and 101 to 115 falls here and returns an empty string.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Turns every device-dependent control on or off as one group and updates the status
        /// button color and the cursor to match.
        /// </summary>
        public void DisableEnable(bool state)
        {
            CloseButton.Enabled=state;
            Release.Enabled=state;
            PrintButton.Enabled=state;
            checkhealt.Enabled=state;
            printBarCode.Enabled=state;
            getProperty.Enabled=state;
            ClearInput.Enabled=state;
            RetrieveStatistics.Enabled=state;
            JRNProperty.Enabled=state;
            RECProperty.Enabled=state;
            SLPProperty.Enabled=state;
            getPageModeProperties.Enabled=state;

            gbTransactionPrint.Enabled=state;
            gbPageModePrint.Enabled=state;
            bBitmapPrint.Enabled=state;

            
            // The status color comes from the printer's actual State, not from the state argument:
            // LightGreen for Idle, Orange for Closed, Red for any other state or when Printer1
            // does not exist yet.
            if (Printer1 != null)
            {
                if (Printer1.State == ControlState.Idle)
                    rsOnOff.BackColor = Color.LightGreen;
                else
                    if (Printer1.State == ControlState.Closed)
                        rsOnOff.BackColor = Color.Orange;
                    else
                        rsOnOff.BackColor = Color.Red;
            }
            else
                rsOnOff.BackColor = Color.Red;
           

            gbSetBitmap.Enabled=state;

            // Disabling also shows the wait cursor; enabling restores the cursor held in the
            // cursor field.
            if (state == false)
                Cursor.Current = Cursors.WaitCursor;
            else
                Cursor.Current = cursor;
            
            // These groups and buttons follow the same state as the ones above, so a change to the
            // set of device controls belongs in this list.
            gbValidateData.Enabled=state;
            bCompareFW.Enabled = state;
            bUpdatefw.Enabled=state;
            gbMode.Enabled=state;
            gbSO.Enabled=state;
            gbDEVICE.Enabled=state;

        }

        /// <summary>
        /// Converts value from the unit metricType into the unit held in metricState, returning
        /// millimetres as hundredths, inches as thousandths, and dots and twips as whole counts. A
        /// pair of codes with no case returns value unchanged, and every cast to long drops the
        /// fraction.
        /// </summary>
        public  Int64 translateValue(float value, int metricType)
        {
            // Millimetres per dot, which is 25.4 / 180, so it matches the 1.0f/180 inch per dot
            // used in the inch and twips branches.
            float dotSize = (float) 0.1411111;
            float inch = (float) 0;
            // inch is filled only for a twips source, since 1440 twips make an inch; for other
            // sources it stays 0 and is not read.
            if (metricType == 2)    // twips
                inch = value / 1440;
            switch (metricType)
            {
                // Millimetre source: for example, 1 mm with metricState 1 gives 1 / 0.1411111,
                // about 7.09, truncated to 7 dots.
                case 4:    // millimetri
                    switch (metricState)
                    {
                        case 4:    // millimetri
                            return (long) (value*100);

                        case 3:    // pollici
                            // 25.4 mm gives 25.4 / 25.4 * 1000 = 1000 thousandths of an inch.
                            return (long) (value/25.4f*1000);

                        case 1:    // punti
                            return (long) (value/dotSize);

                        case 2:    // twips
                            // 10 mm is 0.3937 inch, which gives 566 twips.
                            return (long) (value/25.4f*1440);
                    } //end switch
                    // Reached only when metricState matches none of the cases; the value then
                    // comes back unchanged from the final return.
                    break;


                case 3:    // pollici
                    switch (metricState)
                    {
                        case 4:    // millimetri
                            // 1 inch gives 1 * 25.4 * 100 = 2540 hundredths of a millimetre.
                            return (long) (value*25.4f*100);

                        case 3:    // pollici
                            return (long) (value*1000);

                        case 1:    // punti
                            // Dividing by the inch size of one dot gives dots; 1 inch gives 180.
                            return (long) (value/(1.0f/180));

                        case 2:    // twips
                            return (long) (value*1440);
                    } //end switch
                    break;


                case 1:    // punti
                    switch (metricState)
                    {
                        case 4:    // millimetri
                            // Hundredths of a millimetre: 10 dots is 1.411 mm, which gives 141.
                            return (long) (value*dotSize*100);

                        case 3:    // pollici
                            // 180 dots give 180 * (1/180) * 1000 = 1000 thousandths of an inch.
                            return ((long) (value*(1.0f/180)*1000));

                        case 1:    // punti
                            return (long) value;

                        case 2:    // twips
                            // 180 dots are one inch and give 1440 twips.
                            return (long) (value*(1.0f/180)*1440);
                    } //end switch

                    break;


                case 2:    // twips
                    switch (metricState)
                    {
                        case 4:    // millimetri
                            // The twips source uses the inch value found above: 1440 twips give 1
                            // inch, then 2540 hundredths of a millimetre.
                            return (long) (inch*25.4f*100);

                        case 3:    // pollici
                            return (long) (inch*1000);

                        case 1:    // punti
                            // 720 twips are half an inch and give 90 dots.
                            return (long) (inch/(1.0f/180));

                        case 2:    // twips
                            return (long) value;
                    } //end switch
                    break;
            } //end switch

            // Any metricType other than 1 to 4 ends here, and the value is only truncated to a
            // whole number.
            return (long) value;
        }

    }
}
