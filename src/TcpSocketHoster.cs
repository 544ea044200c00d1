/*
 * Holds network helpers, parameter records and lookup tables. TCPSocket.TCP_connection turns an
 * address string into an endpoint on port 502 and hands it to its static ConnectToserver.
 * ConnectToserver starts a non-blocking connect and, when that reports would-block, waits on Poll
 * for the socket to become writable before switching it back to blocking; other failures throw.
 * TCP_connection turns any throw into a false result and a cleared bConnected flag. The three
 * LANNOTRA classes map a byte code to display text and answer "N/A" for any code they lack.
 * PublicFun pairs a byte-to-short converter with per-code coefficient arrays.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace iSN71xMRTUUtility
{
    public class TcpSocketHoster
    {
        public byte[] tcpBuffer;

        private int tcpPort;

        /// <summary>
        /// Static, so one flag is shared by every TcpSocketHoster instance and is read through the
        /// class itself.
        /// </summary>
        public static bool IsIPConflict;

        /// <summary>
        /// Opens a TCP connection to endPoint, waiting at most timeoutMs for a connect that cannot
        /// finish at once, and returns the socket or throws. Each failure path closes the socket
        /// before throwing. Its receive timeout is 1000 ms, ten times the value
        /// TCPSocket.ConnectToserver sets.
        /// </summary>
        private static Socket ConnectToserver(IPEndPoint endPoint, int timeoutMs)
        {
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Blocking Receive calls on the returned socket give up after 1000 ms with a
            // SocketException instead of waiting indefinitely.
            socket.ReceiveTimeout = 1000;  
            try
            {
                // Non-blocking mode makes Connect return control at once, so the wait is bounded
                // by the Poll below rather than by the system's own connect timeout.
                socket.Blocking = false;
                socket.Connect(endPoint);
            }
            catch (SocketException e)
            {
                if (e.ErrorCode != 10035)//if the error is not the operate will happen in non-blocking mode then throw the exception
                {
                    socket.Close();
                    throw;
                }
                // Poll takes microseconds, so 5000 ms becomes 5,000,000; the int product overflows
                // once timeoutMs passes 2,147,483.
                var microSecTimeout = timeoutMs * 1000;
                // SelectWrite turns true once the pending connect completes; false means the wait
                // ran out, so the socket is closed and a plain Exception replaces the
                // SocketException.
                if (!socket.Poll(microSecTimeout, SelectMode.SelectWrite))
                {
                    socket.Close();
                    throw new Exception("Fail to connect with the module.");
                }

                // Set the mode of the socket back to blocking (synchronous)
                socket.Blocking = true;
            }
            return socket;

        }

        /// <summary>
        /// Three eight-byte frames that share their last seven bytes and differ only in the first.
        /// </summary>
        private byte[] GET_CONFIGURE = {0x32, 0x03, 0x20, 0x64, 0x24, 0x01, 0x30, 0x64 };
        private byte[] SET_CONFIGURE = {0x33, 0x03, 0x20, 0x64, 0x24, 0x01, 0x30, 0x64 };
        private byte[] REBOOT = { 0x99, 0x03, 0x20, 0x64, 0x24, 0x01, 0x30, 0x64 };

        /// <summary>
        /// Only records the port; no socket or buffer is created here.
        /// </summary>
        public TcpSocketHoster(int port)
        {
            tcpPort = port;
        }

    }
    /// <summary>
    /// Plain holder: the constructor stores the port and nothing else.
    /// </summary>
    public class TUdpSocketHoster
    {
        private int udpPort;

        public TUdpSocketHoster(int port)
        {
            udpPort = port;
        }
    }
    /// <summary>
    /// Stores the caller's array reference rather than a copy, so later changes to that array show
    /// through; all three fields are private with no accessors.
    /// </summary>
    public class UDPPacketBuffer
    {
        private byte[] udpData;
        private string udpIP;
        private int udpPort;

        public UDPPacketBuffer(byte[] data, string ip, int port)
        {
            udpData = data;
            udpIP = ip;
            udpPort = port;
        }
    }
    /// <summary>
    /// Serial-port settings record; Baudrate and DataFormat are allocated per instance at fixed
    /// lengths 5 and 6, so code filling them must stay within those bounds.
    /// </summary>
    public class COMPar
    {
        public byte ComPort;
        public string strComPort;
        public uint Timeout;
        public bool ComEnable;
        public bool ComConfig;

        public byte[] Baudrate = new byte[5];
        public byte[] DataFormat = new byte[6];
    }
    /// <summary>
    /// Per-device settings record with no logic; every field starts at its default of null, 0 or
    /// 0.0.
    /// </summary>
    public class DevicePar
    {
        public string ModuleName;
        public byte ComPort;
        public uint Timeout;

        public byte Address;
        public uint Baudrate;

        public byte DataFormat;

        public double  FWVer;
    }
    /// <summary>
    /// Holds one TCP link's endpoint, socket, buffers and state flags, all starting null or false
    /// until assigned.
    /// </summary>
    public class TCPSocket
    {
        public System.Net.IPEndPoint TcpEndPoint = null;
        public System.Net.Sockets.Socket TcpSocket = null;
        public Byte[] SendBufer = null;
        public Byte[] ReceiveBufer = null;
        public bool bConnected = false;
        public bool DirectConfig = false;

        /// <summary>
        /// Connects to IPAddr on port 502, allowing the connect 5000 ms. A malformed or null
        /// address throws from IPAddress.Parse before the try block, so the caller gets that
        /// exception instead of false. An IPv6 literal parses but cannot connect through the IPv4
        /// socket ConnectToserver creates, so it ends as false. After a failed connect, TcpSocket
        /// keeps whatever it held before.
        /// </summary>
        public bool TCP_connection(string IPAddr)
        {
            TcpEndPoint = new IPEndPoint(IPAddress.Parse(IPAddr), 502);
            try
            {
                TcpSocket = ConnectToserver(TcpEndPoint, 5000);      // Tune this value if unable to connect to server
                bConnected = true;
                return true;
            }
            catch
            {
                // Every exception from ConnectToserver lands here, its own timeout Exception
                // included, so the caller learns only that the connect failed.
                bConnected = false;

                return false;
            }
        }
     

        /// <summary>
        /// Runs the same connect sequence as TcpSocketHoster's private version, but it is public,
        /// sets a 100 ms receive timeout and adds a Connected check after Poll.
        /// </summary>
        public static Socket ConnectToserver(IPEndPoint endPoint, int timeoutMs)
        {
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Blocking Receive calls on the returned socket fail after 100 ms, so a reply slower
            // than that surfaces as a SocketException.
            socket.ReceiveTimeout = 100;
            try
            {
                socket.Blocking = false;
                socket.Connect(endPoint);
            }
            catch (SocketException e)
            {
                if (e.ErrorCode != 10035)//if the error is not the operate will happen in non-blocking mode then throw the exception
                {
                    socket.Close();
                    throw;
                }
                // Converts milliseconds to the microseconds Poll expects; TCP_connection's 5000
                // becomes 5,000,000.
                var microSecTimeout = timeoutMs * 1000;
                // A refused connect also polls writable under Mono, so Connected tells it apart.
                if (!socket.Poll(microSecTimeout, SelectMode.SelectWrite) || !socket.Connected)
                {
                    // Both a timed-out wait and a refused connect reach this point and close the
                    // socket before throwing.
                    socket.Close();
                    throw new Exception("Fail to connect with the module.");
                }

                // Set the mode of the socket back to blocking (synchronous)
                socket.Blocking = true;
            }
            // Reached both after an immediate connect and after a successful wait.
            return socket;

        }
    }

    /// <summary>
    /// Static readonly version parts, read through the class without an instance; they currently
    /// read 1, 0, 0, 3, 1.
    /// </summary>
    public class UtInfo
    {
        public static readonly byte MajorVersion = 1;
        public static readonly byte MinorVersion = 0;
        public static readonly byte FirstRevision = 0;
        public static readonly byte SecondRevision = 3;
        public static readonly byte BuildVersion = 1;
    }

    /// <summary>
    /// Builds its code-to-text table once per instance in the constructor. The keys are not
    /// contiguous: 29 to 31, 54 to 79, 87 to 127 and anything above 131 have no entry.
    /// </summary>
    public class LANNOTRA_TypeCodeString
    {
        private System.Collections.Generic.Dictionary<byte, string> TypeCodeTable;

        public LANNOTRA_TypeCodeString()
        {
            TypeCodeTable = new System.Collections.Generic.Dictionary<byte, string>();
            TypeCodeTable.Add(0, "-15 ~ +15 mV");
            TypeCodeTable.Add(1, "-50 ~ +50 mV");
            TypeCodeTable.Add(2, "-100 ~ +100 mV");
            TypeCodeTable.Add(3, "-500 ~ +500 mV");
            TypeCodeTable.Add(4, "-1 ~ +1 V");
            TypeCodeTable.Add(5, "-2.5 ~ +2.5 V");
            TypeCodeTable.Add(6, "-20 ~ +20 mA");
            TypeCodeTable.Add(7, "+4 ~ +20 mA");
            TypeCodeTable.Add(8, "-10 ~ +10 V");
            TypeCodeTable.Add(9, "-5 ~ +5 V");
            TypeCodeTable.Add(10, "-1 ~ +1 V");
            TypeCodeTable.Add(11, "-500 ~ +500 mV");
            TypeCodeTable.Add(12, "-150 ~ +150 mV");
            TypeCodeTable.Add(13, "-20 ~ +20 mA");
            TypeCodeTable.Add(14, "J-Type -210 ~ +1200 °C");
            TypeCodeTable.Add(15, "K-Type -270 ~ +1372 °C");
            TypeCodeTable.Add(16, "T-Type -270 ~ +400 °C");
            TypeCodeTable.Add(17, "E-Type -270 ~ +1000 °C");
            TypeCodeTable.Add(18, "R-Type -50 ~ +1765 °C");
            TypeCodeTable.Add(19, "S-Type -50 ~ +1765 °C");
            TypeCodeTable.Add(20, "B-Type 0 ~ +1820 °C");
            TypeCodeTable.Add(21, "N-Type -270 ~ +1300 °C");
            TypeCodeTable.Add(22, "C-Type 0 ~ +2320 °C");
            TypeCodeTable.Add(23, "L-Type -200 ~ +800 °C");
            TypeCodeTable.Add(24, "M-Type -200 ~ +100 °C");
            TypeCodeTable.Add(25, "L-Type (DIN43710) -200 ~ +900 °C");
            TypeCodeTable.Add(26, "0 ~ +20 mA");
            TypeCodeTable.Add(27, "-150 ~ +150 V");
            TypeCodeTable.Add(28, "-50 ~ +50 V");
            TypeCodeTable.Add(32, "PT100 (.00385), -100 ~ +100 °C");
            TypeCodeTable.Add(33, "PT100 (.00385),    0 ~ +100 °C");
            TypeCodeTable.Add(34, "PT100 (.00385),    0 ~ +200 °C");
            TypeCodeTable.Add(35, "PT100 (.00385),    0 ~ +600 °C");
            TypeCodeTable.Add(36, "PT100 (.00392), -100 ~ +100 °C");
            TypeCodeTable.Add(37, "PT100 (.00392),    0 ~ +100 °C");
            TypeCodeTable.Add(38, "PT100 (.00392),    0 ~ +200 °C");
            TypeCodeTable.Add(39, "PT100 (.00392),    0 ~ +600 °C");
            TypeCodeTable.Add(40, "Ni120         ,  -80 ~ +100 °C");
            TypeCodeTable.Add(41, "Ni120         ,    0 ~ +100 °C");
            TypeCodeTable.Add(42, "PT1000 (.00385),-200 ~ +600 °C");
            TypeCodeTable.Add(43, "Cu100 (.00421),  -20 ~ +150 °C");
            TypeCodeTable.Add(44, "Cu100 (.00427),    0 ~ +200 °C");
            TypeCodeTable.Add(45, "Cu1000 (.00421), -20 ~ +150 °C");
            TypeCodeTable.Add(46, "PT100 (.00385), -200 ~ +200 °C");
            TypeCodeTable.Add(47, "PT100 (.00392), -200 ~ +200 °C");
            TypeCodeTable.Add(48, "0 ~ +20 mA");
            TypeCodeTable.Add(49, "+4 ~ +20 mA");
            TypeCodeTable.Add(50, "0 ~ +10 V");
            TypeCodeTable.Add(51, "-10 ~ +10 V");
            TypeCodeTable.Add(52, "0 ~ +5 V");
            TypeCodeTable.Add(53, "-5 ~ +5 V");
            TypeCodeTable.Add(80, "Up");
            TypeCodeTable.Add(81, "Frequency");
            TypeCodeTable.Add(82, "Counter with battery backup");
            TypeCodeTable.Add(83, "Encoder");
            TypeCodeTable.Add(84, "Up/down");
            TypeCodeTable.Add(85, "Pulse/direction");
            TypeCodeTable.Add(86, "AB phase");

            TypeCodeTable.Add(128, "PT100 (.00385), -200 ~ +600 °C");
            TypeCodeTable.Add(129, "PT100 (.00392), -200 ~ +600 °C");
            TypeCodeTable.Add(130, "Cu50  (.00392),  -50 ~ +150 °C");
            TypeCodeTable.Add(131, "Ni100         ,  -60 ~ +180 °C");
        }

        /// <summary>
        /// Checks ContainsKey before reading, so an unknown code returns "N/A" rather than throwing
        /// KeyNotFoundException; for example, this[30] gives "N/A" while this[32] gives the first
        /// PT100 entry.
        /// </summary>
        public string this[byte byTypeCodeIdx]
        {
            get
            {
                if (TypeCodeTable.ContainsKey(byTypeCodeIdx))
                {
                    return TypeCodeTable[byTypeCodeIdx];
                }
                else
                {
                    return "N/A";
                }
            }
        }
    }

    /// <summary>
    /// Maps codes 0 to 15 to voltage slew-rate labels; from code 1 each step doubles the rate, from
    /// 0.0625 V/Sec at 1 to 1024 V/Sec at 15.
    /// </summary>
    public class LANNOTRA_SlewRateVString
    {

        private System.Collections.Generic.Dictionary<byte, string> SlewRateTable_V;

        public LANNOTRA_SlewRateVString()
        {
            SlewRateTable_V = new System.Collections.Generic.Dictionary<byte, string>();

            SlewRateTable_V.Add(0, "Immediate Change");
            SlewRateTable_V.Add(1, "0.0625 V/Sec");
            SlewRateTable_V.Add(2, "0.125 V/Sec");
            SlewRateTable_V.Add(3, "0.25 V/Sec");
            SlewRateTable_V.Add(4, "0.5 V/Sec");
            SlewRateTable_V.Add(5, "1.0 V/Sec");
            SlewRateTable_V.Add(6, "2.0 V/Sec");
            SlewRateTable_V.Add(7, "4.0 V/Sec");
            SlewRateTable_V.Add(8, "8.0 V/Sec");
            SlewRateTable_V.Add(9, "16 V/Sec");
            SlewRateTable_V.Add(10, "32 V/Sec");
            SlewRateTable_V.Add(11, "64 V/Sec");
            SlewRateTable_V.Add(12, "128 V/Sec");
            SlewRateTable_V.Add(13, "256 V/Sec");
            SlewRateTable_V.Add(14, "512 V/Sec");
            SlewRateTable_V.Add(15, "1024 V/Sec");
        }

        /// <summary>
        /// Codes 16 to 255 fall outside the table and return "N/A".
        /// </summary>
        public string this[byte SlewRateIdx]
        {
            get
            {
                if (SlewRateTable_V.ContainsKey(SlewRateIdx))
                {
                    return SlewRateTable_V[SlewRateIdx];
                }
                else
                {
                    return "N/A";
                }
            }
        }
    }

    /// <summary>
    /// Current counterpart of the voltage table: same codes 0 to 15, with rates starting at 0.125
    /// mA/Sec and doubling up to 2048 mA/Sec.
    /// </summary>
    public class LANNOTRA_SlewRateIString
    {

        private System.Collections.Generic.Dictionary<byte, string> SlewRateTable_I;

        public LANNOTRA_SlewRateIString()
        {
            SlewRateTable_I = new System.Collections.Generic.Dictionary<byte, string>();

            SlewRateTable_I.Add(0, "Immediate Change");
            SlewRateTable_I.Add(1, "0.125 mA/Sec");
            SlewRateTable_I.Add(2, "0.25 mA/Sec");
            SlewRateTable_I.Add(3, "0.5 mA/Sec");
            SlewRateTable_I.Add(4, "1.0 mA/Sec");
            SlewRateTable_I.Add(5, "2.0 mA/Sec");
            SlewRateTable_I.Add(6, "4.0 mA/Sec");
            SlewRateTable_I.Add(7, "8.0 mA/Sec");
            SlewRateTable_I.Add(8, "16 mA/Sec");
            SlewRateTable_I.Add(9, "32 mA/Sec");
            SlewRateTable_I.Add(10, "64 mA/Sec");
            SlewRateTable_I.Add(11, "128 mA/Sec");
            SlewRateTable_I.Add(12, "256 mA/Sec");
            SlewRateTable_I.Add(13, "512 mA/Sec");
            SlewRateTable_I.Add(14, "1024 mA/Sec");
            SlewRateTable_I.Add(15, "2048 mA/Sec");
        }

        /// <summary>
        /// Any code above 15 returns "N/A".
        /// </summary>
        public string this[byte SlewRateIdx]
        {
            get
            {
                if (SlewRateTable_I.ContainsKey(SlewRateIdx))
                {
                    return SlewRateTable_I[SlewRateIdx];
                }
                else
                {
                    return "N/A";
                }
            }
        }
    }

    /// <summary>
    /// The coefficient arrays are instance fields with initializers, so each PublicFun gets its own
    /// modifiable copy of them.
    /// </summary>
    public class PublicFun
    {
        /// <summary>
        /// Public byte flag that starts at 0; no member of this class reads or writes it.
        /// </summary>
        public byte IsNetInterfaceNG;
        /// <summary>
        /// byte to -> short.
        /// </summary>
        /// <return> short.</return>
        public short BAToInt16(byte[] bytes, int index)
        {
            // Reads bytes[index] and bytes[index + 1] in the machine's byte order, which is
            // little-endian on x86 and x64 Windows, so { 0x34, 0x12 } at index 0 gives 0x1234, or
            // 4660. An index on the last byte throws ArgumentException, and one outside the array
            // throws ArgumentOutOfRangeException.
            return System.BitConverter.ToInt16(bytes, index);
        }

        /// <summary>
        /// Positions 0 to 28 follow the type codes of LANNOTRA_TypeCodeString, as the inline labels
        /// show, and the entries for codes 23, 24, 25, 27 and 28 are 0. Codes 32 and above have no
        /// entry here, and indexing past 28 throws IndexOutOfRangeException.
        /// </summary>
        public double[] ADC_ENG_FORMAT_COEF = {
            0.0045777764, /*-15 ~ +15 mV*/
            0.0152592547, /*- 50-+50 mV*/
            0.0305185094, /*-100 ~ +100 mV*/
            0.1525925473, /*-500 ~ +500 mV*/
            0.0003051850, /*-  1 ~  +1 V*/
            0.0007629627, /*-  2.5 ~  +2.5 V*/
            0.0061037018, /*-0020 ~  20 mA*/
            0.0024414435, /*+4 ~ +20 mA*/
            0.0030518509, /*-10 ~ +10 V*/
            0.0015259254, /*-5 ~ +5 V*/
            0.0003051850, /*-1 ~ +1 V*/
            0.1525925, /* -500 ~ +500 mV*/
            0.0457777, /*-150 ~ +150 mV*/
            0.0061037018, /*-20 ~  20 mA*/
            0.3662221137, /*J-Type -210 ~ +1200 	°C*/
            0.41871395, /*K-Type -270 ~ +1372 	°C*/
            0.1220740379, /*T-Type -270 ~ +400 	°C*/
            0.3051850947, /*E-Type -270 ~ +1000 	°C*/
            0.5386516922, /*R-Type -50 ~ +1765 	°C*/
            0.5386516922, /*S-Type -50 ~ +1765 	°C*/
            0.5554368724, /*B-Type   0 ~ +1820 	°C*/
            0.3967406231, /*N-Type -270 ~ +1300	°C*/
            0.7080294198, /*C-Type   0 ~ +2320 	°C*/
            0,            /*L-Type -200 ~ +800 	°C*/
            0,            /*M-Type -200 ~ +100 	°C*/
            0,            /*L-Type (DIN43710) -200 ~ +900 °C*/
            0.0030518509, /*0-20mA*/
            0,
            0

        };
        /// <summary>
        /// Twenty unlabeled entries at indexes 0 to 19, the last two equal to the R-Type and S-Type
        /// values in ADC_ENG_FORMAT_COEF; index 20 and above throws IndexOutOfRangeException.
        /// </summary>
        public double[] RTD_ENG_FORMAT_COEF ={
            0.0030518043,
            0.0030518509,
            0.0061037018,
            0.0183111056,
            0.0030518043,
            0.0030518509,
            0.0061037018,
            0.0183111056,
            0.0030518302,
            0.0030518509,
            0.0183112453,
            0.0045777682,
            0.0061037018,
            0.0045777682,
            0.0061036087,
            0.0061036087,
            0.0183112453,
            0.0183112453,
            0.5386516922,
            0.5386516922,
        };
    }
}
