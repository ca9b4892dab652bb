/*
 * A text box that shows WaterText in gray italics whenever it is left empty and clears it when
 * focus enters. TextNoWater reads the text with that placeholder treated as empty.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace GGExplorer.Client.Controls.Editor
{
  class WWaterText : TextBox
  {
    private string mWaterText;

    public string WaterText
    {
      get
      {
        return mWaterText;
      }
      set
      {
        mWaterText = value;
        // Running the leave logic shows the new placeholder at once if the box is currently empty.
        OnLeave(EventArgs.Empty);
      }
    }

    protected override void OnEnter(EventArgs e)
    {
      base.OnEnter(e);
      // Only the placeholder is cleared; text the user typed stays when focus comes back.
      if (base.Text == WaterText)
      {
        base.Text = "";
        SetWaterColor(false);
      }
    }

    public void SetWaterColor(bool pIsWaterColor)
    {
      if (pIsWaterColor)
      {
        // A new Font is built from the current one with only the style changed.
        Font = new Font(Font, System.Drawing.FontStyle.Italic);
        ForeColor = Color.DarkGray;
      }
      else
      {
        Font = new Font(Font, System.Drawing.FontStyle.Regular);
        ForeColor = Color.Black;
      }
    }

    protected override void OnLeave(EventArgs e)
    {
      if (string.IsNullOrEmpty(base.Text))
      {
        base.Text = WaterText;
        SetWaterColor(true);
      }
      base.OnLeave(e);
    }

    public string TextNoWater
    {
      get
      {
        // Typed text that exactly matches WaterText also reads as empty.
        if (base.Text == WaterText)
          return "";
        else 
          return base.Text;
      }
    }

    
  }
}
