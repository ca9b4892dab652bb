/*
 * Provides the program's single shared RPC client, which builds its connection list from stored
 * server and proxy settings and runs a handshake on each backend the base client selects. The
 * handshake runs in a fixed order: client info is sent, then a session key is fetched through a
 * fresh RSA key pair and turned into a XOR encryptor, then a machine ID is fetched if one is
 * missing, and then the current user logs in. The overridden hooks read the state that the
 * handshake sets, choosing LZMA or GZip compression and the current encryptor for each request.
 * The public methods each wrap one named remote call and return an RpcRequest for the caller to
 * start, except StatReport, which starts its own call.
 */
using System;
using System.Collections.Generic;
using gartenix.Communication.Client;
using gartenix.Communication.RPC;
using GGExplorer.Common;
using gartenix.Core.Formatters;
using System.Runtime.Serialization;
using gartenix.Core.EncryptionProviders;
using gartenix.Core.Compression;
using gartenix.Core;
using System.Reflection;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;
using GGExplorer.Client.Forms;

namespace GGExplorer.Client.Network
{
    class GGNetwork : RpcClient
    {
        /// <summary>
        /// Created once by the static constructor. Because the constructor is protected, code
        /// outside the class hierarchy reaches the client only through this field.
        /// </summary>
        public static readonly GGNetwork Instance;
        /// <summary>
        /// Set by SetChannelEncryption and returned by OnEncryptorNeeded. GetServerLoad resets it
        /// to null, so requests made before the next key exchange get no encryptor.
        /// </summary>
        private IEncryptionProvider mEncryptor;
        /// <summary>
        /// True once ClientInfo has been sent on the current backend, which switches
        /// OnCompressorNeeded from LZMA to GZip. StartNetwork and GetServerLoad clear it.
        /// </summary>
        private bool mVersionSent;

        static GGNetwork()
        {
            Instance = new GGNetwork();
        }

        /// <summary>
        /// Taken from the Tag that FillConfig puts on each CommConfig. It is assigned only after
        /// every handshake step has succeeded, so a failed handshake leaves the previous value.
        /// </summary>
        public GGServer SelectedServer { get; protected set; }

        protected GGNetwork()
            : base()
        {
        }

        public override void StartNetwork()
        {
            mVersionSent = false;
            // Turns off the HTTP Expect: 100-continue header process-wide, so request bodies are
            // sent without waiting for an interim 100 response.
            System.Net.ServicePointManager.Expect100Continue = false;
            // Config must be filled before base.StartNetwork so that the base client has servers
            // to choose from.
            FillConfig();
            // Shares the data layer's synchronization object with the client. LoginCurrentUser
            // uses the same object to marshal its failure callback.
            SyncRoot = GGData.SyncRoot;
            base.StartNetwork();
            // Only starts the ping and does not wait for its result.
            Ping().StartAsync();
            // Sync starts only if a user is already logged in. Otherwise nothing here starts it.
            if (GGUser.Current != null)
            {
                GGSync.StartSync();
            }
        }

        /// <summary>
        /// Measures a backend's load by its connection count. Clearing the encryptor and the
        /// version flag first makes this call use no encryptor and LZMA compression, and makes the
        /// handshake start from scratch.
        /// </summary>
        protected override int GetServerLoad(ICommBackend pBackend)
        {
            mEncryptor = null;
            mVersionSent = false;
            return InvokeOnBackend<int>(pBackend, "GetConnectionsCount").Start();
        }

        /// <summary>
        /// Runs before the pending request goes out, and the order matters. ClientInfo is sent
        /// first, so only later calls use GZip. The session key is set before the machine ID and
        /// login calls, so they use the XOR encryptor. Login sends the machine ID that
        /// CheckMachineID may have just fetched.
        /// </summary>
        protected override void OnBackendSelected<TResult>(ICommBackend pBackend, RpcRequest<TResult> pRequest)
        {
            try
            {
                SendClientVersion(pBackend);
                SetChannelEncryption(pBackend);
                CheckMachineID(pBackend);
                LoginCurrentUser(pBackend);
                pRequest.SetFilters();
                SelectedServer = (GGServer)pBackend.Config.Tag;
            }
            catch (Exception ex)
            {
                // Any handshake failure is logged and then rethrown to the base client.
                CLog.Instance.AppendError(ex);
                throw;
            }
        }

