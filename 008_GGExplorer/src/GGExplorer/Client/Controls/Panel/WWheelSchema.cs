/*
 * Draws a schema as stacked horizontal bands: the EWheelSchema name is split on 'x' into axis
 * codes, and each code gets an equal share of the height. In DrawAxis, "E" leaves its band blank,
 * codes starting with D or G draw gray bars, and any other code draws red bars. The number after
 * the first character, halved, gives the count of mirrored bar pairs drawn at the left and right
 * edges.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using GGExplorer.DataLib;
using gartenix.Core;

namespace GGExplorer.Client.Controls.Panel
{
    internal class WWheelSchema : Control
    {
        /// <summary>
        /// Gray is used for D and G codes, red for other codes, and OffsetBorder is the inset from
        /// the left and right edges.
        /// </summary>
        EWheelSchema mSchema;
        Color ColorRegular = Color.Gray;
        Color ColorGear = Color.Red;
        int OffsetBorder = 4;

        private System.ComponentModel.IContainer components;

        public EWheelSchema Schema
        {
            get
            {
                return mSchema;
            }
            set
            {
                // Repaints immediately so the new schema shows at once.
                mSchema = value;
                Refresh();
            }
        }

        public WWheelSchema()
        {
            InitializeComponent();
            // The default D2xExG2 splits into D2, E and G2: one gray pair in the top band, an
            // empty middle band, and one gray pair in the bottom band.
            mSchema = EWheelSchema.D2xExG2;
            DoubleBuffered = true;
            // Double buffering avoids flicker, and ResizeRedraw recomputes the bands whenever the
            // size changes.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            string[] axes = mSchema.ToString().Split(new char[] { 'x' });
            // Integer division leaves any remainder blank at the bottom; a height of 186 with
            // three codes gives bands of 62.
            int h = Height / axes.Length;
            int y = 0;
            foreach (string ax in axes)
            {
                DrawAxis(ax, y, h, g);
                y += h;
            }
        }

        private void DrawAxis(string pAx, int pY, int pH, Graphics pG)
        {
            if (pAx == "E")
            {
                DrawEmpty(pY, pH, pG);
                return;
            }
            if (pAx.StartsWith("D"))
            {
                DrawOblique(pAx, pY, pH, pG);
                return;
            }
            if (pAx.StartsWith("G"))
            {
                DrawRegular(pAx, pY, pH, pG, ColorRegular);
                return;
            }
            DrawRegular(pAx, pY, pH, pG, ColorGear);
        }

        private void DrawEmpty(int pY, int pH, Graphics pG)
        {
            //no drawing
        }

        private void DrawRegular(string pAx, int pY, int pH, Graphics pG, Color pColor)
        {
            // Integer halving means "G4" gives 2 pairs and "G3" gives 1. Bars are 10% of the width
            // and 70% of the band, offset 15% from its top, and each pair steps inward by w plus 3
            // pixels. At width 159, the first pair sits at x=4 and x=139.1.
            int count = CConvert.GetInt(pAx.Substring(1)) / 2;
            float w = Width * 0.1f;
            float h = pH * 0.7f;
            float y = pY + pH * 0.15f;
            for (int i = 0; i < count; i++)
            {
                float x = OffsetBorder + w * i + i * 3;
                pG.FillRectangle(new SolidBrush(pColor), x, y, w, h);
                pG.FillRectangle(new SolidBrush(pColor), Width - x - w, y, w, h);
            }
        }

        /// <summary>
        /// Oblique codes are currently drawn exactly like regular ones, in gray.
        /// </summary>
        private void DrawOblique(string pAx, int pY, int pH, Graphics pG)
        {
            DrawRegular(pAx, pY, pH, pG, ColorRegular);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            //WWheelSchema
            //
            this.Name = "WWheelSchema";
            this.Size = new System.Drawing.Size(159, 186);
            this.ResumeLayout(false);
        }
    }
}
