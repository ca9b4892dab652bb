/*
 * Holds eight appearance sets for an image button, one for each of four states in both unchecked
 * and checked form, and picks one by state and checked flag. Each property carries an
 * ExpandableObjectConverter, so a property grid can expand the nested ImageButtonAppearance
 * values. ImageButtonAppearance bundles the image, paddings, text alignment, font and colour used
 * for one state.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace GGExplorer.Client.Controls.Button
{
    public class ImageButtonAppearanceCollection
    {
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ImageButtonAppearance Normal { get; set; }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ImageButtonAppearance Active { get; set; }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ImageButtonAppearance Checked { get; set; }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ImageButtonAppearance CheckedActive { get; set; }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ImageButtonAppearance Pressed { get; set; }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ImageButtonAppearance CheckedPressed { get; set; }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ImageButtonAppearance Disabled { get; set; }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ImageButtonAppearance CheckedDisabled { get; set; }

        /// <summary>
        /// Every slot starts with its own default appearance, so the four known states do not
        /// return null unless a property is later set to null.
        /// </summary>
        public ImageButtonAppearanceCollection()
        {
            Active = new ImageButtonAppearance();
            Normal = new ImageButtonAppearance();
            Pressed = new ImageButtonAppearance();
            Disabled = new ImageButtonAppearance();
            Checked = new ImageButtonAppearance();
            CheckedActive = new ImageButtonAppearance();
            CheckedDisabled = new ImageButtonAppearance();
            CheckedPressed = new ImageButtonAppearance();
        }

        /// <summary>
        /// Maps a state to its plain set or, when pChecked is true, to its checked counterpart;
        /// Normal maps to Checked. Any state other than the four listed returns null, so callers
        /// must handle that.
        /// </summary>
        public ImageButtonAppearance GetAppearance(EImageButtonState pState, bool pChecked)
        {
            if (pChecked)
            {
                switch (pState)
                {
                    case EImageButtonState.Normal: return Checked;
                    case EImageButtonState.Active: return CheckedActive;
                    case EImageButtonState.Disabled: return CheckedDisabled;
                    case EImageButtonState.Pressed: return CheckedPressed;
                    default: return null;
                }
            }
            else
            {
                switch (pState)
                {
                    case EImageButtonState.Normal: return Normal;
                    case EImageButtonState.Active: return Active;
                    case EImageButtonState.Disabled: return Disabled;
                    case EImageButtonState.Pressed: return Pressed;
                    default: return null;
                }
            }
        }

        /// <summary>
        /// Assigns one image to all eight slots and leaves every other per-state setting unchanged.
        /// </summary>
        public void SetAllImages(Image pImage)
        {
            Active.Image = pImage;
            Checked.Image = pImage;
            CheckedActive.Image = pImage;
            CheckedDisabled.Image = pImage;
            CheckedPressed.Image = pImage;
            Disabled.Image = pImage;
            Normal.Image = pImage;
            Pressed.Image = pImage;
        }
    }


    public class ImageButtonAppearance
    {
        public Image Image { get; set; }
        public Padding ImagePadding { get; set; }
        public Padding TextPadding { get; set; }
        public ContentAlignment TextAlign { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }

        /// <summary>
        /// Defaults are the system default font, window text colour, no image, zero paddings and
        /// top-left text alignment.
        /// </summary>
        public ImageButtonAppearance()
        {
            Font = SystemFonts.DefaultFont;
            ForeColor = SystemColors.WindowText;
            Image = null;
            ImagePadding = new Padding(0);
            TextAlign = ContentAlignment.TopLeft;
            TextPadding = new Padding(0);
        }

        /// <summary>
        /// Gives fixed text for display in a property grid instead of the type name.
        /// </summary>
        public override string ToString() { return "ImageButtonAppearance"; }
    }
}
