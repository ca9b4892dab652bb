/*
 * Callback signature carrying a login result and an optional exception.
 */
using System;
using GGExplorer.Common;

namespace GGExplorer.Client.BusinessLogic
{
	internal delegate void LoginHandler(ELoginResult pResult, Exception pError);
}
