/*
 * Wraps a native printer status library through P/Invoke and turns its raw results into strings
 * the rest of the program can show. The text-returning wrappers follow one pattern. They allocate
 * a 256-byte unmanaged buffer and let the native call fill it with an ANSI string. They read it
 * only when the call returns a positive count, and free it before returning. Most wrappers hold
 * the shared static lockObj just around the native call. Status words are split into group bits
 * and detail bits, and ConvertToLocalStatus maps each word to a PrinterStatus name. Media codes
 * become a CxMeidaTypes name. Either name is then used as the key into
 * UIConverter.Instance.GetString for the current culture.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace PrinterInfo
{
    /// <summary>
    /// Every member is static, so there is no per-instance state; all callers share the same lock
    /// and the same native bindings.
    /// </summary>
    internal class Cx_Native
    {       
        /// <summary>
        /// Shared monitor that serializes calls into the native library across threads. It is
        /// public, so other code can take the same lock around native calls it makes directly.
        /// </summary>
        public static object lockObj = new object();
        /// <summary>
        /// Declared as uint, the same type as the ct parameter of SetCutterMode.
        /// </summary>
        protected internal const uint CUTTER_MODE_STANDARD = 0;
        protected internal const uint CUTTER_MODE_NONSCRAP = 1;
        /// <summary>
        /// Each group mask is a single bit in the upper half of the word (bits 16 to 21), so one
        /// AND tells which group a status belongs to, while the low bits carry the detail inside
        /// that group.
        /// </summary>
        protected internal const uint GROUP_USUALLY = 0x00010000;
        protected internal const uint GROUP_SETTING = 0x00020000;
        protected internal const uint GROUP_HARDWARE = 0x00040000;
        protected internal const uint GROUP_SYSTEM = 0x00080000;
        protected internal const uint GROUP_FLSHPROG = 0x00100000;
        protected internal const uint GROUP_DUNIT = 0x00200000;
        /// <summary>
        /// Top bit on its own. ConvertToLocalStatus compares against it for exact equality, so a
        /// word that has this bit plus other bits is not caught by that test and goes on to the
        /// group tests.
        /// </summary>
        protected internal const uint STATUS_ERROR = 0x80000000;
        /// <summary>
        /// Each detail constant is its group bit ORed with one flag, e.g. STATUS_USUALLY_PAPER_END
        /// = 0x00010000 | 0x0008 = 0x00010008. The switch statements match whole values, so a word
        /// carrying two flags at once matches no case.
        /// </summary>
        protected internal const uint STATUS_USUALLY_IDLE = (GROUP_USUALLY | 0x0001);
        protected internal const uint STATUS_USUALLY_PRINTING = (GROUP_USUALLY | 0x0002);
        protected internal const uint STATUS_USUALLY_STANDSTILL = (GROUP_USUALLY | 0x0004);
        protected internal const uint STATUS_USUALLY_PAPER_END = (GROUP_USUALLY | 0x0008);
        protected internal const uint STATUS_USUALLY_RIBBON_END = (GROUP_USUALLY | 0x0010);
        protected internal const uint STATUS_USUALLY_COOLING = (GROUP_USUALLY | 0x0020);
        protected internal const uint STATUS_USUALLY_MOTCOOLING = (GROUP_USUALLY | 0x0040);
        protected internal const uint STATUS_SETTING_COVER_OPEN = (GROUP_SETTING | 0x0001);
        protected internal const uint STATUS_SETTING_PAPER_JAM = (GROUP_SETTING | 0x0002);
        protected internal const uint STATUS_SETTING_RIBBON_ERR = (GROUP_SETTING | 0x0004);
        protected internal const uint STATUS_SETTING_PAPER_ERR = (GROUP_SETTING | 0x0008);
        protected internal const uint STATUS_SETTING_DATA_ERR = (GROUP_SETTING | 0x0010);
        protected internal const uint STATUS_SETTING_SCRAPBOX_ERR = (GROUP_SETTING | 0x0020);
        protected internal const uint STATUS_HARDWARE_ERR01 = (GROUP_HARDWARE | 0x0001);
        protected internal const uint STATUS_HARDWARE_ERR02 = (GROUP_HARDWARE | 0x0002);
        protected internal const uint STATUS_HARDWARE_ERR03 = (GROUP_HARDWARE | 0x0004);
        protected internal const uint STATUS_HARDWARE_ERR04 = (GROUP_HARDWARE | 0x0008);
        protected internal const uint STATUS_HARDWARE_ERR05 = (GROUP_HARDWARE | 0x0010);
        protected internal const uint STATUS_HARDWARE_ERR06 = (GROUP_HARDWARE | 0x0020);
        protected internal const uint STATUS_HARDWARE_ERR07 = (GROUP_HARDWARE | 0x0040);
        protected internal const uint STATUS_HARDWARE_ERR08 = (GROUP_HARDWARE | 0x0080);
        protected internal const uint STATUS_HARDWARE_ERR09 = (GROUP_HARDWARE | 0x0100);
        protected internal const uint STATUS_SYSTEM_ERR01 = (GROUP_SYSTEM | 0x0001);        
        protected internal const uint STATUS_FLSHPROG_IDLE = (GROUP_FLSHPROG | 0x0001);
        protected internal const uint STATUS_FLSHPROG_WRITING = (GROUP_FLSHPROG | 0x0002);
        protected internal const uint STATUS_FLSHPROG_FINISHED = (GROUP_FLSHPROG | 0x0004);
        protected internal const uint STATUS_FLSHPROG_DATA_ERR1 = (GROUP_FLSHPROG | 0x0008);
        protected internal const uint STATUS_FLSHPROG_DEVICE_ERR1 = (GROUP_FLSHPROG | 0x0010);
        protected internal const uint STATUS_FLSHPROG_OTHERS_ERR1 = (GROUP_FLSHPROG | 0x0020);
        /// <summary>
        /// Unlike the other groups, the unit codes are not single bits: 0x11, 0x13 and 0x17 share
        /// bits, so they can only be compared as whole values, never tested with a mask. For
        /// example UNIT_ERROR_JAMMING_SUPPLY = 0x00200000 | 0x0011 = 0x00200011.
        /// </summary>
        protected internal const uint UNIT_ERROR_JAMMING_SUPPLY = (GROUP_DUNIT | 0x0011);
        protected internal const uint UNIT_ERROR_JAMMING_PASS = (GROUP_DUNIT | 0x0013);
        protected internal const uint UNIT_ERROR_JAMMING_SHELL = (GROUP_DUNIT | 0x0017);
        protected internal const uint UNIT_ERROR_JAMMING_EJECT = (GROUP_DUNIT | 0x001B);
        protected internal const uint UNIT_ERROR_JAMMING_REMOVE = (GROUP_DUNIT | 0x001E);
        protected internal const uint UNIT_ERROR_CAPSTAN_MOTOR = (GROUP_DUNIT | 0x0031);
        protected internal const uint UNIT_ERROR_SHELL_MOTOR = (GROUP_DUNIT | 0x0041);
        protected internal const uint UNIT_ERROR_PINCH = (GROUP_DUNIT | 0x0051);
        protected internal const uint UNIT_ERROR_PASS_GUIDE = (GROUP_DUNIT | 0x0061);
        protected internal const uint UNIT_ERROR_SKEW_GUIDE = (GROUP_DUNIT | 0x0071);
        protected internal const uint UNIT_ERROR_SKEW_REJECT = (GROUP_DUNIT | 0x0081);
        protected internal const uint UNIT_ERROR_SHELL_ROTATE = (GROUP_DUNIT | 0x0091);
        protected internal const uint UNIT_ERROR_LEVER = (GROUP_DUNIT | 0x00A1);
        protected internal const uint UNIT_ERROR_CUTTER = (GROUP_DUNIT | 0x00B1);
        protected internal const uint UNIT_ERROR_TRAY_OUT = (GROUP_DUNIT | 0x00C1);
        protected internal const uint UNIT_ERROR_COVER_OUT = (GROUP_DUNIT | 0x00D1);
        protected internal const uint UNIT_ERROR_SYSTEM = (GROUP_DUNIT | 0x00F1); 

        /// <summary>
        /// GetMediaType parses the code from GetMedia as a number and casts it to this enum; only
        /// the member name is used, as a key in the PaperTypes table. A number with no member here
        /// converts to its decimal digits, so that text becomes the key instead.
        /// </summary>
        private enum CxMeidaTypes { 
            Unknown = 0,
            _DSC = 100,
            _L = 200,
            _PC = 301,
            _2DSC = 110,
            _2L = 210,
            _A5 = 310,
            _A5W = 400,
            _8x10 = 500,
            _8x12 = 510,
            _A4 = 600
        }

        /// <summary>
        /// Only the member names matter here: they are the keys looked up in the PrinterStatus
        /// table. The numeric values are never read in this class, so renaming a member changes the
        /// lookup key, while renumbering changes nothing here.
        /// </summary>
        private enum PrinterStatus {
            STATUS_UNKNOWN = 0,
            STATUS_OK = 1,
            STATUS_NOSTATUS = 2,
            STATUS_PAPEROUT = 3,
            STATUS_RIBBONOUT = 4,
            STATUS_COVEROPEN = 5,
            STATUS_RIBBONERR = 6,
            STATUS_PAPERERR = 7,
            STATUS_PAPERJAM = 8,
            STATUS_SCRAPBOXERR = 9,
            STATUS_MOTCOOLING = 10,
            STATUS_DATAERR = 11,
            STATUS_SYSTEMERR = 12,
            STATUS_HARDWAREERR = 13,
            STATUS_NOT_INITIALIZED = 14,
            STATUS_OFFLINE = 15,
            UNIT_ERROR_JAMMING_SUPPLY = 16,
            UNIT_ERROR_JAMMING_PASS = 17,
            UNIT_ERROR_JAMMING_SHELL = 18,
            UNIT_ERROR_JAMMING_EJECT = 19,
            UNIT_ERROR_JAMMING_REMOVE = 20,
            UNIT_ERROR_CAPSTAN_MOTOR = 21,
            UNIT_ERROR_SHELL_MOTOR = 22,
            UNIT_ERROR_PINCH = 23,
            UNIT_ERROR_PASS_GUIDE = 24,
            UNIT_ERROR_SKEW_GUIDE = 25,
            UNIT_ERROR_SKEW_REJECT = 26,
            UNIT_ERROR_SHELL_ROTATE = 27,
            UNIT_ERROR_LEVER = 28,
            UNIT_ERROR_CUTTER = 29,
            UNIT_ERROR_TRAY_OUT = 30,
            UNIT_ERROR_COVER_OUT = 31,
            UNIT_ERROR_SYSTEM = 32,
            STATUS_FLSHPROG_IDLE = 33,
            STATUS_FLSHPROG_WRITING = 34,
            STATUS_FLSHPROG_FINISHED = 35,
            STATUS_FLSHPROG_DATA_ERR1 = 36,
            STATUS_FLSHPROG_DEVICE_ERR1 = 37,
            STATUS_FLSHPROG_OTHERS_ERR1 = 38,
        } 

         /// <summary>
         /// Bound under the name nGetStatus because the managed wrapper GetStatus(int) has the same
         /// parameter list, and C# cannot overload on return type alone. The raw word it returns is
         /// decoded by ConvertToLocalStatus.
         /// </summary>
         [DllImport("CspStat.dll", EntryPoint = "GetStatus", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        static extern uint nGetStatus(int portno);

         /// <summary>
         /// Callable from elsewhere in the assembly without a wrapper. The two-dimensional byte
         /// array is passed by pointer, with arraysize passed alongside it.
         /// </summary>
         [DllImport("CspStat.dll", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        protected internal static extern int GetPrinterPortNum(byte[,] pArray, int arraysize);

         /// <summary>
         /// Writes text into the caller's buffer and returns an int; GetFirmwareVersion treats any
         /// value above zero as success.
         /// </summary>
         [DllImport("CspStat.dll", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        static extern int GetFirmwVersion(int id, IntPtr ret);

         [DllImport("CspStat.dll", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
         static extern int GetVersionDuplex(int id, IntPtr ret);

         [DllImport("CspStat.dll", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
         protected static extern int GetSerialNo(int id, IntPtr ret);

         [DllImport("CspStat.dll", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
         static extern int GetResolutionH(int id);

         [DllImport("CspStat.dll", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
         static extern int GetResolutionV(int id);

         /// <summary>
         /// Writes the media code as text into the buffer; GetMediaType trims it and parses it as a
         /// 16-bit number.
         /// </summary>
         [DllImport("CspStat.dll", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
         static extern int GetMedia(int portno, IntPtr media);

         [DllImport("CspStat.dll", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
         static extern int GetCounterL(int portno);

         /// <summary>
         /// Bound under a lower-case managed name so that the wrapper GetCounterA(int) can keep the
         /// native name; a second static method with the same name and parameters would not
         /// compile.
         /// </summary>
         [DllImport("CspStat.dll", EntryPoint = "GetCounterA", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
         static extern int getCounterA(int portno);

         /// <summary>
         /// Renamed for the same reason as getCounterA, freeing the name GetCounterB for its
         /// locking wrapper.
         /// </summary>
         [DllImport("CspStat.dll", EntryPoint = "GetCounterB", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
         static extern int getCounterB(int portno);

         [DllImport("CspStat.dll", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
         static extern int GetMediaCounter(int portno);

         [DllImport("CspStat.dll", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
         static extern int GetFreeBuffer(int portno);

         [DllImport("CspStat.dll", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
         static extern int SetMediaSize(int portno, int mediaSizeType);

         [DllImport("CspStat.dll", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
         static extern int SetCutterMode(int portno, uint ct);

         [DllImport("CspStat.dll", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
         static extern int SendImageData(int portno, byte[] bmpData, int xPos, int yPos, int width, int height);

         [DllImport("CspStat.dll", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
         static extern int PrintImageData(int portno);

         [DllImport("CspStat.dll", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
         static extern int GetCounterP(int portno);

         /// <summary>
         /// A bool return is marshaled by default as a four-byte Win32 BOOL, where any nonzero
         /// value reads as true.
         /// </summary>
         [DllImport("CspStat.dll", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
         static extern bool SetCounterP(int portno, int count);

         [DllImport("CspStat.dll", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
         static extern int GetMiniLabPrinterAdd(int portno);

         /// <summary>
         /// The mini-lab setters are exposed to the assembly directly; this class has no wrapper
         /// for them, so callers that want serialization must take lockObj themselves.
         /// </summary>
         [DllImport("CspStat.dll", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
         protected internal static extern int SetMiniLabGroupNoIni(int portno, int grno,int srno,int option);

         /// <summary>
         /// MarshalAs overrides CharSet.Unicode for this one parameter, so the text is converted to
         /// a null-terminated ANSI string before the call; testlen is passed exactly as the caller
         /// gives it.
         /// </summary>
         [DllImport("CspStat.dll", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
         protected internal static extern int SetMiniLabBackprintData(int portnum, [MarshalAs(UnmanagedType.LPStr)] string text,int testlen);

         [DllImport("CspStat.dll", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
         protected internal static extern int SetMiniLabSerialNo(int portnum, int serialnum, int final);

         [DllImport("CspStat.dll", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
         static extern int SetMiniLabOutputDest(int portno, int ct);

         /// <summary>
         /// Fills a caller-supplied buffer in the same way as GetFirmwVersion;
         /// GetColorDataVersionWrapper reads it only on a positive return.
         /// </summary>
         [DllImport("CspStat.dll", ExactSpelling = false, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
         static extern int GetColorDataVersion(int id, IntPtr ret);

         /// <summary>
         /// Returns the trimmed firmware text. A native return of zero or less leaves
         /// firmWareVersion at "", and the trim keeps it "".
         /// </summary>
         internal static string GetFirmwareVersion(int portNumber)
         {
             string firmWareVersion = "";
             // The buffer is passed to the native call as a bare pointer, with no length, so 256
             // bytes is the whole space it gets.
             IntPtr msgptr = Marshal.AllocHGlobal(256);
             int nret = 0;
             lock (lockObj)
             {
                 // Only the native call sits inside the lock; reading and freeing the buffer
                 // afterwards touch no shared state.
                 nret = GetFirmwVersion(portNumber, msgptr);
             }

             // AllocHGlobal does not zero the memory, so reading after a failed call could pick up
             // leftover bytes; the positive check avoids that.
             if (nret > 0)
             {
                 firmWareVersion = Marshal.PtrToStringAnsi(msgptr);
             }
             // Freed on both paths. PtrToStringAnsi has already copied the text into a managed
             // string, so the returned value stays valid after the free.
             Marshal.FreeHGlobal(msgptr);
             return firmWareVersion.Trim();
         }

         /// <summary>
         /// This works like GetFirmwareVersion and also returns an empty string when the library
         /// writes nothing, but it does not trim the text.
         /// </summary>
         public static string GetDuplexFirmwareVersion(int printerPort)
         {
             string firmWareVersion = "";
             IntPtr msgptr = Marshal.AllocHGlobal(256);
             // This call is made without taking lockObj, unlike the firmware and serial-number
             // wrappers.
             int nret = GetVersionDuplex(printerPort, msgptr);

             if (nret > 0)
             {
                 firmWareVersion = Marshal.PtrToStringAnsi(msgptr);
             }
             Marshal.FreeHGlobal(msgptr);
             return firmWareVersion;
         }

         /// <summary>
         /// Follows the same steps as GetFirmwareVersion: lock only the native call, read on a
         /// positive return, free, then trim. A failed call yields an empty string.
         /// </summary>
         internal static string GetSerialNumber(int portNumber)
         {
             string serialNumber = "";
             IntPtr msgptr = Marshal.AllocHGlobal(256);
             int nret = 0;
             lock (lockObj)
             {
                 nret = GetSerialNo(portNumber, msgptr);
             }
             if (nret > 0)
             {
                 serialNumber = Marshal.PtrToStringAnsi(msgptr);
             }
             Marshal.FreeHGlobal(msgptr);
             return serialNumber.Trim();
         }

         /// <summary>
         /// Joins horizontal and vertical values with "x", e.g. 300 and 600 give "300x600". The two
         /// native calls run one after the other without lockObj, and a negative return is shown as
         /// is, e.g. "-1x-1".
         /// </summary>
         internal static string GetResolution(int portNumber)
         {
             return GetResolutionH(portNumber).ToString()+"x"+ GetResolutionV(portNumber).ToString();
         }

         /// <summary>
         /// Returns the raw horizontal number for callers that need it as an int rather than text;
         /// like GetResolution it takes no lock.
         /// </summary>
         internal static int xRes(int portNumber){

             return GetResolutionH(portNumber);

         }
         internal static int yRes(int portNumber){

             return GetResolutionV(portNumber);

         }
         /// <summary>
         /// Looks up a localized paper-type name. A failed native call gives the Unknown key.
         /// Otherwise the returned text is parsed, cast to CxMeidaTypes, and the member name
         /// becomes the key. For example " 200" trims to "200", parses to 200, casts to _L, and the
         /// lookup uses "_L".
         /// </summary>
         internal static string GetMediaType(int portNumber)
         {
             IntPtr media = Marshal.AllocHGlobal(256);
             int nret = 0;
             lock (lockObj)
             {
                 nret = GetMedia(portNumber, media);
             }
             // Zero and negative returns both count as failure; the buffer is freed on this path
             // because it returns before the free further down.
             if (nret < 1)
             {
                 Marshal.FreeHGlobal(media);
                 return UIConverter.Instance.GetString("PaperTypes", CxMeidaTypes.Unknown.ToString(), CultureInfo.CurrentCulture);
             }
             // Copied into a managed string before the free, so the parse below works only on the
             // copy.
             string mediaName = Marshal.PtrToStringAnsi(media);
             Marshal.FreeHGlobal(media);
             // Convert.ToInt16 throws FormatException for non-numeric text and OverflowException
             // outside -32768 to 32767; the buffer is already freed by then. A number with no enum
             // member, e.g. 999, converts to "999", and that is the key passed on.
             return UIConverter.Instance.GetString("PaperTypes", ((CxMeidaTypes)Convert.ToInt16(mediaName.Trim())).ToString(), CultureInfo.CurrentCulture);
         }

         /// <summary>
         /// Each counter wrapper returns the native integer unchanged, holding lockObj only for the
         /// duration of the call.
         /// </summary>
         internal static int GetLifeCounter(int portNumber)
         {
             lock (lockObj)
             {
                 return GetCounterL(portNumber);
             }
         }

         internal static int GetCounterA(int portNumber)
         {
             lock (lockObj)
             {
                 return getCounterA(portNumber);
             }
         }

         internal static int GetCounterB(int portNumber)
         {
             lock (lockObj)
             {
                 return getCounterB(portNumber);
             }
         }

         /// <summary>
         /// The buffer is allocated inside the lock, and try/finally frees it on both returns and
         /// if reading throws. A non-positive native return gives the literal "Unknown" rather than
         /// a localized string.
         /// </summary>
         internal static string GetColorDataVersionWrapper(int portno_in)
         {
             lock (lockObj)
             {
                 IntPtr ptr_str = Marshal.AllocHGlobal(256);
                 try
                 {
                     if (GetColorDataVersion(portno_in, ptr_str) > 0)
                     {
                         return Marshal.PtrToStringAnsi(ptr_str);
                     }
                     else
                         return "Unknown";
                 }
                 finally
                 {
                     Marshal.FreeHGlobal(ptr_str);
                 }
             }
         }

         /// <summary>
         /// Reads the raw status word and decodes it while still holding lockObj; the decoding
         /// itself makes no native call.
         /// </summary>
         internal static string GetStatus(int portno)
         {
             lock (lockObj)
             {
                 uint status = nGetStatus(portno);
                 return ConvertToLocalStatus(status);
             }
         }

         /// <summary>
         /// Decodes a status word by testing its parts in a fixed order: exact STATUS_ERROR first,
         /// then the usual, system, setting, unit, hardware and flash-programming groups. The first
         /// group whose bit is set decides the result. Every path ends in a lookup in the
         /// PrinterStatus table keyed by a PrinterStatus name, and anything unrecognized, including
         /// 0, becomes STATUS_SYSTEMERR.
         /// </summary>
         internal static string ConvertToLocalStatus(uint status)
         {
             // Exact comparison. 0x80000000 maps here, but 0x80010001 does not: it reaches the
             // usual group, equals no case there, and also ends as STATUS_SYSTEMERR.
             if (status == Cx_Native.STATUS_ERROR)
             {
                 return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_SYSTEMERR.ToString(), CultureInfo.CurrentCulture);
             }


             // Tested first, so a word with both the usual bit and another group bit, e.g.
             // 0x00030001, is decided here; it equals no case below and falls to the default.
             if ((status & Cx_Native.GROUP_USUALLY) > 0)
             {
                 switch (status)
                 {
                     // Idle, printing and cooling all map to STATUS_OK. STATUS_USUALLY_STANDSTILL
                     // has no case, so 0x00010004 reaches the default and reports
                     // STATUS_SYSTEMERR.
                     case Cx_Native.STATUS_USUALLY_IDLE:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_OK.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.STATUS_USUALLY_PRINTING:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_OK.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.STATUS_USUALLY_PAPER_END:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_PAPEROUT.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.STATUS_USUALLY_RIBBON_END:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_RIBBONOUT.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.STATUS_USUALLY_COOLING:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_OK.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.STATUS_USUALLY_MOTCOOLING:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_MOTCOOLING.ToString(), CultureInfo.CurrentCulture);
                     default:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_SYSTEMERR.ToString(), CultureInfo.CurrentCulture);
                 }
             }

             // Any system bit gives STATUS_SYSTEMERR whatever the detail bits are, and because
             // this test comes before the setting, unit and hardware tests, it takes precedence
             // over them.
             if ((status & Cx_Native.GROUP_SYSTEM) > 0)
             {
                 return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_SYSTEMERR.ToString(), CultureInfo.CurrentCulture);
             }

             // Setting codes map one to one, e.g. 0x00020002 gives STATUS_PAPERJAM. A combined
             // word such as 0x00020003 matches no case and gives STATUS_SYSTEMERR.
             if ((status & Cx_Native.GROUP_SETTING) > 0)
             {
                 switch (status)
                 {
                     case Cx_Native.STATUS_SETTING_COVER_OPEN:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_COVEROPEN.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.STATUS_SETTING_PAPER_JAM:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_PAPERJAM.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.STATUS_SETTING_RIBBON_ERR:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_RIBBONERR.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.STATUS_SETTING_PAPER_ERR:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_PAPERERR.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.STATUS_SETTING_DATA_ERR:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_DATAERR.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.STATUS_SETTING_SCRAPBOX_ERR:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_SCRAPBOXERR.ToString(), CultureInfo.CurrentCulture);
                     default:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_SYSTEMERR.ToString(), CultureInfo.CurrentCulture);
                 }
             }

             // Unit codes are compared as whole values because they are not single bits. For
             // example 0x00200031 gives UNIT_ERROR_CAPSTAN_MOTOR, while an unlisted value such as
             // 0x00200012 gives STATUS_SYSTEMERR.
             if ((status & Cx_Native.GROUP_DUNIT) > 0)
             {
                 switch (status)
                 {
                     case Cx_Native.UNIT_ERROR_JAMMING_SUPPLY:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.UNIT_ERROR_JAMMING_SUPPLY.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.UNIT_ERROR_JAMMING_PASS:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.UNIT_ERROR_JAMMING_PASS.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.UNIT_ERROR_JAMMING_SHELL:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.UNIT_ERROR_JAMMING_SHELL.ToString(), CultureInfo.CurrentCulture);
                    case Cx_Native.UNIT_ERROR_JAMMING_EJECT:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.UNIT_ERROR_JAMMING_EJECT.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.UNIT_ERROR_JAMMING_REMOVE:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.UNIT_ERROR_JAMMING_REMOVE.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.UNIT_ERROR_CAPSTAN_MOTOR :
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.UNIT_ERROR_CAPSTAN_MOTOR.ToString(), CultureInfo.CurrentCulture);
                    case Cx_Native.UNIT_ERROR_SHELL_MOTOR:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.UNIT_ERROR_SHELL_MOTOR.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.UNIT_ERROR_PINCH:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.UNIT_ERROR_PINCH.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.UNIT_ERROR_PASS_GUIDE :
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.UNIT_ERROR_PASS_GUIDE.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.UNIT_ERROR_SKEW_GUIDE:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.UNIT_ERROR_SKEW_GUIDE.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.UNIT_ERROR_SKEW_REJECT:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.UNIT_ERROR_SKEW_REJECT.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.UNIT_ERROR_SHELL_ROTATE:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.UNIT_ERROR_SHELL_ROTATE.ToString(), CultureInfo.CurrentCulture);
                    case Cx_Native.UNIT_ERROR_LEVER:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.UNIT_ERROR_LEVER.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.UNIT_ERROR_CUTTER:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.UNIT_ERROR_CUTTER.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.UNIT_ERROR_TRAY_OUT :
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.UNIT_ERROR_TRAY_OUT.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.UNIT_ERROR_COVER_OUT:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.UNIT_ERROR_COVER_OUT.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.UNIT_ERROR_SYSTEM :
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.UNIT_ERROR_SYSTEM.ToString(), CultureInfo.CurrentCulture);
                     default:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_SYSTEMERR.ToString(), CultureInfo.CurrentCulture);
                 }
             }

             // When no earlier group bit is set, all nine hardware codes, and any mix of them,
             // collapse into the single STATUS_HARDWAREERR result; the individual ERR constants
             // are not told apart here.
             if ((status & Cx_Native.GROUP_HARDWARE) > 0)
             {
                 return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_HARDWAREERR.ToString(), CultureInfo.CurrentCulture);
             }

             // Flash-programming states map one to one onto the PrinterStatus members of the same
             // name; this branch is reached only when none of the earlier group bits is set.
             if ((status & Cx_Native.GROUP_FLSHPROG) > 0)
             {
                 switch (status)
                 {
                     case Cx_Native.STATUS_FLSHPROG_IDLE:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_FLSHPROG_IDLE.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.STATUS_FLSHPROG_WRITING:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_FLSHPROG_WRITING.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.STATUS_FLSHPROG_FINISHED:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_FLSHPROG_FINISHED.ToString(), CultureInfo.CurrentCulture);
                     case Cx_Native.STATUS_FLSHPROG_DATA_ERR1:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_FLSHPROG_DATA_ERR1.ToString(), CultureInfo.CurrentCulture);
                    case Cx_Native.STATUS_FLSHPROG_DEVICE_ERR1:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_FLSHPROG_DEVICE_ERR1.ToString(), CultureInfo.CurrentCulture);
                    case Cx_Native.STATUS_FLSHPROG_OTHERS_ERR1:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_FLSHPROG_OTHERS_ERR1.ToString(), CultureInfo.CurrentCulture);
                     default:
                         return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_SYSTEMERR.ToString(), CultureInfo.CurrentCulture);
                 }
             }

             // Reached when no tested group bit is set, for example 0 or a word whose only set
             // bits lie outside the six group masks.
             return UIConverter.Instance.GetString("PrinterStatus", PrinterStatus.STATUS_SYSTEMERR.ToString(), CultureInfo.CurrentCulture);
         }


         /// <summary>
         /// Returns the native media counter minus ribbonOffset, with no clamping: with the default
         /// 50, a native 320 gives 270 and a native 30 gives -20. Passing 0 returns the raw
         /// counter.
         /// </summary>
         internal static int GetMediaCounterWrapper(int portno, int ribbonOffset = 50)
         {
             lock (lockObj)
             {
                 return (GetMediaCounter(portno) - ribbonOffset);
             }
         }
    }
}
