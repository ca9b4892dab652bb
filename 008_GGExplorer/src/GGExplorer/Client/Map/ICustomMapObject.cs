/*
 * Contract for an object drawn on the map with a view mode and an edit mode. It draws itself,
 * takes mouse and key events, and reports through its bool results whether it handled each one. It
 * extends IComparable, so such objects can be sorted, and it exposes a ZIndex.
 */
using System;
using System.Windows.Forms;

using gartenix.Calc;
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Map
{
	internal interface ICustomMapObject : IComparable
	{
		int ZIndex { get; }
		bool IsEditing { get; }
		bool CanDraw { get; }
		float Alpha { get; set; }
		Vector2F CenterDot { get; }
		bool MouseOver { get; set; }

		void DrawView();
		void DrawEdit();
		/// <summary>
		/// StartEdit takes the parent form and whether the object's location may be changed while
		/// editing.
		/// </summary>
		void StartEdit(Form pParentForm, bool pAllowEditLocation);
		void CancelEdit();
		void FinishEdit();
		void DropCache();
		void Focus();
		void CenterOnMap();
		void Highlight();
		bool IsInside(Vector2F pPixel, Vector2F pDegree);
		bool OnMouseClick(MapMouseEventArgs pArgs);
		bool OnMouseDoubleClick(MapMouseEventArgs pArgs);
		bool OnMouseDown(MapMouseEventArgs pArgs);
		bool OnMouseUp(MapMouseEventArgs pArgs);
		bool OnMouseMove(MapMouseEventArgs pArgs);
		void OnMouseEnter(MapMouseEventArgs pArgs);
		void OnMouseLeave(MapMouseEventArgs pArgs);
		bool OnKeyDown(MapKeyEventArgs pArgs);
	}
}
