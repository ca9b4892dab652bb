/*
 * The constructor that is called picks the mode: one loads an existing cell into the controls, the
 * other only keeps the vehicle and sets the time to now. On save, a cell is built from the
 * controls. It is either a clone of the existing cell or a fresh one tied to the vehicle and its
 * tracker. It is then sent together with the original cell, so a null mCell marks the add case.
 */
using System;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Network;
using GGExplorer.Client.Tools;
using GGExplorer.Common;
using gartenix.Calc;
using gartenix.Core;

namespace GGExplorer.Client.Forms.Transport
{
    /// <summary>
    /// Edits one point of a vehicle's tracking data, or adds a new one, and sends it to the server
    /// with SaveTrackingCell (the old point, or null for a new one). Coordinates are shown in
    /// degrees and kept in the cell in the Mercator projection.
    /// </summary>
    internal partial class FTrackingDataCellEdit : FBase
    {
        private TrackingDataCell mCell;
        private GGTransport mTransport;

        public FTrackingDataCellEdit(TrackingDataCell pCell)
        {
            InitializeComponent();
            mCell = pCell;
            dtpEventTime.Value = pCell.DEventTime;
            // Latitude comes from Y and longitude from X of the converted vector. A value outside
            // a control's range makes setting Value throw.
            Vector2F coord = GeoTools.MercatorToWorld(pCell.Position);
            numLatitude.Value = (decimal)coord.Y;
            numLongitude.Value = (decimal)coord.X;
            numSpeed.Value = pCell.Speed;
            numDirection.Value = pCell.Direction;
            numSatellites.Value = pCell.SatelliteCount;
        }

        public FTrackingDataCellEdit(GGTransport pTransport)
        {
            InitializeComponent();
            mTransport = pTransport;
            dtpEventTime.Value = DateTime.Now;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            TrackingDataCell cell;
            // The edit goes into a clone, so mCell can still be passed as the old point next to
            // the edited one.
            if (mCell != null) cell = (TrackingDataCell)mCell.Clone();
            else
            {
                cell = new TrackingDataCell();
                cell.TransportID = mTransport.ID;
                cell.TrackerID = mTransport.Tracker.ID;
                cell.Flags = ETrackingDataFlags.Operate;
            }
            cell.EventTime = CConvert.DateTimeToUnixTime(dtpEventTime.Value);
            // Only a new point gets ReceivedTime, set equal to its event time; an edited point
            // keeps the cloned value.
            if (mCell == null) cell.ReceivedTime = cell.EventTime;
            // The vector is built as (longitude, latitude), X then Y, which matches the way the
            // constructor reads it.
            cell.Position = GeoTools.WorldToMercator(new Vector2F((float)numLongitude.Value, (float)numLatitude.Value));
            cell.Speed = (ushort)numSpeed.Value;
            cell.Direction = (ushort)numDirection.Value;
            cell.SatelliteCount = (byte)numSatellites.Value;
            try
            {
                // An exception from this call or from the message box is logged and shown, and the
                // dialog stays open.
                GGNetwork.Instance.SaveTrackingCell(mCell, cell).Start();
                GGMessageBox.Info("Операцію виконано. Перестворіть звіт");
                Close();
            }
            catch (Exception ex)
            {
                CLog.Instance.AppendError(ex);
                GGMessageBox.Error(ex.Message);
            }
        }
    }
}
