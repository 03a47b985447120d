/*
 * Presents a printer on a given port as an IPrintable of type CW. Only the port number is kept as
 * state. The name comes from a localized type label plus the port. Serial, firmware, counters,
 * resolution, media, colour data version and status are fetched from Cx_Native on every read
 * rather than stored.
 */
using System;
using System.Text;
using System.Globalization;

namespace PrinterInfo
{
    class Device_CW : IPrintable
    {
        public Device_CW(int portNumber)
        {
            this.portNumber = portNumber;
        }

        #region IPrintable Members

        public string Name
        {
            get
            {
                // Uses the integer value of DeviceType, as a string, as the key under
                // PrinterTypes; a port of 7 is shown as 07 through the "00" format.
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
        /// Public setter: changing it redirects every later query, including Name, to the new port.
        /// </summary>
        public int portNumber { get; set; }


        #endregion

        #region IPrintable Members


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
            get { return DeviceTypes.CW; }
        }

        public int PrinterLifeCount
        {
            get { return Cx_Native.GetLifeCounter(this.portNumber); }
        }

        #endregion

        #region IPrintable Members


        public int CounterA
        {
            get { return Cx_Native.GetCounterA(this.portNumber); }
        }

        public int CounterB
        {
            get { return Cx_Native.GetCounterB(this.portNumber); }
        }

        #endregion

        #region IPrintable Members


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
            // Always false here, with no firmware inspection, unlike the types that test a
            // firmware prefix.
            get { return false; }
        }

        #endregion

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
            // Passes 50 as the second argument and converts the returned number to a string.
            get { return Cx_Native.GetMediaCounterWrapper(this.portNumber, 50).ToString(); }
        }

        #endregion

    }
}
