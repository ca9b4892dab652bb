using System;

namespace GGExplorer.Client.Forms.Tool
{
    /// <summary>
    /// Asks for a period with times. It starts at today's midnight and ends now unless the caller
    /// sets other bounds before showing it.
    /// </summary>
    internal partial class FSelectDateRange : FBase
    {
        public FSelectDateRange()
        {
            InitializeComponent();
            DateFrom = DateTime.Now.Date;
            DateTo = DateTime.Now;
        }

        public DateTime DateFrom
        {
            get { return dtpFrom.Value; }
            set { dtpFrom.Value = value; }
        }

        public DateTime DateTo
        {
            get { return dtpTo.Value; }
            set { dtpTo.Value = value; }
        }
    }
}
