/*
 * Drives a POS for .NET printer from a Windows Forms test window. Main runs the form, and its
 * button handlers open, claim, enable, print to, query and close Printer1. Each handler writes a
 * banner, the ResultCode text and any property values into the List box through AddList. Most
 * device calls sit in their own try block that passes a PosControlException to myCatch, so one
 * failing call does not stop the handler, and ResultCode is often read whether or not the call
 * threw. The device event handlers write timestamped lines into ListEvent, and firmware-update
 * status codes also drive two progress bars. The Open handler comes first, since the other
 * handlers act on the device it leaves opened, claimed and enabled.
 */
using System;
using System.Windows.Forms;
using Microsoft.PointOfService;
namespace POSPrinterTest
{
  public partial class Form1 : System.Windows.Forms.Form
  {
    /// <summary>
    /// The main entry point for this application.
    /// </summary>
    [STAThread]
    static void Main()
    {
      
      // Application.Run blocks on the message loop until the form closes or Application.Exit is
      // called, as exit_Click does.
      Application.Run(new Form1());
    }
 
    /// <summary>
    /// Appends any object to the List box, which shows it through its ToString, and selects the new
    /// last item so the box scrolls to the newest line; with 3 items already present, the new one
    /// gets index 3 and is selected.
    /// </summary>
    private void AddList(Object listline)
    {
        List.Items.Add(listline);
        List.SelectedIndex = List.Items.Count-1;
    }
    /// <summary>
    /// Works like AddList but targets ListEvent, the pane that the device event handlers write to.
    /// </summary>
    private void AddListEvent(Object listline)
    {

        ListEvent.Items.Add(listline);
        ListEvent.SelectedIndex = ListEvent.Items.Count-1;
    }


