/*
 * Callback for search results: a dictionary from name to coordinate, plus a state object.
 */
using System.Collections.Generic;

using gartenix.Calc;

namespace GGExplorer.Client.Map
{
	public delegate void VisicomSearchResult( Dictionary< string,Vector2F > pResult,object pState );
}
