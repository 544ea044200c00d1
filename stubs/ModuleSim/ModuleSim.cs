// Stand-in for the vibration-sensor modules on an RS-485 line, which are devices and are not
// rebuilt. It plays the line where the UART_NET stand-in looks for a COM port: a TCP listener on
// 127.0.0.1 at port 5000 + n for COM n, taking one connection after another. It answers Modbus RTU
// functions 03, 04 and 16 addressed to one of its modules, with the program's own CRC, and stays
// silent for any other address, as a bus does.
// Usage: ModuleSim.exe 5001 1:713:2.00 2:711:1.20 (TCP port, then address:product code:firmware).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using iSN71xMRTUUtility;

namespace ModuleSim
{
    /// <summary>
    /// One module: product code 711, 713, 701 (701X) or 702 (701X-mA), with its input and holding
    /// registers laid out as the program reads them.
    /// </summary>
    public class Module
    {
        public readonly byte Address;
        public readonly ushort[] Input = new ushort[440];
        public readonly ushort[] Holding = new ushort[64];
        private readonly bool NewLayout;
        private readonly int[] Polls = new int[3];

        public Module(byte address, int productCode, double firmware)
        {
            Address = address;
            NewLayout = firmware >= 2 || productCode == 701 || productCode == 702;
            Input[1] = (ushort)Math.Round(firmware * 100);
            Input[2] = (ushort)productCode;
            for (int axis = 0; axis < 3; axis++)
            {
                Measure(axis);
                // Peaks at fixed frequencies: the new layout holds 20 for each of acceleration,
                // velocity and displacement, in tenths of a hertz; the old one 10, in hertz.
                for (int type = 0; NewLayout && type < 3; type++)
                {
                    for (int peak = 0; peak < 20; peak++)
                    {
                        Input[30 + 140 * axis + 40 * type + peak] = (ushort)((peak + 1) * 125 + 10 * axis);
                        Input[50 + 140 * axis + 40 * type + peak] = (ushort)((20 - peak) * 10 * (type + 1) + axis);
                    }
                }
                for (int peak = 0; !NewLayout && peak < 10; peak++)
                {
                    Input[16 + 30 * axis + peak] = (ushort)((peak + 1) * 25 + axis);
                    Input[26 + 30 * axis + peak] = (ushort)((10 - peak) * 40 + axis);
                }
            }
            Holding[2] = address;
            Holding[4] = (ushort)(NewLayout ? 0 : 1);
            Holding[7] = 32;
            Holding[8] = 10;
            Holding[9] = (ushort)(productCode == 701 || productCode == 702 ? 1000 : 1);
            Holding[10] = 100;
            Holding[17] = 1000;
            Holding[27] = 3;
            Holding[29] = Holding[31] = Holding[33] = 1000;
        }

        /// <summary>
        /// Takes a new measurement of an axis, so values change from one poll to the next, and
        /// raises its alarm when the monitored value (type and threshold in holding registers
        /// 28 + 2 * axis and 29 + 2 * axis) is above the threshold.
        /// </summary>
        private void Measure(int axis)
        {
            int rms = 100 + 50 * axis + (Polls[axis]++ * 7) % 20;
            int[] values = { rms, rms * 3 / 2, rms * 3, 15, rms / 2 + axis, rms / 4 + 1 };
            if (!NewLayout)
            {
                Array.Copy(Array.ConvertAll(values, v => (ushort)v), 0, Input, 11 + 30 * axis, 5);
                return;
            }
            int b = 20 + 140 * axis;
            Array.Copy(Array.ConvertAll(values, v => (ushort)v), 0, Input, b + 2, 6);
            // Monitor types 1-5: acceleration RMS, MAX, P-P, velocity RMS, displacement P-P.
            int type = Holding[28 + 2 * axis];
            int value = type >= 1 && type <= 5 ? values[new[] { 0, 0, 1, 2, 4, 5 }[type]] : 0;
            if (type >= 1 && type <= 5 && value > Holding[29 + 2 * axis])
            {
                Input[b] = 1;
                Input[b + 1] = (ushort)Math.Max(Input[b + 1], value);
            }
        }

