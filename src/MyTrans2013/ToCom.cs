/*
 * Exchanges request/response byte frames over a serial port. `ComOpen` opens the port and starts
 * the `ReadPort` thread, which appends each byte it reads to the shared `ReceiveBuf`. `SendMsg`
 * and `SendMsgNoClose` reset that buffer's length, write the request and then loop until the
 * buffered data is at least 8 bytes long and ends in 0xb7, or until `WaitSecond` seconds pass.
 * `ComOpen` must succeed before either send method. `SendMsg` also stops the reader and closes the
 * port, so the next exchange needs another `ComOpen`.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Threading;

namespace MyTrans2013
{
    public class ToCom
    {
        private SerialPort MySerialPort = new SerialPort();
        //接收byte数组
        private Byte[] ReceiveBuf = new Byte[2048];
        //接收数据长度
        private Int32 ReceiveBufLen = 0;

        private int MyCom;

        public delegate byte[] getDate(byte[] bts);
        
        private Thread _readThread;
        private bool _keepReading;
  
     

        /// <summary>
        /// An already open port is closed first. The name is built from the number, so 3 becomes
        /// "COM3". If opening fails the method returns false and no reader thread starts.
        /// </summary>
        public bool ComOpen(int xPortNum, int xBaudRate, int ReadTimeOut)
        {
            try
            {
                if (MySerialPort.IsOpen) MySerialPort.Close();

                MyCom = xPortNum;

                MySerialPort.PortName = "COM" + xPortNum;
                MySerialPort.BaudRate = xBaudRate;

                MySerialPort.Parity = Parity.None;							// 同位檢查
                MySerialPort.StopBits = StopBits.One;		// 停止位元
                // `ReadTimeOut` is in milliseconds. When it elapses with no data, `Read` throws
                // `TimeoutException`, and `ReadPort` retries, which lets its loop notice
                // `_keepReading` turning false.
                MySerialPort.ReadTimeout = ReadTimeOut;

                //open the serial port  
                MySerialPort.Open();

                //a new thread  
                _keepReading = true;
                _readThread = new Thread(new ThreadStart(ReadPort));
                _readThread.Start(); 

                return true; 
            }
            catch
            {
                return false;
            }
        }
        public void ComClose()
        {
            // The flag is cleared first so the reader's loop ends at its next check. If a pending
            // `Read` throws because of the close, `ReadPort`'s outer catch ends the thread.
            _keepReading = false;
            try
            {
                MySerialPort.Close();
 
            }
            catch { }
        }

        private void MySerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            string str = e.ToString();
        }

        private void ReadPort()
        {
            try
            {
                //do till the flag keepReading is true  
                while (_keepReading)
                {
                    //the port is opened, read it  
                    if (MySerialPort.IsOpen)
                    {
                        Byte[] rb = new Byte[MySerialPort.ReadBufferSize + 1];
                        Int32 rbCount;
                        try
                        {
                            // Reads at most `ReadBufferSize` bytes per call and blocks up to
                            // `ReadTimeout` when nothing is pending.
                            rbCount = MySerialPort.Read(rb, 0, MySerialPort.ReadBufferSize);
                        }
                        catch (TimeoutException)
                        {
                            continue;
                        }
                        String err = System.Text.Encoding.ASCII.GetString(rb, 0, rbCount);

                        //加入接收数据处理函数
                        if (rbCount > 0)
                        {
                            // Bytes build up across reads until a send method resets
                            // `ReceiveBufLen`, so a reply split over several reads is seen whole.
                            // `ReceiveBuf` holds 2048 bytes; overrunning it throws, and the outer
                            // catch ends the thread.
                            for (int i = 0; i < rbCount; i++)
                                ReceiveBuf[ReceiveBufLen++] = rb[i];
                        }
                    }
                    else
                    {
                        // While the port is closed, the loop sleeps 50 ms per pass instead of
                        // spinning, until `_keepReading` is cleared.
                        TimeSpan waitTime = new TimeSpan(0, 0, 0, 0, 50);
                        Thread.Sleep(waitTime);
                    }
                }
            }
            catch { }
        }

        public byte[] SendMsg(byte[] xSendBuff, int WaitSecond)
        {
            ReceiveBuf.Initialize();
            // Resetting the length is what discards old data: the reader thread starts writing at
            // index 0 again.
            ReceiveBufLen =0;
            byte[] tmpbts = null;

            MySerialPort.Write(xSendBuff, 0, xSendBuff.Length);

            DateTime dtbegin = DateTime.Now;

            // Checks the length and last byte written by the reader thread. For example, a 10-byte
            // reply ending in 0xb7 is copied out once all 10 bytes are in. On timeout `tmpbts`
            // stays null.
            while (System.DateTime.Now.Subtract(dtbegin).TotalSeconds < WaitSecond)
            {
                if ((ReceiveBufLen >= 8) && (ReceiveBuf[ReceiveBufLen - 1] == 0xb7))
                {
                    tmpbts = new byte[ReceiveBufLen];
                    for (int i = 0; i < ReceiveBufLen; i++)
                        tmpbts[i] = ReceiveBuf[i];
                    break;
                }
            }
            // Stops the reader and closes the port whether or not a reply came.
            _keepReading = false;
            MySerialPort.Close();
            return tmpbts;
        }

        /// <summary>
        /// Waits the same way as `SendMsg` but leaves the port open and the reader running for
        /// further exchanges.
        /// </summary>
        public byte[] SendMsgNoClose(byte[] xSendBuff, int WaitSecond)
        {
            ReceiveBuf.Initialize();
            ReceiveBufLen = 0;
            byte[] tmpbts = null;

            MySerialPort.Write(xSendBuff, 0, xSendBuff.Length);

            DateTime dtbegin = DateTime.Now;

            while (System.DateTime.Now.Subtract(dtbegin).TotalSeconds < WaitSecond)
            {
                if ((ReceiveBufLen >= 8) && (ReceiveBuf[ReceiveBufLen - 1] == 0xb7))
                {
                    tmpbts = new byte[ReceiveBufLen];
                    for (int i = 0; i < ReceiveBufLen; i++)
                        tmpbts[i] = ReceiveBuf[i];
                    break;
                }
            }
            return tmpbts;
        }
    }
}