    private void bOpen_Click(object sender, System.EventArgs e)
    {
        int openindex = comboDeviceName.SelectedIndex;
      char[] cName = new char[Printer1.ServiceObjectDescription.Length];
      int Result;
      AddList("-------------- Open -----------------");
      cName = Printer1.ServiceObjectDescription.ToCharArray();
      String sName = new String(cName);
      try
      {
        // State is logged before Open, so the log shows the state the device was in when Open was
        // attempted.
        AddList("\tState = " + Printer1.State);
        switch (openindex)
            {
                case 0:
                    Printer1.Open();
                    break;
                default:
                    Printer1.Open();
                    break;
            }

      }
      catch(Microsoft.PointOfService.PosControlException exception){
          myCatch(exception);
      }

      // ResultCode is read even when Open threw, so the logged text and the success test below
      // both reflect the last outcome the control recorded.
      Result = Printer1.ResultCode;
      AddList("\tDEVNAME = " + Printer1.DeviceName);
      AddList("Open: " + errorToString(Result));

      // Only a successful Open fills the description boxes and goes on to Claim; otherwise the
      // final else branch closes the device.
      if (Result == (int)ErrorCode.Success)
      {	
	      tbSODescription.Text = Printer1.ServiceObjectDescription;
          tbSOVersion.Text = Printer1.ServiceObjectVersion.ToString();
	      tbDEVDescription.Text = Printer1.DeviceDescription;
          tbDEVName.Text = Printer1.DeviceName;
          AddList("Device Control Description : " + Printer1.DeviceControlDescription);
          AddList("Device Control Version     : " + Printer1.DeviceControlVersion);
          AddList("Device Service Description : " + Printer1.DeviceServiceDescription);
          AddList("Device Service Version     : " + Printer1.DeviceServiceVersion);
          AddList("Physical Device Description: " + Printer1.PhysicalDeviceDescription);
          AddList("Physical Device Name       : " + Printer1.PhysicalDeviceName);
          
          AddList("-------------- Claim -----------------");      
	      try
	      {
                // Claim waits up to 1000 ms for exclusive access before it gives up.
                Printer1.Claim(1000);  
	      }
	      catch(Microsoft.PointOfService.PosControlException exception){
              myCatch(exception);
          }
          Result = Printer1.ResultCode;

  	      // On a failed claim the device is closed by clicking the Close button, which is normally
  	      // disabled; PerformClick does nothing while a button is disabled, so the button is
  	      // enabled just for the click and then disabled again.
  	      if(Result != (int)ErrorCode.Success)
  	      {
               AddList("Claim: " + errorToString(Result));	       
		       CloseButton.Enabled = true;
		       CloseButton.PerformClick();
		       CloseButton.Enabled = false;
             AddList("\tState = " + Printer1.State);

		       try
		       {
		            Printer1.DeviceEnabled = false;	       
		       }
		       catch(Microsoft.PointOfService.PosControlException exception){
                   myCatch(exception);
               }					
		       // Returning here skips the page-mode, map-mode and AsyncMode setup below, leaving
		       // the form in its closed layout.
		       return;
          }

	      //Disable Device
	      try
	      {
                // The device is disabled and then re-enabled, so setting DeviceEnabled to true
                // below is always a change from false to true.
                Printer1.DeviceEnabled = false;	 
	      }
	      catch(Microsoft.PointOfService.PosControlException exception){
              myCatch(exception);
          }
 
	      // Result still holds the Claim outcome, which the early return above has already shown
	      // to be Success; the enable outcome is not read.
	      if( Result == (int)ErrorCode.Success ) 
              {
		      //Enable Device
		      try
		      {
                      Printer1.DeviceEnabled = true;	        
		      }
		      catch(Microsoft.PointOfService.PosControlException exception){
                  myCatch(exception);
              }
		      DisableEnable(true);
		      AddList("\tState = " + Printer1.State);
		      // Seeds the print text box with a line built from the opened device's name.
		      textToPrint.Text = "< Midetia " + Printer1.DeviceName + " >";
          }else {
		      CloseButton.Enabled = true;
		      CloseButton.PerformClick();
		      CloseButton.Enabled = false;
              AddList("\tState = " + Printer1.State);
		}
	      try
	      {
          // Page-mode operations are directed at the receipt station, which is the only station
          // this form prints to.
          Printer1.PageModeStation = Microsoft.PointOfService.PrinterStation.Receipt;
	      }
	      catch(Microsoft.PointOfService.PosControlException exception){
              myCatch(exception);
          }
	      try
	      {
          // Mirrors the device's current page-mode direction and map mode in the radio buttons; a
          // value that matches no branch leaves the buttons as they were, and a throw while
          // reading the direction also skips the map-mode check, since both sit in the same try.
          if (Printer1.PageModePrintDirection == Microsoft.PointOfService.PageModePrintDirection.LeftToRight)
              rb0.Checked = true;
          else if (Printer1.PageModePrintDirection == Microsoft.PointOfService.PageModePrintDirection.BottomToTop)
              rb_90.Checked = true;
          else if (Printer1.PageModePrintDirection == Microsoft.PointOfService.PageModePrintDirection.RightToLeft)
              rb180.Checked = true;
          else if (Printer1.PageModePrintDirection == Microsoft.PointOfService.PageModePrintDirection.TopToBottom)
              rb90.Checked = true;

          if (Printer1.MapMode == Microsoft.PointOfService.MapMode.Dots)
              rbDOT.Checked = true;
          else if (Printer1.MapMode == Microsoft.PointOfService.MapMode.Metric)
              rmMM.Checked = true;
          else if (Printer1.MapMode == Microsoft.PointOfService.MapMode.English)
              rbINCH.Checked = true;
          else if (Printer1.MapMode == Microsoft.PointOfService.MapMode.Twips)
              rbTWIPS.Checked = true;
            }
	      catch(Microsoft.PointOfService.PosControlException exception){
              myCatch(exception);
          }
	      try
	      {
		      // With AsyncMode false, print calls return only after the output finishes, so a
		      // ResultCode read right after a print reflects that print.
		      Printer1.AsyncMode = false;
	      }
	      catch(Microsoft.PointOfService.PosControlException exception){
              myCatch(exception);
          }


          // Result here is still the Claim result, not the outcome of the enable, page-mode or
          // AsyncMode steps.
          AddList("Open ResultCode = " + errorToString(Result));
      } // if( Result == (int)ErrorCode.Success ) 
      else {
	      // A failed Open closes the device through the same enable, click and disable sequence
	      // used for a failed claim.
	      CloseButton.Enabled = true;
	      CloseButton.PerformClick();
	      CloseButton.Enabled = false;
      }

    }

