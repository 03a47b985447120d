/*
 * Represents a DS620 printer on one port as an IPrintable. All device facts are fetched through
 * Cx_Native, using the stored port, each time a getter runs. The name is assembled from a
 * localized type label and the port. The tower flag is derived from the firmware text, and the
 * media counter is requested with a different second argument than most device types use.
 */
using System;
using System.Text;
using System.Globalization;

namespace PrinterInfo
{
    class Device_DS620 : IPrintable
    {
        public Device_DS620(int portNumber)
        {
            this.portNumber = portNumber;
        }

        #region IPrintable Members

        public string Name
        {
            get
            {
                // Looks up the label under PrinterTypes using the DS620 enum value as a decimal
                // string; port 4 shows as label-04.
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
            get { return DeviceTypes.DS620; }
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
            get
            {
                // Tests this type's firmware for the prefix "DS40M". Only a firmware string
                // starting with exactly those characters, case-sensitively, yields true, and each
                // call triggers a fresh firmware read.
                if (Firmware.StartsWith("DS40M"))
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
            // Passes 0 rather than 50 as the second argument, as Device_DS820 also does, then
            // converts the result to text.
            get { return Cx_Native.GetMediaCounterWrapper(this.portNumber, 0).ToString(); }
        }

        #endregion
    }
}
