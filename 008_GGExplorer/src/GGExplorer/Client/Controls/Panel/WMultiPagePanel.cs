/*
 * Stacks child controls as pages that fill the panel and shows one at a time. Assigning
 * SelectedPage hides the previous page, shows the new one, calls PageDeactivated and PageActivated
 * on pages that implement IMultiPage, and raises PageChanged. Adding a control selects it;
 * removing one selects the first remaining child, or nothing. MultiPageTypeConverter lets the
 * property editor pick SelectedPage from the panel's children.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Controls.Panel
{
    internal class WMultiPagePanel : System.Windows.Forms.Panel
    {
        /// <summary>
        /// The page currently shown, or null when the panel has no page.
        /// </summary>
        private Control mSelectedPage;

        /// <summary>
        /// Raised after every SelectedPage assignment, including null or reassigning the same page.
        /// </summary>
        public event EventHandler PageChanged;

        public WMultiPagePanel() { }

        [Description("Currently selected page control")]
        [Editor(typeof(MultiPageTypeConverter), typeof(System.Drawing.Design.UITypeEditor))]
        public Control SelectedPage
        {
            get { return mSelectedPage; }
            set
            {
                // The membership check runs before the old page is touched, so a rejected
                // assignment leaves the current page unchanged.
                if (value != null)
                {
                    if (!this.Controls.Contains(value))
                    {
                        throw new Exception("Control " + value.Name + " does not belongs to " + this.Name);
                    }
                    value.Visible = true;
                    value.BringToFront();
                }
                // If the same page is reassigned, it is deactivated and hidden here, then shown
                // and activated again below.
                if (mSelectedPage != null)
                {
                    IMultiPage multiPage = mSelectedPage as IMultiPage;
                    if (multiPage != null)
                    {
                        multiPage.PageDeactivated();
                    }
                    mSelectedPage.SendToBack();
                    mSelectedPage.Visible = false;
                }
                mSelectedPage = value;
                if (mSelectedPage != null)
                {
                    mSelectedPage.Visible = true;
                    mSelectedPage.BringToFront();
                    IMultiPage multiPage = mSelectedPage as IMultiPage;
                    if (multiPage != null)
                    {
                        multiPage.PageActivated();
                    }
                }
                if (PageChanged != null)
                {
                    PageChanged(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Each new child fills the panel and becomes the shown page, so the last control added
            // ends up selected.
            e.Control.Dock = DockStyle.Fill;
            SelectedPage = e.Control;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            // Controls[0] follows the z-order, which BringToFront and SendToBack rearrange during
            // selection.
            if (this.Controls.Count > 0)
            {
                SelectedPage = this.Controls[0];
            }
            else
            {
                SelectedPage = null;
            }
        }
    }

    /// <summary>
    /// Lists the panel's children by Name in the selector and preselects the current page.
    /// </summary>
    internal class MultiPageTypeConverter : ObjectSelectorEditor
    {
        protected override void FillTreeWithData(
            Selector pSelector,
            ITypeDescriptorContext pContext,
            IServiceProvider pProvider)
        {
            base.FillTreeWithData(pSelector, pContext, pProvider);

            // The direct cast means this editor works only on properties of a WMultiPagePanel.
            WMultiPagePanel multiPage = (WMultiPagePanel)pContext.Instance;
            foreach (Control control in multiPage.Controls)
            {
                SelectorNode node = new SelectorNode(control.Name, control);
                pSelector.Nodes.Add(node);
                if (control == multiPage.SelectedPage)
                {
                    pSelector.SelectedNode = node;
                }
            }
        }
    }
}
