using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace PCMaster.UDPDriver
{
    /// <summary>
    /// UDP link to the BMS: binds the local address/port, sends every frame to the remote
    /// address/port and raises OnUdpRev for each datagram received.
    /// </summary>
    public class UDPClientTool
    {
        public delegate void ReceivedMessageEvent(MessageType type, string message);

        public event EventHandler<ReceiveDataEventArg> OnUdpRev;
        public event ReceivedMessageEvent ReceivedMessage;

        public string Language = "zh-CN";

        private UdpClient m_udpClient;
        private IPEndPoint m_remoteEndPoint;

        private string Text(string en, string zh)
        {
            return Language == "en-US" ? en : zh;
        }

        /// <summary>
        /// Returns 1 when the local socket is bound and receiving, 0 otherwise.
        /// </summary>
        public int StartListening(string localIp, int localPort, string remoteIp, int remotePort)
        {
            Stop();
            try
            {
                m_remoteEndPoint = new IPEndPoint(IPAddress.Parse(remoteIp), remotePort);
                m_udpClient = new UdpClient(new IPEndPoint(IPAddress.Parse(localIp), localPort));
                ReceiveLoop(m_udpClient);
                ReceivedMessage?.Invoke(MessageType.Info, Text("UDP connected " + localIp + ":" + localPort + " -> " + remoteIp + ":" + remotePort,
                    "UDP已连接 " + localIp + ":" + localPort + " -> " + remoteIp + ":" + remotePort));
                return 1;
            }
            catch (Exception ex)
            {
                Stop();
                ReceivedMessage?.Invoke(MessageType.ConnError, Text("UDP connection failed: ", "UDP连接失败: ") + ex.Message);
                return 0;
            }
        }

        private async void ReceiveLoop(UdpClient client)
        {
            while (client == m_udpClient)
            {
                UdpReceiveResult result;
                try
                {
                    result = await client.ReceiveAsync();
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (SocketException ex)
                {
                    if (client != m_udpClient) return;
                    // An ICMP "port unreachable" from an earlier send surfaces here; keep listening.
                    ReceivedMessage?.Invoke(MessageType.Warning, Text("UDP receive error: ", "UDP接收异常: ") + ex.Message);
                    continue;
                }
                if (client != m_udpClient) return;
                OnUdpRev?.Invoke(this, new ReceiveDataEventArg { Data = result.Buffer, Len = result.Buffer.Length });
            }
        }

        public async Task<bool> SendUdpData(byte[] data)
        {
            UdpClient client = m_udpClient;
            if (client == null || data == null)
                return false;
            try
            {
                await client.SendAsync(data, data.Length, m_remoteEndPoint);
                return true;
            }
            catch (Exception ex)
            {
                ReceivedMessage?.Invoke(MessageType.Error, Text("UDP send error: ", "UDP发送异常: ") + ex.Message);
                return false;
            }
        }

        public void Stop()
        {
            UdpClient client = m_udpClient;
            m_udpClient = null;
            client?.Close();
        }
    }
}
