/*
 * Runs request/reply exchanges over one serial port through a shared instance. DriverOpenCom
 * configures and opens the port and records the baud rate that the first TxRx overload uses to
 * size its polling step. Each TxRx overload discards unread input, writes the request, waits for a
 * reply in its own way and copies it out of the shared RxBuffer; UartTx only writes and RxIdle
 * only reads what is pending. TxRx, RxIdle and UartTx lock the instance so exchanges from
 * different threads do not interleave, and when comm.UartMonitor is set each write attempt and
 * each successful read is queued on comm.UartMonitorFifo.
 */
using System;
using System.IO.Ports;
using System.Timers;
using System.Threading;
using BMSTool.Communication;

namespace BMSTool.Driver
{
    public class UartApi
    {
        /// <summary>
        /// Largest reply one read returns; extra bytes stay in the driver buffer until the next
        /// exchange discards them.
        /// </summary>
        private const int BUF_LENGTH = 2000;
        private const int USART_MSG_RX_FIFO_SIZE = 10000;

        private static UartApi uartApi = null;
        public bool ReceiveFinishedFlag = false;
        public readonly object recvComunicationSync = new object();

        public static UartApi GetInstance
        {
            get
            {
                if (uartApi == null)
                {
                    uartApi = new UartApi();
                }
                return uartApi;
            }
        }
        private SerialPort sp = new SerialPort();
        /// <summary>
        /// Stays 9600 until DriverOpenCom runs, giving an 11 ms poll step in the first TxRx
        /// overload.
        /// </summary>
        private int BaudRate = 9600;

        private byte[] RxBuffer = new byte[BUF_LENGTH];
       
        //UART监控
        Communication.Communication comm = Communication.Communication.GetInstance;
        
        //串口操作
        public bool DriverOpenCom(string port_name, int baud_rate, int data_bits, 
            StopBits stop_bits, Parity parity)
        {
            // Stored before the try, so even a failed open changes the polling step TxRx uses.
            BaudRate = baud_rate;
            bool ret = true;
            try
            {
                if (sp != null && sp.IsOpen)
                {
                    sp.Close();
                }
                sp.PortName = port_name;
                sp.BaudRate = baud_rate;
                sp.DataBits = data_bits;
                sp.StopBits = stop_bits;
                sp.Parity = parity;

                // A read finding no byte within 500 ms throws TimeoutException, which the TxRx
                // overloads turn into ret = false and an empty reply.
                sp.ReadTimeout = 500;
                sp.Open();
            }
            catch
            {          
                ret = false;
            }            
            return ret;
        }

        public void DriverCloseCom()
        {
            try
            {
                // Repeats Close with 1 ms pauses until IsOpen reports false; any exception ends
                // the attempt silently.
                while (sp != null && sp.IsOpen)
                {
                    sp.Close();
                    Thread.Sleep(1);
                }
            }
            catch
            {}
        }
    
