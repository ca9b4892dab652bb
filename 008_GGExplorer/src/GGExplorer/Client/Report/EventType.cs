namespace GGExplorer.Client.Report
{
	internal enum EventType
	{
		/// <summary>
		/// Kinds of report events.
		/// </summary>
		Visit,      // посещение объекта
		Halt,       // остановка
		Fueling,    // заправка
		Drive,      // проезд
		Overspeed   // превышение скорости
	}
}