    private void CloseButton_Click(object sender, System.EventArgs e)
    {
            AddList("-------------- Close -----------------");
        try
        {
        Printer1.Close();
        }
        catch(Microsoft.PointOfService.PosControlException exception){
            myCatch(exception);
        }
            int Result = Printer1.ResultCode;
            AddList("Close: " + errorToString(Printer1.ResultCode));
            // This UI reset runs whether or not Close threw, so the form always returns to its
            // closed layout and the info boxes are cleared.
            DisableEnable(false);
            //Clear SDKV
            tbSODescription.Text = " ";
            tbSOVersion.Text = " ";
            //Clear Device Type
            tbDEVDescription.Text = " ";
            tbDEVName.Text = " ";
    }
  
    private void PrintButton_Click(object sender, System.EventArgs e)
    {
      AddList("-------------- Print -----------------");
      try{
              // The transaction option only adds a log line; the PrintNormal call below is the
              // same either way.
              if (rbTransactionPrint.Checked)
              {
                  AddList("Command added to transaction list");
              }
            // Sends a fixed receipt to the receipt station, made of ESC-prefixed control
            // sequences, text lines and blank lines, with a separate control sequence at the end;
            // the string is passed to PrintNormal as written.
            Printer1.PrintNormal(Microsoft.PointOfService.PrinterStation.Receipt,
              "\x1b|cA\x1b|2COPOS POSPrinter\x1b|1C\nvia Microsoft.NET\n\n\n\n\n\n\n" + "\x1b|100P");
            // ResultCode is logged only when PrintNormal did not throw, because the read is inside
            // the same try.
            int Result = Printer1.ResultCode;
            AddList("Print: " + errorToString(Result));
      }
      catch(Microsoft.PointOfService.PosControlException exception){
          myCatch(exception);
      }
    }  
    private void PrinterStatusUpdateHandler(object sender, Microsoft.PointOfService.StatusUpdateEventArgs e)
    {
     int Result;  
     Result = e.Status;
     String timestampstring = e.TimeStamp.ToString();

            // Codes 2100 to 2199 report firmware-update progress: both bars are shown, and each
            // gets the offset from 2100, so 2150 sets both to 50.
            if ((Result >= 2100) && (Result < 2200))
            {
                pgbFirmwareUpdate.Visible = true;
                pgbEventList.Visible = true;
                // Code 2100 adds the start line to the existing events, while any later progress
                // code clears ListEvent first, so the pane holds one start line during an update;
                // Refresh repaints at once instead of waiting for the message loop.
                if (Result == 2100)
                {
                    AddListEvent("[" + timestampstring + "]  " + "StatusUpdate: " + "FW update started and in progress");
                    Refresh();
                }
                else if (Result < 2200)
                {
                    ListEvent.Items.Clear();
                    AddListEvent("[" + timestampstring + "]  " + "StatusUpdate: " + "FW update started and in progress");
                    Refresh();                        
                }
                pgbFirmwareUpdate.Value = Result - 2100;
                pgbEventList.Value = Result - 2100;
                pgbFirmwareUpdate.Refresh();
                pgbEventList.Refresh();
            }
            else if (Result == 2200)
            {
                string TimeString = "";
                // stopWatch may be null, in which case the completion line carries empty brackets.
                // Otherwise the elapsed time is formatted with hundredths: 1 min 5.237 s gives
                // 00:01:05.23 (237 ms / 10 = 23). Reset zeroes the watch for the next update.
                if (stopWatch != null)
                {
                    stopWatch.Stop();
                    TimeSpan ts = stopWatch.Elapsed;
                    TimeString = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                    stopWatch.Reset();
                }
                
                AddListEvent("[" + timestampstring + "]  " + "StatusUpdate: " + "FW update complete" + " [" + TimeString + "]");
                pgbFirmwareUpdate.Visible = false;
                pgbEventList.Visible = false;
                pgbFirmwareUpdate.Refresh();
                pgbEventList.Refresh();
            }
            else if (Result == 2201)
            {
                // Each failure code from 2201 to 2205 logs its own text and hides both bars; these
                // are equality tests, so their order in the chain does not matter.
                AddListEvent("[" + timestampstring + "]  " + "StatusUpdate: " + "FW update failed device OK");
                pgbFirmwareUpdate.Visible = false;
                pgbFirmwareUpdate.Refresh();
                pgbEventList.Visible = false;
                pgbEventList.Refresh();
            }
            else if (Result == 2202)
            {
                AddListEvent("[" + timestampstring + "]  " + "StatusUpdate: " + "FW update failed device unrecoverable");
                pgbFirmwareUpdate.Visible = false;
                pgbFirmwareUpdate.Refresh();
                pgbEventList.Visible = false;
                pgbEventList.Refresh();
            }
            else if (Result == 2205)
            {
                AddListEvent("[" + timestampstring + "]  " + "StatusUpdate: " + "FW update failed device not restored");
                pgbFirmwareUpdate.Visible = false;
                pgbFirmwareUpdate.Refresh();
                pgbEventList.Visible = false;
                pgbEventList.Refresh();
            }
            else if (Result == 2203)
            {
                AddListEvent("[" + timestampstring + "]  " + "StatusUpdate: " + "FW update failed device needs firmware");
                pgbFirmwareUpdate.Visible = false;
                pgbFirmwareUpdate.Refresh();
                pgbEventList.Visible = false;
                pgbEventList.Refresh();
            }
            else if (Result == 2204)
            {
                AddListEvent("[" + timestampstring + "]  " + "StatusUpdate: " + "FW update failed device status unknown");
                pgbFirmwareUpdate.Visible = false;
                pgbFirmwareUpdate.Refresh();
                pgbEventList.Visible = false;
                pgbEventList.Refresh();
            }
            else
            {
            // Any other status code goes through this switch, which logs the code's constant name
            // with the raw number; for example, 62 logs PTR_SUE_REC_COVER_OPEN 62, and a code not
            // listed logs UNKNOWN with its number.
            switch(Result)
            {
            case 11:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_COVER_OPEN " + Result);
                break;
            case 12:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_COVER_OK " + Result);
                break;
            case 60:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_JRN_COVER_OPEN " + Result);
                break;
            case 61:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_JRN_COVER_OK " + Result);
                break;
            case 62:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_REC_COVER_OPEN " + Result);
                break;
            case 63:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_REC_COVER_OK " + Result);
                break;
            case 64:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_SLP_COVER_OPEN " + Result);
                break;
            case 65:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_SLP_COVER_OK " + Result);
                break;
            case 21:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_JRN_EMPTY " + Result);
                break;
            case 22:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_JRN_NEAREMPTY " + Result);
                break;
            case 23:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_JRN_PAPEROK " + Result);
                break;
            case 24:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_REC_EMPTY " + Result);
                break;
            case 25:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_REC_NEAREMPTY " + Result);
                break;
            case 26:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_REC_PAPEROK " + Result);
                break;
            case 27:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_SLP_EMPTY " + Result);
                break;
            case 28:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_SLP_NEAREMPTY " + Result);
                break;
            case 29:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_SLP_PAPEROK " + Result);
                break;
            case 41:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_JRN_CARTRIDGE_EMPTY " + Result);
                break;
            case 42:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_JRN_CARTRIDGE_NEAREMPTY " + Result);
                break;
            case 43:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_JRN_HEAD_CLEANING " + Result);
                break;
            case 44:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_JRN_CARTRIDGE_OK " + Result);
                break;
            case 45:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_REC_CARTRIDGE_EMPTY " + Result);
                break;
            case 46:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_REC_CARTRIDGE_NEAREMPTY " + Result);
                break;
            case 47:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_REC_HEAD_CLEANING " + Result);
                break;
            case 48:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_REC_CARTRIDGE_OK " + Result);
                break;
            case 49:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_SLP_CARTRIDGE_EMPTY " + Result);
                break;
            case 50:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_SLP_CARTRIDGE_NEAREMPTY " + Result);
                break;
            case 51:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_SLP_HEAD_CLEANING " + Result);
                break;
            case 52:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " + "PTR_SUE_SLP_CARTRIDGE_OK " + Result);
                break;
            default:
                AddListEvent("[" + timestampstring + "]" + "  StatusUpdate: " +"UNKNOWN " + Result);
                break;
            }                     
            } 
     // Repaints ListEvent once after whichever branch ran, so the new line shows at once.
     ListEvent.Refresh();
    }
        /// OutputCompleteEvent handler
    private void OutputCompleteEventHandler(object sender,
      Microsoft.PointOfService.OutputCompleteEventArgs e)
    {
        // OutputId is logged in hexadecimal, so an id of 26 appears as 0x1A.
        int OutputID = e.OutputId;
        String timestampstring = e.TimeStamp.ToString();
            AddListEvent("[" + timestampstring + "]" + "  OutputComplete: " + "OutputID = 0x" + OutputID.ToString("X"));
      }
        /// DirectIO event handler
        private void DirectIOEventEventHandler(object sender, Microsoft.PointOfService.DirectIOEventArgs e)
        {
            int EventNumber = e.EventNumber;
            int Data        = e.Data;
            // The cast needs e.Object to hold a string or null; any other type throws
            // InvalidCastException inside the handler.
            String DataObject = (string)e.Object;
            String timestampstring = e.TimeStamp.ToString();
                AddListEvent("[" + timestampstring + "]" + "  DirectIOEvent: " + EventNumber + "-" + Data + "-" + DataObject);
          }
        /// ErrorEvent event handler
        private void ErrorEventHandler(object sender, Microsoft.PointOfService.DeviceErrorEventArgs e)
        {
            // The enum fields are cast to int, so the logged line shows their numeric values
            // joined by dashes; the local ErrorCode hides the ErrorCode type name inside this
            // method only.
            int ErrorCode = (int)e.ErrorCode;
            int ErrorCodeExtended = e.ErrorCodeExtended;
            int ErrorLocus = (int)e.ErrorLocus;
            int ErrorResponse = (int)e.ErrorResponse;
            String timestampstring = e.TimeStamp.ToString();
            AddListEvent("[" + timestampstring + "]" + "  ErrorEvent: " + ErrorCode + "-" + ErrorCodeExtended + "-" + ErrorLocus + "-" + ErrorResponse);
          }  

