/*
 * Declares static P/Invoke entry points into the native CastleBZ.dll, with no managed logic of its
 * own. Every entry point returns an int from the native side. Login takes connection details and
 * returns an int. Thirteen of the sixteen calls take an int named m_LgoinID as their first
 * argument; SetTraceLog and SetTraceLevel take no such argument.
 */
using System.Runtime.InteropServices;

namespace gFunction
{
    public class CastleBZ
    {
        [DllImport("CastleBZ.dll")]
        public static extern int Login(int TerminalID, string DeviceIP, int Port, string User, string Password);
        [DllImport("CastleBZ.dll")]
        public static extern int SetElevatorParam(int m_LgoinID, int UpNum, int DownNum);
        [DllImport("CastleBZ.dll")]
        public static extern int Logout(int m_LgoinID);
        [DllImport("CastleBZ.dll")]
        public static extern int EnableElevator(int m_LgoinID, int Enable);
        [DllImport("CastleBZ.dll")]
        public static extern int QueryElevatorEnabled(int m_LgoinID);
        [DllImport("CastleBZ.dll")]
        public static extern int QueryElevatorPublic(int m_LgoinID, ref byte Data);
        [DllImport("CastleBZ.dll")]
        public static extern int SetElevatorPublic(int m_LgoinID, ref byte Data);
        [DllImport("CastleBZ.dll")]
        public static extern int SetElevatorQX(int m_LgoinID, int Num, ref byte Data);
        [DllImport("CastleBZ.dll")]
        public static extern int SetElevatorQX2(int m_LgoinID, int Num,
            ref byte Data0, ref byte Data1, ref byte Data2, ref byte Data3, ref byte Data4,
            ref byte Data5, ref byte Data6, ref byte Data7, ref byte Data8, ref byte Data9,
            ref byte Data10, ref byte Data11, ref byte Data12, ref byte Data13, ref byte Data14, ref byte Data15);
        [DllImport("CastleBZ.dll")]
        public static extern int SetTraceLog(int IsTrace, string Path);
        [DllImport("CastleBZ.dll")]
        public static extern int SetTraceLevel(int Level);
        [DllImport("CastleBZ.dll")]
        public static extern int QueryElevatorQX(int m_LgoinID, int RecordNum, ref byte Data);
        [DllImport("CastleBZ.dll")]
        public static extern int GetQXNum(int m_LgoinID, ref int QxNum, ref int QxNum1, ref int QxNum2);
        [DllImport("CastleBZ.dll")]
        public static extern int DeleteALLQX(int m_LgoinID);
        [DllImport("CastleBZ.dll")]
        public static extern int ElevatorSetDoorDelay(int m_LgoinID, int DoorNum, int Second);
        /// <summary>
        /// The value for DoorNum is returned through the ref int Second, separately from the int
        /// result.
        /// </summary>
        [DllImport("CastleBZ.dll")]
        public static extern int ElevatorQueryDoorDelay(int m_LgoinID, int DoorNum, ref int Second);

    }
}
