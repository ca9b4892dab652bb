using System;

namespace GGExplorer.Client.Forms.Service
{
    /// <summary>
    /// Asks for one day. Callers may retitle the dialog and limit the calendar before showing it,
    /// and read the day from cldDate.SelectionStart after OK.
    /// </summary>
    internal partial class FSelectDate : FBase
    {
        public FSelectDate(DateTime pDate)
        {
            InitializeComponent();
            cldDate.SelectionStart = pDate;
        }
    }
}
