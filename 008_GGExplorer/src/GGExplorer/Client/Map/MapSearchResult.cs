/*
 * Holds one search hit as an address text plus its point coordinates; ToString returns the
 * address, so converting a hit to a string shows that text.
 */
using gartenix.Calc;
using GGExplorer.Client.BusinessLogic;
using System.Net.Sockets;
using System.Xml.Serialization;
using GGExplorer.Client.Forms;
using System.Windows.Forms;
using gartenix.Core;

namespace GGExplorer.Client.Map
{
    internal class MapSearchResult
    {
        public override string ToString()
        {
            return Address;
        }

        public string Address;
        public Vector2F PointCoords;
    }


}
