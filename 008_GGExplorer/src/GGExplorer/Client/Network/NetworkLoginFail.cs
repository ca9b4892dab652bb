/*
 * Callback for a failed login, given its ELoginResult.
 */
using GGExplorer.Common;

namespace GGExplorer.Client.Network
{
	internal delegate void NetworkLoginFail(ELoginResult pResult);
}
