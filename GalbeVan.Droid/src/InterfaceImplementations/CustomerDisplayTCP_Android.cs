/*
 * Sends bytes to a customer display, either over TCP or, when the address is "LOCAL", to a
 * secondary screen on the device. InitConnection only stores the address, port and connection-lost
 * callback and creates an unconnected TcpClient. The socket is opened by the first WriteToTCPPort,
 * which reconnects whenever the client reports it is not connected. CloseConnection disposes and
 * clears the client, after which writes return false until InitConnection runs again.
 */
using GalbeVan.CashEquipment.ECCardReader;
using GalbeVan.Droid.CustomerDisplay;
using GalbeVan.Interfaces;
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.CustomerDisplayTCP_Android))]

namespace GalbeVan.Droid.InterfaceImplementations
{
    public class CustomerDisplayTCP_Android : ICustomerDisplayTCP
    {
        TcpClient m_TCPClient;
        string m_IP;
        int m_Port;

        ConnectionLostFunction _ConnectionLostFunction;


        public bool InitConnection(string ip, int port, ConnectionLostFunction connectionLost)
        {
            try
            {
                m_IP = ip;
                m_Port = port;
                _ConnectionLostFunction = connectionLost;

                if (m_TCPClient == null)
                {
                    m_TCPClient = new TcpClient();
                }

                return true;
            }
            catch (Exception e)
            {
                var message = e.Message;
                return false;
            }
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

        public async Task<bool> WriteToTCPPort(byte[] data)
        {
            if (m_TCPClient == null || data == null)
                return false;

            // The local route decodes the bytes as UTF-8 and passes them on as text, skipping the
            // socket. It still reports true when no SecondaryDisplay instance exists.
            if (m_IP == "LOCAL")
            {
                var dataString = Encoding.UTF8.GetString(data);
                var sd = SecondaryDisplay.GetInstance();
                if (sd != null)
                    sd.SetDisplayData(dataString);
                return true;
            }

            try
            {
                if (!m_TCPClient.Connected)
                {
                    // The callback also fires on the first write after InitConnection, since a
                    // fresh TcpClient is not connected.
                    _ConnectionLostFunction?.Invoke();
                    // reconnect needed
                    m_TCPClient.Close();
                    m_TCPClient = new TcpClient();
                    await m_TCPClient.ConnectAsync(m_IP, m_Port);
                }

                await m_TCPClient.GetStream().WriteAsync(data, 0, data.Length);

                return true;
            }
            catch (Exception e)
            {
                // Connection and write errors are swallowed and surface only as false.
                var message = e.Message;
                return false;
            }
        }

    }
}
