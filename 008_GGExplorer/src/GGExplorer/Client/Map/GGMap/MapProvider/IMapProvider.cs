/*
 * Contract for loading a MapDescriptor from a URL string and saving one to a URL string. Progress
 * is reported through the OnProgress event.
 */
using System.Windows.Forms;
using System.IO.Compression;

using gartenix.Calc;
using gartenix.Core;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using GGExplorer.Common;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Map.GGMap.MapProvider
{
	internal interface IMapProvider
	{
		event MapProgress OnProgress;
		MapDescriptor LoadMap(string pURL);
		void SaveMap(MapDescriptor pDescr, string pURL);
	}
}
