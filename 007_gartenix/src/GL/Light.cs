/*
 * Wraps one fixed-function OpenGL light. Each colour and position setter stores the value and then
 * sends it at once with glLightfv to the light named by Number, so Number must be set before them.
 * The initial ambient value is stored but never sent. The static members switch lighting as a
 * whole and set the scene ambient.
 */
using System;
using Tao.OpenGl;

namespace gartenix.GL
{
	public class Light
	{
		private int mNumber = 0;
		private float[] mPosition = new float[4]{0,0,1,0};
		private SColor mAmbient = new SColor(255,255,255,255);
		private SColor mDiffuse;
		private SColor mSpecular;

		public enum ELightType : ushort
		{
			Omni,
			Spot,
		}

		public SColor Ambient
		{
			set
			{
				mAmbient = value;
				Gl.glLightfv(mNumber, Gl.GL_AMBIENT, value.FloatArray4());
			}
			get { return mAmbient; }
		}
		public SColor Specular
		{
			set
			{
				mSpecular = value;
				Gl.glLightfv(mNumber, Gl.GL_SPECULAR, value.FloatArray4());
			}
			get { return mSpecular; }
		}
		public SColor Diffuse
		{
			set
			{
				mDiffuse = value;
				Gl.glLightfv(mNumber, Gl.GL_DIFFUSE, value.FloatArray4());
			}
			get { return mDiffuse; }
		}

		public float[] Position
		{
			set
			{
				// Values are copied into the stored array. A three-element array gets w = 0, which
				// OpenGL treats as a directional light. OpenGL transforms the position by the
				// modelview matrix current at this call.
				if (value.Length == 4)
				{
					mPosition[0] = value[0];
					mPosition[1] = value[1];
					mPosition[2] = value[2];
					mPosition[3] = value[3];
				}
				else if (value.Length == 3)
				{
					mPosition[0] = value[0];
					mPosition[1] = value[1];
					mPosition[2] = value[2];
					mPosition[3] = 0;
				}
				else
				{
					throw new Exception("Incorrect array length");
				}
				Gl.glLightfv(mNumber, Gl.GL_POSITION, mPosition);
			}
			// This returns the stored array itself, so editing it changes the stored value without
			// updating OpenGL.
			get { return mPosition; }
		}
		public int Number
		{
			set { mNumber = value; }
			get { return mNumber; }
		}

        /// <summary>
        /// Turns on and off a light source
        /// </summary>
        /// <param name="pEnable">1 = enable, 0 = disable</param>
		public void LightState(bool pEnable)
		{
			if (pEnable)
			{
				// glEnable takes the stored number directly, so Number must hold a light constant
				// such as GL_LIGHT0.
				Gl.glEnable(mNumber);
			}
			else
			{
				Gl.glDisable(mNumber);
			}
        }
        
        /// <summary>
        /// Turns lighting state completely on and off
        /// </summary>
        /// <param name="pEnable">1 = enable, 0 = disable</param>
		public static void LightingState(bool pEnable)
		{
			if (pEnable)
			{
				Gl.glEnable(Gl.GL_LIGHTING);
			}
			else
			{
				Gl.glDisable(Gl.GL_LIGHTING);
			}
        }

        /// <summary>
        /// Set global Ambient lighten of the scene
        /// </summary>
        /// <param name="pColor">SColor</param>
        public static void SetGlobalAmbient(SColor pColor)
        {
            Gl.glLightModelfv(Gl.GL_LIGHT_MODEL_AMBIENT, pColor.FloatArray4());
        }
    }
}
