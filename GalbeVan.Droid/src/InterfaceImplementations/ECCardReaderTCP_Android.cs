/*
 * Talks to an EC card reader over TCP and runs the polling loop that drives its command queue.
 * StartCommandQueueLoopTCP stores the address and the four callbacks, then starts
 * CommandQueueLoopTCP on the thread pool. Every 100 ms the loop reads any waiting bytes, feeds
 * them to the parser and then calls CheckCommandQueue. Incoming bytes accumulate in
 * m_ReceivedBytes until the parser consumes them. StopCommandQueueLoopTCP only sets a flag, so the
 * loop ends after its current pass; closing the socket is a separate CloseConnection call.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using GalbeVan.CashEquipment.ECCardReader;
using GalbeVan.Interfaces;
[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.ECCardReaderTCP_Android))]

namespace GalbeVan.Droid.InterfaceImplementations
{
    public class ECCardReaderTCP_Android : IECCardReaderTCP
    {
        bool m_StopThread;
        /// <summary>
        /// Holds received bytes that the parser has not yet consumed, carried from one loop pass to
        /// the next.
        /// </summary>
        List<byte> m_ReceivedBytes = new List<byte>();


        TcpClient m_TCPClient;

        string m_IP;
        int m_Port;


        CheckCommandQueueDelegate CheckCommandQueue;
        ParseReceivedDataDelegate ParseReceivedData;
        OnDataDelegate OnData;
        OnLogDataDelegate OnLogData;

        public bool StartCommandQueueLoopTCP(string ip, int port, CheckCommandQueueDelegate checkCommandQueueDelegate, ParseReceivedDataDelegate parseDelegate, OnDataDelegate onDataDelegate, OnLogDataDelegate onLogDataDelegate)
        {
            try
            {
                m_IP = ip;
                m_Port = port;
                CheckCommandQueue = checkCommandQueueDelegate;
                ParseReceivedData = parseDelegate;
                OnData = onDataDelegate;
                OnLogData = onLogDataDelegate;
                m_StopThread = false;

                if (m_TCPClient == null)
                {
                    m_TCPClient = new TcpClient();
                }

                ThreadPool.QueueUserWorkItem(new WaitCallback((o) =>
                {
                    CommandQueueLoopTCP();
                }));

                return true;
            }
            catch (Exception e)
            {
                OnLogData.Invoke(new ECCardReaderManager.LogDataEventArgs("ECCardReaderManager.Initialize: " + e.Message));
                return false;
            }
        }


        public void StopCommandQueueLoopTCP()
        {
            m_StopThread = true;
        }

        public void CloseConnection()
        {
            if (m_TCPClient == null)
                return;

            try
            {
                m_TCPClient.Close();
                m_TCPClient.Dispose();
                m_TCPClient = null;
            }
            catch
            {
            }

        }

        public bool WriteToTCPPort(byte[] data)
        {
            if (m_TCPClient == null || data == null)
                return false;
            try
            {
                // The data is reported to OnData as written before the send is attempted, so it is
                // reported even if sending fails.
                OnData.Invoke(new ECCardReaderManager.DataEventArgs(data, ECCardReaderManager.DataEventArgs.DataEventTypeEnum.Written));

                if (!m_TCPClient.Connected)
                {
                    // reconnect needed
                    m_TCPClient.Close();
                    m_TCPClient = new TcpClient();
                    // Reconnection here is synchronous and blocks the caller until the connect
                    // finishes or fails.
                    m_TCPClient.Connect(m_IP, m_Port);
                }

                // Sends on the underlying socket directly rather than through the network stream.
                m_TCPClient.Client.Send(data);

                return true;
            }
            catch (Exception e)
            {
                OnLogData.Invoke(new ECCardReaderManager.LogDataEventArgs("ECCardReaderManager.WriteToTCPPort: " + e.Message));
                return false;
            }
        }



        async void CommandQueueLoopTCP()
        {
            while (!m_StopThread)
            {
                try
                {
                    // Available counts bytes already received, so a Read of exactly that many does
                    // not wait for more.
                    if (m_TCPClient.Available > 0)
                    {
                        byte[] readBuffer = new byte[m_TCPClient.Available];
                        m_TCPClient.GetStream().Read(readBuffer, 0, readBuffer.Length);

                        OnData.Invoke(new ECCardReaderManager.DataEventArgs(readBuffer, ECCardReaderManager.DataEventArgs.DataEventTypeEnum.Read));

                        m_ReceivedBytes.AddRange(readBuffer);

                        int bytesProcessed = -1;
                        while (bytesProcessed != 0)
                        {
                            // The parser gets the whole buffer and returns how many leading bytes
                            // it consumed. A return of 0 ends the inner loop and leaves the buffer
                            // for the next read.
                            bytesProcessed = ParseReceivedData(m_ReceivedBytes.ToArray());

                            if (bytesProcessed != 0)
                            {
                                int bytesRemaining = m_ReceivedBytes.Count - bytesProcessed;

                                if (bytesRemaining <= 0)
                                {
                                    m_ReceivedBytes.Clear();
                                    break;
                                }

                                // Example: with 10 bytes buffered and 6 consumed, the last 4 are
                                // copied out, the buffer is refilled with them and the parser runs
                                // again. Consuming 10 or more clears the buffer and stops parsing.
                                byte[] unprocessedBytes = new byte[bytesRemaining];
                                m_ReceivedBytes.CopyTo(bytesProcessed, unprocessedBytes, 0, unprocessedBytes.Length);
                                m_ReceivedBytes.Clear();
                                m_ReceivedBytes.AddRange(unprocessedBytes);
                            }
                        }
                    }

                    // Runs on every pass whether or not data arrived, so the queue is checked
                    // about every 100 ms plus the time the pass takes.
                    CheckCommandQueue();
                }
                catch (Exception e)
                {
                    // Errors are logged and the loop keeps running; the buffer keeps whatever
                    // bytes it held.
                    OnLogData.Invoke(new ECCardReaderManager.LogDataEventArgs("ECCardReaderManager.CommandQueueLoopTCP: " + e.Message));
                }

                await Task.Delay(100);
            }
        }
    }
}