    private void List_SelectedIndexChanged(object sender, System.EventArgs e)
    {
    }

    private void Release_Click(object sender, System.EventArgs e)
    {
        AddList("-------------- Release -----------------");
          try
	      {
                Printer1.Release();
		      DisableEnable(true);
	      }
	      catch(Microsoft.PointOfService.PosControlException exception){
              // When Release throws, the handler returns at once, so no Release result line is
              // logged.
              myCatch(exception);
			  return;
          }
	      int Result = Printer1.ResultCode;
      AddList("Release: " + errorToString(Result));
     
    }

    private void checkhealt_Click(object sender, System.EventArgs e)
    {
        try
	    {
	    AddList("-------------- CheckHealth -----------------");
            // Runs an external health check; the result and CheckHealthText are logged only when
            // the call does not throw, because all three steps share one try.
            Printer1.CheckHealth(Microsoft.PointOfService.HealthCheckLevel.External);
        
	    int Result = Printer1.ResultCode;
        AddList("CheckHealth: " + errorToString(Result));
        AddList("CheckHealth: " + "(" + Printer1.CheckHealthText + ")");
	    }
	    catch(Microsoft.PointOfService.PosControlException exception){
            myCatch(exception);
        }

    }

    private void printBarCode_Click(object sender, System.EventArgs e)
    {
        AddList("-------------- Print Barcode -----------------");
        //Units must be converted from the metric state ()
        long linesHeight;
        try
        {
            // The height text is parsed as a float and converted by translateValue using
            // metricState; text that cannot be parsed logs the exception message and ends the
            // handler before anything is printed.
            linesHeight = translateValue(float.Parse(tbBCHeight.Text), metricState);
        }
        catch (FormatException exception)
        {
            AddList("exception message = " + exception.Message);
            return;
        }
        int ret_code;
        int rotateprint = 0;

        // A rotation of 1, or any value other than 2, 3 or 4, leaves rotateprint at 0, which skips
        // both rotation blocks so the barcode prints unrotated.
        switch (rotation)
        {
            case 1:   
                break;
            case 2:
                rotateprint = (int)(Microsoft.PointOfService.PrintRotation.Left90 | Microsoft.PointOfService.PrintRotation.Barcode);
                break;
            case 3:
                rotateprint = (int)(Microsoft.PointOfService.PrintRotation.Rotate180 | Microsoft.PointOfService.PrintRotation.Barcode);
                break;
            case 4:
                rotateprint = (int)(Microsoft.PointOfService.PrintRotation.Right90 | Microsoft.PointOfService.PrintRotation.Barcode);
                break;
        }
        if (rotateprint != 0)
        {
            try
            {
                // With cbRotateprint checked, the rotation goes through RotatePrint with the
                // Barcode flag included; otherwise the flag is masked off and the rest is set as
                // RotateSpecial.
                if (cbRotateprint.Checked == true)
                {
                    
                    Printer1.RotatePrint (Microsoft.PointOfService.PrinterStation.Receipt,
                                           (Microsoft.PointOfService.PrintRotation)rotateprint);

                }
                else
                {
                    rotateprint &= 0xEFFF;//without the barcode bit
                    Printer1.RotateSpecial = (Microsoft.PointOfService.Rotation)rotateprint;
                }
            }
            catch(Microsoft.PointOfService.PosControlException exception){
                myCatch(exception);
            }

        }
        try
        {
            // Symbology, width, justification and text position come from form fields and are cast
            // to the library's types; the height is the converted value from above, narrowed to
            // int.
            Printer1.PrintBarCode(Microsoft.PointOfService.PrinterStation.Receipt, bcText.Text, (Microsoft.PointOfService.BarCodeSymbology)m_barcodeType,
                (int)linesHeight, (int)m_barcodeWidth, (int)m_barcodeJustification, (Microsoft.PointOfService.BarCodeTextPosition)m_barcodeHRI);
            ret_code = Printer1.ResultCode;
            
            AddList("RotatePrint: " + errorToString(ret_code));

        }
        catch(Microsoft.PointOfService.PosControlException exception){
            myCatch(exception);
        }

        // The same path that applied the rotation restores Normal afterwards, so later prints are
        // not left rotated.
        if (rotateprint != 0)
        {
            try
            {
                if (cbRotateprint.Checked == true)
                {
                    Printer1.RotatePrint( Microsoft.PointOfService.PrinterStation.Receipt,
                                          Microsoft.PointOfService.PrintRotation.Normal);
                    }
                else
                    Printer1.RotateSpecial = Microsoft.PointOfService.Rotation.Normal;
            }
            catch(Microsoft.PointOfService.PosControlException exception){
                myCatch(exception);
            }

        }

	    // ret_code now holds the outcome of the last call that reached the control, which is the
	    // restore step when rotation was used; the trailing control sequence is sent only when
	    // that outcome is Success.
	    ret_code = Printer1.ResultCode;

        if (ret_code == ((int)ErrorCode.Success))
        {
            try
            {
				Printer1.PrintNormal(Microsoft.PointOfService.PrinterStation.Receipt,"\x1b|100P");
            }
            catch(Microsoft.PointOfService.PosControlException exception){
                myCatch(exception);
            }
            ret_code = Printer1.ResultCode;
        }
    }

