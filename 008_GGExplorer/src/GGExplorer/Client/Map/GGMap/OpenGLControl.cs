using System;
using System.Windows.Forms;
using gartenix.GL;

namespace GGExplorer.Client.Map.GGMap
{
	/// <summary>
	/// A control whose window carries a GL context (gartenix.GL.CRender). InitializeContexts makes
	/// the context once the window exists; each paint raises Paint between the Auto* steps, so a
	/// Paint handler only issues GL calls.
	/// </summary>
	internal class OpenGLControl : UserControl
	{
		private readonly CRender mRender = new CRender();
		private bool mHasContext;
		private System.Drawing.Size mPaintedSize;

		public bool AutoCheckErrors;
		public bool AutoFinish;
		public bool AutoMakeCurrent = true;
		public bool AutoSwapBuffers = true;

		public OpenGLControl()
		{
			// GL owns the whole window, so WinForms paints no background over it.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.Opaque, true);
		}

		public byte AccumBits { get { return mRender.AccumBits; } set { mRender.AccumBits = value; } }
		public byte ColorBits { get { return mRender.ColorBits; } set { mRender.ColorBits = value; } }
		public byte DepthBits { get { return mRender.DepthBits; } set { mRender.DepthBits = value; } }
		public byte StencilBits { get { return mRender.StencilBits; } set { mRender.StencilBits = value; } }

		/// <summary>
		/// Creates the window if needed, then its GL context, and makes that context current.
		/// </summary>
		public void InitializeContexts()
		{
			mRender.WindowHandle = Handle;
			mRender.ContextInitialize();
			mHasContext = true;
		}

		public void MakeCurrent()
		{
			mRender.ContextMakeCurrent();
		}

		public void SwapBuffers()
		{
			mRender.SwapBuffers();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (!mHasContext)
			{
				base.OnPaint(e);
				return;
			}
			if (AutoMakeCurrent)
				MakeCurrent();
			base.OnPaint(e);
			if (AutoFinish)
				mRender.DrawFinish();
			if (AutoCheckErrors)
				mRender.CheckErrors();
			if (AutoSwapBuffers)
				SwapBuffers();
			// Under X the GL driver asks the server for the window's size, which may not have the
			// new one yet at the first paint after a resize; one more paint follows then.
			if (ClientSize != mPaintedSize)
			{
				mPaintedSize = ClientSize;
				Invalidate();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (mHasContext)
			{
				mRender.ContextDestroy();
				mHasContext = false;
			}
			base.Dispose(disposing);
		}
	}
}
