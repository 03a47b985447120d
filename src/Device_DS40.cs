/*
 * Adapts a DS40 printer on one port to IPrintable, reading each value from Cx_Native by port
 * number when requested. Unlike the fixed answers in simpler types, isTowerPrinter is derived from
 * the firmware string, so it also performs a live device read. The port number is the only state
 * the object keeps.
 */
using System;
using System.Text;
using System.Globalization;

namespace PrinterInfo
{
    class Device_DS40 : IPrintable
    {
        public Device_DS40(int portNumber)
        {
            this.portNumber = portNumber;
        }

        #region IPrintable Members

        public string Name
        {
            get
            {
                // The label comes from section PrinterTypes, keyed by the DS40 enum value as text.
                // It is joined by a hyphen to the port, padded to at least two digits.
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
            get { return DeviceTypes.DS40; }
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
                // Reads Firmware anew and checks how it starts using a case-sensitive,
                // culture-aware comparison. A string beginning "DS40M" returns true and anything
                // else false; a null firmware would throw NullReferenceException here.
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
            // Second argument 50, as in most device types here; the count is returned as text.
            get { return Cx_Native.GetMediaCounterWrapper(this.portNumber, 50).ToString(); }
        }

        #endregion
    }
}
