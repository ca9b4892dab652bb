using System.Windows.Forms;

using gartenix.Calc;
using gartenix.Core;
using GGExplorer.Common;
using GGExplorer.DataLib;
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Map.GGMap
{
}