        //===========================================================
        public byte[] TxRx(byte[] buf, out bool ret)
        {
            // Polls every step ms, where step = 100000 / BaudRate + 1 (11 ms at 9600, 1 ms at
            // 115200), within a 1000 ms budget, and stops once bytes have arrived and their count
            // did not grow between two polls, taking that as the end of the reply.
            const int USART_MSG_TIME_OUT_STEP = 1000;
            int wait_time = USART_MSG_TIME_OUT_STEP;
            int step = (100000 / BaudRate) + 1;
            int length = 0;
            int bytesToRead = 0;
            int lastBytesToRead = 0;

            ret = true;
            lock (this)
            {
                //发送
                if (ret)
                {
                    try
                    {
                        // Drops stale input so the reply is not mixed with bytes that arrived
                        // before the request.
                        sp.DiscardInBuffer();
                        sp.Write(buf, 0, buf.Length);
                    }
                    catch {
                        ret = false;
                    }
                    // Queued even when the write failed, with TxIsOK recording the outcome.
                    if (comm.UartMonitor)
                    {
                        UART_MONITOR_MSG tmp = new UART_MONITOR_MSG();
                        tmp.time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                        tmp.IsTx = true;
                        tmp.TxIsOK = ret;
                        tmp.DataLen = buf.Length;
                        tmp.ByteData = buf;
                        LOCK_QUEUE.ENQUEUE(ref comm.UartMonitorFifo, tmp);
                    }
                }

                //接收
                if (ret)
                {
                    // With no reply the loop ends after about 1000 / step polls, and the read
                    // below then waits up to ReadTimeout before throwing.
                    while ((wait_time > 0) && ((bytesToRead == 0) || (bytesToRead > lastBytesToRead)))
                    {
                        wait_time -= step;
                        System.Threading.Thread.Sleep(step);
                        lastBytesToRead = bytesToRead;
                        bytesToRead = sp.BytesToRead;
                    }

                    try
                    {
                        length = sp.Read(RxBuffer, 0, BUF_LENGTH);
                    }
                    catch
                    {
                        ret = false;
                    }

                    if (comm.UartMonitor && ret)
                    {
                        byte[] rxData = new byte[length];
                        Array.Copy(RxBuffer, rxData, length);
                        UART_MONITOR_MSG tmp = new UART_MONITOR_MSG();
                        tmp.time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                        tmp.IsTx = false;
                        tmp.TxIsOK = true;
                        tmp.DataLen = length;
                        tmp.ByteData = rxData;
                        LOCK_QUEUE.ENQUEUE(ref comm.UartMonitorFifo, tmp);
                    }
                }
            }

            // After a failure length is 0, so the caller gets an empty array with ret = false.
            byte[] rxBuf = new byte[length];
            for (int i = 0; i < length; i++)
                rxBuf[i] = RxBuffer[i];

            return rxBuf;
        }

        public byte[] TxRx(byte[] buf, int time_out, out bool ret)
        {
            // Waits up to about 1000 one-millisecond polls for the first reply byte, then sleeps a
            // further time_out ms for the rest and reads once: a reply starting 20 ms after the
            // write with time_out 50 is read about 70 ms later. An int argument selects this
            // overload.
            int length = 0;

            ret = true;
            lock (this)
            {
                //发送
                if (ret)
                {
                    try
                    {
                        sp.DiscardInBuffer();
                        sp.Write(buf, 0, buf.Length);
                    }
                    catch
                    {
                        ret = false;
                    }
                    if (comm.UartMonitor)
                    {
                        UART_MONITOR_MSG tmp = new UART_MONITOR_MSG();
                        tmp.time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                        tmp.IsTx = true;
                        tmp.TxIsOK = ret;
                        tmp.DataLen = buf.Length;
                        tmp.ByteData = buf;
                        LOCK_QUEUE.ENQUEUE(ref comm.UartMonitorFifo, tmp);
                    }
                }

                //接收
                if (ret)
                {
                    int i = 0;
                    try
                    {
                        while (i++ < 1000)
                        {
                            Thread.Sleep(1);
                            if (sp.BytesToRead > 0) break;
                        }
                        Thread.Sleep(time_out);

                        length = sp.Read(RxBuffer, 0, BUF_LENGTH);
                    }
                    catch
                    {
                        ret = false;
                    }
                }
            }

            byte[] rxBuf = new byte[length];
            for (int i = 0; i < length; i++)
                rxBuf[i] = RxBuffer[i];

            if (comm.UartMonitor && ret)
            {
                UART_MONITOR_MSG tmp = new UART_MONITOR_MSG();
                tmp.time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                tmp.IsTx = false;
                tmp.TxIsOK = true;
                tmp.DataLen = length;
                tmp.ByteData = rxBuf;
                LOCK_QUEUE.ENQUEUE(ref comm.UartMonitorFifo, tmp);
            }
            return rxBuf;
        }

