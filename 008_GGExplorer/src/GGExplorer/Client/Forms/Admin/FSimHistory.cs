using System.Collections.Generic;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Forms.Admin
{
    /// <summary>
    /// Lists the log book's SIM card moves for the given cards, newest first. GGSimCard.Save
    /// writes them with the card's ID as the second number.
    /// </summary>
    internal partial class FSimHistory : FBase
    {
        public FSimHistory(IEnumerable<IGGLogicBase> pCards)
        {
            InitializeComponent();
            Dictionary<long, IGGLogicBase> cards = new Dictionary<long, IGGLogicBase>();
            foreach (IGGLogicBase card in pCards)
                cards[card.ID] = card;
            List<GGLogBook> events = new List<GGLogBook>();
            foreach (GGLogBook log in GGLogBook.GetAll())
                if (log.EventType == ELogBookEvent.SimChange && cards.ContainsKey(log.IntParam2))
                    events.Add(log);
            events.Sort((a, b) => b.EventTime.CompareTo(a.EventTime));
            foreach (GGLogBook log in events)
            {
                ListViewItem item = lstHistory.Items.Add(log.EventTime.ToString("dd.MM.yyyy HH:mm"));
                item.SubItems.Add(cards[log.IntParam2].DisplayName);
                item.SubItems.Add(log.Transport == null ? "" : log.Transport.DisplayName);
                item.SubItems.Add(log.Comment);
            }
        }
    }
}