        private void SendClientVersion(ICommBackend pBackend)
        {
            // Sends the machine ID, entry assembly version, OS version, runtime version, processor
            // count and physical memory. The boolean result is discarded.
            InvokeOnBackend<bool>(pBackend, "ClientInfo", GGSettings.Instance.MachineID, Assembly.GetEntryAssembly().GetName().Version.ToString(),
                                                                 Environment.OSVersion.ToString(), Environment.Version.ToString(), Environment.ProcessorCount, CSystemTools.TotalPhysicalMemory).Start();
            // From here on, OnCompressorNeeded returns GZip for this backend.
            mVersionSent = true;
        }

        protected override ICompression OnCompressorNeeded()
        {
            // Builds a new compressor on every call, based on whether the client version has been
            // sent yet.
            if (mVersionSent)
            {
                return new GZipCompression();
            }
            else
            {
                return new LzmaCompression();
            }
        }

        protected override IFormatter OnFormatterNeeded()
        {
            // Drops unknown properties on deserialize and also drops the properties named Next,
            // Prev and Halt.
            return new CaldavoBinFormatter() { DropUnknownPropsOnDeserialize = true, DropProps = { "Next", "Prev", "Halt" } };
        }

        protected override IEncryptionProvider OnEncryptorNeeded()
        {
            // Can be null before the key exchange finishes or after GetServerLoad resets it.
            return mEncryptor;
        }

        private void LoginCurrentUser(ICommBackend pBackend)
        {
            GGUser user = GGUser.Current;
            // With no current user, this step does nothing and the handshake still completes.
            if (user != null)
            {
                // Reads GGCompany.Selected.Name, so a company must be selected whenever a user is
                // current.
                RpcRequest<LoginResult> req = InvokeOnBackend<LoginResult>(pBackend, "Login", user.Login, user.Password, GGCompany.Selected.Name, GGSettings.Instance.MachineID);
                req.Start();
                // Only SuccessNetwork and ExpirationWarning count as success. Any other result is
                // passed to the main form's NetworkLoginFailed through GGData.SyncRoot.Invoke, and
                // the handshake carries on without throwing.
                if (req.Result.ProcessResult != ELoginResult.SuccessNetwork && req.Result.ProcessResult != ELoginResult.ExpirationWarning)
                {
                    GGData.SyncRoot.Invoke(new NetworkLoginFail(FMain.Instance.NetworkLoginFailed), new object[] { req.Result.ProcessResult });
                }
            }
        }

        private void CheckMachineID(ICommBackend pBackend)
        {
            // A negative MachineID means none is stored yet. The server-issued value is saved so
            // later handshakes skip this call.
            if (GGSettings.Instance.MachineID < 0)
            {
                GGSettings.Instance.MachineID = InvokeOnBackend<int>(pBackend, "GetMachineID").Start();
                GGSettings.Instance.Save();
            }
        }

        private void SetChannelEncryption(ICommBackend pBackend)
        {
            // Makes a new 1024-bit key pair on every handshake. Only the public key is sent, and
            // the session key that comes back is decrypted by the same lRSA instance that
            // generated the pair.
            RSAEncryption lRSA = new RSAEncryption();
            byte[] lPublicKey;
            byte[] lPrivateKey;
            lRSA.GenerateKeys(out lPrivateKey, out lPublicKey, 1024);
            byte[] lSessionKey = InvokeOnBackend<byte[]>(pBackend, "GetSessionKey", lPublicKey).Start();
            lSessionKey = lRSA.DecryptBlock(lSessionKey);
            // The decrypted session key seeds the XOR encryptor, replacing any earlier one.
            mEncryptor = new CXorEncryption(lSessionKey);
        }

