/*
 * Wires the main window's three controls to their actions. The Connection button opens a
 * CommManager modally and waits for it to close. The Ricevuta button shows a new FormRicevuta
 * without waiting, so each click adds another open form. The check box turns its state into
 * TypePort: 1 when ticked, 0 when cleared.
 */
using System;
using System.Windows.Forms;

namespace TestApp
{
    /// <summary>
    /// Main window: it leads to the connection dialog and to the receipt form, and chooses where
    /// FormRicevuta prints.
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Where FormRicevuta prints: 0 the serial port set in CommManager, 1 the printer by name.
        /// </summary>
        public static int TypePort;

        private System.Windows.Forms.Button bttComm;
        private System.Windows.Forms.Button bttRicevuta;
        private System.Windows.Forms.CheckBox chkPrinterName;

        public Form1()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.bttComm = new System.Windows.Forms.Button();
            this.bttRicevuta = new System.Windows.Forms.Button();
            this.chkPrinterName = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // bttComm
            // 
            this.bttComm.Location = new System.Drawing.Point(12, 12);
            this.bttComm.Name = "bttComm";
            this.bttComm.Size = new System.Drawing.Size(160, 40);
            this.bttComm.Text = "Connection";
            this.bttComm.UseVisualStyleBackColor = true;
            this.bttComm.Click += new System.EventHandler(this.bttComm_Click);
            // 
            // bttRicevuta
            // 
            this.bttRicevuta.Location = new System.Drawing.Point(12, 58);
            this.bttRicevuta.Name = "bttRicevuta";
            this.bttRicevuta.Size = new System.Drawing.Size(160, 40);
            this.bttRicevuta.Text = "Ricevuta";
            this.bttRicevuta.UseVisualStyleBackColor = true;
            this.bttRicevuta.Click += new System.EventHandler(this.bttRicevuta_Click);
            // 
            // chkPrinterName
            // 
            this.chkPrinterName.AutoSize = true;
            this.chkPrinterName.Location = new System.Drawing.Point(12, 108);
            this.chkPrinterName.Name = "chkPrinterName";
            this.chkPrinterName.Size = new System.Drawing.Size(160, 17);
            this.chkPrinterName.Text = "Print to the printer by name";
            this.chkPrinterName.UseVisualStyleBackColor = true;
            this.chkPrinterName.CheckedChanged += new System.EventHandler(this.chkPrinterName_CheckedChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(184, 137);
            this.Controls.Add(this.chkPrinterName);
            this.Controls.Add(this.bttRicevuta);
            this.Controls.Add(this.bttComm);
            this.Name = "Form1";
            this.Text = "TestApp";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void bttComm_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after ShowDialog returns. WinForms does not
            // dispose a form shown with ShowDialog when it closes, so each click would otherwise
            // leave one undisposed.
            using (CommManager commManager = new CommManager())
            {
                commManager.ShowDialog();
            }
        }

        private void bttRicevuta_Click(object sender, EventArgs e)
        {
            new FormRicevuta().Show();
        }

        private void chkPrinterName_CheckedChanged(object sender, EventArgs e)
        {
            TypePort = chkPrinterName.Checked ? 1 : 0;
        }
    }
}
