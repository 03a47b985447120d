using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace PrinterInfo
{
    public partial class PrinterInfo : Form
    {
        // One column per IPrintable value, in the interface's order.
        private static readonly PropertyInfo[] columns = typeof(IPrintable).GetProperties();

        #region Constructors

        public PrinterInfo()
        {
            InitializeComponent();
            Icon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("PrinterInfo.res.PrinterInfo.ico"));

            this.Text = UIConverter.Instance.GetString("PrinterInfo", "Title", CultureInfo.CurrentCulture);
            this.btnRefresh.Text = UIConverter.Instance.GetString("PrinterInfo", "Refresh", CultureInfo.CurrentCulture);
            foreach (PropertyInfo column in columns)
            {
                this.dgvPrinters.Columns.Add(column.Name, UIConverter.Instance.GetString("PrinterInfo", column.Name, CultureInfo.CurrentCulture));
            }
        }
        #endregion

        #region Event Methods

        private void PrinterInfo_Load(object sender, EventArgs e)
        {
            LoadPrinters();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadPrinters();
        }

        private void PrinterInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The disclaimer is only hidden, so closing this window must end the program.
            Application.Exit();
        }

        #endregion

        /// <summary>
        /// Loads the printers again and shows one row per printer with each one's values as they
        /// are now. The rows are filled here rather than bound, because Mono's binding takes the
        /// columns from the first printer's class and fails on a printer of another class.
        /// </summary>
        private void LoadPrinters()
        {
            CspStat.Instance.LoadCitizenPrinters();
            this.dgvPrinters.Rows.Clear();
            foreach (IPrintable printer in CspStat.Instance)
            {
                this.dgvPrinters.Rows.Add(Array.ConvertAll(columns, column => column.GetValue(printer, null)));
            }
        }
    }
}
