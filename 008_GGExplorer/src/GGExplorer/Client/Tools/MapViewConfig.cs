/*
 * Holds the map view's centre and scale. The centre setter ignores any value with a NaN coordinate
 * and keeps the previous centre.
 */
using System;
using gartenix.Calc;

namespace GGExplorer.Client.Tools
{
    public class MapViewConfig
    {
        private Vector2F mViewCenter = new Vector2F(35.026756f, 48.480576f);
        public Vector2F ViewCenter
        {
            get { return mViewCenter; }
            set
            {
                if (!(Single.IsNaN(value.X) || Single.IsNaN(value.Y))) 
                    mViewCenter = value;
            }
        }
        public Single Scale = 0.59090906f;
    }
}
