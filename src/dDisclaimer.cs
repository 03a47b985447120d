/*
 * Shows a localized warning before the main window opens: YES hides this dialog and shows a new
 * PrinterInfo form, and NO exits the application.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace PrinterInfo
{
    public partial class dDisclaimer : Form
    {
        #region Constructors

        public dDisclaimer()
        {
            // Must run first, because the following lines overwrite text on the controls it
            // creates.
            InitializeComponent();
            // The title is the product name plus the file version of the running process's main
            // module.
            this.Text = "PrinterInfo " + FileVersionInfo.GetVersionInfo(Process.GetCurrentProcess().MainModule.FileName).FileVersion;

            Icon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrinterInfo.res.PrinterInfo.ico"));

            this.lblWarning.Text = UIConverter.Instance.GetString("PrinterInfo", "Warning", CultureInfo.CurrentCulture);
            this.lblDisclaimer.Text = UIConverter.Instance.GetString("PrinterInfo", "Disclaimer", CultureInfo.CurrentCulture);
            this.lblContinue.Text = UIConverter.Instance.GetString("PrinterInfo", "Continue", CultureInfo.CurrentCulture);
            this.btnYES.Text = UIConverter.Instance.GetString("PrinterInfo", "Yes", CultureInfo.CurrentCulture);
            this.btnNO.Text = UIConverter.Instance.GetString("PrinterInfo", "No", CultureInfo.CurrentCulture);
        }
        #endregion

        #region Event Methods

        private void btnYES_Click(object sender, EventArgs e)
        {
            // Hidden rather than closed, so this form object stays alive while the new PrinterInfo
            // window is shown.
            this.Hide();
            new PrinterInfo().Show();
        }

        private void btnNO_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        #endregion
    }
}