        private void FillConfig()
        {
            // Replaces the whole config set, so servers that were removed or disabled drop out on
            // each start.
            Config = new CommConfigSet();
            foreach (GGServer lServer in GGServer.GetAll())
            {
                // Skips servers that are not enabled locally, and also skips the host
                // legacy.example.
                if (!lServer.LocalEnabled || lServer.HostName == "legacy.example")
                {
                    continue;
                }

                CommConfig lConfigItem = new CommConfig();
                lConfigItem.Host = lServer.HostName;
                lConfigItem.Port = lServer.Port;
                // Every server gets the same timeouts and proxy settings from the global settings.
                lConfigItem.TimeoutConnect = GGSettings.Instance.NetworkConnectTimeout;
                lConfigItem.TimeoutRead = GGSettings.Instance.NetworkReadTimeout;
                lConfigItem.TimeoutRequest = GGSettings.Instance.NetworkRequestTimeout;
                lConfigItem.TimeoutWrite = GGSettings.Instance.NetworkWriteTimeout;
                lConfigItem.ProxyDomain = GGSettings.Instance.ProxyDomain;
                lConfigItem.ProxyHost = GGSettings.Instance.ProxyUrl;
                lConfigItem.ProxyPassword = GGSettings.Instance.ProxyPassEx;
                lConfigItem.ProxyPort = GGSettings.Instance.ProxyPort;
                lConfigItem.ProxyUser = GGSettings.Instance.ProxyUser;
                lConfigItem.URL = "http://" + lServer.HostName + ":8888/MidaLia/";
                lConfigItem.MagicNumber = 229636830;
                // Stores the server so that OnBackendSelected can set SelectedServer from the
                // chosen backend.
                lConfigItem.Tag = lServer;
                lConfigItem.SuppressBackends = lServer.SupressBackends;
                Config.Servers.Add(lConfigItem);
            }
            // With no usable server, a default row is inserted, the server data is reloaded and
            // the method recurses. The new row is enabled and is not the excluded host, so the
            // second pass adds it, provided LoadData picks up the inserted row.
            if (Config.Servers.Count == 0)
            {
                TServerRow lMarsServer = new TServerRow()
                {
                    HostName = "default.example",
                    ID = 2,
                    Name = "Марс",
                    Port = 5454,
                    LocalEnabled = true
                };
                lMarsServer.Insert();
                GGServer.LoadData();
                FillConfig();
            }
        }

        /// <summary>
        /// Вход в систему
        /// </summary>
        /// <param name="pLogin">Имя пользователя (Login)</param>
        /// <param name="pPassword">Пароль</param>
        /// <param name="pCompanyName">Название компании</param>
        /// <param name="pMachineID">Идентификатор клиентской машины (компьютера)</param>
        /// <returns>Информация о пользователе</returns>
        public RpcRequest<LoginResult> Login(string pLogin, string pPassword, string pCompanyName, int pMachineID)
        {
            // Like the other wrappers, this returns the request without starting it, so the caller
            // must start it, as StartNetwork does with Ping.
            return InvokeWithName<LoginResult>(true, "Login", pLogin, pPassword, pCompanyName, pMachineID);
        }

        public RpcRequest<int> Ping()
        {
            // Passes false as the first InvokeWithName argument, as most wrappers do. Login, Sync
            // and ChangeSelectedCompany pass true.
            return InvokeWithName<int>(false, "Ping");
        }

        /// <summary>
        /// Синхронизация таблиц
        /// </summary>
        /// <param name="pSyncRequest">Информация о таблицах к синхронизации</param>
        /// <returns>Информация о таблицах</returns>
        public RpcRequest<SyncResult> Sync(SyncRequest pSyncRequest)
        {
            // Passes the whole SyncRequest as a single argument.
            return InvokeWithName<SyncResult>(true, "Sync", pSyncRequest);
        }

        #region ITransportServer functions
        /// <summary>
        /// Получение списка размеров файлов с информацией наружного трекинга
        /// </summary>
        /// <param name="pTransportID">Идентификатор транспорта</param>
        /// <param name="pHourFrom">Час с которого начинается выборка</param>
        /// <param name="pHourCount">Количество часов, которое нужно выбрать</param>
        public RpcRequest<Dictionary<int, int>> GetTrackingDataFileSizes(long pTransportID, int pHourFrom, int pHourCount)
        {
            // The hours requested are pHourCount hours starting at pHourFrom. The result is keyed
            // by int.
            return InvokeWithName<Dictionary<int, int>>(false, "GetTrackingDataFileSizes", pTransportID, pHourFrom, pHourCount);
        }

