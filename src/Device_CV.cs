/*
 * Exposes one printer, identified only by its port number, through the IPrintable members: a
 * display name, serial and firmware strings, counters, resolution, media details and status. The
 * constructor just stores the port. Apart from Name, DeviceType and isTowerPrinter, every getter
 * passes that port to Cx_Native each time it is read. Nothing is cached, so two reads may differ
 * if the device changed in between.
 */
using System;
using System.Text;
using System.Globalization;

namespace PrinterInfo
{
    class Device_CV : IPrintable
    {
        public Device_CV(int portNumber)
        {
            this.portNumber = portNumber;
        }

        #region IPrintable Members

        public string Name
        {
            get
            {
                // Builds "label-port". The label comes from section PrinterTypes, keyed by the
                // enum's integer value as text. The "00" format pads the port, so port 3 gives
                // label-03, while 12 or 123 keep all their digits.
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
        /// Settable after construction; all later reads then address the new port.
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
            get { return DeviceTypes.CV; }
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
            // The counter call receives 50 as its second argument, and the integer result is
            // turned into text for the interface.
            get { return Cx_Native.GetMediaCounterWrapper(this.portNumber, 50).ToString(); }
        }

        #endregion
    }
}
