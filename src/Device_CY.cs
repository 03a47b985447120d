using System.Text;

namespace PrinterInfo
{
    /// <summary>
    /// Each property queries the printer through Cx_Native on every read, so values are live and
    /// never cached.
    /// </summary>
    internal class Device_CY : IPrintable
    {
        public Device_CY(int portNumber)
        {
            this.portNumber = portNumber;
        }


        /// <summary>
        /// Displays printer short name and port number
        /// </summary>
        public string Name
        {
            // The port number is zero-padded to two digits, so port 3 shows as "CY-03" when the
            // type name for CY is "CY". The type name is looked up by the numeric value of
            // DeviceType in the current UI culture.
            get { return string.Format("{0}-{1}", UIConverter.Instance.GetString("PrinterTypes", ((int)DeviceType).ToString(), System.Globalization.CultureInfo.CurrentCulture), portNumber.ToString("00")); }
        }

        /// <summary>
        /// Displays Printer Serial Number
        /// </summary>
        public string SerialNumber
        {
            get { return Cx_Native.GetSerialNumber(portNumber); }
        }

        public string Firmware
        {
            get { return Cx_Native.GetFirmwareVersion(portNumber); }
        }

        /// <summary>
        /// Every native call uses this port, so changing it points all later reads at a different
        /// printer.
        /// </summary>
        public int portNumber
        {
            get;
            set;
        }

        //Displays default resolution of printer
        public string Resolution
        {
            get { return Cx_Native.GetResolution(portNumber); }
        }

        //Displays default mediatype of printer
        public string MediaType
        {
            get { return Cx_Native.GetMediaType(portNumber); }
        }

        public DeviceTypes DeviceType
        {
            get { return DeviceTypes.CY; }
        }

        /// <summary>
        /// Displays number of retains attached to printer
        /// </summary>
        public int PrinterLifeCount
        {
            get { return Cx_Native.GetLifeCounter(portNumber); }
        }

        /// <summary>
        /// Displays number of folds on A Fold Unit
        /// </summary>
        public int CounterA
        {
            get { return Cx_Native.GetCounterA(portNumber); }
        }

        /// <summary>
        /// Displays number of folds on B Fold Unit
        /// </summary>
        public int CounterB
        {
            get { return Cx_Native.GetCounterB(portNumber); }
        }

        /// <summary>
        /// Displays X resolution 
        /// </summary>
        public int xRes
        {
            get { return Cx_Native.xRes(portNumber); }
        }

        /// <summary>
        /// Displays Y resolution
        /// </summary>
        public int yRes
        {
            get { return Cx_Native.yRes(portNumber); }
        }

        public bool isTowerPrinter
        {
            // This device type always reports that it is not a tower printer.
            get { return false; }
        }
        public string CVD
        {
            get { return Cx_Native.GetColorDataVersionWrapper(portNumber); }
        }

        public string Status
        {
            get { return Cx_Native.GetStatus(portNumber); }
        }

        public string MediaRemaining
        {
            // The media count is returned as text so it can be shown alongside the other string
            // fields.
            get { return Cx_Native.GetMediaCounterWrapper(portNumber).ToString(); }
        }
    }
}
