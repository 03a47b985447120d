/*
 * Wraps a DS80 printer reached by port number. State is limited to that port. Serial, firmware,
 * counters, resolution, media, status and colour data version come from Cx_Native on each read.
 * The tower flag is computed from the firmware string rather than fixed.
 */
using System;
using System.Text;
using System.Globalization;

namespace PrinterInfo
{
    class Device_DS80 : IPrintable
    {
        public Device_DS80(int portNumber)
        {
            this.portNumber = portNumber;
        }

        #region IPrintable Members

        public string Name
        {
            get
            {
                // Formats as the localized PrinterTypes label for the DS80 enum value, a hyphen,
                // then the port with at least two digits (9 becomes 09).
                return String.Format("{0}-{1}", UIConverter.Instance.GetString("PrinterTypes", ((int)DeviceType).ToString(), CultureInfo.CurrentCulture), this.portNumber.ToString("00"));
            }
        }

        public string SerialNumber
        {
            get { return Cx_Native.GetSerialNumber(this.portNumber); }
        }

        public string Firmware
        {
            get { return Cx_Native.GetFirmwareVersion(this.portNumber); }
        }

        /// <summary>
        /// Writable, so the same object can be pointed at another port; nothing else needs
        /// resetting because no values are cached.
        /// </summary>
        public int portNumber { get; set; }

        #endregion

        public string Resolution
        {
            get { return Cx_Native.GetResolution(this.portNumber); }
        }

        public string MediaType
        {
            get { return Cx_Native.GetMediaType(this.portNumber); }
        }

        public DeviceTypes DeviceType
        {
            get { return DeviceTypes.DS80; }
        }

        public int PrinterLifeCount
        {
            get { return Cx_Native.GetLifeCounter(this.portNumber); }
        }

        public int CounterA
        {
            get { return Cx_Native.GetCounterA(this.portNumber); }
        }

        public int CounterB
        {
            get { return Cx_Native.GetCounterB(this.portNumber); }
        }

        public int xRes
        {
            get { return Cx_Native.xRes(this.portNumber); }
        }

        public int yRes
        {
            get { return Cx_Native.yRes(this.portNumber); }
        }

        public bool isTowerPrinter
        {
            get
            {
                // True only when the freshly read firmware begins with "DS80M". The comparison is
                // case-sensitive and culture-aware, and a null firmware string would raise
                // NullReferenceException.
                if (Firmware.StartsWith("DS80M"))
                {
                    //this is a tower printer
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #region IPrintable Members

        public string CVD
        {
            get { return Cx_Native.GetColorDataVersionWrapper(this.portNumber); }
        }

        public string Status
        {
            get { return Cx_Native.GetStatus(this.portNumber); }
        }

        public string MediaRemaining
        {
            // Uses 50 as the second argument and returns the count as a string.
            get { return Cx_Native.GetMediaCounterWrapper(this.portNumber, 50).ToString(); }
        }

        #endregion
    }
}
