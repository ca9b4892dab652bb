/*
 * Names the kind of row change that RowAlterHandler callbacks receive.
 */
namespace GGExplorer.Client.BusinessLogic
{
	internal enum ETableAction
	{
		Inserted,
		Deleted,
		Updated,
	}

}
