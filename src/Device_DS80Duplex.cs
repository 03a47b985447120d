/*
 * Wraps a DS80 with a duplex unit on one port. It behaves like the plain DS80 wrapper except that
 * Firmware combines the printer's and the duplex unit's versions, and isTowerPrinter is computed
 * from that combined text. Every getter reads from Cx_Native or the localized strings when called,
 * so nothing is remembered between reads.
 */
using System;
using System.Text;
using System.Globalization;

namespace PrinterInfo
{
    class Device_DS80Duplex : IPrintable
    {
        public Device_DS80Duplex(int portNumber)
        {
            this.portNumber = portNumber;
        }

        #region IPrintable Members

        public string Name
        {
            get
            {
                return String.Format("{0}-{1}", UIConverter.Instance.GetString("PrinterTypes", ((int)DeviceType).ToString(), CultureInfo.CurrentCulture), this.portNumber.ToString("00"));
            }
        }

        public string SerialNumber
        {
            get { return Cx_Native.GetSerialNumber(this.portNumber); }
        }

        public string Firmware
        {
            get
            {
                string printerFirmware = Cx_Native.GetFirmwareVersion(this.portNumber);
                // Trimmed so that a duplex version made only of whitespace counts as empty; a null
                // return would make Trim throw.
                string duplexFirmware = Cx_Native.GetDuplexFirmwareVersion(this.portNumber).Trim();

                // The printer part comes first, then " / ", then the duplex version. When the
                // duplex version is empty, the localized Unknown text from section PrinterInfo
                // takes its place: printer part P with a blank duplex part gives "P / " followed
                // by that text.
                return printerFirmware + " / " + (duplexFirmware != "" ? duplexFirmware : UIConverter.Instance.GetString("PrinterInfo", "Unknown", CultureInfo.CurrentCulture));
            }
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
            get { return DeviceTypes.DS80Duplex; }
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
                // Because Firmware starts with the printer part, the "DS80M" prefix test still
                // sees the printer version; each call performs both native firmware reads.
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
            // Second argument 50, the same as the plain DS80; the result is returned as text.
            get { return Cx_Native.GetMediaCounterWrapper(this.portNumber, 50).ToString(); }
        }

        #endregion
    }
}
