/*
 * Gives the program one shared converter for its language files: those with base name PrinterInfo
 * in the Languages folder under the application's base directory. The converter is created on the
 * first read of Instance.
 */
using System;
using System.IO;
using IXVONO.I18N;

namespace PrinterInfo
{
    /// <summary>
    /// The program's language resources: the files named PrinterInfo in the Languages folder
    /// beside the program.
    /// </summary>
    class UIConverter : I18NConverter
    {
        private static volatile UIConverter instance;

        private static object syncRoot = new Object();

        private UIConverter()
            : base(new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages")), "PrinterInfo")
        {
        }

        public static UIConverter Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again under the lock so that two threads that both saw null
                        // create only one converter. The field is volatile so that the unlocked
                        // read sees a finished object.
                        if (instance == null)
                        {
                            instance = new UIConverter();
                        }
                    }
                }

                return instance;
            }
        }
    }
}
