// Stand-in for the serial-port DLL (UART_NET.UART), which can't be had here. A COM port is
// reached the way a serial device server offers one: a raw TCP stream. COM n is TCP port 5000 + n
// on the host named by the environment variable UART_HOST (127.0.0.1 when it is unset). A TCP
// stream has no line settings, so baud rate, data bits, parity and stop bits are accepted and
// not used.
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace UART_NET
{
    public static class UART
    {
        private const int BASE_PORT = 5000;
        private const int CONNECT_TIMEOUT_MS = 1000;

        private static readonly Dictionary<byte, TcpClient> Ports = new Dictionary<byte, TcpClient>();

        /// <summary>
        /// 0 while the port is closed, 1 while it is open.
        /// </summary>
        public static ushort Get_Com_Status(byte port)
        {
            return (ushort)(Ports.ContainsKey(port) ? 1 : 0);
        }

        /// <summary>
        /// 0 when opened, 1 when nothing answers on the port's TCP port.
        /// </summary>
        public static ushort Open_Com(byte port, uint baudrate, byte dataBit, byte parity, byte stopBit)
        {
            string host = Environment.GetEnvironmentVariable("UART_HOST");
            TcpClient client = new TcpClient();
            try
            {
                IAsyncResult connecting = client.BeginConnect(string.IsNullOrEmpty(host) ? "127.0.0.1" : host, BASE_PORT + port, null, null);
                if (!connecting.AsyncWaitHandle.WaitOne(CONNECT_TIMEOUT_MS))
                {
                    client.Close();
                    return 1;
                }
                client.EndConnect(connecting);
            }
            catch (SocketException)
            {
                client.Close();
                return 1;
            }
            client.NoDelay = true;
            Ports[port] = client;
            return 0;
        }

        /// <summary>
        /// Keeps the open link: a TCP stream has no line settings to change.
        /// </summary>
        public static ushort Change_Config(byte port, uint baudrate, byte dataBit, byte parity, byte stopBit)
        {
            return 0;
        }

        /// <summary>
        /// Returns the number of bytes sent, 0 on failure.
        /// </summary>
        public static ushort Send_Binary(byte port, byte[] buffer, short length)
        {
            TcpClient client;
            if (!Ports.TryGetValue(port, out client))
            {
                return 0;
            }
            try
            {
                client.GetStream().Write(buffer, 0, length);
                return (ushort)length;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns 0 when exactly length bytes arrived within timeoutMs, with the count in
        /// received; 1 when the port is closed, 2 when the time ran out first.
        /// </summary>
        public static ushort Receive_Binary(byte port, byte[] buffer, ushort timeoutMs, ushort length, ref ushort received)
        {
            received = 0;
            TcpClient client;
            if (!Ports.TryGetValue(port, out client))
            {
                return 1;
            }
            DateTime deadline = DateTime.Now.AddMilliseconds(timeoutMs);
            try
            {
                while (received < length)
                {
                    int left = (int)(deadline - DateTime.Now).TotalMilliseconds;
                    if (left <= 0 || !client.Client.Poll(left * 1000, SelectMode.SelectRead))
                    {
                        return 2;
                    }
                    int count = client.GetStream().Read(buffer, received, length - received);
                    if (count == 0)
                    {
                        return 2;
                    }
                    received += (ushort)count;
                }
            }
            catch (Exception)
            {
                return 2;
            }
            return 0;
        }

        public static ushort Close_Com(byte port)
        {
            TcpClient client;
            if (Ports.TryGetValue(port, out client))
            {
                client.Close();
                Ports.Remove(port);
            }
            return 0;
        }
    }
}
