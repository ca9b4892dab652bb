/*
 * Declares three callback signatures for WDataEditor events. Each passes the editor first, then
 * either an array of rows or a single IGGLogicBase row.
 */
using System.ComponentModel;
using System.Windows.Forms;

using gartenix.Data;
using gartenix.Calc;
using gartenix.Communication;
using gartenix.Core;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Controls.Grid;
using GGExplorer.Client.Controls.Button;
using GGExplorer.Client.Controls.Menu;

namespace GGExplorer.Client.Controls.Editor
{
	internal delegate void DataEditorSelectionHandler(WDataEditor pEditor, IGGLogicBase[] pRows);
	/// <summary>
	/// Along with the row, a handler gets a CancelEventArgs whose Cancel flag it can set.
	/// </summary>
	internal delegate void DataEditorRowFilterHandler(WDataEditor pEditor, IGGLogicBase pRow, CancelEventArgs pCancel);
	internal delegate void DataEditorRowOperationHandler(WDataEditor pEditor, IGGLogicBase pRow);

}
