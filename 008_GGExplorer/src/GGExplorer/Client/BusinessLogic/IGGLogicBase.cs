using System;
using System.Windows.Forms;
using GGExplorer.DataLib;

namespace GGExplorer.Client.BusinessLogic
{
	//Спільний інтерфейс для всіх логік таблиць,
	//доступ через базовий клас рідше ніж потрібно
	//та керувати варіантами доступу до певних колонок
	internal interface IGGLogicBase
	{
		/// <summary>
		/// Shared contract for the row logic of every table, so editors can work with any row
		/// without knowing its type.
		/// </summary>
		long ID { get; }
		bool Deleted { get; }
		GGCompany Company { get; }
		object this[string pColName] { get; set; }
		ETableID TableID { get; }
		bool CanInsert { get; }
		bool CanUpdate { get; }
		bool CanDelete { get; }
		bool CanView { get; }
		string DisplayName { get; }
		string Tooltip { get; }
		void Save();
		void Insert();
		void Delete();
		void Update();
		void RevertChanges();
		void DropCache();
		void StartEdit(Form pParentForm, Boolean pAllowEditLocation);
		Client.BusinessLogic.IGGLogicBase GetGroup();
		ISyncRow GetSyncRowCopy();		
	}
	/// <summary>
	/// Gets the changed row together with how it changed.
	/// </summary>
	internal delegate void RowAlterHandler<TRow>(TRow pRow, ETableAction pAction);

}
