/*
 * Handles the printer demonstration buttons of a UnifiedPOS receipt printer test form. It prints a
 * barcode or a bitmap four times in page mode, once per print direction, and sets, prints and
 * clears stored bitmaps for the holders checked in a list. It also prints a rotated bitmap, sends
 * validation data, switches asynchronous mode, and compares or updates firmware. The handlers
 * share Printer1 with the user's choices held in metricState, rotation and the m_barcode fields.
 * Each demonstration changes the map mode and print direction, and sets them back afterwards or
 * through restoreAfterDemonstration when a step fails. Printer exceptions go to myCatch, which
 * turns the error code into messages for AddList.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Microsoft.PointOfService;
using System.IO;
using CO_UPOSPrinter;

namespace POSPrinterTest
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
        //************************************************************************************
        // barcode demonstration
        //************************************************************************************
        private void bBarcodeTest_Click(object sender, System.EventArgs e)
        {
            int result;                                 // result from function
            int error = 0x0;                            // error flags
            // Holds the unit the user chose, so both the normal path and the catch handlers can
            // put it back after the temporary switch to 4.
            int metricStateTemp;

            // metricState is switched to 4 (pixel) while the height is translated and restored
            // below; if an exception is thrown before the restore, the catch puts it back.
            metricStateTemp = metricState;              // save metric state
            metricState = 4;                            // Unit = Pixel

			// Everything from here to the restore is inside the try so a PosControlException from
			// any printer call, or a box that holds no number, is reported instead of escaping the
			// click handler.
			try
			{
                // setting the barcode height in pixels
                long BarcodeHeight = translateValue(float.Parse(tbBCHeight.Text), metricStateTemp);
			    // Setting the mapping mode
                Printer1.MapMode = MapMode.Metric;
                // setting page area, horizontal and vertical position
                Printer1.PageModePrint(PageModePrintControl.PageMode);
                // In metric map mode one unit is 0.01 mm, so this page area is a 72 mm by 72 mm
                // square whose origin is the top-left of the page.
                Printer1.PageModePrintArea = new Rectangle(0, 0, 7200, 7200);
                // The four passes below differ only in direction, so the same barcode appears
                // rotated around the page once per pass.
                Printer1.PageModePrintDirection = PageModePrintDirection.LeftToRight;
                // int.Parse throws FormatException on non-numeric text; only an empty field is
                // reset to "0" by the Validated handlers, and the catch below logs the exception.
                Printer1.PageModeHorizontalPosition = int.Parse(tbHPos.Text) * 100;
                // Both position boxes are read as millimetres: a value of 5 in tbVPos becomes 500
                // units, which is 5 mm in metric map mode.
                Printer1.PageModeVerticalPosition = int.Parse(tbVPos.Text) * 100;
                // printing barcode
                Printer1.PrintBarCode(PrinterStation.Receipt, bcText.Text, (BarCodeSymbology)m_barcodeType, (int)BarcodeHeight, m_barcodeWidth,m_barcodeJustification, (BarCodeTextPosition)m_barcodeHRI);
                // ResultCode is read right after each PrintBarCode, so the flag set below belongs
                // to that pass alone and not to a later call.
                result = Printer1.ResultCode;
                if (result != (int)ErrorCode.Success)
                {
                    AddList("PrintBarCode(PTR_PD_LEFT_TO_RIGHT): \t" +  errorToString(result));
                    // Each direction owns one bit (1, 2, 4, 8), so error records exactly which of
                    // the four passes failed.
                    error |= 0x1;
                }
		
                // Position is set again after the direction change so every pass starts from the
                // same user-given point.
                Printer1.PageModePrintDirection = PageModePrintDirection.BottomToTop;
                Printer1.PageModeHorizontalPosition = int.Parse(tbHPos.Text) * 100;
                Printer1.PageModeVerticalPosition = int.Parse(tbVPos.Text) * 100;
                Printer1.PrintBarCode(PrinterStation.Receipt, bcText.Text, (BarCodeSymbology)m_barcodeType, (int)BarcodeHeight, m_barcodeWidth,m_barcodeJustification, (BarCodeTextPosition)m_barcodeHRI);
                result = Printer1.ResultCode;
                if (result != (int)ErrorCode.Success)
                {
                    AddList("PrintBarCode(PTR_PD_BOTTOM_TO_TOP): \t" + errorToString(result));
                    error |= 0x2;
                }
                	
                Printer1.PageModePrintDirection = PageModePrintDirection.RightToLeft;
                Printer1.PageModeHorizontalPosition = int.Parse(tbHPos.Text) * 100;
                Printer1.PageModeVerticalPosition = int.Parse(tbVPos.Text) * 100;
                Printer1.PrintBarCode(PrinterStation.Receipt, bcText.Text, (BarCodeSymbology)m_barcodeType, (int)BarcodeHeight, m_barcodeWidth,m_barcodeJustification, (BarCodeTextPosition)m_barcodeHRI);
                result = Printer1.ResultCode;
                if (result != (int)ErrorCode.Success)
                {
                    AddList("PrintBarCode(PTR_PD_RIGHT_TO_LEFT): \t" + errorToString(result));
                    error |= 0x4;
                }
                	
                Printer1.PageModePrintDirection = PageModePrintDirection.TopToBottom;
                Printer1.PageModeHorizontalPosition = int.Parse(tbHPos.Text) * 100;
                Printer1.PageModeVerticalPosition = int.Parse(tbVPos.Text) * 100;
                Printer1.PrintBarCode(PrinterStation.Receipt, bcText.Text, (BarCodeSymbology)m_barcodeType, (int)BarcodeHeight, m_barcodeWidth,m_barcodeJustification, (BarCodeTextPosition)m_barcodeHRI);
                result = Printer1.ResultCode;
                if (result != (int)ErrorCode.Success)
                {
                    AddList("PrintBarCode(PTR_PD_TOP_TO_BOTTOM): \t" + errorToString(result));
                    error |= 0x8;
                }
                
                //********************************************************
                if (error < 0xF)
                {
                    // Error reaches 0xF only when all four bits are set. If the first and third
                    // passes fail, error is 0x1 | 0x4 = 5, so the page still prints and is cut
                    // with the two good barcodes.
                    Printer1.PageModePrint(PageModePrintControl.Normal);
                    Printer1.CutPaper(100);
                    if (error == 0)
                    {
                        // Reached only when all four passes succeeded, so result holds the last
                        // pass's success code.
                        AddList("PrintBarCode(: " +  errorToString(result));
                    }
                }
                else
                {
                    // When all four passes fail, the page buffer is discarded instead of printed
                    // and nothing is cut.
                    Printer1.PageModePrint(PageModePrintControl.Cancel);
                }
				 // Puts back the print direction the user chose. The passes above left it at
				 // TopToBottom.
				 Printer1.PageModePrintDirection = (PageModePrintDirection)rotation;
                // The field is restored before the printer's MapMode so both agree on the user's
                // unit again.
                metricState = metricStateTemp;
                Printer1.MapMode = (MapMode)metricState;
		    }
			catch(PosControlException e1)
			{
				myCatch(e1);
				// The saved unit is handed over because metricState still holds 4 when a printer
				// call throws inside the try.
				restoreAfterDemonstration(metricStateTemp);
			}
			catch(FormatException e1)
			{
				// FormatException comes from float.Parse or int.Parse when a box holds text that
				// is not a number.
				AddList("exception message = " + e1.Message);
				restoreAfterDemonstration(metricStateTemp);
			}
        }

        /// <summary>
        /// Puts back what a demonstration changed when one of its steps fails: the page is
        /// discarded, and the unit, map mode and print direction that the user chose return.
        /// </summary>
        private void restoreAfterDemonstration(int unit)
        {
            // The field is set before any printer call, so the form's unit is right even if the
            // printer refuses the calls below.
            metricState = unit;
            try
            {
                Printer1.MapMode = (MapMode)metricState;
                Printer1.PageModePrintDirection = (PageModePrintDirection)rotation;
                // Cancel drops whatever the failed demonstration had already placed in the page
                // buffer, so it is never printed later.
                Printer1.PageModePrint(PageModePrintControl.Cancel);
            }
            catch(PosControlException)
            {
                // The failed step is already logged; a call refused here had nothing to put back.
            }
        }
        // ************************************************************************
        // bitmap demonstration
        // ************************************************************************
        private void bBitmapTest_Click(object sender, System.EventArgs e)
        {
            //test data for bitmap demonstration
            string strBMPDir=  "";
            // Finds the Resources folder: for a current directory of C:\proj\bin\x64\Debug it
            // yields C:\proj\Resources; any other directory gets \Resources appended directly.
            string current = System.IO.Directory.GetCurrentDirectory();
            int x64debugidx = current.IndexOf("\\bin\\x64\\Debug");
            int x64Releaseidx = current.IndexOf("\\bin\\x64\\Release");
            if (x64debugidx != -1 || x64Releaseidx != -1) 
            {
                // If both markers were present, the Debug index wins because it is tested first.
                strBMPDir = current.Substring(0, (x64debugidx != -1) ? x64debugidx : x64Releaseidx) + "\\Resources";
            }
            else
            {
                strBMPDir = current + "\\Resources";
            }
             // The demonstration always prints this one file from the Resources folder. No dialog
             // is shown.
             string BitmapFullFileName = strBMPDir+ "\\mylogo_1.bmp";

            try
            {
            // Setting the mapping mode
            Printer1.MapMode = MapMode.Metric;
            // setting page area, horizontal and vertical position
            Printer1.PageModePrint(PageModePrintControl.PageMode);
            // The same 72 mm square page and millimetre positions are used here as in the barcode
            // demonstration.
            Printer1.PageModePrintArea = new Rectangle(0, 0, 7200, 7200);
            Printer1.PageModePrintDirection = PageModePrintDirection.LeftToRight;
            Printer1.PageModeHorizontalPosition = int.Parse(tbHPos.Text) * 100;
            Printer1.PageModeVerticalPosition = int.Parse(tbVPos.Text) * 100;
            // The bitmap is aligned with the barcode justification the user chose, so both
            // demonstrations follow the same alignment setting.
            Printer1.PrintBitmap(PrinterStation.Receipt,BitmapFullFileName,-11, m_barcodeJustification  );
	
            Printer1.PageModePrintDirection = PageModePrintDirection.BottomToTop;
            Printer1.PageModeHorizontalPosition = int.Parse(tbHPos.Text) * 100;
            Printer1.PageModeVerticalPosition = int.Parse(tbVPos.Text) * 100;
            Printer1.PrintBitmap(PrinterStation.Receipt, BitmapFullFileName, -11, m_barcodeJustification);

            Printer1.PageModePrintDirection = PageModePrintDirection.RightToLeft;
            Printer1.PageModeHorizontalPosition = int.Parse(tbHPos.Text) * 100;
            Printer1.PageModeVerticalPosition = int.Parse(tbVPos.Text) * 100;
            Printer1.PrintBitmap(PrinterStation.Receipt, BitmapFullFileName, -11, m_barcodeJustification);

            Printer1.PageModePrintDirection = PageModePrintDirection.TopToBottom;
            Printer1.PageModeHorizontalPosition = int.Parse(tbHPos.Text) * 100;
            Printer1.PageModeVerticalPosition = int.Parse(tbVPos.Text) * 100;
            Printer1.PrintBitmap(PrinterStation.Receipt, BitmapFullFileName, -11, m_barcodeJustification);
            //********************************************************
            if (Printer1.ResultCode == (int)ErrorCode.Success)
            {
                // Only ResultCode after the fourth PrintBitmap decides between printing the page
                // and cancelling it.
                Printer1.PageModePrint(PageModePrintControl.Normal);
                Printer1.CutPaper(100);
            }
            else
            {
                // Logs the numeric result code ahead of the call name.
                AddList(Printer1.ResultCode + " = Printer1.PrintBitmap()");
                Printer1.PageModePrint(PageModePrintControl.Cancel);
            }
            // This handler never changes metricState, so the current field value is the user's
            // unit.
            Printer1.MapMode = (MapMode)metricState;
            Printer1.PageModePrintDirection = (PageModePrintDirection)rotation;
            }
            catch(PosControlException e1)
            {
                myCatch(e1);
                // metricState is unchanged here, so passing it restores the user's unit as it
                // stands.
                restoreAfterDemonstration(metricState);
            }
            catch(FormatException e1)
            {
                AddList("exception message = " + e1.Message);
                restoreAfterDemonstration(metricState);
            }
        }


        //***********************************************************************
        //          Text box validation
        //***********************************************************************       
		
        private void tbHPos_Validated(object sender, System.EventArgs e)
        {
            // An emptied box is reset to "0" so the int.Parse calls in the demonstrations still
            // get a number; spaces or letters are left as typed.
            if ("" == ((TextBox)sender).Text)
            {
                ((TextBox)sender).Text = "0" ;
            }
        }
        private void tbVPos_Validated(object sender, System.EventArgs e)
        {
            if ("" == ((TextBox)sender).Text)
            {
                ((TextBox)sender).Text = "0" ;
            }
        }
        private void tbX_Validated(object sender, System.EventArgs e)
        {
            if ("" == ((TextBox)sender).Text)
            {
                ((TextBox)sender).Text = "0" ;
            }
        }
        private void tbY_Validated(object sender, System.EventArgs e)
        {
            if ("" == ((TextBox)sender).Text)
            {
                ((TextBox)sender).Text = "0" ;
            }
        }
        private void tbWidth_Validated(object sender, System.EventArgs e)
        {
            if ("" == ((TextBox)sender).Text)
            {
                ((TextBox)sender).Text = "0" ;
            }
        }
        private void tbHeight_Validated(object sender, System.EventArgs e)
        {
            if ("" == ((TextBox)sender).Text)
            {
                ((TextBox)sender).Text = "0" ;
            }
        }

        private void bAddBitmap_Click(object sender, System.EventArgs e)
        {
            // The starting folder is set again below from the current directory, and that second
            // value is the one the dialog uses.
            openFileDlg.InitialDirectory = exeDir+"\\Resources\\";
            string strBMPDir = "";
            string current = System.IO.Directory.GetCurrentDirectory();
            int x64debugidx = current.IndexOf("\\bin\\x64\\Debug");
            int x64Releaseidx = current.IndexOf("\\bin\\x64\\Release");
            if (x64debugidx != -1 || x64Releaseidx != -1)
            {
                strBMPDir = current.Substring(0, (x64debugidx != -1) ? x64debugidx : x64Releaseidx) + "\\Resources";
            }
            else
            {
                strBMPDir = current + "\\Resources";
            }
            // Uses the same Debug/Release stripping as the bitmap demonstration, so the dialog
            // opens in the project's Resources folder.
            openFileDlg.InitialDirectory = strBMPDir;

            openFileDlg.FileName = "";
            openFileDlg.ShowDialog();
            Refresh();
            string BitmapFullFileName = openFileDlg.FileName;
            // An empty FileName means the dialog was cancelled or closed, and the handler leaves
            // without touching the preview or the printer.
            if (BitmapFullFileName.Length == 0)
            {
                BitmapFullFileName = strBMPDir + "\\mylogo_1.bmp";
                return;
            }
            // The previous preview image is disposed before a new one is loaded, because
            // Image.FromFile keeps its file open until the image is disposed.
            if (pictureBoxBMP.Image != null)
                pictureBoxBMP.Image.Dispose();
            pictureBoxBMP.Image = Image.FromFile(BitmapFullFileName);
            Refresh();
            if (BitmapFullFileName.Length > 0)
            {
                // The chosen file is printed right away, aligned with the barcode justification
                // setting.
                Printer1.PrintBitmap(PrinterStation.Receipt, BitmapFullFileName, -11, m_barcodeJustification);
                AddList("**************         Bitmap added       *****************");
            }           
        }

        private void bSetBitmap_Click(object sender, System.EventArgs e)
        {
            // Each checked entry of clbBMPList stands for one bitmap holder. The loop below walks
            // the checked indices in list order.
            System.Collections.IEnumerator enumerator = clbBMPList.CheckedIndices.GetEnumerator();
            string strBMPDir = "";
            string current = System.IO.Directory.GetCurrentDirectory();
            int x64debugidx = current.IndexOf("\\bin\\x64\\Debug");
            int x64Releaseidx = current.IndexOf("\\bin\\x64\\Release");
            if (x64debugidx != -1 || x64Releaseidx != -1)
            {
                strBMPDir = current.Substring(0, (x64debugidx != -1) ? x64debugidx : x64Releaseidx) + "\\Resources";
            }
            else
            {
                strBMPDir = current + "\\Resources";
            }
            openFileDlg.InitialDirectory = strBMPDir;
            openFileDlg.FileName = "";
            openFileDlg.ShowDialog();
            Refresh();
            string BitmapFullFileName = openFileDlg.FileName;
            // Here a cancelled dialog does not end the handler: the default logo file is loaded
            // and stored instead.
            if (BitmapFullFileName.Length == 0)
            {
                BitmapFullFileName = strBMPDir + "\\mylogo_1.bmp";
            }
            if (pictureBoxBMP.Image != null)
                pictureBoxBMP.Image.Dispose();
            pictureBoxBMP.Image = Image.FromFile(BitmapFullFileName);
            // The same file is stored into every checked holder. With nothing checked, only the
            // preview is updated.
            while (enumerator.MoveNext())
            {
                int index;
                int holderNumber = 0;
              try
                {
                    // Radio buttons pick the alignment: Left gives -1, Center -2, and any other
                    // choice -3.
                    int mode = -1;
                    if (rbBMPLeft.Checked == true) 
                    {
                        mode = -1;
                    }
                    else if (rbBMPCenter.Checked == true) 
                    {
                        mode =  -2;
                    }
                    else
                    {
                        mode = -3;
                    }

                    DisableEnable(false);
                    index = (int)enumerator.Current;
                    // Holders are numbered from 1, so the first list entry (index 0) loads holder
                    // 1.
                    holderNumber = index + 1;
                    // DisableEnable(false) runs before this call and DisableEnable(true) runs
                    // after the catch, so it runs again whether or not SetBitmap throws.
                    Printer1.SetBitmap(holderNumber, PrinterStation.Receipt, BitmapFullFileName, -11, mode);
                    }
		  		catch(PosControlException e1)
				{
					myCatch(e1);
				}
                // Logged on success and on failure alike. If the exception came before
                // holderNumber was set, the log shows holder 0.
                AddList(Printer1.ResultCode + " = Printer.SetBitmap(LOAD_" + holderNumber + ")[" + Printer1.ResultCodeExtended + "]");
                DisableEnable(true);
            }
        }

        private void bPrintBitmap_Click(object sender, System.EventArgs e)
        {
            // Prints each checked holder in order of its list index.
            System.Collections.IEnumerator enumerator = clbBMPList.CheckedIndices.GetEnumerator();
            while (enumerator.MoveNext())
			{
				int index;
				string holderString = "";
                int holderNumber = 0;
                try
                {
                    DisableEnable(false);
                    index = (int)enumerator.Current;
                    holderNumber = index + 1;
                    // Builds the UnifiedPOS escape sequence that prints a stored bitmap: holder 2
                    // gives ESC, then "|2B".
                    holderString = "\x1b|" + holderNumber.ToString() + "B";
                    Printer1.PrintNormal(PrinterStation.Receipt, holderString);
				}
		  		catch(PosControlException e1)
				{
					myCatch(e1);
				}
                // ResultCode is read after the try, so the line reports the printer's state
                // whether the call succeeded or threw.
                AddList("Printer1.PrintNormal(PRINT_" + holderNumber + ")" + errorToString(Printer1.ResultCode));
                DisableEnable(true);
            }
        }

        private void bClearBitmap_Click(object sender, System.EventArgs e)
        {
            System.Collections.IEnumerator enumerator = clbBMPList.CheckedIndices.GetEnumerator();
            while (enumerator.MoveNext())
            {
                int index;
                int holderNumber = 0;

                try
                {
                    DisableEnable(false);
                    index = (int)enumerator.Current;
                    holderNumber = index + 1;
                    // An empty file name stores no image, which empties the holder. The last two
                    // arguments then only fill the call's shape.
                    Printer1.SetBitmap(holderNumber, PrinterStation.Receipt, "", -11, -1);
                }
                catch (PosControlException e1)
                {
                    myCatch(e1);
                }
                AddList("Printer1.SetBitmap(CLEAR_" + holderNumber + ")" + errorToString(Printer1.ResultCode));
                DisableEnable(true);
            }
        }
		
        private void bNVOpen_Click(object sender, System.EventArgs e)
        {
            // The button's own text carries the open/closed state, so its caption and the layout
            // always change together.
            if (((Button)sender).Text == "open")
            {
                ((Button)sender).Text = "close";
                // Opening enlarges the bitmap group to show the holder list and hides the
                // firmware, validation, transaction and mode controls, which would sit under it.
                gbSetBitmap.Size = new Size(222, 381);
                clbBMPList.Visible = true;
                bCompareFW.Visible = false;
                bUpdatefw.Visible = false;
                gbValidateData.Visible = false;
                gbTransactionPrint.Visible = false;
                gbMode.Visible = false;
                pgbFirmwareUpdate.Visible = false;
                pgbEventList.Visible = false;
            }
            else
            {
                ((Button)sender).Text = "open";
                // Closing brings back the controls hidden above except the two progress bars,
                // which the firmware update shows only while it runs.
                gbSetBitmap.Size = new Size(222, 48);
                clbBMPList.Visible = false;
                bCompareFW.Visible = true;
                bUpdatefw.Visible = true;
                gbValidateData.Visible = true;
                gbTransactionPrint.Visible = true;
                gbMode.Visible = true;
            }
        }
        //*************************************************************************************
        // Test of new PrintBitmap with parameter Rotation
        //*************************************************************************************
        private void bBitmapPrint_Click(object sender, System.EventArgs e)
        {
            string strBMPDir = "";
            string current = System.IO.Directory.GetCurrentDirectory();
            int x64debugidx = current.IndexOf("\\bin\\x64\\Debug");
            int x64Releaseidx = current.IndexOf("\\bin\\x64\\Release");
            if (x64debugidx != -1 || x64Releaseidx != -1)
            {
                strBMPDir = current.Substring(0, (x64debugidx != -1) ? x64debugidx : x64Releaseidx) + "\\Resources";
            }
            else
            {
                strBMPDir = current + "\\Resources";
            }
            openFileDlg.InitialDirectory = strBMPDir;
            openFileDlg.FileName = "";
            openFileDlg.ShowDialog();
            Refresh();
            string BitmapFullFileName = openFileDlg.FileName;
            if (BitmapFullFileName.Length == 0)
            {
                BitmapFullFileName = strBMPDir + "\\mylogo_1.bmp";
                return;
            }
            if (pictureBoxBMP.Image != null)
                pictureBoxBMP.Image.Dispose();
            pictureBoxBMP.Image = Image.FromFile(BitmapFullFileName);
            Refresh();
            //********************************************************
            int alx_rotation = 0;
	  	    // Maps the form's rotation setting to the printer rotation value: 3 gives 8451, 2
	  	    // gives 8450, 4 gives 8449, and any other value leaves 0, so no RotatePrint call is
	  	    // made.
	  	    switch(rotation)
           	{
                case 3:
                    alx_rotation = 8451;
                    break;
                case 2:
                    alx_rotation = 8450;
                    break;
                case 4:
                    alx_rotation = 8449;
                    break;
                default:
                     break;

            }
            try
            {
                AddList("**************         Print Bitmap      *****************");
                // The rotation is only turned on for this bitmap and then turned off again below.
                if (alx_rotation != 0)
                {
                    Printer1.RotatePrint(PrinterStation.Receipt, (PrintRotation)alx_rotation);
                }
		  		// A PosControlException here skips the reset below and jumps to the catch, which
		  		// does the reset itself.
		  		Printer1.PrintBitmap(PrinterStation.Receipt, BitmapFullFileName, -11, m_barcodeJustification);
                // Rotation is reset to Normal after the bitmap so later receipt output is not
                // rotated; if PrintBitmap throws, the catch resets it.
                if (alx_rotation != 0)
                {
                    Printer1.RotatePrint(PrinterStation.Receipt, PrintRotation.Normal);
		 		}
		  		Printer1.CutPaper(100);
                AddList("BitmapPrint()" + errorToString(Printer1.ResultCode));
			}
		    catch(PosControlException e1)
			{
				myCatch(e1);
				if (alx_rotation != 0)
				{
					try
					{
						Printer1.RotatePrint(PrinterStation.Receipt, PrintRotation.Normal);
					}
					catch(PosControlException)
					{
						// The failed step is already logged.
					}
				}
			}
        }

        private void bClearPrintArea_Click(object sender, System.EventArgs e)
        {
            // Any state other than 3 counts as page mode active, so clearing only acts then and is
            // a no-op when page mode is already off.
            if (pageModePrintState != 3)               // page mode active
            {
                // The state is changed in code and through the Normal radio button, which keeps
                // both in step.
                pageModePrintState = 3;
                rbPageModeNormal.Checked = true;
                // deactivate page mode
                AddList("**************     Page Mode deactivated by clearPrintArea()    *****************");
                List.BackColor = System.Drawing.Color.LightGray;
                List.ForeColor = System.Drawing.Color.Black;
                bAddPageData.Enabled = false;
                bAddLine.Enabled = false;
                bAddBarCode.Enabled = false;
                bAddBitmap.Enabled = false;
            }
        }
		
		//***********************************************************************************
		// Test of ValidateData method
		//***********************************************************************************
		
		private void bValidateData_Click(object sender, System.EventArgs e)
		{
            string strValidateData = tbCommand.Text;
		  	// Lets the user type escape sequences as plain text: "ESC|bC" becomes the escape
		  	// character followed by "|bC".
		  	strValidateData = strValidateData.Replace("ESC", "\x1b");
            // The four typed characters \x1b are also replaced by the escape character, as a
            // second way to write it.
            strValidateData = strValidateData.Replace("\\x1b", "\x1b");
			
		    try
		    {
                AddList("**************         Validate data       *****************");
                // Only the receipt station is checked, and the outcome is read from ResultCode, so
                // no paper is used.
                Printer1.ValidateData( PrinterStation.Receipt, strValidateData);
                AddList("Validate Data: " + errorToString(Printer1.ResultCode));
            }
		  	catch (PosControlException e1)
		   	{
		        myCatch(e1);
		    }
		}
		
		private void cbMode_CheckedChanged(object sender, System.EventArgs e)
		{
		    // The event list is usable only while asynchronous mode is on, because only then does
		    // it receive entries.
		    Printer1.AsyncMode = ((CheckBox)sender).Checked;
		    ListEvent.Enabled = ((CheckBox)sender).Checked;
		    // Cleared on every toggle, so each asynchronous session starts with an empty event
		    // list.
		    ListEvent.Items.Clear();
		}

		private void bCompareFW_Click(object sender, System.EventArgs e)
		{
            // Both progress bars restart at zero before a new firmware action.
            pgbFirmwareUpdate.Value = 0;
            pgbEventList.Value = 0;
            Refresh();
			string strDir ="";
			string current= System.IO.Directory.GetCurrentDirectory();
            int x64debugidx = current.IndexOf("\\bin\\x64\\Debug");
            int x64Releaseidx = current.IndexOf("\\bin\\x64\\Release");
            if (x64debugidx != -1 || x64Releaseidx != -1)
            {
                // Inside a build folder the dialog opens in <project>\fw\FIRMWARE. Otherwise it
                // opens in <current>\fw, with no FIRMWARE subfolder.
                strDir = current.Substring(0, (x64debugidx != -1) ? x64debugidx : x64Releaseidx) + "\\fw\\FIRMWARE";
            }
            else
            {
                strDir = current + "\\fw";
            }
            openFwFileDlg.InitialDirectory = strDir;

            openFwFileDlg.FileName = "";
            openFwFileDlg.ShowDialog();
            Refresh();
            string FirmwareFullFileName = openFwFileDlg.FileName;
            // A cancelled dialog ends the handler before any printer call.
            if (FirmwareFullFileName.Length == 0)
            {
                return;
            }
            // Stays 0 if CompareFirmwareVersion throws. The switch below then sees it only when
            // ResultCode still reports success.
            int result=0;
            AddList("**************         compare FW       *****************");
            try
            {
                result = (int)Printer1.CompareFirmwareVersion(FirmwareFullFileName);
            }
            catch (PosControlException e1)
            {
                myCatch(e1);
            }
            AddList("compareFWVersion: " + errorToString(Printer1.ResultCode));
            // The comparison result is only read when the call succeeded. Otherwise the error code
            // is explained instead.
            if (Printer1.ResultCode == (int)ErrorCode.Success)
            {
                switch(result)
                {
                    case (int)CompareFirmwareResult.Older:
                        AddList("compareFWVersion: version is older");
                        break;
                    case (int)CompareFirmwareResult.Same:
                        AddList("compareFWVersion: version is the same");
                        break;
                    case (int)CompareFirmwareResult.Newer:
                        AddList("compareFWVersion: version is newer");
                        break;
                    case (int)CompareFirmwareResult.Different:
                        AddList("compareFWVersion: version is different");
                        break;
                    case (int)CompareFirmwareResult.Unknown:
                        AddList("compareFWVersion: version is unknown");
                        break;
                }
            }
            else
            {
                // Only a missing file and the extended code 281 get their own message. Other codes
                // are already logged by the line above.
                switch (Printer1.ResultCode)
                {
                    case (int)ErrorCode.NoExist:
                        AddList("compareFWVersion: file does not exist");
                        break;
                    case (int)ErrorCode.Extended:
                        if (Printer1.ResultCodeExtended == 281)   // bad firmware file
                        {
                            AddList("compareFWVersion: bad firmware file");
                        }
                        break;
                }
            }
		}

		private void bUpdatefw_Click(object sender, System.EventArgs e)
		{
            pgbFirmwareUpdate.Value = 0;
            pgbEventList.Value = 0;
            Refresh();
			string strDir="";
			string current = System.IO.Directory.GetCurrentDirectory();
            int x64debugidx = current.IndexOf("\\bin\\x64\\Debug");
            int x64Releaseidx = current.IndexOf("\\bin\\x64\\Release");
            if (x64debugidx != -1 || x64Releaseidx != -1)
            {
                strDir = current.Substring(0, (x64debugidx != -1) ? x64debugidx : x64Releaseidx) + "\\fw\\FIRMWARE";
            }
            else
            {
                strDir = current + "\\fw";
            }
            openFwFileDlg.InitialDirectory = strDir;

            openFwFileDlg.FileName = "";
            openFwFileDlg.ShowDialog();
            Refresh();
            string FirmwareFullFileName="";
            FirmwareFullFileName = openFwFileDlg.FileName;
            if (FirmwareFullFileName.Length == 0)
            {
                return;
            }
            // Nothing is sent to the printer unless the user confirms the chosen file with OK.
            if (System.Windows.Forms.MessageBox.Show("Do you want to download the file: " + FirmwareFullFileName + " ?", "PRT100 firmware update", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // stopWatch starts before the update, so it measures from the start of the
                // download.
                stopWatch.Start();
                pgbFirmwareUpdate.Visible = true;
                pgbEventList.Visible = true;
                ListEvent.Items.Clear();
                Refresh();
                try
                {
                    // The progress bars stay visible while this call runs, and are hidden again on
                    // both the success and the exception path.
                    Printer1.UpdateFirmware(FirmwareFullFileName);
                    pgbFirmwareUpdate.Visible = false;
                    pgbEventList.Visible = false;
                    AddList("**************         update FW       *****************");
                    AddList("UpdateFirmware: " + errorToString(Printer1.ResultCode));
                }
                catch (PosControlException e1)
                {
                    AddList("**************         update FW       *****************");
                    myCatch(e1);
                    pgbFirmwareUpdate.Visible = false;
                    pgbEventList.Visible = false;
                }
            }
        }

        private void label11_Click(object sender, System.EventArgs e)
        {
            // Clicking the label clears the event list.
            ListEvent.Items.Clear();
        }

        private void lbMessages_Click(object sender, System.EventArgs e)
        {
            // Clicking the label clears the message list.
            List.Items.Clear();
        }
		private void lPrintMessages_Click(object sender, System.EventArgs e)
        {
        }
		private void lPrintEvents_Click(object sender, System.EventArgs e)
        {
        }

        private void groupBox5_Enter(object sender, System.EventArgs e)
        {
		
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
            Point screenCoords = this.PointToScreen(new Point(0, 0));
        }
	
        /// <summary>
        /// Every if is tested on its own, but ErrorCode holds one value, so at most one block adds
        /// its lines. The exception message is always added last.
        /// </summary>
        private void myCatch(PosControlException e1)
        {
            string ex = e1.Message;
            if (e1.ErrorCode == ErrorCode.Busy)
            {
                AddList("The PosControlException with ErrorCode BUSY was thrown");
            }
            if (e1.ErrorCode == ErrorCode.Claimed)
            {
                AddList("The PosControlException with ErrorCode CLAIMED was thrown");
            }		
            if (e1.ErrorCode == ErrorCode.Closed)
            {
                AddList("The PosControlException with ErrorCode CLOSED was thrown");
                AddList("CHECK IF THE PRINTER IS CONNECTED!");
            }		
            if (e1.ErrorCode == ErrorCode.Deprecated)
            {
                AddList("The PosControlException with ErrorCode DEPRECATED was thrown");
            }		
            if (e1.ErrorCode == ErrorCode.Disabled)
            {
                AddList("The PosControlException with ErrorCode DISABLED was thrown");
            }		
            if (e1.ErrorCode == ErrorCode.Exists)
            {
                AddList("The PosControlException with ErrorCode EXISTS was thrown");
            }		
            if (e1.ErrorCode == ErrorCode.Extended)
            {
                AddList("The PosControlException with ErrorCode EXTENDED was thrown");
                // For Extended, the extended detail is added as a second line through
                // extendedErrorToString.
                AddList("EXTENDED error = " +extendedErrorToString() );
            }		
            if (e1.ErrorCode == ErrorCode.NoExist)
            {
                AddList("The PosControlException with ErrorCode NO EXISTS was thrown");
            }		
            if (e1.ErrorCode == ErrorCode.NoHardware)
            {
                AddList("NO HARDWARE ");
                AddList("The POS device is not connected ");
                AddList("to the system or is not turned on.");
            }		
            if (e1.ErrorCode == ErrorCode.NoService)
            {
                AddList("The PosControlException with ErrorCode NO SERVICE was thrown");
            }		
            if (e1.ErrorCode == ErrorCode.NotClaimed)
            {
                AddList("The POS application attempted to access ");
                AddList("an exclusive-use device that must be ");
                AddList("claimed before the method or property ");
                AddList("set action can be used.");            
            }		
            if (e1.ErrorCode == ErrorCode.Offline)
            {
                AddList("The PosControlException with ErrorCode OFFLINE was thrown");
            }		
            if (e1.ErrorCode == ErrorCode.Timeout)
            {
                AddList("The Service Object timed out waiting for a response from the POS device.");
            }		
            if (e1.ErrorCode == ErrorCode.Illegal)
            {
                AddList("The PosControlException with ErrorCode ILLEGAL was thrown");
            }		
            if (e1.ErrorCode == ErrorCode.Failure)
            {
                AddList("The PosControlException with ErrorCode FAILURE was thrown");
            }
            // Runs for every error code, including ones with no block above, so each exception
            // leaves at least its message in the list.
            AddList("ecxeption message = " + ex);
        }
    }
}
