/*
 * Reports the details of a CW02 printer on one port through IPrintable. The port number is the
 * only stored state. Every getter other than Name, DeviceType and isTowerPrinter passes it to
 * Cx_Native on each read, so results reflect the device at that moment.
 */
namespace PrinterInfo
{
    class Device_CW02 : IPrintable
    {
        public Device_CW02(int portNumber)
        {
            this.portNumber = portNumber;
        }

        #region IPrintable Members

        public string Name
        {
            get
            {
                // Unlike the other device types, the prefix is a fixed literal with no localized
                // lookup; port 5 yields "CW02-05", and a three-digit port keeps all its digits.
                return "CW02-" + this.portNumber.ToString("00");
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
        /// Can be reassigned; the next read of any member then queries the new port.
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
            get { return DeviceTypes.CW02; }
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
            // Fixed false; the firmware is not consulted.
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
            // Hands 50 as the second argument to the counter call and returns the number as text.
            get { return Cx_Native.GetMediaCounterWrapper(this.portNumber, 50).ToString(); }
        }

        #endregion
    }
}