        public byte[] TxRx(byte[] buf, uint wait_time, out bool ret)
        {
            // Polls every 1 ms for up to wait_time polls and reads as soon as any byte is
            // buffered, so a reply still arriving may come back partly; the rest stays until the
            // next exchange discards it or RxIdle reads it. Pass a uint such as 200u to reach this
            // overload.
            int length = 0;

            ret = true;
            lock (this)
            {
                //发送
                if (ret)
                {
                    try
                    {
                        sp.DiscardInBuffer();
                        sp.Write(buf, 0, buf.Length);
                    }
                    catch
                    {
                        ret = false;
                    }
                    if (comm.UartMonitor)
                    {
                        UART_MONITOR_MSG tmp = new UART_MONITOR_MSG();
                        tmp.time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                        tmp.IsTx = true;
                        tmp.TxIsOK = ret;
                        tmp.DataLen = buf.Length;
                        tmp.ByteData = buf;
                        LOCK_QUEUE.ENQUEUE(ref comm.UartMonitorFifo, tmp);
                    }
                }

                //接收
                if (ret)
                {

                    int i = 0;
                    try
                    {                        
                        // With wait_time 0 the loop never runs and the read relies on ReadTimeout
                        // alone.
                        while (i++ < wait_time)
                        {
                            Thread.Sleep(1);
                            if (sp.BytesToRead > 0) break;
                        }
                        
                        length = sp.Read(RxBuffer, 0, BUF_LENGTH);
                    }
                    catch
                    {
                        ret = false;
                    }
                }
            }

            byte[] rxBuf = new byte[length];
            for (int i = 0; i < length; i++)
                rxBuf[i] = RxBuffer[i];

            if (comm.UartMonitor && ret)
            {
                UART_MONITOR_MSG tmp = new UART_MONITOR_MSG();
                tmp.time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                tmp.IsTx = false;
                tmp.TxIsOK = true;
                tmp.DataLen = length;
                tmp.ByteData = rxBuf;
                LOCK_QUEUE.ENQUEUE(ref comm.UartMonitorFifo, tmp);
            }

            return rxBuf;
        }

        /// <summary>Reads the bytes that arrived outside a request/reply exchange (null when none).</summary>
        public byte[] RxIdle()
        {
            lock (this)
            {
                try
                {
                    // A closed port counts as nothing pending, so the result is null rather than
                    // an exception.
                    int n = sp.IsOpen ? sp.BytesToRead : 0;
                    if (n <= 0) return null;
                    byte[] rx = new byte[n];
                    n = sp.Read(rx, 0, n);
                    // Read may return fewer bytes than BytesToRead reported, so the array is
                    // trimmed to the count read.
                    Array.Resize(ref rx, n);
                    if (comm.UartMonitor)
                        LOCK_QUEUE.ENQUEUE(ref comm.UartMonitorFifo, new UART_MONITOR_MSG { time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"), TxIsOK = true, DataLen = n, ByteData = rx });
                    return rx;
                }
                catch { return null; }
            }
        }

        public bool UartTx(byte[] buf)
        {
            // Writes without waiting for a reply; discarding input first drops bytes RxIdle has
            // not yet collected.
            bool ret = true;
            //发送
            lock (this)
            {
                if (ret)
                {
                    try
                    {
                        sp.DiscardInBuffer();
                        sp.Write(buf, 0, buf.Length);
                    }
                    catch
                    {
                        ret = false;
                    }
                }
            }
            // Queued after the lock is released, with TxIsOK false when the write threw.
            if (comm.UartMonitor)
            {
                UART_MONITOR_MSG tmp = new UART_MONITOR_MSG();
                tmp.time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                tmp.IsTx = true;
                tmp.TxIsOK = ret;
                tmp.DataLen = buf.Length;
                tmp.ByteData = buf;
                LOCK_QUEUE.ENQUEUE(ref comm.UartMonitorFifo, tmp);
            }
            return ret;
        }
    }
}
