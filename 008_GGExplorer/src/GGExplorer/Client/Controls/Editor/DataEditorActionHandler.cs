/*
 * Callback signatures for WDataEditor: one reports an action, one binds a row to a list item, and
 * one returns a security check.
 */
using GGExplorer.Client.BusinessLogic;
using System.Windows.Forms;

namespace GGExplorer.Client.Controls.Editor
{
	internal delegate void DataEditorActionHandler(WDataEditor pEditor, DataEditorAction pAction);
	internal delegate void DataEditorBindItem(WDataEditor pEditor, IGGLogicBase pRow, ListViewItem pItem);
	internal delegate bool DataEditorCheckSecurityHandler(WDataEditor pEditor, IGGLogicBase[] pRows);
}
