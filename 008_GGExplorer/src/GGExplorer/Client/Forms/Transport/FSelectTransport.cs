/*
 * Dialog that shows transport entities in a WDataEditor, set up in the designer with column
 * bindings, groups and a select button, and returns the user's choice. Pressing the select button
 * sets DialogResult to OK and closes the form, after which the caller reads SelectedTransport.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Controls.Editor;

namespace GGExplorer.Client.Forms.Transport
{
	internal class FSelectTransport : FBase
	{
		/// <summary>
		/// Builds a new list from the editor's current selection on every read, so changing it does
		/// not touch the editor; foreach casts each entity, so a non-GGTransport selection throws
		/// InvalidCastException.
		/// </summary>
		public List<GGTransport> SelectedTransport
		{
			get
			{
				List<GGTransport>	List = new List<GGTransport>();
				foreach (GGTransport tr in wdeTransport.SelectedEntities)
				{
					List.Add(tr);
				}
				return List;
			}
		}

		#region Конструктор

		public FSelectTransport()
		{
			InitializeComponent();
		}

		#endregion

		#region События

		private void wdeTransport_SelectedClick(object sender, EventArgs e)
		{
			// Setting OK before Close lets a ShowDialog caller tell this path from closing the
			// window any other way.
			DialogResult = DialogResult.OK;
			Close();
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.bindTransID = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
			this.bindTransName = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
			this.bindTransStateNumber = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
			this.bindTransColor = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
			this.bindTransDescription = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
			this.bindTransFuelNow = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
			this.bindTransIgnintionNow = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
			this.bindTransLastContact = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
			this.bindTransSpeedNow = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
			this.bindTransModel = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
			this.bindTransTrackerFW = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
			this.bindTransTransport = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
			this.bindTransGroupName = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
			this.bindTransGroupDescr = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
			this.wdeTransport = new GGExplorer.Client.Controls.Editor.WDataEditor();
			this.bindTransportGroupName = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
			this.bindTransportGroupDescr = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
			((System.ComponentModel.ISupportInitialize)(this.wdeTransport)).BeginInit();
			this.SuspendLayout();
			// 
			// bindTransID
			// 
			this.bindTransID.ColumnHeader = "ID";
			this.bindTransID.DefaultSort = System.Windows.Forms.SortOrder.None;
			this.bindTransID.DefaultVisible = true;
			this.bindTransID.DefaultWidth = 150;
			this.bindTransID.Format = "{0}";
			this.bindTransID.NullText = "Невідомо";
			this.bindTransID.PropertyName = "CustomID";
			this.bindTransID.RefreshTime = 0;
			this.bindTransID.ShowEmpty = false;
			// 
			// bindTransName
			// 
			this.bindTransName.ColumnHeader = "Назва";
			this.bindTransName.DefaultSort = System.Windows.Forms.SortOrder.None;
			this.bindTransName.DefaultVisible = true;
			this.bindTransName.DefaultWidth = 150;
			this.bindTransName.Format = "{0}";
			this.bindTransName.NullText = "Невідомо";
			this.bindTransName.PropertyName = "Name";
			this.bindTransName.RefreshTime = 0;
			this.bindTransName.ShowEmpty = false;
			// 
			// bindTransStateNumber
			// 
			this.bindTransStateNumber.ColumnHeader = "Держ. номер";
			this.bindTransStateNumber.DefaultSort = System.Windows.Forms.SortOrder.None;
			this.bindTransStateNumber.DefaultVisible = true;
			this.bindTransStateNumber.DefaultWidth = 150;
			this.bindTransStateNumber.Format = "{0}";
			this.bindTransStateNumber.NullText = "Невідомо";
			this.bindTransStateNumber.PropertyName = "StateNumber";
			this.bindTransStateNumber.RefreshTime = 0;
			this.bindTransStateNumber.ShowEmpty = false;
			// 
			// bindTransColor
			// 
			this.bindTransColor.ColumnHeader = "Колір";
			this.bindTransColor.DefaultSort = System.Windows.Forms.SortOrder.None;
			this.bindTransColor.DefaultVisible = false;
			this.bindTransColor.DefaultWidth = 150;
			this.bindTransColor.Format = "{0:COLORGL}";
			this.bindTransColor.NullText = "Невідомо";
			this.bindTransColor.PropertyName = "Color";
			this.bindTransColor.RefreshTime = 0;
			this.bindTransColor.ShowEmpty = false;
			// 
			// bindTransDescription
			// 
			this.bindTransDescription.ColumnHeader = "Нотатки";
			this.bindTransDescription.DefaultSort = System.Windows.Forms.SortOrder.None;
			this.bindTransDescription.DefaultVisible = false;
			this.bindTransDescription.DefaultWidth = 150;
			this.bindTransDescription.Format = "{0}";
			this.bindTransDescription.NullText = "Невідомо";
			this.bindTransDescription.PropertyName = "Description";
			this.bindTransDescription.RefreshTime = 0;
			this.bindTransDescription.ShowEmpty = false;
			// 
			// bindTransFuelNow
			// 
			this.bindTransFuelNow.ColumnHeader = "Паливо";
			this.bindTransFuelNow.DefaultSort = System.Windows.Forms.SortOrder.None;
			this.bindTransFuelNow.DefaultVisible = false;
			this.bindTransFuelNow.DefaultWidth = 150;
			this.bindTransFuelNow.Format = "{0:FUEL}";
			this.bindTransFuelNow.NullText = "Невідомо";
			this.bindTransFuelNow.PropertyName = "Tracker.LastData.FuelTotal";
			this.bindTransFuelNow.RefreshTime = 10;
			this.bindTransFuelNow.ShowEmpty = false;
			// 
			// bindTransIgnintionNow
			// 
			this.bindTransIgnintionNow.ColumnHeader = "Запалювання";
			this.bindTransIgnintionNow.DefaultSort = System.Windows.Forms.SortOrder.None;
			this.bindTransIgnintionNow.DefaultVisible = false;
			this.bindTransIgnintionNow.DefaultWidth = 150;
			this.bindTransIgnintionNow.Format = "{0}";
			this.bindTransIgnintionNow.NullText = "Невідомо";
			this.bindTransIgnintionNow.PropertyName = "IgnintionState";
			this.bindTransIgnintionNow.RefreshTime = 10;
			this.bindTransIgnintionNow.ShowEmpty = false;
			// 
			// bindTransLastContact
			// 
			this.bindTransLastContact.ColumnHeader = "Останній контакт";
			this.bindTransLastContact.DefaultSort = System.Windows.Forms.SortOrder.None;
			this.bindTransLastContact.DefaultVisible = true;
			this.bindTransLastContact.DefaultWidth = 150;
			this.bindTransLastContact.Format = "{0}";
			this.bindTransLastContact.NullText = "Невідомо";
			this.bindTransLastContact.PropertyName = "Tracker.LastData.DEventTime";
			this.bindTransLastContact.RefreshTime = 10;
			this.bindTransLastContact.ShowEmpty = false;
			// 
			// bindTransSpeedNow
			// 
			this.bindTransSpeedNow.ColumnHeader = "Швидкість";
			this.bindTransSpeedNow.DefaultSort = System.Windows.Forms.SortOrder.None;
			this.bindTransSpeedNow.DefaultVisible = false;
			this.bindTransSpeedNow.DefaultWidth = 150;
			this.bindTransSpeedNow.Format = "{0:SPEED}";
			this.bindTransSpeedNow.NullText = "Невідомо";
			this.bindTransSpeedNow.PropertyName = "Tracker.LastPosition.Speed";
			this.bindTransSpeedNow.RefreshTime = 10;
			this.bindTransSpeedNow.ShowEmpty = false;
			// 
			// bindTransModel
			// 
			this.bindTransModel.ColumnHeader = "Модель";
			this.bindTransModel.DefaultSort = System.Windows.Forms.SortOrder.None;
			this.bindTransModel.DefaultVisible = true;
			this.bindTransModel.DefaultWidth = 150;
			this.bindTransModel.Format = "{0}";
			this.bindTransModel.NullText = "Не вказано";
			this.bindTransModel.PropertyName = "AutoModel.DisplayName";
			this.bindTransModel.RefreshTime = 0;
			this.bindTransModel.ShowEmpty = false;
			// 
			// bindTransTrackerFW
			// 
			this.bindTransTrackerFW.ColumnHeader = "Версія FW";
			this.bindTransTrackerFW.DefaultSort = System.Windows.Forms.SortOrder.None;
			this.bindTransTrackerFW.DefaultVisible = false;
			this.bindTransTrackerFW.DefaultWidth = 150;
			this.bindTransTrackerFW.Format = "{0}";
			this.bindTransTrackerFW.NullText = "Невідомо";
			this.bindTransTrackerFW.PropertyName = "Tracker.GGTrackerConfig.FirmwareVersion";
			this.bindTransTrackerFW.RefreshTime = 0;
			this.bindTransTrackerFW.ShowEmpty = false;
			// 
			// bindTransTransport
			// 
			this.bindTransTransport.ColumnHeader = "Транспорт";
			this.bindTransTransport.DefaultSort = System.Windows.Forms.SortOrder.None;
			this.bindTransTransport.DefaultVisible = true;
			this.bindTransTransport.DefaultWidth = 150;
			this.bindTransTransport.Format = "{0}";
			this.bindTransTransport.NullText = "Невідомо";
			this.bindTransTransport.PropertyName = "DisplayName";
			this.bindTransTransport.RefreshTime = 0;
			this.bindTransTransport.ShowEmpty = false;
			// 
			// bindTransGroupName
			// 
			this.bindTransGroupName.ColumnHeader = "Групи";
			this.bindTransGroupName.DefaultSort = System.Windows.Forms.SortOrder.None;
			this.bindTransGroupName.DefaultVisible = true;
			this.bindTransGroupName.DefaultWidth = 150;
			this.bindTransGroupName.Format = "{0}";
			this.bindTransGroupName.NullText = "Невідомо";
			this.bindTransGroupName.PropertyName = "Name";
			this.bindTransGroupName.RefreshTime = 0;
			this.bindTransGroupName.ShowEmpty = false;
			// 
			// bindTransGroupDescr
			// 
			this.bindTransGroupDescr.ColumnHeader = "Опис";
			this.bindTransGroupDescr.DefaultSort = System.Windows.Forms.SortOrder.None;
			this.bindTransGroupDescr.DefaultVisible = true;
			this.bindTransGroupDescr.DefaultWidth = 150;
			this.bindTransGroupDescr.Format = "{0}";
			this.bindTransGroupDescr.NullText = "Невідомо";
			this.bindTransGroupDescr.PropertyName = "Description";
			this.bindTransGroupDescr.RefreshTime = 0;
			this.bindTransGroupDescr.ShowEmpty = false;
			// 
			// wdeTransport
			// 
			this.wdeTransport.AllowAllCompany = true;
			this.wdeTransport.AllowAllGroups = true;
			this.wdeTransport.AllowEditGroups = true;
			this.wdeTransport.AllowGroupChange = true;
			this.wdeTransport.AllowNoCompany = false;
			this.wdeTransport.AllowNoGroup = true;
			this.wdeTransport.CanAddEntity = true;
			this.wdeTransport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wdeTransport.EnableEntityLabelEdit = false;
			this.wdeTransport.EntityBind.Add(this.bindTransID);
			this.wdeTransport.EntityBind.Add(this.bindTransName);
			this.wdeTransport.EntityBind.Add(this.bindTransStateNumber);
			this.wdeTransport.EntityBind.Add(this.bindTransColor);
			this.wdeTransport.EntityBind.Add(this.bindTransDescription);
			this.wdeTransport.EntityBind.Add(this.bindTransFuelNow);
			this.wdeTransport.EntityBind.Add(this.bindTransIgnintionNow);
			this.wdeTransport.EntityBind.Add(this.bindTransLastContact);
			this.wdeTransport.EntityBind.Add(this.bindTransSpeedNow);
			this.wdeTransport.EntityBind.Add(this.bindTransModel);
			this.wdeTransport.EntityBind.Add(this.bindTransTrackerFW);
			this.wdeTransport.EntityBind.Add(this.bindTransTransport);
			this.wdeTransport.EntityDefaultView = System.Windows.Forms.View.Details;
			this.wdeTransport.EntityDeletePrompt = "Ви дійсно бажаєте видалити елемент(и)?";
			this.wdeTransport.EntityImageProperty = "Icon";
			this.wdeTransport.EntityImagesPrefix = "transport";
			this.wdeTransport.EntityName = "транспорт";
			this.wdeTransport.EntityTypeName = "GGExplorer.Client.BusinessLogic.GGTransport";
			this.wdeTransport.GroupBind.Add(this.bindTransportGroupName);
			this.wdeTransport.GroupBind.Add(this.bindTransportGroupDescr);
			this.wdeTransport.GroupDefaultView = System.Windows.Forms.View.Tile;
			this.wdeTransport.GroupDeletePrompt = "Ви дійсно бажаєте видалити групу(и)?";
			this.wdeTransport.GroupImageProperty = null;
			this.wdeTransport.GroupImagesPrefix = "transportgrp";
			this.wdeTransport.GroupName = "групу транспорту";
			this.wdeTransport.GroupPropertyName = "Group";
			this.wdeTransport.GroupTypeName = "GGExplorer.Client.BusinessLogic.GGTransportGroup";
			this.wdeTransport.InfoBarVisible = false;
			this.wdeTransport.Location = new System.Drawing.Point(0, 0);
			this.wdeTransport.Name = "wdeTransport";
			this.wdeTransport.NoGroupName = "Без групи";
			this.wdeTransport.PeriodSelectionField = "";
			this.wdeTransport.ShowCompany = true;
			this.wdeTransport.ShowOnlyCompany = null;
			this.wdeTransport.ShowSelectButton = true;
			this.wdeTransport.Size = new System.Drawing.Size(778, 524);
			this.wdeTransport.TabIndex = 1;
			this.wdeTransport.SelectedClick += new System.EventHandler(this.wdeTransport_SelectedClick);
			// 
			// bindTransportGroupName
			// 
			this.bindTransportGroupName.ColumnHeader = "Назва";
			this.bindTransportGroupName.DefaultSort = System.Windows.Forms.SortOrder.None;
			this.bindTransportGroupName.DefaultVisible = true;
			this.bindTransportGroupName.DefaultWidth = 150;
			this.bindTransportGroupName.Format = "{0}";
			this.bindTransportGroupName.NullText = "Невідомо";
			this.bindTransportGroupName.PropertyName = "Name";
			this.bindTransportGroupName.RefreshTime = 0;
			this.bindTransportGroupName.ShowEmpty = false;
			// 
			// bindTransportGroupDescr
			// 
			this.bindTransportGroupDescr.ColumnHeader = "Опис";
			this.bindTransportGroupDescr.DefaultSort = System.Windows.Forms.SortOrder.None;
			this.bindTransportGroupDescr.DefaultVisible = true;
			this.bindTransportGroupDescr.DefaultWidth = 150;
			this.bindTransportGroupDescr.Format = "{0}";
			this.bindTransportGroupDescr.NullText = "Невідомо";
			this.bindTransportGroupDescr.PropertyName = "Description";
			this.bindTransportGroupDescr.RefreshTime = 0;
			this.bindTransportGroupDescr.ShowEmpty = false;
			// 
			// FSelectTransport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(778, 524);
			this.Controls.Add(this.wdeTransport);
			this.KeyPreview = true;
			this.Name = "FSelectTransport";
			this.Text = "GG-Explorer: Виберіть транспорт";
			((System.ComponentModel.ISupportInitialize)(this.wdeTransport)).EndInit();
			this.ResumeLayout(false);

		}
		private IContainer components;
		private DataEditorBindCell		bindTransGroupName;
		private DataEditorBindCell		bindTransName;
		private DataEditorBindCell		bindTransID;
		private DataEditorBindCell		bindTransGroupDescr;
		private DataEditorBindCell		bindTransColor;
		private DataEditorBindCell		bindTransDescription;
		private DataEditorBindCell		bindTransFuelNow;
		private DataEditorBindCell		bindTransIgnintionNow;
		private DataEditorBindCell		bindTransLastContact;
		private DataEditorBindCell		bindTransSpeedNow;
		private DataEditorBindCell		bindTransStateNumber;
		private DataEditorBindCell		bindTransModel;
		private DataEditorBindCell		bindTransTrackerFW;
		private DataEditorBindCell		bindTransTransport;
		private DataEditorBindCell		bindTransportGroupName;
		private DataEditorBindCell		bindTransportGroupDescr;
		/// <summary>
		/// Public, so code outside the form can reach the editor directly, not only through
		/// SelectedTransport.
		/// </summary>
		public WDataEditor wdeTransport;


		#endregion
	}
}
