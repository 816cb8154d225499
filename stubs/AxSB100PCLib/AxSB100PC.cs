// Stand-in for AxSB100PCLib.AxSB100PC, the ActiveX control of the SB100PC fingerprint/attendance
// terminal: a plain control whose terminal keeps its general (attendance) log in memory,
// AxSB100PC.GLogs, ten values a record as GetAllGLogData returns them.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxSB100PCLib
{
    public class AxSB100PC : Control, ISupportInitialize
    {
        /// <summary>Records: terminal, enroll number, verifying terminal, verify mode, year, month, day, hour, minute, second.</summary>
        public static List<int[]> GLogs = new List<int[]>();
        string ip;
        bool open;
        int error, next;
        List<int[]> read = new List<int[]>();

        public AxHost.State OcxState { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        public void SetIPAddress(ref string ip, int port, int password) { this.ip = ip; }
        public bool OpenCommPort(int id) { open = ip != null; return Ok(); }
        public void CloseCommPort() { open = false; }
        public void GetLastError(ref int err) { err = error; }

        /// <summary>Error 0 is SB_OK, 1 ERR_COMPORT_ERROR (port not open), 6 ERR_LOG_END.</summary>
        bool Ok()
        {
            error = open ? 0 : 1;
            return open;
        }

        public bool EnableDevice(int id, int enable) { return Ok(); }

        public bool ReadAllGLogData(int id)
        {
            if (!Ok()) return false;
            read = new List<int[]>(GLogs);
            next = 0;
            if (read.Count == 0) error = 6;
            return read.Count > 0;
        }

        public bool GetAllGLogData(int id, ref int a1, ref int a2, ref int a3, ref int a4, ref int a5, ref int a6, ref int a7, ref int a8, ref int a9, ref int a10)
        {
            if (!Ok()) return false;
            if (next >= read.Count) { error = 6; return false; }
            int[] r = read[next++];
            a1 = r[0]; a2 = r[1]; a3 = r[2]; a4 = r[3]; a5 = r[4]; a6 = r[5]; a7 = r[6]; a8 = r[7]; a9 = r[8]; a10 = r[9];
            return true;
        }

        public bool EmptyGeneralLogData(int id)
        {
            if (!Ok()) return false;
            GLogs.Clear();
            return true;
        }
    }
}
