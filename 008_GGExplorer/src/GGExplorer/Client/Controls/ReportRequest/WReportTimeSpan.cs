/*
 * Lets the user pick a report time range in one of five ways: an explicit date-and-time period, a
 * single day, a month, a week option or a number of recent days. A separate time-of-day interval
 * is also kept. Only one of the five groups is enabled at a time; EnableGroup tracks it in
 * mEnabledGroupBox, and DateFrom and DateTo read only that group's controls. Until a period value
 * changes (mFirstPassSelected), hovering over a group activates it; after that a click is needed,
 * so moving the mouse cannot discard a choice. Save rejects a range whose start is not before its
 * end.
 */
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using gartenix.Core;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GGExplorer.Client.Controls.ReportRequest
{
    /// <summary>
    /// Visual control, that allows to choose the report period and the time interval of the day
    /// </summary>
    internal partial class WReportTimeSpan : UserControl
    {
        /// <summary>
        /// Enabled Group box
        /// </summary>
        private Control mEnabledGroupBox;

        /// <summary>
        /// True if a period value was already changed by the user
        /// </summary>
        private bool mFirstPassSelected;

        /// <summary>
        /// Get actual date from
        /// </summary>
        public DateTime DateFrom
        {
            get
            {
                // The groups are tested in a fixed order, and the first enabled one decides the
                // mode; falling through to the else branch means the explicit period group is
                // active. A month index i maps to the fixed start month plus i months, matching
                // how the constructor fills cmbMonth.
                if (this.grpDay.Enabled) return this.dtpDay.Value.Date;
                else if (this.grpMonth.Enabled) return new DateTime(2009, 4, 1).AddMonths(this.cmbMonth.SelectedIndex).Date;
                else if (this.grpWeek.Enabled)
                {
                    switch (this.cmbWeek.SelectedIndex)
                    {
                        // Current week: steps back one day at a time until Monday, so on a
                        // Thursday the loop runs three times.
                        case 0:
                            DateTime lBeginWeek = DateTime.Now.Date;
                            for (; lBeginWeek.DayOfWeek != DayOfWeek.Monday; lBeginWeek = lBeginWeek.AddDays(-1)) ;
                            return lBeginWeek;
                        // Previous week: finds this week's Monday and then moves back seven more
                        // days.
                        case 1:
                            DateTime lBeginLastWeek = DateTime.Now.Date;
                            for (; lBeginLastWeek.DayOfWeek != DayOfWeek.Monday; lBeginLastWeek = lBeginLastWeek.AddDays(-1)) ;
                            lBeginLastWeek = lBeginLastWeek.AddDays(-7);
                            return lBeginLastWeek;
                        default:
                            return DateTime.Now.Date.AddDays(-7);
                    }
                }
                else if (this.grpLastDays.Enabled)
                {
                    // For n chosen days, the start is today minus n-1 days. With n = 3 it is today
                    // minus 2, so today and the two days before it make three days. Without the +1
                    // the range would cover one day too many.
                    return DateTime.Now.Date.AddDays(-CConvert.GetInt(cmbLastDays.Text, 1) + 1); //Обовязково + 1
                }
                else
                {
                    // Combines the date picker with the hour, minute and second of the time
                    // picker; milliseconds are not carried over.
                    DateTime lDate = this.dtpDateFrom.Value;
                    lDate = lDate.AddHours(this.dtpTimeFrom.Value.Hour);
                    lDate = lDate.AddMinutes(this.dtpTimeFrom.Value.Minute);
                    return lDate.AddSeconds(this.dtpTimeFrom.Value.Second);
                }
            }
            // The date picker gets only the date part, while the time picker gets the full value
            // because it shows only the time. Setting either one also switches the control to the
            // explicit period mode.
            set
            {
                this.dtpDateFrom.Value = value.Date;
                this.dtpTimeFrom.Value = value;
                EnableGroup(this.grpPeriod);
            }
        }

        /// <summary>
        /// Get actual date to
        /// </summary>
        public DateTime DateTo
        {
            get
            {
                // Ends of ranges are one millisecond before the next day or month starts, which
                // makes them inclusive. For a month index i, this is the start of month i+1 minus
                // 1 ms.
                if (this.grpDay.Enabled) return this.dtpDay.Value.Date.AddDays(1).AddMilliseconds(-1);
                else if (this.grpMonth.Enabled) return new DateTime(2009, 4, 1).AddMonths(this.cmbMonth.SelectedIndex + 1).Date.AddMilliseconds(-1);
                else if (this.grpWeek.Enabled)
                {
                    switch (this.cmbWeek.SelectedIndex)
                    {
                        // The previous week ends seven days after its Monday, minus 1 ms, which
                        // falls at the end of Sunday. The current week and the last-7-days option
                        // both end at the end of today.
                        case 1:
                            return DateFrom.AddDays(7).AddMilliseconds(-1);
                        default:
                            return DateTime.Now.Date.AddDays(1).AddMilliseconds(-1);
                    }
                }
                else if (this.grpLastDays.Enabled)
                {
                    return DateTime.Now.Date.AddDays(1).AddMilliseconds(-1); 
                }
                else
                {
                    // Unlike DateFrom, this uses only the date part before adding the hour, minute
                    // and second from dtpTimeTo.
                    DateTime lDate = this.dtpDateTo.Value.Date;
                    lDate = lDate.AddHours(this.dtpTimeTo.Value.Hour);
                    lDate = lDate.AddMinutes(this.dtpTimeTo.Value.Minute);
                    return lDate.AddSeconds(this.dtpTimeTo.Value.Second);
                }
            }
            set
            {
                this.dtpDateTo.Value = value.Date;
                this.dtpTimeTo.Value = value;
                EnableGroup(this.grpPeriod);
            }
        }

        /// <summary>
        /// Creates new instance of WReportTimeSpan class
        /// </summary>
        public WReportTimeSpan()
        {
            // The default values below can raise ValueChanged and SelectedIndexChanged, which set
            // mFirstPassSelected. The flag is reset further down for that reason.
            InitializeComponent();

            this.dtpDateFrom.Value = DateTime.Now.Date;
            this.dtpDateTo.Value = DateTime.Now.Date.AddDays(-1);

            this.dtpTimeFrom.Value = DateTime.Now.Date;
            this.dtpTimeTo.Value = DateTime.Now.Date.AddDays(1).AddMilliseconds(-1);

            this.dtpDay.Value = DateTime.Now.Date;

            this.btnClearinterval.PerformClick();

            // Adds one entry for each month from the fixed start month up to the current one, then
            // selects the newest. The list index is what DateFrom and DateTo turn back into a
            // month.
            for (DateTime i = new DateTime(2009, 4, 1); i < DateTime.Now; i = i.AddMonths(1))
            {
                this.cmbMonth.Items.Add(i.ToString("MMMM yyyy"));
            }
            this.cmbMonth.SelectedIndex = this.cmbMonth.Items.Count - 1;

            // Hooks the hover and click handlers on every nested control so that mouse input
            // anywhere in the control can switch groups.
            SubscribeMoving(this);

            mFirstPassSelected = false;

            // Each call disables the group enabled before it. After this sequence only grpLastDays
            // is active, with three days and the current week preselected. grpDayTime is never
            // passed to EnableGroup and stays enabled.
            EnableGroup(grpMonth);
            EnableGroup(grpPeriod);
            EnableGroup(grpDay);
            EnableGroup(grpWeek);
            EnableGroup(grpLastDays);
            cmbLastDays.SelectedIndex = 2;
            cmbWeek.SelectedIndex = 0;
        }

        /// <summary>
        /// Bind data to control
        /// </summary>
        /// <param name="pReport">GGReport </param>
        public void BindData(GGReport pReport)
        {
            this.dtpDateFrom.Value = pReport.DateFrom.Date;
            this.dtpDateTo.Value = pReport.DateTo.Date;
            this.dtpTimeFrom.Value = pReport.DateFrom;
            this.dtpTimeTo.Value = pReport.DateTo;
            EnableGroup(grpPeriod);
            // IntervalFrom and IntervalTo are seconds since midnight, added to today's date; for
            // example, 3600 becomes 01:00:00.
            this.dtpIntervalFrom.Value = DateTime.Now.Date.AddSeconds(pReport.IntervalFrom);
            this.dtpIntervalTo.Value = DateTime.Now.Date.AddSeconds(pReport.IntervalTo);
        }

        /// <summary>
        /// Recursively subscribe control and all child controls to MouseMove and Click
        /// </summary>
        /// <param name="pCtrl"></param>
        private void SubscribeMoving(Control pCtrl)
        {
            pCtrl.MouseMove += new System.Windows.Forms.MouseEventHandler(pCtrl_MouseMove);
            pCtrl.Click += new EventHandler(pCtrl_Click);
            foreach (Control c in pCtrl.Controls)
            {
                SubscribeMoving(c);
            }
        }
        
        /// <summary>
        /// After a period value has changed, only a click moves activation to another group.
        /// Control.MousePosition is used because the click event has no coordinates.
        /// </summary>
        private void pCtrl_Click(object sender, EventArgs e)
        {
            //Activate only if a period value was already changed
            if (mFirstPassSelected)
            {
                // Finds the deepest control under the pointer. A match is either the group itself
                // or one of its direct children.
                Control lRealCtrl = GetChild(this, Control.MousePosition);
                if (mEnabledGroupBox != grpDay)
                if (lRealCtrl == grpDay || lRealCtrl.Parent == grpDay)
                {
                    EnableGroup(grpDay);
                }

                if (mEnabledGroupBox != grpMonth)
                if (lRealCtrl == grpMonth || lRealCtrl.Parent == grpMonth)
                {
                    EnableGroup(grpMonth);
                }

                if (mEnabledGroupBox != grpPeriod)
                if (lRealCtrl == grpPeriod || lRealCtrl.Parent == grpPeriod)
                {
                    EnableGroup(grpPeriod);
                }
                
                if (mEnabledGroupBox != grpWeek)
                if (lRealCtrl == grpWeek || lRealCtrl.Parent == grpWeek)
                {
                    EnableGroup(grpWeek);
                }

                if (mEnabledGroupBox != grpLastDays)
                    if (lRealCtrl == grpLastDays || lRealCtrl.Parent == grpLastDays)
                    {
                        EnableGroup(grpLastDays);
                    }
            }
        }

        /// <summary>
        /// Before any period value changes, moving the mouse over a group activates it immediately.
        /// The event location is converted from the sender's own coordinates to screen coordinates.
        /// </summary>
        private void pCtrl_MouseMove(object sender, MouseEventArgs e)
        {
            if (!mFirstPassSelected)
            {
                Control lRealCtrl = GetChild(this, ((Control)sender).PointToScreen(e.Location));
                if (mEnabledGroupBox != grpDay)
                    if (lRealCtrl == grpDay || lRealCtrl.Parent == grpDay)
                    {
                        EnableGroup(grpDay);
                    }

                if (mEnabledGroupBox != grpMonth)
                    if (lRealCtrl == grpMonth || lRealCtrl.Parent == grpMonth)
                    {
                        EnableGroup(grpMonth);
                    }

                if (mEnabledGroupBox != grpPeriod)
                    if (lRealCtrl == grpPeriod || lRealCtrl.Parent == grpPeriod)
                    {
                        EnableGroup(grpPeriod);
                    }

                if (mEnabledGroupBox != grpWeek)
                    if (lRealCtrl == grpWeek || lRealCtrl.Parent == grpWeek)
                    {
                        EnableGroup(grpWeek);
                    }

                if (mEnabledGroupBox != grpLastDays)
                    if (lRealCtrl == grpLastDays || lRealCtrl.Parent == grpLastDays)
                    {
                        EnableGroup(grpLastDays);
                    }
            }
        }

        /// <summary>
        /// Recursively define child control
        /// </summary>
        /// <param name="pParent">Начальный контрол</param>
        /// <param name="pScreenPoint">Начальная точка</param>
        /// <returns></returns>
        private Control GetChild(Control pParent, Point pScreenPoint)
        {
            // GetChildAtPointSkip.None also returns disabled children, so a disabled group can
            // still be found by position. The search descends until no child lies under the point.
            Control lChild = pParent.GetChildAtPoint(pParent.PointToClient(pScreenPoint), GetChildAtPointSkip.None);
            if (lChild == null)
            {
                return pParent;
            }
            else
            {
                return GetChild(lChild, pScreenPoint);
            }
        }

        /// <summary>
        /// Each of these handlers marks that a period value has changed, which switches group
        /// activation from hover to click.
        /// </summary>
        private void dtpDateFrom_ValueChanged(object sender, EventArgs e)
        {
            mFirstPassSelected = true;
        }

        private void dtpDateTo_ValueChanged(object sender, EventArgs e)
        {
            mFirstPassSelected = true;
        }

        private void dtpTimeFrom_ValueChanged(object sender, EventArgs e)
        {
            mFirstPassSelected = true;
        }

        private void dtpTimeTo_ValueChanged(object sender, EventArgs e)
        {
            mFirstPassSelected = true;
        }

        private void cmbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            mFirstPassSelected = true;
        }

        private void dtpDay_ValueChanged(object sender, EventArgs e)
        {
            mFirstPassSelected = true;
        }
        
        /// <summary>
        /// Disables the group that was active before and enables the new one. Because
        /// GroupBox.Enabled also affects its children, only the active group's inputs can be
        /// edited, and the getters rely on the Enabled state to choose the mode.
        /// </summary>
        private void EnableGroup(Control pGroup)
        {
            if (mEnabledGroupBox != null) mEnabledGroupBox.Enabled = false;
            pGroup.Enabled = true;
            mEnabledGroupBox = pGroup;
        }

        public bool Save()
        {
            // Equal start and end are rejected as well; in that case the user sees a message and
            // the method returns false.
            if (DateFrom >= DateTo)
            {              
                GGMessageBox.Info("Період звіту вказано неправильно. Дата початку має бути менше дати закінчення");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Keeps From no later than To by comparing only the time of day. Assigning the other
        /// picker raises its handler, but the condition is then false, so the two handlers do not
        /// call each other again and again.
        /// </summary>
        private void dtpIntervalFrom_ValueChanged(object sender, EventArgs e)
        {
            if (dtpIntervalTo.Value.TimeOfDay.TotalSeconds < dtpIntervalFrom.Value.TimeOfDay.TotalSeconds)
            {
                this.dtpIntervalTo.Value = dtpIntervalFrom.Value;
            }
        }

        private void dtpIntervalTo_ValueChanged(object sender, EventArgs e)
        {
            if (dtpIntervalTo.Value.TimeOfDay.TotalSeconds < dtpIntervalFrom.Value.TimeOfDay.TotalSeconds)
            {
                this.dtpIntervalFrom.Value = dtpIntervalTo.Value;
            }
        }

        /// <summary>
        /// Restores the full-day interval, from 00:00:00 to one millisecond before midnight.
        /// </summary>
        private void btnClearinterval_Click(object sender, EventArgs e)
        {
            this.dtpIntervalFrom.Value = DateTime.Now.Date;
            this.dtpIntervalTo.Value = DateTime.Now.Date.AddDays(1).AddMilliseconds(-1);
        }
    }
}