    private void getProperty_Click(object sender, System.EventArgs e)
    {
       // All reads share one try, so the first property that throws ends the list at that point.
       try
       {
	    AddList("-------------- Get Property -----------------");
				AddList("StatisticsReporting\t\t= " + Printer1.CapStatisticsReporting);
				AddList("UpdateStatistics\t\t= " + Printer1.CapUpdateStatistics);
				AddList("UpdateFirmware\t\t= " + Printer1.CapUpdateFirmware);
				AddList("FirmwareCompare\t\t= " + Printer1.CapCompareFirmwareVersion);
				AddList("PowerReporting\t\t= " + Printer1.CapPowerReporting);
				AddList("MapCharacterSet\t\t= " + Printer1.CapMapCharacterSet);
				AddList("CharaterSet\t\t= " + Printer1.MapCharacterSet);
                AddList("CartridgeNotify\t\t= " + Printer1.CartridgeNotify);
				AddList("ErrorStation\t\t= " + Printer1.ErrorStation);
				AddList("ErrorLevel\t\t= " + Printer1.ErrorLevel);
				AddList("ErrorString\t\t= " + Printer1.ErrorString);
				AddList("ConcurrentPageMode\t= " + Printer1.CapConcurrentPageMode);
				AddList("CharacterSet\t\t= " + Printer1.CharacterSet);
                // CharacterSetList is joined with commas, with no separator before the first
                // entry, so a list of 437 and 850 is logged as 437, 850; the array allocated first
                // is replaced by the property's value.
                int len = Printer1.CharacterSetList.Length;
                int[] ints = new int[len];
                ints = Printer1.CharacterSetList;
                string tmp = "";
                for (int i = 0; i < len; ++i)
                {
                    if (i == 0)
                    {
                        tmp += ints[i].ToString();
                    }
                    else
                    {
                        tmp = tmp + ", " + ints[i].ToString();
                    }
                }
                AddList("CharacterSetList\t\t= " + tmp);
				AddList("RotateSpecial\t\t= " + Printer1.RotateSpecial);
				AddList("FontTypefaceList\t\t= " + Printer1.FontTypefaceList);
       }
       catch(Microsoft.PointOfService.PosControlException exception){
           myCatch(exception);
       }

    }

