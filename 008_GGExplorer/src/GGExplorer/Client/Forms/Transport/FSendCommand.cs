/*
 * Lets the user pick one tracker command and an argument string, then writes both into the config
 * of every tracker it was given and saves each tracker in turn.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Common;

namespace GGExplorer.Client.Forms.Transport
{
    /// <summary>
    /// Puts one command with its arguments into the config of every selected tracker
    /// (CommandToSend, CommandArguments) and saves the trackers.
    /// </summary>
    internal partial class FSendCommand : FBase
    {
        private List<GGTracker> mTrackers;

        public FSendCommand(List<GGTracker> pTrackers)
        {
            InitializeComponent();
            mTrackers = pTrackers;
            // The caption shows how many trackers will receive the command.
            Text += " (" + pTrackers.Count + ")";
            foreach (EGGTrackerCommand cmd in Enum.GetValues(typeof(EGGTrackerCommand)))
            {
                // None is left out of the list, so the index set next needs at least one other
                // enum value.
                if (cmd != EGGTrackerCommand.None) cmbCommand.Items.Add(cmd);
            }
            cmbCommand.SelectedIndex = 0;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            foreach (GGTracker tracker in mTrackers)
            {
                // The combo holds boxed enum values, so the item is unboxed to the enum before the
                // int cast. Trackers are saved one by one with no catch, so an exception stops the
                // loop with earlier trackers already saved.
                tracker.GGTrackerConfig.CommandToSend = (int)(EGGTrackerCommand)cmbCommand.SelectedItem;
                tracker.GGTrackerConfig.CommandArguments = txtArguments.Text;
                tracker.Save();
            }
            Close();
        }
    }
}