        /// <summary>
        /// Получаем время последнего изменения интересующих файлов по трекингу транспорта
        /// </summary>
        /// <param name="pTransportID">Идентификатор транспорта</param>
        /// <param name="pHourFrom">Час с которого начинается выборка</param>
        /// <param name="pHourCount">Количество часов, которое нужно выбрать</param>
        public RpcRequest<Dictionary<int, DateTime>> GetHourLastChangeTime(long pTransportID, int pHourFrom, int pHourCount)
        {
            return InvokeWithName<Dictionary<int, DateTime>>(false, "GetHourLastChangeTime", pTransportID, pHourFrom, pHourCount);
        }

        /// <summary>
        /// Получение списка данных с информацией наружного трекинга по массиву часов
        /// </summary>
        /// <param name="pTransportID">Идентификатор транспорта</param>
        /// <param name="pHours">Массив часов</param>
        public RpcRequest<Dictionary<int, byte[]>> GetTrackingData(long pTransportID, int[] pHours)
        {
            // Asks for specific hours listed in pHours, not a range, and gets byte arrays keyed by
            // int.
            return InvokeWithName<Dictionary<int, byte[]>>(false, "GetTrackingData", pTransportID, pHours);
        }

        /// <summary>
        /// Получить текущую координату(и) для всего транспорта
        /// </summary>
        public RpcRequest<TrackingDataCell[]> GetLastTrackerPositionsForAllTransport()
        {
            return InvokeWithName<TrackingDataCell[]>(false, "GetLastTrackerPositionsForAllTransport");
        }

        #endregion ITransportServer functions

        #region IBusinessServer functions

        public RpcRequest<TCompanyRow> ChangeSelectedCompany(string pCompanyName)
        {
            // Returns the company row that the server sends back.
            return InvokeWithName<TCompanyRow>(true, "ChangeSelectedCompany", pCompanyName);
        }

        public RpcRequest<float> GetTransportOdometer(long pTransportID, DateTime pForTime)
        {
            // Asks for the odometer value at pForTime for one transport.
            return InvokeWithName<float>(false, "GetTransportOdometer", pTransportID, pForTime);
        }

        public RpcRequest<bool> SaveTrackingCell(TrackingDataCell pPrevCell, TrackingDataCell pNewCell)
        {
            // Sends both the previous and the new cell.
            return InvokeWithName<bool>(false, "SaveTrackingCell", pPrevCell, pNewCell);
        }

        public RpcRequest<bool> DeleteTrackingCell(long pTransportID, int[] pEventTimes)
        {
            // Removes the cells of one transport at the given event times.
            return InvokeWithName<bool>(false, "DeleteTrackingCell", pTransportID, pEventTimes);
        }

        public RpcRequest<bool> DropLastTrackingData(long pTransportID)
        {
            return InvokeWithName<bool>(false, "DropLastTrackingData", pTransportID);
        }

        public RpcRequest<int> GetMinimumOffRequestOffsetDays()
        {
            return InvokeWithName<int>(false, "GetMinimumOffRequestOffsetDays");
        }

        public RpcRequest<bool> RebuildStabilityReport(DateTime pFrom, DateTime pTo, long[] pTransportID)
        {
            // This rebuild call and GetStabilityReport take the same period and transport IDs.
            return InvokeWithName<bool>(false, "RebuildStabilityReport", pFrom, pTo, pTransportID);
        }

        public RpcRequest<List<TStabilityReportRow>> GetStabilityReport(DateTime pFrom, DateTime pTo, long[] pTransportID)
        {
            return InvokeWithName<List<TStabilityReportRow>>(false, "GetStabilityReport", pFrom, pTo, pTransportID);
        }
        #endregion IBusinessServer functions

        #region Mail&SMS
        /// <summary>
        /// Отправка сообщения
        /// </summary>
        public RpcRequest<String> SendMail(String pEmailList, String pMessage)
        {
            // The recipients go as one string and the server returns a string.
            return InvokeWithName<String>(false, "SendMail", pEmailList, pMessage);
        }
        /// <summary>
        /// Отправка сообщения
        /// </summary>
        public RpcRequest<String> SendSMS(String pPhones, String pMessage)
        {
            return InvokeWithName<String>(false, "SendSMS", pPhones, pMessage);
        }
        /// <summary>
        /// Отправка сообщения
        /// </summary>
        public RpcRequest<String> SendClientKey(String pEmailList, String pMessage, String pKeyUrl)
        {
            return InvokeWithName<string>(false, "SendClientKey", pEmailList, pMessage, pKeyUrl);
        }
        /// <summary>
        /// Получить значение счётчика
        /// </summary>
        public RpcRequest<int> GetCounter(String pName, int pDefault)
        {
            // pDefault is sent along with the counter name.
            return InvokeWithName<int>(false, "GetCounter", pName, pDefault);
        }

