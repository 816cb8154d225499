/*
 * Starts one emulated device process for the whole "Device" test collection and drives it through
 * the program's own command path. The fixture writes a seed file and launches Device.exe under
 * mono with the port, the seed path and the COM path. It collects every printed line in Log and
 * waits until the TCP port accepts connections. Each test opens a session with Connect, then sends
 * one command per Send call: Trade.Encoder builds the frame, ToSocket.csjSendTrans sends it, and
 * Trade.Decoder turns the answer into hex. Seed lines begin with the terminal number they belong
 * to, so each test seeds and reads only its own terminal.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using gFunction;
using MyTrans2013;
using Xunit;

namespace IxroTia.Tests
{
    /// <summary>Starts the device stand-in (stubs/device, copied beside the tests) on 127.0.0.1:20001
    /// once for every test class in the "Device" collection (it also holds TCP 1001 and UDP 65535),
    /// with a serial port COM3 where the program looks for ports: the test host's working directory.</summary>
    public class DeviceFixture : IDisposable
    {
        /// <summary>
        /// TCP port passed to the device process; Connect and the door-form tests connect to it.
        /// </summary>
        public const int Port = 20001;
        /// <summary>
        /// The fixture creates no file here itself; the path only goes to the device as --com, and
        /// Dispose deletes whatever file ends up at it.
        /// </summary>
        static readonly string Com = Path.Combine(Environment.CurrentDirectory, "COM3");
        /// <summary>
        /// Static, so that Type can reach the one process the collection shares.
        /// </summary>
        static Process device;

        /// <summary>A line typed on the stand-in's console while it runs, e.g. a new swipe record.</summary>
        internal static void Type(string line) { device.StandardInput.WriteLine(line); }

        /// <summary>What the stand-in printed, a line per command it answered, e.g. "[21001] 01 00030A00533031 -> 0533".</summary>
        internal static readonly System.Collections.Concurrent.ConcurrentQueue<string> Log = new System.Collections.Concurrent.ConcurrentQueue<string>();

        public DeviceFixture()
        {
            // Seed file for the device. Lines for 20003 give ReadRecordsThenClearThem its two
            // records, which is why its count reads "0002".
            string seed = Path.GetTempFileName();
            File.WriteAllLines(seed, new[] {
                "20001 1C 10010105000000",                        // clock 2010-01-01 00:00:00
                "20003 record 123456 2025-06-15 13:45:30 0 0",
                "20003 record 654321 2025-06-16 08:00:00 1 2",
                "21001 1C 10010105000000",                        // CommTests
                "21001 record 123456 2025-06-15 13:45:30 0 0",
                "21001 record 654321 2025-06-16 08:00:00 1 2",
                "22001 record 123456 2025-06-15 13:45:30 0 0",
                "21002 record 123456 2025-06-15 13:45:30 0 0",
                "21002 record 654321 2025-06-16 08:00:00 1 2",
                "22001 1C 10010105000000",
                "25001 version 7202" });                          // OtherMainWindowsTests: a 7202 controller
            // Device.exe is expected in the test output folder, not in the working directory.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Device.exe");
            // Redirecting the streams requires UseShellExecute = false. The paths are quoted so
            // that spaces in them survive as single arguments.
            device = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + Port + " --seed \"" + seed + "\" --com \"" + Com + "\"") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            // Runs on a background thread, hence the concurrent queue; e.Data is null once the
            // output closes, and that null is queued too.
            device.OutputDataReceived += (o, e) => Log.Enqueue(e.Data);
            // No OutputDataReceived events fire until asynchronous reading has been started.
            device.BeginOutputReadLine();
            // Polls up to 50 times, 100 ms apart (about five seconds), until a connection
            // succeeds; each probe connection is closed at once.
            for (int i = 0; i < 50; i++)
            {
                try { new TcpClient("127.0.0.1", Port).Close(); return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }

        /// <summary>
        /// Kills the shared process after the last class in the collection has finished.
        /// </summary>
        public void Dispose() { device.Kill(); File.Delete(Com); }
    }

    /// <summary>
    /// xUnit builds one DeviceFixture for every class marked [Collection("Device")] and does not
    /// run those classes in parallel with each other.
    /// </summary>
    [CollectionDefinition("Device")]
    public class DeviceCollection : ICollectionFixture<DeviceFixture> { }

    [Collection("Device")]
    public class DeviceTests
    {
        // One command on an open session, as frmMain.CommitTcpTrade sends it; returns Decoder's hex.
        internal static string Send(ToSocket s, int terminal, byte code, int snr, byte[] data, ref byte[] reply)
        {
            // A fresh Trade for every command; the session state lives in the ToSocket.
            Trade t = new Trade();
            // The frame is encoded with the session's inner version. Decoder's return value is the
            // hex the tests compare, and reply receives the data bytes that
            // DownloadWarrantThenReadItBack checks.
            return t.Decoder(s.csjSendTrans(terminal, t.Encoder(terminal, code, snr, data, s.xInnerVersion), 3), terminal, ref reply);
        }

        internal static ToSocket Connect(int terminal)
        {
            ToSocket s = new ToSocket();
            // Logs in as admin/admin, then requires inner version "2201", the version Send later
            // encodes with.
            Assert.True(s.csjConnectSocket("127.0.0.1", DeviceFixture.Port, terminal, "admin", "admin"));
            Assert.Equal("2201", s.xInnerVersion);
            return s;
        }

        [Fact]
        public void SetClockThenReadClock()
        {
            ToSocket s = Connect(20001);
            byte[] d = null;
            // Terminal 20001 is seeded with clock 10010105000000, so the first read returns hex
            // starting "100101".
            Assert.StartsWith("100101", Send(s, 20001, 0x30, 0, null, ref d));
            // 0x1C is sent without data; "0533" is the same answer expected from the other write
            // commands in this class.
            Assert.Equal("0533", Send(s, 20001, 0x1C, 0, null, ref d));
            // After the 0x1C, the clock read starts with today's date in yyMMdd form.
            Assert.StartsWith(DateTime.Now.ToString("yyMMdd"), Send(s, 20001, 0x30, 0, null, ref d));
            s.csjDisConnectSocket();
        }

        [Fact]
        public void DownloadWarrantThenReadItBack()
        {
            // The bytes are compared unchanged after the read-back, so their contents don't matter
            // to the assertions.
            byte[] warrant = { 0x12, 0x34, 0x56, 0x00, 0xFF, 0xFF, 0xFF, 0x00, 0x25, 0x12, 0x31, 0x01, 0x01, 0x01, 0x01, 0x0F };
            ToSocket s = Connect(20002);
            byte[] d = null;
            // Terminal 20002 has no seed lines, so it begins this test empty.
            Assert.Equal("0533", Send(s, 20002, 0x12, 0, null, ref d));
            Assert.Equal("0533", Send(s, 20002, 0x10, 0, warrant, ref d));
            // The reply is checked after the single download in this test.
            Assert.Equal("00010000", Send(s, 20002, 0x3B, 0, null, ref d));
            // Only reply d is checked here, not the returned hex.
            Send(s, 20002, 0xC0, 0, null, ref d);
            Assert.Equal(warrant, d);
            s.csjDisConnectSocket();
        }

        [Fact]
        public void ReadRecordsThenClearThem()
        {
            ToSocket s = Connect(20003);
            byte[] d = null;
            // Two seeded records for 20003.
            Assert.Equal("0002", Send(s, 20003, 0x31, 0, null, ref d));
            // Serial 1 selects the first seeded record.
            Assert.Equal("0001123456659EDB5E00", Send(s, 20003, 0x32, 1, null, ref d));
            // The serial packs 25 into the high 16 bits and 1 into the low ones: (25 << 16) + 1 =
            // 1638401. The hex length halved gives bytes, expected 2 + 2 * 8 = 18, i.e. 36 hex
            // characters.
            Assert.Equal(2 + 2 * 8, Send(s, 20003, 0xD0, (25 << 16) + 1, null, ref d).Length / 2);
            Assert.Equal("0533", Send(s, 20003, 0x1D, 0, null, ref d));
            // After 0x1D, the count is zero.
            Assert.Equal("0000", Send(s, 20003, 0x31, 0, null, ref d));
            s.csjDisConnectSocket();
        }
    }
}