        /// <summary>
        /// Answers one request addressed to this module; null for a function it doesn't serve.
        /// </summary>
        public byte[] Answer(byte[] request)
        {
            int start = (request[2] << 8) + request[3];
            int count = (request[4] << 8) + request[5];
            if (request[1] == 0x10)
            {
                for (int i = 0; i < count; i++)
                {
                    Holding[start + i] = (ushort)((request[7 + 2 * i] << 8) + request[8 + 2 * i]);
                }
                if (start <= 26 && start + count > 26 && Holding[26] == 1)
                {
                    for (int axis = 0; axis < 3; axis++)
                    {
                        Input[20 + 140 * axis] = Input[21 + 140 * axis] = 0;
                    }
                }
                return new byte[] { Address, 0x10, request[2], request[3], request[4], request[5] };
            }
            ushort[] registers = request[1] == 0x03 ? Holding : request[1] == 0x04 ? Input : null;
            if (registers == null)
            {
                return null;
            }
            if (registers == Input)
            {
                for (int axis = 0; axis < 3; axis++)
                {
                    if (start == (NewLayout ? 20 + 140 * axis : 11 + 30 * axis))
                    {
                        Measure(axis);
                    }
                }
            }
            byte[] reply = new byte[3 + 2 * count];
            reply[0] = Address;
            reply[1] = request[1];
            reply[2] = (byte)(2 * count);
            for (int i = 0; i < count; i++)
            {
                reply[3 + 2 * i] = (byte)(registers[start + i] >> 8);
                reply[4 + 2 * i] = (byte)registers[start + i];
            }
            return reply;
        }
    }

    /// <summary>
    /// The line: listens where the UART_NET stand-in connects and hands each request to the
    /// module it is addressed to.
    /// </summary>
    public class Bus
    {
        public readonly List<Module> Modules = new List<Module>();
        private readonly TcpListener Listener;
        private readonly Crc16 Crc = new Crc16();
        private Thread Worker;
        private volatile bool Running;

        public Bus(int tcpPort, params Module[] modules)
        {
            Listener = new TcpListener(IPAddress.Loopback, tcpPort);
            Modules.AddRange(modules);
        }

        public void Start()
        {
            Listener.Start();
            Running = true;
            Worker = new Thread(Serve) { IsBackground = true };
            Worker.Start();
        }

        public void Stop()
        {
            Running = false;
            Listener.Stop();
            Worker.Join();
        }

        private void Serve()
        {
            while (Running)
            {
                TcpClient client;
                try
                {
                    client = Listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                using (client)
                {
                    try
                    {
                        // The program opens and closes the port often: a connection is served
                        // until it closes, or until the next one is waiting.
                        while (Running)
                        {
                            if (!client.Client.Poll(100000, SelectMode.SelectRead))
                            {
                                if (Listener.Pending())
                                {
                                    break;
                                }
                                continue;
                            }
                            byte[] request = ReadRequest(client.GetStream());
                            if (request == null)
                            {
                                break;
                            }
                            Handle(client.GetStream(), request);
                        }
                    }
                    catch (Exception e) when (e is SocketException || e is System.IO.IOException || e is ObjectDisposedException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Reads one request; its length follows from the function code and, for function 16, the
        /// byte count. Null when the connection closed.
        /// </summary>
        private static byte[] ReadRequest(NetworkStream stream)
        {
            byte[] head = ReadExactly(stream, 7);
            if (head == null)
            {
                return null;
            }
            int rest = head[1] == 0x10 ? head[6] + 2 : 1;
            byte[] tail = ReadExactly(stream, rest);
            if (tail == null)
            {
                return null;
            }
            byte[] request = new byte[7 + rest];
            head.CopyTo(request, 0);
            tail.CopyTo(request, 7);
            return request;
        }

        private static byte[] ReadExactly(NetworkStream stream, int length)
        {
            byte[] buffer = new byte[length];
            for (int read = 0; read < length;)
            {
                int count = stream.Read(buffer, read, length - read);
                if (count == 0)
                {
                    return null;
                }
                read += count;
            }
            return buffer;
        }

        private void Handle(NetworkStream stream, byte[] request)
        {
            ushort crc = Crc.Start(request, 0, request.Length - 2);
            if (request[request.Length - 2] != (byte)crc || request[request.Length - 1] != (byte)(crc >> 8))
            {
                return;
            }
            Module module = Modules.Find(m => m.Address == request[0]);
            byte[] reply = module == null ? null : module.Answer(request);
            if (reply == null)
            {
                return;
            }
            byte[] frame = new byte[reply.Length + 2];
            reply.CopyTo(frame, 0);
            crc = Crc.Start(reply, 0, reply.Length);
            frame[reply.Length] = (byte)crc;
            frame[reply.Length + 1] = (byte)(crc >> 8);
            stream.Write(frame, 0, frame.Length);
        }

        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: ModuleSim.exe <tcp port, 5000 + COM number> <address:product code:firmware> ...");
                return;
            }
            Bus bus = new Bus(int.Parse(args[0]));
            for (int i = 1; i < args.Length; i++)
            {
                string[] parts = args[i].Split(':');
                bus.Modules.Add(new Module(byte.Parse(parts[0]), int.Parse(parts[1]), double.Parse(parts[2], CultureInfo.InvariantCulture)));
            }
            bus.Start();
            Console.WriteLine("Listening on 127.0.0.1:" + args[0] + " (COM" + (int.Parse(args[0]) - 5000) + ") with " + (args.Length - 1) + " module(s).");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
