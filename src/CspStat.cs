/*
 * Keeps one shared list of printable devices and fills it from the table the native
 * GetPrinterPortNum call writes. The lazily created Instance holds the list, and
 * LoadCitizenPrinters rebuilds its contents by adding one device object per recognised type code.
 */
using System;
using System.Collections.Generic;

namespace PrinterInfo
{
    class CspStat : List<IPrintable>
    {
        /// <summary>
        /// Volatile so that a thread passing the unlocked null check sees a fully built instance.
        /// </summary>
        private static volatile CspStat instance;

        private static object syncRoot = new Object();

        public static CspStat Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again under the lock so two threads racing past the first check
                        // create only one instance.
                        if (instance == null)
                            instance = new CspStat();
                    }
                }

                return instance;
            }
        }

        internal void LoadCitizenPrinters()
        {
            // Clearing first makes each load replace the earlier list instead of appending
            // duplicates.
            Clear();

            int x = 2;
            int y = 8;
            // Eight rows of two bytes each; the native call receives the total size, 2 * 8 = 16.
            byte[,] ptinfo = new byte[y, x];
            long n;

            // The lock is shared with other native calls.
            lock (Cx_Native.lockObj)
            {
                n = Cx_Native.GetPrinterPortNum(ptinfo, (x * y));
            }

            for (int i = 0; i < n; i++)
            {
                // Column 0 of row i picks the device class, which receives i. Codes 0, 7, 9, 10
                // and any unlisted code add nothing.
                switch (ptinfo[i, 0])
                {
                    case 0:
                    case 7:
                    case 9:
                    case 10:
                        continue;

                    case 1:
                        Add(new Device_CV(i));
                        continue;

                    case 2:
                        Add(new Device_CW(i));
                        continue;

                    case 3:
                        Add(new Device_DS40(i));
                        continue;

                    case 5:
                        Add(new Device_RX(i));
                        continue;

                    case 6:
                        Add(new Device_CW02(i));
                        continue;

                    case 4:
                        Add(new Device_DS80(i));
                        continue;

                    case 8:
                        Add(new Device_DS80Duplex(i));
                        continue;

                    case 20:
                        Add(new Device_DS620(i));
                        continue;

                    case 30:
                        Add(new Device_DS820(i));
                        continue;
                }
            }
        }
    }
}
