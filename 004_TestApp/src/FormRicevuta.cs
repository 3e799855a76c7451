/*
 * Turns INI-configured item buttons into a list of sales and prints that list as a receipt. On
 * load, up to six buttons are created from labels in one INI section. Each button's name carries
 * its key number, which the shared click handler uses to read the matching label and price and
 * append them to the list, separated by a tab. Scontrino splits those entries apart, totals the
 * prices into a ReceiptData and prints it through an XML template using the serial settings in
 * Globals. The list empties only after a reported print or through Clear.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace TestApp
{
    public class FormRicevuta : Form
    {
        //constant variables
        private const string BetReceipt = "BetReceipt";
        private const string CashReport = "CashReport";
        private const string PaidReport = "PaidReport";
        private const string AuthReport = "AuthReport";
        
        //componenti form
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button bttScontrino;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button bttClear;
        
        
        /// <summary>
        /// Reads one INI value into the StringBuilder and returns the number of characters copied,
        /// not counting the terminating null. For a missing key it copies lpDefault instead. nSize
        /// includes the terminator, so with 256 a value is cut to at most 255 characters.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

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
            this.bttScontrino = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.bttClear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bttScontrino
            // 
            this.bttScontrino.BackColor = System.Drawing.Color.White;
            this.bttScontrino.Location = new System.Drawing.Point(210, 399);
            this.bttScontrino.Name = "bttScontrino";
            this.bttScontrino.Size = new System.Drawing.Size(88, 24);
            this.bttScontrino.TabIndex = 6;
            this.bttScontrino.Text = "Scontrino";
            this.bttScontrino.UseVisualStyleBackColor = false;
            this.bttScontrino.Click += new System.EventHandler(this.bttScontrino_Click);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(210, 12);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(353, 381);
            this.listBox1.TabIndex = 7;
            // 
            // bttClear
            // 
            this.bttClear.Location = new System.Drawing.Point(475, 398);
            this.bttClear.Name = "bttClear";
            this.bttClear.Size = new System.Drawing.Size(88, 25);
            this.bttClear.TabIndex = 8;
            this.bttClear.Text = "Clear";
            this.bttClear.UseVisualStyleBackColor = true;
            this.bttClear.Click += new System.EventHandler(this.bttClear_Click);
            // 
            // FormRicevuta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 450);
            this.Controls.Add(this.bttClear);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.bttScontrino);
            this.Name = "FormRicevuta";
            this.Text = "Ricevuta";
            this.Load += new System.EventHandler(this.FormRicevuta_Load);
            this.ResumeLayout(false);

        }

        
        /// <summary>
        /// Section holding Bottone1 to Bottone6 for the button labels and Prezzo1 to Prezzo6 for
        /// the prices; both the load and the click handler read from it.
        /// </summary>
        string section = "ConfigurazioneBottoni";
        /// <summary>
        /// Read from the program's folder, like the XML templates, wherever it is started from.
        /// </summary>
        string filename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dati.ini");
        /// <summary>
        /// Folder of the executable, used as the base of the xml template paths and passed on to
        /// the printer's Print call.
        /// </summary>
        string appPath = Path.GetDirectoryName(Application.ExecutablePath);

        public FormRicevuta()
        {
            InitializeComponent();
        }

        
        //carico la form
        private void FormRicevuta_Load(object sender, EventArgs e)
        {
            string variabile = "";
            int size = 256;
            StringBuilder buffString = new StringBuilder(size);
            string stringa = "";
            
            // Printing stays off until b_Click has added at least one item.
            bttScontrino.Enabled = false;
            //LEGGO I TASTI
            int posizione_btt = 24;
            // Keys are tried for i from 1 to 6. Because the default is empty, a missing or empty
            // key returns 0, creates no button and takes no vertical slot. With only Bottone1 and
            // Bottone3 set, the buttons sit at y 24 and y 74, 50 pixels apart.
            for (int i = 1; i < 7; i++)
            {

                variabile = "Bottone" + i.ToString();
                

                if (GetPrivateProfileString(section, variabile, stringa, buffString, size, filename) != 0)
                {
                    Button btt = new Button();
                    // The name uses i rather than a count of created buttons, so Bottone3 always
                    // becomes button3 even when Bottone2 is absent; b_Click depends on this to
                    // pick the matching keys.
                    btt.Name = "button" + i.ToString();
                    btt.Text = buffString.ToString();
                    btt.Size = new Size(105, 44);
                    btt.Location = new Point(30, posizione_btt);
                    posizione_btt += 50;
                    this.Controls.Add(btt);
                    btt.Click += new System.EventHandler(this.b_Click);

                }


            }



        }





        /// <summary>
        /// Maps the clicked control's Name to its key number and adds one list entry made of the
        /// label, a tab and the price. For example, button2 with Bottone2=Panino and Prezzo2=3.50
        /// adds Panino, a tab and 3.50. A name outside button1 to button6 adds nothing but still
        /// enables printing.
        /// </summary>
        private void b_Click(object sender, EventArgs e)
        {
            int size = 256;
            string stringa = "";
            string variabile="";
            // recupero l'id dell'oggetto
            variabile=((Control)sender).Name;
           
            StringBuilder buffValue = new StringBuilder(size);
            switch (variabile)
            {

                case "button1":
                    GetPrivateProfileString(section, "Bottone1", stringa, buffValue, size, filename);
                    // The label has to be copied out here because the next call writes the price
                    // into the same buffer.
                    stringa = buffValue.ToString();
                    GetPrivateProfileString(section, "Prezzo1", stringa, buffValue, size, filename);
                    stringa = stringa + "\t" + buffValue.ToString();
                    listBox1.Items.Add(stringa);
                    break;
                case "button2":
                    GetPrivateProfileString(section, "Bottone2", stringa, buffValue, size, filename);
                    stringa = buffValue.ToString();
                    GetPrivateProfileString(section, "Prezzo2", stringa, buffValue, size, filename);
                    stringa = stringa + "\t" + buffValue.ToString();
                    listBox1.Items.Add(stringa);
                    break;
                case "button3":
                    GetPrivateProfileString(section, "Bottone3", stringa, buffValue, size, filename);
                    stringa = buffValue.ToString();
                    GetPrivateProfileString(section, "Prezzo3", stringa, buffValue, size, filename);
                    stringa = stringa + "\t" + buffValue.ToString();
                    listBox1.Items.Add(stringa);
                    break;
                case "button4":
                    GetPrivateProfileString(section, "Bottone4", stringa, buffValue, size, filename);
                    stringa = buffValue.ToString();
                    GetPrivateProfileString(section, "Prezzo4", stringa, buffValue, size, filename);
                    stringa = stringa + "\t" + buffValue.ToString();
                    listBox1.Items.Add(stringa);
                    break;
                case "button5":
                    GetPrivateProfileString(section, "Bottone5", stringa, buffValue, size, filename);
                    stringa = buffValue.ToString();
                    GetPrivateProfileString(section, "Prezzo5", stringa, buffValue, size, filename);
                    stringa = stringa + "\t" + buffValue.ToString();
                    listBox1.Items.Add(stringa);

                    break;
                case "button6":
                    GetPrivateProfileString(section, "Bottone6", stringa, buffValue, size, filename);
                    stringa = buffValue.ToString();
                    GetPrivateProfileString(section, "Prezzo6", stringa, buffValue, size, filename);
                    stringa = stringa + "\t" + buffValue.ToString();
                    listBox1.Items.Add(stringa);
                    break;
            }

            bttScontrino.Enabled = true;




        }

        /// <summary>
        /// Prints every list entry as one leg of a receipt of type multiple, whose amount is the
        /// sum of the entry prices.
        /// </summary>
        private void bttScontrino_Click(object sender, EventArgs e)
        {

            Form1 FormPrincipale = new Form1();

            try
            {
                string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                string startupPath = System.IO.Directory.GetCurrentDirectory();

                CustomPrinterLib.TemplateManager stampante_template = new CustomPrinterLib.TemplateManager();
                // The character map is loaded with Init before the template is loaded under the IT
                // code and the BetReceipt name; Print later asks for the same code and name, so
                // both must match what LoadTemplate received.
                stampante_template.Init(appPath + "\\xml\\InternationalChars.xml");
                stampante_template.LoadTemplate(appPath + "\\xml\\TemplateIT.xml", "IT", FormRicevuta.BetReceipt);

                // Port name, baud, parity, data bits and stop bits come from Globals as
                // CommManager's Set button stored them.
                CustomPrinterLib.CustomPrinterEngine printer = new CustomPrinterLib.CustomPrinterEngine(VariabiliGlobali.Globals.strPortName, VariabiliGlobali.Globals.CommBaud, VariabiliGlobali.Globals.CommParity, VariabiliGlobali.Globals.CommDataBit, VariabiliGlobali.Globals.CommStopBit);
                // When Form1.TypePort is 1, the serial engine is replaced by one built from a name
                // string alone, so the Globals serial settings do not apply.
                if (Form1.TypePort == 1)
                {
                    printer = new CustomPrinterLib.CustomPrinterEngine("PRT100 Enhanced");
                }

                InterchangeDataLib.ReceiptData receipt = new InterchangeDataLib.ReceiptData();

                receipt.BetType = "multiple";

                char[] a = { '\t'};
                string[] stampa; //separo 
                decimal importo = 0;
                // Each entry splits on the tab into the label at index 0 and the price at index 1,
                // and Convert.ToDecimal parses the price under the current culture. A label
                // containing a tab would push a label fragment into index 1. Example: entries
                // priced 1.20 and 3.50 give importo 4.70.
                foreach (string supporto in listBox1.Items)
                {
                    stampa = supporto.Split(a);
                    // Quantity is 1 in every leg, so each leg total equals its price.
                    receipt.AddLeg(1, Convert.ToDecimal(stampa[1]), stampa[0].ToString(), 1 * Convert.ToDecimal(stampa[1]));
                    importo = importo + Convert.ToDecimal(stampa[1]);
                }
                
                
                    
                
                receipt.Amount = importo;
                receipt.FinalPrice = importo;
                receipt.PlaceDate = DateTime.Now;
                // PossibleReturn is the fixed 150 minus the total, for example 145.30 for a total
                // of 4.70, and it turns negative for totals above 150.
                receipt.PossibleReturn = 150 - importo;
                receipt.ReceiptID = "123456789012";
                receipt.TerminalID = "A010";
                receipt.UserName = "Operatore";



               Console.Out.WriteLine(receipt.ToString());

                
                    printer.DataToPrint = receipt;
                    printer.Print(stampante_template, "IT", FormRicevuta.BetReceipt, appPath);
                    bool printed = printer.IsPrinted;
                    
                // Reached only if nothing above threw, and only a receipt the printer reports
                // printed empties the list, so a failed print leaves the items for another try.
                if (printed)
                {
                    listBox1.Items.Clear();
                    bttScontrino.Enabled = false;
                }


            }
            catch (Exception ex)
            {
                // Any exception above, such as a price that does not parse or a template that
                // fails to load, is only written to the console, and the list keeps its entries.
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Emptying the list also disables Scontrino, the same state a reported print leaves
        /// behind.
        /// </summary>
        private void bttClear_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            bttScontrino.Enabled = false;

        }

    }

    

}
