namespace GGExplorer.Client.Report
{
	internal enum EReportState
	{
		/// <summary>
		/// Normal order is Idle, download, load, DataLoaded, Calculating, Completed. Error and
		/// Cancelled end the request early.
		/// </summary>
		Idle,               // запрос создан, но еще не запущен
		DownloadingHourList,  // скачивается список часовых диапазонов
		DownloadingData,    // скачивается блок данных
		LoadingData,        // заненсение блока данных в кэш
		DataLoaded,         // все данные загружены, но не обработаны
		Calculating,        // данные обрабатываются
		Error,              // прервано из-за ошибки
		Completed,          // успешно выполнен
		Cancelled,          // отменен
	}
}
