/*
 * Drives the test form's controls for a POS printer through Microsoft.PointOfService. It logs slip
 * and page mode properties, switches transaction and page mode printing, sets the map mode and
 * print direction, and prints lines, page areas and barcodes on the receipt station. Radio-button
 * handlers store choices in shared fields (metricState, rotation, pageModePrintState, countLines
 * and the m_barcode fields), and the print buttons read those fields later. Most printer calls are
 * wrapped so that a PosControlException goes to myCatch and the handler usually carries on. A map
 * mode change first rescales the layout text boxes with calculateMetrics, and only then updates
 * metricState and the printer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.PointOfService;


namespace POSPrinterTest
{
	/// <summary>
	/// Zusammenfassung für Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		void SLPProperty_Click(object sender, System.EventArgs e)
		{
			// If any capability read throws, the rest of this block is skipped and control goes
			// straight to myCatch.
			try
			{
				switch(0)
				{
					case 0:
						AddList("-------------- SLP Property -----------------");
						AddList("SlpBothSidesPrint\t= " + Printer1.CapSlpBothSidesPrint);
						AddList("SlpCartridgeSensor\t= " + Printer1.CapSlpCartridgeSensor);
						AddList("SlpColor\t= " + Printer1.CapSlpColor);
						AddList("SlpPageMode\t= " + Printer1.CapSlpPageMode);
						AddList("SlpBarCodeRotationList\t= " + rotationArrayToString(Printer1.SlpBarCodeRotationList));
						AddList("SlpBitmapRotationList\t= " + rotationArrayToString(Printer1.SlpBitmapRotationList));
						AddList("SlpRuledLine\t= " + Printer1.CapSlpRuledLine);
						break;
				}
			}
			catch(PosControlException ex)
			{
				myCatch(ex);
			}

			try
			{
				// The list is read only for the ResultCode it leaves behind, which the check below
				// reports when it is not Success.
				int[] s = Printer1.SlpLineCharsList;
			}
			catch(PosControlException ex)
			{
				myCatch(ex);
			}
			if(Printer1.ResultCode != (int)ErrorCode.Success)
			{
				AddList("SlpLineCharsList:\t " + errorToString(Printer1.ResultCode));
			}
		}

		/// <summary>
		/// Turns a rotation list into space-led names, so [Normal, Left90] gives " Normal Left90"
		/// and an empty array gives "". A value outside the four known rotations adds the fallback
		/// text instead.
		/// </summary>
		string rotationArrayToString(Rotation[] s)
		{
			string outs = "";
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == Rotation.Normal)
                    outs += " Normal";
                else if (s[i] == Rotation.Left90)
                    outs += " Left90";
                else if (s[i] == Rotation.Right90)
                    outs += " Right90";
                else if (s[i] == Rotation.Rotate180)
                    outs += " Rotate180";
                else outs += " bitmap printing not supported";
			}
			return outs;
		}	
		
		/// <summary>
		/// Empties both the general log list and the event list.
		/// </summary>
		void clearList_Click(object sender, System.EventArgs e)
		{
			List.Items.Clear();
			ListEvent.Items.Clear();
		}

		void getPageModeProperties_Click(object sender, System.EventArgs e)
		{
			AddList("-------------- Page Mode Properties -----------------");
			try
			{
				// The raw numeric map mode is logged together with a legend of the four modes.
				AddList("MapMode\t\t= " + Printer1.MapMode + " (1 = DOTS, 2 = TWIPS, 3 = INCH, 4 = METRIC)");
				AddList("PageModeStation\t\t= " + Printer1.PageModeStation);
				AddList("PageModeArea\t\t= " + Printer1.PageModeArea);
				// The descriptor is a bit set, so it is shown in hex.
				AddList("PageModeDescriptor\t= 0x" + Printer1.PageModeDescriptor.ToString("X"));
				AddList("PageModeHorizontalPosition\t= " + Printer1.PageModeHorizontalPosition);
				AddList("PageModeVerticalPosition\t= " + Printer1.PageModeVerticalPosition);
				AddList("PageModePrintArea\t= " + Printer1.PageModePrintArea);
				AddList("PageModePrintDirection\t= " + Printer1.PageModePrintDirection);
			}
			catch(PosControlException ex)
			{
				myCatch(ex);
			}

		}

		void rbNormalPrint_CheckedChanged(object sender, System.EventArgs e)
		{
			// This one handler covers both directions of the transaction toggle. Checked ends the
			// transaction with Normal, and unchecked starts one with Transaction.
			if(((RadioButton)sender).Checked == true)
			{
				AddList("************** Transaction Print deactivated *****************");
				AddList("**************          Print started        *****************");
				try
				{
					Printer1.TransactionPrint(PrinterStation.Receipt, PrinterTransactionControl.Normal);
				}
				catch (PosControlException ex)
				{
					myCatch(ex);
				}
				AddList("**************          Print finished       *****************");
				// The list colours show the mode: light grey means normal printing and black means
				// printing is being buffered.
				List.BackColor = System.Drawing.Color.LightGray; 
				List.ForeColor = System.Drawing.Color.Black;
			}
			else
			{
				AddList("************** Transaction Print activated *****************");
				try
				{
					Printer1.TransactionPrint(PrinterStation.Receipt, PrinterTransactionControl.Transaction);
				}
				catch (PosControlException ex)
				{
					myCatch(ex);
				}
				List.BackColor = System.Drawing.Color.Black; 
				List.ForeColor = System.Drawing.Color.White;
			}
		}

		void rbTransactionPrint_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		void rbPageModeNormal_CheckedChanged(object sender, System.EventArgs e)
		{
			// Outside page mode there is no page to print or cut, so the handler does nothing.
			if(pageModePrintState == (int)PageModePrintControl.Normal)
				return;

			if(((RadioButton)sender).Checked == true)
			{
				AddList("**************     Page Mode deactivated     *****************");
				AddList("**************          Print started        *****************");
				try
				{
					// Normal prints the page built in page mode and leaves page mode.
					Printer1.PageModePrint(PageModePrintControl.Normal);
				}
				catch (PosControlException ex)
				{
					myCatch(ex);
				}
				// The state goes back to Normal even if the print call above threw, so a second
				// click will not retry it.
				pageModePrintState = (int)PageModePrintControl.Normal;
				try
				{
					// CutPaper takes a percentage, so 100 asks for a full cut after the page.
					Printer1.CutPaper(100);
				}
				catch(PosControlException ex)
				{
					myCatch(ex);
				}
				int ret = Printer1.ResultCode;
				AddList("**************          Print finished       *****************");
				List.BackColor = System.Drawing.Color.LightGray; 
				List.ForeColor = System.Drawing.Color.Black;
				// The page-building buttons work only in page mode, so they are turned off again
				// here.
				bAddPageData.Enabled = false;
				bAddLine.Enabled = false;
				bAddBarCode.Enabled = false;
				bAddBitmap.Enabled = false;
			}
		}

		void rbPageModePrint_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
			{
				AddList("**************      Page Mode activated      *****************");
				try
				{
					// The station is set before page mode is entered, so the page is built on the
					// receipt station.
					Printer1.PageModeStation = PrinterStation.Receipt;
					Printer1.PageModePrint(PageModePrintControl.PageMode);
					// The state is recorded only if both calls above succeeded. The buttons below
					// are enabled either way.
					pageModePrintState = (int)PageModePrintControl.PageMode;
				}
				catch (PosControlException ex)
				{
					myCatch(ex);
				}
				bAddPageData.Enabled = true;
				bAddLine.Enabled = true;
				bAddBarCode.Enabled = true;
				bAddBitmap.Enabled = true;
				List.BackColor = System.Drawing.Color.Black; 
				List.ForeColor = System.Drawing.Color.White;
			
			}
		}

		void rmMM_CheckedChanged(object sender, System.EventArgs e)
		{
				// Only the newly checked button rescales the text boxes. calculateMetrics reads
				// the old metricState, so it has to run before metricState is overwritten below.
				if(((RadioButton)sender).Checked == true)
				{
					calculateMetrics((int)MapMode.Metric);
				}
				// This runs when the button is unchecked as well as when it is checked, so the
				// field and the printer follow whichever handler runs last.
				metricState = (int)MapMode.Metric;
				try
				{
					Printer1.MapMode = (MapMode)metricState;
				}
				catch(PosControlException ex)
				{
					myCatch(ex);	
				}
		}

		void rbINCH_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
			{
				// As with Metric, the text boxes are converted from the previous mode before
				// metricState changes.
				calculateMetrics((int)MapMode.English);
			}
			metricState = (int)MapMode.English;
			try
			{
				Printer1.MapMode = (MapMode)metricState;
			}
			catch(PosControlException ex)
			{
				myCatch(ex);					
			}
		}

		void rbDOT_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
			{
				// Dots is the common base of calculateMetrics, so converting to it only undoes the
				// old mode's factor.
				calculateMetrics((int)MapMode.Dots);
			}
			metricState = (int)MapMode.Dots;
			try
			{
				Printer1.MapMode = (MapMode)metricState;
			}
			catch(PosControlException ex)
			{
				myCatch(ex);					
			}
		}

		void rbTWIPS_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
			{
				// Twips multiplies the dot base by 8, so 10 dots show up as 80.
				calculateMetrics((int)MapMode.Twips);
			}
			metricState = (int)MapMode.Twips;
			try
			{
				Printer1.MapMode = (MapMode)metricState;
			}
			catch(PosControlException ex)
			{
				myCatch(ex);					
			}
		}

		/// <summary>
		/// Converts the seven layout text boxes from the current mode (metricState) to the mode in
		/// val. Callers must run it before metricState is updated, because the first switch reads
		/// metricState as the source unit. A non-number in any box is logged, and then no box is
		/// converted.
		/// </summary>
		void calculateMetrics(int val)
		{
			float convFactor = 0.1411111f;
			float x, y, width, height, hor_pos, vert_pos, bcheight;
			try
			{
				x = Single.Parse(tbX.Text);
				y = Single.Parse(tbY.Text);
				width = Single.Parse(tbWidth.Text);
				height = Single.Parse(tbHeight.Text);
				hor_pos = Single.Parse(tbHPos.Text);
				vert_pos = Single.Parse(tbVPos.Text);
				bcheight = Single.Parse(tbBCHeight.Text);
			}
			catch (FormatException ex)
			{
				AddList("exception message = " + ex.Message);
				return;
			}
			
			// Step one brings every value to a common base. Metric divides by 0.1411111, so 10
			// becomes about 70.87. English divides by 1/180, so 1 becomes 180. Twips divides by 8,
			// the twips in a dot, so 80 becomes 10. Dots stay as they are.
			switch(metricState)
			{
				case (int)MapMode.Metric:
					x = x / convFactor;
					y = y / convFactor;
					width = width / convFactor;
					height = height / convFactor;
					hor_pos = hor_pos / convFactor;
					vert_pos = vert_pos / convFactor;
					bcheight = bcheight / convFactor;
					break;
				case (int)MapMode.English:
					x = x / (1/180f);
					y = y / (1/180f);
					width = width / (1/180f);
					height = height / (1/180f);
					hor_pos = hor_pos / (1/180f);
					vert_pos = vert_pos / (1/180f);
					bcheight = bcheight / (1/180f);
					break;
				case (int)MapMode.Twips:
					x = x / 8;
					y = y / 8;
					width = width / 8;
					height = height / 8;
					hor_pos = hor_pos / 8;
					vert_pos = vert_pos / 8;
					bcheight = bcheight / 8;
					break;
				case (int)MapMode.Dots:
					break;
			}
			// Step two scales the dot base into the target mode. For example, 10 in Metric becomes
			// about 70.87 dots, which is about 0.3937 in English or about 566.9 in Twips.
			switch(val)
			{
				case (int)MapMode.Metric:
					x = x * convFactor;
					y = y * convFactor;
					width = width * convFactor;
					height = height * convFactor;
					hor_pos = hor_pos * convFactor;
					vert_pos = vert_pos * convFactor;
					bcheight = bcheight * convFactor;
					break;
				case (int)MapMode.English:
					x = x * (1/180f);
					y = y * (1/180f);
					width = width * (1/180f);
					height = height * (1/180f);
					hor_pos = hor_pos * (1/180f);
					vert_pos = vert_pos * (1/180f);
					bcheight = bcheight * (1/180f);
					break;
				case (int)MapMode.Twips:
					x = x * 8;
					y = y * 8;
					width = width * 8;
					height = height * 8;
					hor_pos = hor_pos * 8;
					vert_pos = vert_pos * 8;
					bcheight = bcheight * 8;
					break;
				case (int)MapMode.Dots:
					break;
			}
			// The text boxes are rewritten only after every value has parsed and been converted,
			// so they are never left half converted.
			tbX.Text = x.ToString();
			tbY.Text = y.ToString();
			tbWidth.Text = width.ToString();
			tbHeight.Text = height.ToString();
			tbHPos.Text= hor_pos.ToString();
			tbVPos.Text= vert_pos.ToString();
			tbBCHeight.Text= bcheight.ToString();
		}

		void rb0_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
			{
				// The chosen direction is kept in rotation so that bPageModeTest can restore it
				// after its demonstration.
				rotation = (int)PageModePrintDirection.LeftToRight;
				try
				{
					Printer1.PageModePrintDirection = (PageModePrintDirection)rotation;
				}
				catch(PosControlException ex)
				{
					myCatch(ex);
				}
			}
		}

		void rb_90_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
			{
				// The field is set first, so it keeps the choice even if the printer rejects the
				// direction.
				rotation = (int)PageModePrintDirection.BottomToTop;
				try
				{
					Printer1.PageModePrintDirection = (PageModePrintDirection)rotation;
				}
				catch(PosControlException ex)
				{
					myCatch(ex);
				}
			}
		}

		void rb180_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
			{
				rotation = (int)PageModePrintDirection.RightToLeft;
				try
				{
					Printer1.PageModePrintDirection = (PageModePrintDirection)rotation;
				}
				catch (PosControlException ex)
				{
					myCatch(ex);
				}
			}
		}

		void rb90_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
			{
				rotation = (int)PageModePrintDirection.TopToBottom;
				try
				{
					Printer1.PageModePrintDirection = (PageModePrintDirection)rotation;
				}
				catch (PosControlException ex)
				{
					myCatch(ex);
				}
			}
		}

		/// <summary>
		/// Cancel throws away the page built so far without printing it, then resets the mode
		/// state, the buttons and the line count.
		/// </summary>
		void rbPageModeCancel_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
			{
				AddList("**************     Page Mode deactivated     *****************");
				AddList("**************          Print cancelled        *****************");
				try
				{
					Printer1.PageModePrint(PageModePrintControl.Cancel);
				}
				catch (PosControlException ex)
				{
					myCatch(ex);
				}
				try
				{
					pageModePrintState = (int)PageModePrintControl.Normal;
				}
				catch(PosControlException ex)
				{
					myCatch(ex);
				}
				List.BackColor = System.Drawing.Color.LightGray; 
				List.ForeColor = System.Drawing.Color.Black;
				bAddPageData.Enabled = false;
				bAddLine.Enabled = false;
				bAddBarCode.Enabled = false;
				bAddBitmap.Enabled = false;
				countLines = 0;
			}
		}

		/// <summary>
		/// The page is printed and kept in page mode, so more data can be added to it. The state is
		/// recorded only if the call succeeded, and the bitmap button is left unchanged.
		/// </summary>
		void rbPageModeSave_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
			{
				AddList("**************          Print & Save        *****************");
				try
				{
					Printer1.PageModePrint(PageModePrintControl.PrintSave);
					pageModePrintState = (int)PageModePrintControl.PrintSave;
				}
				catch (PosControlException ex)
				{
					myCatch(ex);
				}
				List.ForeColor = System.Drawing.Color.Blue;
				bAddPageData.Enabled = true;
				bAddLine.Enabled = true;
				bAddBarCode.Enabled = true;
			}
		}

		void bAddPageData_Click(object sender, System.EventArgs e)
		{
				// convert numbers to device units
				int x, y, width, height, hor_pos, vert_pos;
				try
				{
					// Each text box value is scaled by 1000 and truncated to int. The switch below
					// then brings it to the unit of the current map mode.
					x					= (int)(Single.Parse(tbX.Text) * 1000);
					y					= (int)(Single.Parse(tbY.Text) * 1000);
					width				= (int)(Single.Parse(tbWidth.Text) * 1000);
					height				= (int)(Single.Parse(tbHeight.Text) * 1000);
					hor_pos				= (int)(Single.Parse(tbHPos.Text) * 1000);
					vert_pos			= (int)(Single.Parse(tbVPos.Text) * 1000);
				}
				catch (FormatException ex)
				{
					AddList("exception message = " + ex.Message);
					return;
				}
				string state			= " ";//metrics
				string mymode			= " ";//draw direction
				string printarea		= " ";;
				// In Metric, 2.5 becomes 2500 and then 250, which is the value times 100. In
				// English, 1.5 stays 1500, the value times 1000. In Dots and Twips the division by
				// 1000 undoes the scaling, so 10 becomes 10000 and then 10 again.
				switch(metricState)
				{
					case (int)MapMode.Metric:
						x		/= 10;
						y		/= 10;
						width	/= 10;
						height	/= 10;
						state = "PTR_MM_METRIC\n";
						hor_pos	/= 10;
						vert_pos/= 10;
						break;
					case (int)MapMode.English:
						state = "PTR_MM_ENGLISH\n";
						break;
					case (int)MapMode.Dots:
						x		/= 1000;
						y		/= 1000;
						width	/= 1000;
						height	/= 1000;
						state = "PTR_MM_DOTS\n";
						hor_pos	/= 1000;
						vert_pos/= 1000;					
						break;
					case (int)MapMode.Twips:
						x		/= 1000;
						y		/= 1000;
						width	/= 1000;
						height	/= 1000;
						state = "PTR_MM_TWIPS\n";
						hor_pos	/= 1000;
						vert_pos/= 1000;					
						break;
				}
				switch(rotation)
				{
					case 1:
						mymode = "PTR_PD_LEFT_TO_RIGHT";
						break;
					case 3:
						mymode = "PTR_PD_RIGHT_TO_LEFT";
						break;
					case 2:
						mymode = "PTR_PD_BOTTOM_TO_TOP";
						break;
					case 4:
						mymode = "PTR_PD_TOP_TO_BOTTOM";
						break;
				}
				printarea = x.ToString() + "," + y.ToString() + "," + width.ToString() + "," + height.ToString();
				try
				{
					// set print area
					Printer1.PageModePrintArea = new Rectangle(x,y,width,height); 
				}
				catch(PosControlException ex)
				{
					myCatch(ex);					
				}

				state += printarea;
				state += "\n";
				state += mymode;
				state += "\n";
				// A negative position in a text box means the current horizontal position is left
				// unchanged.
				if(hor_pos >= 0)
				{
					try
					{
						Printer1.PageModeHorizontalPosition = hor_pos;
					}
					catch (PosControlException ex)
					{
						myCatch(ex);
					}
				}
				// In the same way, a negative vertical position is not sent to the printer.
				if(vert_pos >= 0)
				{
					try
					{
						Printer1.PageModeVerticalPosition = vert_pos;
					}
					catch (PosControlException ex)
					{
						myCatch(ex);
					}
				}
				AddList("**************          Page added        *****************");
		}

		void bAddLine_Click(object sender, System.EventArgs e)
		{
				// The count goes up before printing, so a failed print is still counted.
				countLines ++;
				try
				{
					// In page mode this text goes into the current print area. Otherwise it prints
					// straight away.
					Printer1.PrintNormal(Microsoft.PointOfService.PrinterStation.Receipt, textToPrint.Text);
				}
				catch (PosControlException ex)
				{
					myCatch(ex);
				}
				int ret = Printer1.ResultCode;
				AddList("**************          Line added        *****************");
		}

		/// <summary>
		/// This overload takes mouse arguments but does the same Print &amp; Save as the other
		/// overload. It differs in three ways: it records the state even if the call fails, it also
		/// enables the bitmap button, and it resets the line count.
		/// </summary>
		void rbPageModeSave_CheckedChanged(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
            {
				AddList("**************          Print & Save        *****************");
				try
				{
					Printer1.PageModePrint(PageModePrintControl.PrintSave);
				}
				catch (PosControlException ex)
				{
					myCatch(ex);
				}
				pageModePrintState = (int)PageModePrintControl.PrintSave;
				List.ForeColor = System.Drawing.Color.Blue;
				bAddPageData.Enabled = true;
				bAddLine.Enabled = true;
				bAddBarCode.Enabled = true;
				bAddBitmap.Enabled = true;
				countLines = 0;
			}
		}
		void bAddBarCode_Click(object sender, System.EventArgs e)
		{
			int ret;
			long bcHeight;
			try
			{
				// The height is parsed from its text box and passed through translateValue with
				// the current map mode. Its long result is cast to int for the call below.
				bcHeight = translateValue(Single.Parse(tbBCHeight.Text), metricState);
			}
			catch (FormatException ex)
			{
				AddList("exception message = " + ex.Message);
				return;
			}
			try
			{
				// Symbology, module width, alignment and text position come from the fields that
				// the radio-button handlers below keep up to date.
				Printer1.PrintBarCode(Microsoft.PointOfService.PrinterStation.Receipt, 
					bcText.Text, 
					(BarCodeSymbology)m_barcodeType, 
					(int)bcHeight, 
					m_barcodeWidth, 
					m_barcodeJustification, 
					(BarCodeTextPosition)m_barcodeHRI);
			}
			catch (PosControlException ex)
			{
				myCatch(ex);
			}
			// The result code is logged whether or not an exception was caught above.
			ret = Printer1.ResultCode;
			AddList("Add barcode: " + errorToString(ret));

			AddList("**************         barcode added        *****************");

		}



		void bClearTextToPrint_Click(object sender, System.EventArgs e)
		{
			textToPrint.Text ="";
		}
		
	


		void rbUPC_A_CheckedChanged(object sender, System.EventArgs e)
		{
			// A sample text for the symbology is filled in only when the button becomes checked.
			// The type field is written on both transitions.
			if(((RadioButton)sender).Checked == true)
        {
				bcText.Text = "123456789012";
			}
			m_barcodeType = (int)BarCodeSymbology.Upca;
		}

		void rbUPC_E_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
        {
				bcText.Text = "123456";
			}
			m_barcodeType = (int)BarCodeSymbology.Upce;
		}

		void rbJAN13_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
        {
				bcText.Text = "1234567890123";
			}
			m_barcodeType = (int)BarCodeSymbology.EanJan13;
		}

		void rbJAN8_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
        {
				bcText.Text = "12345678";
			}
			m_barcodeType = (int)BarCodeSymbology.EanJan8;
		}

		void rbCODE39_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
        {
				// Code 39 samples can hold spaces and letters, unlike the digit-only samples
				// above.
				bcText.Text = "12 CODE 39 45";
			}
			m_barcodeType = (int)BarCodeSymbology.Code39;
		}

		void rbITF_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
        {
				bcText.Text = "1234567890";
			}
			m_barcodeType = (int)BarCodeSymbology.Itf;
		}

		void rbCODABAR_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
        {
				bcText.Text = "12345678";
			}
			m_barcodeType = (int)BarCodeSymbology.Codabar;
		}

		void rbCODE93_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
        {
				// Code 93 and Code 128 samples mix digits, letters, spaces and dashes.
				bcText.Text = "12-CODE 93-45";
			}
			m_barcodeType = (int)BarCodeSymbology.Code93;
		}

		void rbCODE128_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
        {
				bcText.Text = "12-CODE 128-45";
			}
			m_barcodeType = (int)BarCodeSymbology.Code128;

		}

		/// <summary>
		/// The chosen width is passed unchanged as the width argument of PrintBarCode.
		/// </summary>
		void rbWidth2_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
			{
				m_barcodeWidth = 2;
			}
		}

		void rbWidth3_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
			{
				m_barcodeWidth = 3;
			}
		}

		void rbWidth4_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
			{
				m_barcodeWidth = 4;
			}
		}

		void rbWidth5_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
			{
				m_barcodeWidth = 5;
			}
		}

		void rbWidth6_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
			{
				m_barcodeWidth = 6;
			}
		}

		void rbLeft_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
			{
				// The justification field holds one of the library's barcode alignment constants
				// and is passed directly to PrintBarCode.
				m_barcodeJustification = PosPrinter.PrinterBarCodeLeft;
			}
		}

		void rbCenter_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
			{
				m_barcodeJustification = PosPrinter.PrinterBarCodeCenter;
			}
		}

		void rbRight_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
			{
				m_barcodeJustification = PosPrinter.PrinterBarCodeRight;
			}
		}

		void rbBelow_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
			{
				// The text position is stored as an int and cast back to BarCodeTextPosition when
				// the barcode is printed.
				m_barcodeHRI = (int)BarCodeTextPosition.Below;
			}
		}

		void rbAbove_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
			{
				m_barcodeHRI = (int)BarCodeTextPosition.Above;
			}
		}

		void rbNone_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked == true)
			{
				m_barcodeHRI = (int)BarCodeTextPosition.None;
			}
		}

		void bPageModeTest_Click(object sender, System.EventArgs e)
		{
				try
				{
					// The demonstration always works in English units and builds a single page. It
					// restores the user's direction and map mode at the end.
					Printer1.MapMode = MapMode.English;
					Printer1.PageModePrint(PageModePrintControl.PageMode);
					// The first area is at the top left, and its first line starts at horizontal
					// position 1500 within that area.
					Rectangle p = new Rectangle(0,0,2000,500);
					Printer1.PageModePrintArea = p;
					Printer1.PageModePrintDirection = PageModePrintDirection.LeftToRight;
					Printer1.PageModeHorizontalPosition = 1500;
					Printer1.PrintNormal(Microsoft.PointOfService.PrinterStation.Receipt, "123456789012345678901234567890\n");
					// The areas lie at set offsets on the page, and each one has its own direction
					// before text is printed into it.
					Printer1.PageModePrintArea = new Rectangle(0,500,500,500);
					Printer1.PageModePrintDirection = PageModePrintDirection.LeftToRight;
					Printer1.PrintNormal(Microsoft.PointOfService.PrinterStation.Receipt, "123456789012345678901234567890\n");
					Printer1.PageModePrintArea = new Rectangle(0,1100,500,500);
					Printer1.PageModePrintDirection = PageModePrintDirection.LeftToRight;
					Printer1.PrintNormal(Microsoft.PointOfService.PrinterStation.Receipt, "123456789012345678901234567890\n");
					// The next three areas in this row use bottom-to-top, right-to-left and
					// top-to-bottom.
					Printer1.PageModePrintArea = new Rectangle(500,1100,500,500);
					Printer1.PageModePrintDirection = PageModePrintDirection.BottomToTop;
					Printer1.PrintNormal(Microsoft.PointOfService.PrinterStation.Receipt, "123456789012345678901234567890\n");
					Printer1.PageModePrintArea = new Rectangle(1000,1100,500,500);
					Printer1.PageModePrintDirection = PageModePrintDirection.RightToLeft;
					Printer1.PrintNormal(Microsoft.PointOfService.PrinterStation.Receipt, "123456789012345678901234567890\n");
					Printer1.PageModePrintArea = new Rectangle(1500,1100,500,500);
					Printer1.PageModePrintDirection = PageModePrintDirection.TopToBottom;
					Printer1.PrintNormal(Microsoft.PointOfService.PrinterStation.Receipt, "123456789012345678901234567890\n");
					Printer1.PageModePrintArea = new Rectangle(0,1700,1000,500);
					Printer1.PageModePrintDirection = PageModePrintDirection.LeftToRight;
					// Both positions are set to 200 before printing, so the text starts inside the
					// area rather than at its corner.
					Printer1.PageModeHorizontalPosition = 200;
					Printer1.PageModeVerticalPosition = 200;
					Printer1.PrintNormal(Microsoft.PointOfService.PrinterStation.Receipt, "Normal print\n");
					Printer1.PageModePrintArea = new Rectangle(1000,1700,1000,500);
					Printer1.PageModePrintDirection = PageModePrintDirection.TopToBottom;
					Printer1.PageModeVerticalPosition = 200;
					Printer1.PageModeHorizontalPosition = 200;
					Printer1.PrintNormal(Microsoft.PointOfService.PrinterStation.Receipt, "Rotated right 90 print\n");
					// Normal prints the whole page and leaves page mode. Only then are the user's
					// direction and map mode put back and the paper cut.
					Printer1.PageModePrint(PageModePrintControl.Normal);
					Printer1.PageModePrintDirection = (PageModePrintDirection)rotation;
					Printer1.CutPaper(100);
					Printer1.MapMode = (MapMode)metricState;
				}
				catch (PosControlException ex)
				{
					myCatch(ex);
					// A failure skips the rest of the sequence, so after myCatch the settings are
					// passed to restoreAfterDemonstration using the saved metricState.
					restoreAfterDemonstration(metricState);
				}
		}

    }
}