        /// <summary>
        /// Установить значение счётчика
        /// </summary>
        public RpcRequest<bool> SetCounter(String pName, int pValue)
        {
            return InvokeWithName<bool>(false, "SetCounter", pName, pValue);
        }

        /// <summary>
        /// Отправка почтового сообщения с вложением
        /// </summary>
        public RpcRequest<bool> SendMailAttach(String pTo, String pSubj, string pText, Byte[] pAttach, String pAttachName)
        {
            // The attachment goes as raw bytes with its file name. SendMailAttachType also sends a
            // MIME type.
            return InvokeWithName<bool>(false, "SendMailAttach", pTo, pSubj, pText, pAttach, pAttachName);
        }

        /// <summary>
        /// Отправка почтового сообщения с вложением
        /// </summary>
        public RpcRequest<bool> SendMailAttachType(String pTo, String pSubj, string pText, Byte[] pAttach, String pAttachName, String pMimeType)
        {
            return InvokeWithName<bool>(false, "SendMailAttachType", pTo, pSubj, pText, pAttach, pAttachName, pMimeType);
        }

        /// <summary>
        /// Передача данных для того чтобы начать процесс восстановления пароля
        /// </summary>
        public RpcRequest<bool> RequestRecoveryPassword(String pEmailOrPhone)
        {
            return InvokeWithName<bool>(false, "RequestRecoveryPassword", pEmailOrPhone);
        }

        /// <summary>
        /// Смена пароля по конечному коду из письма
        /// </summary>
        public RpcRequest<String> RecoveryPassword(String pCode, string pNewPass)
        {
            return InvokeWithName<string>(false, "RecoveryPassword", pCode, pNewPass);
        }
        #endregion //Mail & SMS

        #region Save&Load Report
        /// <summary>
        /// Просьба сохранить отчет
        /// </summary>
        public RpcRequest<String> StoreReport(String pJSON)
        {
            // The report goes as a JSON string and the server returns a string.
            return InvokeWithName<string>(false, "StoreReport", pJSON);
        }
        #endregion Save&Load Report

        #region Key
        public RpcRequest<String> GetGKey()
        {
            return InvokeWithName<string>(false, "GetGKey");
        }
        #endregion Key

        /// <summary>
        /// Статистика
        /// </summary>
        /// <param name="pEvent">Событие</param>
        /// <param name="pFormName">Форма</param>
        /// <param name="pFormTitle">Заголовок формы</param>
        /// <param name="pParam1">Параметр 1</param>
        /// <param name="pParam2">Параметр 2</param>
        public RpcRequest<bool> StatReport(String pEvent, String pFormName, String pFormTitle, String pParam1, String pParam2)
        {
            // Returns null without calling the server when a logged-in user's UserStatReport is
            // not 1, unless the event is UsageStatAgree. With no current user, the report is
            // always sent.
            if(GGUser.Current!=null && GGUser.Current.GuiSettings.UserStatReport != 1 && pEvent != "UsageStatAgree")
                return null;
            try
            {
                // Unlike the other wrappers, this method starts the call itself and adds
                // DateTime.Now. Any exception raised while starting turns into a null return, so
                // callers must allow for null.
                return InvokeWithName<bool>(false, "Synс", pEvent, pFormName, pFormTitle, pParam1, pParam2, DateTime.Now).StartAsync();
            }
            catch { return null; }
        }


        #region ITrackingServer functions
        /// <summary>
        /// Учет времени работы по Сервис задолжности
        /// </summary>
        public RpcRequest<bool> ServiceDebtResult(String pResult)
        {
            // The result is sent as a single string.
            return InvokeWithName<bool>(false, "ServiceDebtResult", pResult);
        }
        #endregion ITrackingServer functions
    }
}
