/*
 * Broadcasts commands to registered listeners and carries the data each command refers to. Static
 * members keep a weakly referenced client list. Do drops commands outside CommandFilter and
 * re-posts calls from other threads onto the main thread through GGData.SyncRoot. It then hands
 * the Cmd to each live client whose AcceptedCommands mask shares a bit with the command. Removals
 * requested while a broadcast runs are queued and applied after it, so the list is not shifted
 * under the loop.
 */
using System;
using System.Collections.Generic;
using GGExplorer.DataLib;
using GGExplorer.Client.Map;
using gartenix.Core;
using GGExplorer.Common;

namespace GGExplorer.Client.BusinessLogic
{
	internal class Cmd
	{
		#region Client List Management

		/// <summary>
		/// Weak references let listeners be collected without unregistering; dead entries are
		/// pruned as Do walks the list.
		/// </summary>
		private static List<WeakReference> mClients = new List<WeakReference>();
		/// <summary>
		/// Clients whose removal was requested during a broadcast; Do applies and empties this once
		/// its loop ends.
		/// </summary>
		private static List<ICmdClient> mPendingRemove = new List<ICmdClient>();

		public static ECmd CommandFilter = ECmd.All;
		/// <summary>
		/// True only while Do is walking mClients; while it is set, RemoveClient defers instead of
		/// removing.
		/// </summary>
		private static bool mActive = false;

		public static void RemoveClient(ICmdClient pClient)
		{
			if (mActive)
			{
				CLog.Instance.AppendDebug("Cmd::RemoveClient({0}:{1}) pending", pClient.ToString(), pClient.GetType().ToString());
				mPendingRemove.Add(pClient);
				return;
			}

			CLog.Instance.AppendDebug("Cmd::RemoveClient({0}:{1})", pClient.ToString(), pClient.GetType().ToString());
			// Removes only the first entry whose target is the same object.
			for (int i = 0; i < mClients.Count; i++)
			{
				if (mClients[i].Target == pClient)
				{
					mClients.RemoveAt(i);
					return;
				}
			}
		}

		public static void AddClient(ICmdClient pClient)
		{
			if(!(pClient is GGTracker))
				CLog.Instance.AppendDebug("Cmd::AddClient({0}:{1})", pClient.ToString(), pClient.GetType().ToString());
			// Adding the same client twice gives two entries, and that client is then called twice
			// per command.
			mClients.Add(new WeakReference(pClient));
		}

		/// <summary>
		/// Каждая команда рассылается с GGData.Schroniser
		/// </summary>
		public static void Do(ECmd pCommand)
		{
			Do( new Cmd(pCommand) );
		}

		/// <summary>
		/// Каждая команда рассылается с GGData.Schroniser
		/// </summary>
		public static void Do(ECmd pCommand, IGGLogicBase pRow)
		{
			Do(new Cmd(pCommand, pRow));
		}

		/// <summary>
		/// Каждая команда рассылается с GGData.Schroniser
		/// </summary>
		public static void Do(ECmd pCommand, ICustomMapObject pObj)
		{
			Do(new Cmd(pCommand, pObj));
		}

		public static void Do(ECmd pCommand, ETableID pTableID)
		{
			Do(new Cmd(pCommand, null, pTableID));
		}

		public static void Do(ECmd pCommand, TrackingDataCell pCell)
		{
			Do(new Cmd(pCommand, null, ETableID.None, pCell));
		}

		public static void Do(ECmd pCommand, TrackingDataCell[] pCells)
		{
			Do(new Cmd(pCommand, null, ETableID.None) { Cells = pCells });
		}

		public static void Do(Cmd pCmd)
		{
			// Bitwise check: a command that shares no flag with CommandFilter is dropped before
			// any thread switch.
			if ((CommandFilter & pCmd.Command) == 0)
				return;

			// Check to make sure the callbacks are thread safe
			if (System.Threading.Thread.CurrentThread.ManagedThreadId != GGExplorerMain.MainThread.ManagedThreadId)
			{
				// Queued, not waited on: the caller returns before any client runs, and the
				// command re-enters Do on the main thread.
				GGData.SyncRoot.BeginInvoke(new CommandDelegate(Do), new object[] { pCmd });
				return;
			}

			mActive = true;
			// Count is read on each pass, so clients added by a handler during the broadcast also
			// receive this command.
			for (int i = 0; i < mClients.Count; i++ )
			{
				WeakReference wr = mClients[i];
				if (wr.IsAlive && wr.Target != null)
				{
					ICmdClient client = (ICmdClient)wr.Target;
					if ((client.AcceptedCommands & pCmd.Command) != 0)
					{
						client.Command(pCmd);
					}
				}
				else
				{
					// Step back one index after removal so the entry that slides into slot i is
					// not skipped.
					mClients.RemoveAt(i--);
				}
			}
			mActive = false;
			foreach (ICmdClient c in mPendingRemove)
			{
				// mActive is false again here, so RemoveClient takes its direct path.
				RemoveClient(c);
			}
			mPendingRemove.Clear();
		}
		#endregion


		public readonly ECmd					Command;
		public readonly CDictionary<string,object>	Params = new CDictionary<string,object>();
		public readonly TrackingDataCell		TrackingCell;
		/// <summary>
		/// Left writable so the array overload of Do can set it with an object initializer.
		/// </summary>
		public TrackingDataCell[]				Cells;
		public readonly IGGLogicBase			DataRow;
		public readonly ICustomMapObject		MapObject;	// Маркер карты
		public readonly ETableID				TableID;	// Тип строки, выделенной в пользовательском интерфейсе


		public Cmd(ECmd pCommand)
		{
			Command = pCommand;
		}

		public Cmd(ECmd pCommand, IGGLogicBase pRow) : this(pCommand)
		{
			DataRow = pRow;
			TableID = pRow == null ? ETableID.None : pRow.TableID;
		}

		public Cmd(ECmd pCommand, ICustomMapObject pObj) : this(pCommand)
		{
			MapObject = pObj;
		}

		/// <summary>
		/// Chains through the row constructor, which sets TableID from the row, then overwrites it.
		/// The ETableID overload of Do passes a null row, so TableID ends as the given value.
		/// </summary>
		public Cmd(ECmd pCommand, IGGLogicBase pRow, ETableID pTableID) : this(pCommand, pRow)
		{
			TableID = pTableID;
		}

		public Cmd(ECmd pCommand, IGGLogicBase pRow, ETableID pTableID, TrackingDataCell pCell) : this(pCommand, pRow, pTableID)
		{
			TrackingCell = pCell;
		}

		public void Do()
		{
			Do(this);
		}

		/// <summary>
		/// Basic implementation - entire command as string, useful for debug messages
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( Command.ToString() );
			sb.Append( " TableID=" );
			sb.Append(TableID.ToString());
			if (DataRow != null)
			{
				sb.Append(" DataRowID=");
				sb.Append(DataRow.ID.ToString());
			}

			return sb.ToString();
		}
	}
}
