/*
 * Wraps one System.IO.Ports SerialPort so callers can configure, open, close and write to a serial
 * line, while bytes arriving on the port's event thread are appended to the public IncomingBuffer
 * list. Settings come from the parameterized constructor, the pass-through properties or
 * ResetPort, and OpenPort must succeed before either Write overload returns true. OpenPort and
 * ResetPort assign a new list to IncomingBuffer, so a caller still holding the old reference stops
 * seeing new data. Write, OpenPort, ResetPort and ClosePort turn exceptions into a false or status
 * result instead of throwing.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Threading;
namespace Selronex.Toolkit.Addins.Feuu.Coms
{
    public class SerialComs
    {
        #region Contructors

        /// <summary>
        /// Only hooks the events, so the port keeps SerialPort defaults until PortName, BaudRate or
        /// ResetPort change them.
        /// </summary>
        public SerialComs()
        {
            oRS232.DataReceived += new SerialDataReceivedEventHandler(oRS232_DataReceived);
            oRS232.ErrorReceived += new SerialErrorReceivedEventHandler(oRS232_ErrorReceived);
        }
        #endregion Contructors

        public byte BYTE_STX = 0x02;
        public byte BYTE_ETX = 0x03;
        public byte BYTE_CR = 0x0d;
        //*********************************************
        // buffer communication
        //*********************************************
        public List<byte> IncomingBuffer = new List<byte>();
        //*********************************************
        // serial port communication
        //*********************************************
        private SerialPort oRS232 = new SerialPort();

        /// <summary>
        /// The port object already exists from its field initializer when this body runs; data bits
        /// are fixed at 8 with no handshaking and 4096-byte driver buffers, whatever the caller
        /// passes.
        /// </summary>
        public SerialComs(string PortName, Parity PortParity, StopBits PortStopBits, int PortBaudRate)
        {
            IncomingBuffer = new List<byte>();
            oRS232.PortName = PortName;
            oRS232.Parity = PortParity;
            oRS232.StopBits = PortStopBits;
            oRS232.BaudRate = PortBaudRate;
            oRS232.DataBits = 8;
            oRS232.Handshake = Handshake.None;
            oRS232.WriteBufferSize = 4096;
            oRS232.ReadBufferSize = 4096;
            oRS232.DataReceived += new SerialDataReceivedEventHandler(oRS232_DataReceived);
            oRS232.ErrorReceived += new SerialErrorReceivedEventHandler(oRS232_ErrorReceived);
            
        }

        public Parity Parity
        {
            set { oRS232.Parity = value;}
            get { return oRS232.Parity; }
        }
        public bool IsOpen
        {
            get { return oRS232.IsOpen; }
        }


        public string PortName
        {
            get { return oRS232.PortName;  }
            set { oRS232.PortName = value; }
        }
        public int BaudRate
        {
            get { return oRS232.BaudRate; }
            set { oRS232.BaudRate = value; }
        }
        //*********************************************
        // RS232 port events
        //*********************************************
        private void oRS232_DataReceived(object sender, EventArgs e)
        {
            // The array is sized to the bytes queued at this moment; when Read reports zero bytes,
            // nothing is appended.
            byte[] bytes = new byte[oRS232.BytesToRead];
            if (oRS232.Read(bytes, 0, bytes.Length) > 0)
            {
                // The event runs on a port worker thread while callers may read or replace
                // IncomingBuffer, so the list is changed under its own lock.
                lock (IncomingBuffer)
                {
                    IncomingBuffer.AddRange(bytes);
                }
            }
        }
        /// <summary>
        /// Port errors are received but discarded, so nothing records or reports them.
        /// </summary>
        private void oRS232_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
        }
        /// <summary>
        /// Returns false when the port is closed or the write throws, including a null Buffer
        /// failing at Buffer.Length; the lock on the port serializes concurrent callers of this
        /// overload, while the string overload below writes without it.
        /// </summary>
        public bool Write(byte[] Buffer)
        {
            try
            {

                if (oRS232.IsOpen)
                {
                    lock (oRS232)
                    {
                        try
                        {
                            oRS232.Write(Buffer, 0, Buffer.Length);
                        }
                        catch { return false; }

                    }
                }
                else
                {
                    return false;
                }
                return true;

            }
            catch
            {
                return false;
            }

        }
        public bool Write(string Buffer)
        {
            try
            {
                if (oRS232.IsOpen)
                {
                    oRS232.Write(Buffer);
                }
                else
                {
                    return false;
                }
                return true;

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Closes an open port and waits 300 ms, then applies the name and baud rate and forces no
        /// parity and one stop bit; it does not reopen, so OpenPort must follow before writing.
        /// </summary>
        public bool ResetPort(int BaudRate, string PortName)
        {
            try
            {
                IncomingBuffer = new List<byte>();
                if (oRS232.IsOpen)
                {
                    oRS232.Close();
                    Thread.Sleep(300);
                }
                oRS232.PortName = PortName; 
                oRS232.Parity = Parity.None;
                oRS232.BaudRate = BaudRate;
                oRS232.StopBits = StopBits.One;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// A fresh list keeps bytes from an earlier session out of the new one; any exception from
        /// Open, such as a busy or unknown port, is swallowed and the result is simply IsOpen.
        /// </summary>
        public bool OpenPort()
        {
            try
            {

                IncomingBuffer = new List<byte>();
                oRS232.Open();
            }
            catch (Exception )
            {

            }
             
            // Calling this on a port that is already open makes Open throw, yet it still returns
            // true, with IncomingBuffer replaced by an empty list.
            return oRS232.IsOpen;
        }
        /// <summary>
        /// Returns true also when the port was already closed; false only when Close throws. A 500
        /// ms pause follows a real close.
        /// </summary>
        public bool ClosePort()
        {
            bool status = false;
            try
            {
                if (oRS232.IsOpen)
                {
                    oRS232.Close();
                    Thread.Sleep(500);
                }
                status = true;
                return status;
            }
            catch
            {
                return status;
            }
        }
        //*********************************************
        // change port setting
        //*********************************************
        private bool ChangeSetting(int BaudRate)
        {
            bool status = false;
            try
            {
                    lock (IncomingBuffer)
                    {
                        IncomingBuffer.Clear();
                    }
                    oRS232.Close();
                    Thread.Sleep(300);
                    oRS232.PortName = oRS232.PortName;
                    oRS232.Parity = Parity.None;
                    oRS232.BaudRate = BaudRate;
                    oRS232.StopBits = StopBits.One;
                    oRS232.Open();
                status = true;
            }
            catch
            {
                status = false;
            }
            return status;
        }
        //*********************************************
        // check port creation
        //*********************************************
        public static bool IsPortAvailable(string comPort)
        {
            // Probes with a throwaway port at default settings, so a name that does not exist also
            // yields false; the probe is closed again when it opened.
            bool
            isAvailable = true;
            // Opening a new SerialPort instance fails when another handle already owns the port.
            SerialPort oRS232 = new SerialPort() { PortName = comPort };
            try
            {
                oRS232.Open();
            }
            catch
            {
                isAvailable = false;
            }
            if (oRS232.IsOpen)
                oRS232.Close();
            return isAvailable;
        }
        /// <summary>
        /// Clears only the driver's receive buffer; bytes already copied into IncomingBuffer
        /// remain, and nothing happens while the port is closed.
        /// </summary>
        public void DiscardInBuffer()
        {
            if (oRS232.IsOpen)
            {
                oRS232.DiscardInBuffer();

            }
        }

        /// <summary>
        /// Drops bytes queued for sending but not yet transmitted; a no-op while the port is
        /// closed.
        /// </summary>
        public void DiscardOutBuffer()
        {
            if (oRS232.IsOpen)
            {
                oRS232.DiscardOutBuffer();

            }
        }
    }
}
