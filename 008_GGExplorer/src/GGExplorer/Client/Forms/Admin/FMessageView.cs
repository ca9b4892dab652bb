/*
 * Read-only dialog that fills its fields once, at construction, from a message's topic, creation
 * time and text.
 */
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Forms.Admin
{
    /// <summary>
    /// Shows a received message.
    /// </summary>
    internal partial class FMessageView : FBase
    {
        public FMessageView(GGMessage pMessage)
        {
            InitializeComponent();
            txtTopic.Text = pMessage.Topic;
            // HH gives 24-hour time, and seconds are dropped.
            txtCreateDate.Text = pMessage.CreateDate.ToString("dd.MM.yyyy HH:mm");
            txtText.Text = pMessage.Text;
        }
    }
}
