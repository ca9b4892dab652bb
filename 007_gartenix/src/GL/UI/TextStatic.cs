/*
 * Draws a line of text as a textured quad. Build measures the string with GDI+, renders it into a
 * transparent bitmap whose sides are powers of two, and uploads that bitmap through a Texture with
 * clamped edges and replace mode. It runs from the constructor and from each Text assignment, so
 * both need a current GL context. Draw shifts the quad from Location according to the two
 * alignment fields and the measured text size.
 */
using System;

using System.Drawing;
using Tao.OpenGl;

namespace gartenix.GL.UI
{
	public class TextStatic : IWidget
	{
		Texture		mTexture = new Texture();
		Size		mSize = new Size(0, 0);
		/// <summary>
		/// Power-of-two size of the uploaded bitmap, at least 64 on each side; it is also the size
		/// of the quad drawn, while mSize is used for alignment.
		/// </summary>
		Size		mTextureSize = new Size(0, 0);
		string		mText = ""; // text for render
		
		Font		mFont;			// font for draw text
		Color		mForeColor;		// text color
		Color		mBackColor;		// background text color
		
		/// <summary>
		/// The setter is empty, so assignments are ignored and the size comes only from Build.
		/// </summary>
		public Size		Size{get{return mSize;}set{}} // read only
		
		public Point	Location;	// screen position
		
		public EWidgetAlignHorizontal 	WidgetAlignHorizontal;
		public EWidgetAlignVertical 	WidgetAlignVertical;
		
		public string Text
		{
			get{return mText;}
			
			set{
				mText = value;
				// Each assignment measures the text again and uploads a new texture.
				this.Build();
			}
		}
		// private functions !!!!
		// rend text to texture
		private void Build()
		{
			Bitmap btext = new Bitmap(1, 1);
			Graphics gr = Graphics.FromImage(btext);
			
			SizeF textSize = gr.MeasureString(mText, mFont);
			// запиминаем размер нарисованого текста
			mSize.Width = (int)Math.Ceiling(textSize.Width);
			mSize.Height = (int)Math.Ceiling(textSize.Height);
			
			gr.Dispose();
			btext.Dispose();
			// создаём текстуру в которую рисуем
			mTextureSize.Width = 1;
			int number = (int)Math.Floor(textSize.Width);
			
			if(number > 63)
			{
				int temp = number;
				// Each halving doubles the size once; for a width of 100 the six halvings give 64,
				// and since 100 is larger than 64 the size becomes 128, while a width of exactly
				// 128 stays 128.
				while((number = number >> 1) > 0)
				{
					mTextureSize.Width = mTextureSize.Width << 1;
				}
				if(temp > mTextureSize.Width)
				{
					mTextureSize.Width = mTextureSize.Width << 1;
				}	
			}
			else
			{
				mTextureSize.Width = 64;
			}
			
			mTextureSize.Height = 1;
			number = (int)Math.Floor(textSize.Height);
			if(number > 63)
			{
				int temp = number;
				while((number = number >> 1) > 0)
				{
					mTextureSize.Height = mTextureSize.Height << 1;
				}
				if(temp > mTextureSize.Height)
				{
					mTextureSize.Height = mTextureSize.Height << 1;
				}	
			}
			else
			{
				mTextureSize.Height = 64;
			}

			
			
			btext = new Bitmap(mTextureSize.Width, mTextureSize.Height);
			gr = Graphics.FromImage(btext);
			gr.Clear(Color.Transparent);
			
			// draw background 
			gr.FillRectangle(new SolidBrush(mBackColor), 0, 0, mSize.Width, mSize.Height);
			// draw text
			gr.DrawString(mText, mFont, new SolidBrush(mForeColor), 0, 0);
			
			gr.Flush();
			gr.Dispose();
			// upload texture
			mTexture.Load(btext, Texture.Border.Clamp, Texture.OperationMode.Replace);
		}
		
		// public methode
		public TextStatic(string pText, Font pFont, Color pForeColor, Color pBackColor)
		{
			mForeColor = pForeColor;
			mBackColor = pBackColor;
			mFont = pFont;
			
			mText = pText;
			// The font and colours are stored first because Build reads them.
			this.Build();
		}
		
		public void Draw()
		{
			int targetX, targetY;
			// The quad covers the whole texture, including its transparent padding, not just the
			// text area.
			int Width = mTextureSize.Width;
			int Height = mTextureSize.Height;
			
			
			switch (WidgetAlignHorizontal)
			{
				case EWidgetAlignHorizontal.Left:
					targetX = Location.X;
					break;
				case EWidgetAlignHorizontal.Center:
					// Integer division truncates; text 51 wide centred on X 100 starts at 75.
					targetX = Location.X - (mSize.Width / 2);
					break;
				case EWidgetAlignHorizontal.Right:
					targetX = Location.X - mSize.Width;
					break;
				default:
					throw new ArgumentException("Invalid horizontal align");
			}
			switch (WidgetAlignVertical)
			{
				case EWidgetAlignVertical.Top:
					targetY = Location.Y;
					break;
				case EWidgetAlignVertical.Center:
					targetY = Location.Y - (mSize.Height / 2);
					break;
				case EWidgetAlignVertical.Bottom:
					targetY = Location.Y - mSize.Height;
					break;
				default:
					throw new ArgumentException("Invalid horizontal align");
			}
			
			
			mTexture.Enable();
			Gl.glBegin(Gl.GL_QUADS);
				// Texture coordinate t 0 is the first uploaded row, the top of the bitmap, and it
				// is placed at targetY.
				Gl.glTexCoord2f(0, 0);
				Gl.glVertex2i(targetX, targetY);
				
				Gl.glTexCoord2f(0, 1);
				Gl.glVertex2i(targetX, targetY + Height);
				
				Gl.glTexCoord2f(1, 1);
				Gl.glVertex2i(targetX + Width, targetY + Height);
				
				Gl.glTexCoord2f(1, 0);
				Gl.glVertex2i(targetX + Width, targetY );
			Gl.glEnd();
		}
		
	}
}