    private void ClearInput_Click(object sender, System.EventArgs e)
    {
      AddList("-------------- ClearInput -----------------");
      int Result;
	  // ClearInput and ClearInputProperties are tried independently, and the ResultCode after each
	  // is logged even if that call threw.
	  try
	  {
          Printer1.ClearInput();
	  }
	  catch(Microsoft.PointOfService.PosControlException exception){
          myCatch(exception);
      }
      Result = Printer1.ResultCode;

      AddList("ClearInput: \t" + errorToString(Result));
	  try
	  {
          Printer1.ClearInputProperties();
	  }
	  catch(Microsoft.PointOfService.PosControlException exception){
          myCatch(exception);
      }
      Result = Printer1.ResultCode;
      AddList("ClearInputProperties: " + errorToString(Result));
    }

    private void RetrieveStatistics_Click(object sender, System.EventArgs e)
    {
        //There is no one way or no one Statistic so this Retrieve only shows how do this function
      AddList("-------------- RetrieveStatistics -----------------");

	  string aStatsBuffer      = "";
	  int myvalue = (int) 0;
	  myvalue = 5;
	  // Builds a Statistic named test with the value 5 and pushes that value through
	  // UpdateStatistic; mystat serves only to hold the name, and setting its Value afterwards
	  // does not reach the device.
	  Microsoft.PointOfService.Statistic mystat = new Microsoft.PointOfService.Statistic("test", (object)myvalue);
	  object aValue = (object)myvalue;
	  try
	  {
          Printer1.UpdateStatistic(mystat.Name, aValue);
	  }
	  catch(Microsoft.PointOfService.PosControlException exception){
          myCatch(exception);
      }
	  mystat.Value = aValue;
	  string retval = "";
	  try
	  {
		  // If RetrieveStatistic throws, retval keeps its initial value and that is what gets
		  // logged.
		  retval = Printer1.RetrieveStatistic(aStatsBuffer);
	  }
	  catch(Microsoft.PointOfService.PosControlException exception){
          myCatch(exception);
      }
	  AddList("RetrieveStatistics\t= " + retval);
    }

