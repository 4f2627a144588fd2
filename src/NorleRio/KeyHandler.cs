/*
 * Collects barcodes from a scanner that types into the form or sends them over a serial port.
 * Keyboard input goes through HandleKey, which starts capturing at Stx and hands the code to the
 * caller's handler on Return. Serial data builds up in Barcode and is posted to the main form with
 * BeginInvoke. That happens at a carriage return, or when a 200 ms one-shot timer runs out after
 * the last data. Both the serial and timer threads lock the instance before touching the buffer.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace NorleRio
{
    class KeyHandler
    {
        public delegate void BarcodeEventHandler(object sender, string barcode);
        private bool stxFlag;
        public char Stx = 'Z';
        private volatile string Barcode;
        public int Timeout = 500;
        private DateTime lastBarkey;
        private SerialPort serialPort;
        private BarcodeEventHandler TimerBarcodeEvent;
        private Form MainForm;
        private System.Timers.Timer timer;

        public KeyHandler(string scannerPort, BarcodeEventHandler timEvent, Form mainForm)
        {
            MainForm = mainForm;
            TimerBarcodeEvent = timEvent;
            if (scannerPort != "(none)" && scannerPort != string.Empty)
            {
                try
                {
									// The port name comes from inside the brackets, e.g. "USB
									// Serial (COM4)" gives "COM4"; a name without a closing
									// bracket throws and is shown by the catch.
									int ndx = scannerPort.IndexOf("(COM");
									string sNum = scannerPort.Substring(ndx+1);
									sNum = sNum.Substring(0, sNum.IndexOf(')'));
									serialPort = new SerialPort(sNum, 115200);
									serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
                  serialPort.Open();
                  timer = new System.Timers.Timer(200);
                  timer.AutoReset = false;
                  timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
                }
                catch (Exception e)
                {
                    MessageBox.Show("Error with scanner: " + e.Message);
                }
                Barcode = string.Empty;
            }
        }

        public void Close()
        {
            try
            {
                if (serialPort != null && serialPort.IsOpen)
                {
                    serialPort.Close();
                    serialPort.DataReceived -= new SerialDataReceivedEventHandler(serialPort_DataReceived);
                    timer.Elapsed -= new System.Timers.ElapsedEventHandler(timer_Elapsed);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error closing scanner: " + e.Message);
            }
        }

        public bool HandleKey(ref Message msg, Keys keyData, BarcodeEventHandler BarcodeEvent)
        {
            // Only the low byte of the key value is compared, so modifier bits are ignored; Keys
            // codes for digits and capital letters equal their characters.
            char c = (char)((int)keyData & 0xFF);
            bool ret = true;
            // An Stx always restarts capture, so the start character can't occur inside a barcode.
            if (c == Stx)
            {
                stxFlag = true;
                lastBarkey = DateTime.Now;
                Barcode = string.Empty;
            }
            else if (stxFlag)
            {
                // A gap over Timeout ms ends capture, and this key still returns true.
                if ((DateTime.Now - lastBarkey).TotalMilliseconds > Timeout)
                {
                    stxFlag = false;
                }
                else
                {
                    lastBarkey = DateTime.Now;
                    if (keyData == Keys.Return)
                    {
                        stxFlag = false;
                        if (BarcodeEvent != null && Barcode.Length > 0)
                            BarcodeEvent(this, Barcode);
                    }
                    else if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z'))
                        Barcode += c;
                }
            }
            else
                ret = false;
            return ret;
        }

			private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
			{
				timer.Enabled = false;
        timer.Stop();
        
				lock (this)
				if (Barcode != string.Empty)
          {
            MainForm.BeginInvoke(TimerBarcodeEvent, this, Barcode);
            Barcode = string.Empty;
          }
			}
			
			private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
			{
				string s = serialPort.ReadExisting();
				bool fromSerial = true;
				
				lock (this)
				foreach (char ch in s)
				{
					if (ch == '\r')
          {
						MainForm.BeginInvoke(TimerBarcodeEvent, this, Barcode);
            Barcode = string.Empty;
			      fromSerial = false;
            break;
          }
					Barcode += ch;
				}
				
        // The timer is restarted on each read that has no carriage return, so the buffer is
        // delivered 200 ms after the scanner goes quiet.
        if (fromSerial)
        {
          timer.Stop();
          timer.Start();
        }
			}
    }
}