    private void exit_Click(object sender, System.EventArgs e)
    {
	  try
	  {
		  // Close is called only while the device is claimed, and Application.Exit runs even if
		  // Close threw.
		  if (Printer1.Claimed == true)
              Printer1.Close();
	  }
	  catch(Microsoft.PointOfService.PosControlException exception){
         myCatch(exception);
      }
        Application.Exit();
    }

    private void JRNProperty_Click(object sender, System.EventArgs e)
    {
       // All three journal reads share one try, so a throw from one skips the reads after it.
       try
       {
	    AddList("-------------- JRN Property -----------------");
                AddList("JrnCartridgeSensor\t= " + Printer1.CapJrnCartridgeSensor);
                AddList("JrnColor\t\t= " + Printer1.CapJrnColor);
                AddList("JrnCurrentCartridge\t= " + Printer1.JrnCurrentCartridge);
       }
       catch(Microsoft.PointOfService.PosControlException exception){
           myCatch(exception);
       }

    }

    private void RECProperty_Click(object sender, System.EventArgs e)
    {
        try
		{
	    AddList("-------------- REC Property -----------------");
                AddList("RecPageMode\t\t= " + Printer1.CapRecPageMode);
                AddList("RecPresent\t\t= " + Printer1.CapRecPresent);
                AddList("RecCartridgeSensor\t= " + Printer1.CapRecCartridgeSensor);
                AddList("RecCurrentCartridge\t= " + Printer1.RecCurrentCartridge);
                AddList("RecColor\t\t\t= " + Printer1.CapRecColor);
                AddList("RecMarkFeed\t\t= " + Printer1.CapRecMarkFeed);
                AddList("RecRuledLine\t\t= " + Printer1.CapRecRuledLine);
                AddList("RecBarCodeRotationList\t= " + rotationArrayToString(Printer1.RecBarCodeRotationList));
                AddList("RecBitmapRotationList\t= " + rotationArrayToString(Printer1.RecBitmapRotationList));
                // The nested try keeps a RecLineCharsList failure from discarding the lines
                // already logged. A non-Success ResultCode logs the error text instead of the
                // list, and a null list logs an empty value. A list of 42 and 56 logs 42, 56.
                try
                {
                    int [] ints;
                    ints = Printer1.RecLineCharsList;
                    if (Printer1.ResultCode != (int)ErrorCode.Success)
                    {
                        AddList("RecLineCharsList:\t " + errorToString(Printer1.ResultCode));
                    }
                    else
                    {
                        AddList("RecLineCharsList:\t " + (ints == null ? "" : string.Join(", ", ints)));
                    }
                }
                catch (Microsoft.PointOfService.PosControlException exception)
                {
                    myCatch(exception);
                }
		}
		catch(Microsoft.PointOfService.PosControlException exception){
          myCatch(exception);
      }

    }
  }
}
