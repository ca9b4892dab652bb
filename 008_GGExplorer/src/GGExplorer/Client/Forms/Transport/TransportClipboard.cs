/*
 * Keeps one transport as a copy source and pastes parts of its configuration onto a set of
 * selected transports. SetSource stores the source, and each paste method first checks that one is
 * stored; if not, it only shows an info message pointing the user to the menu item for copying
 * settings. Most paste methods ask for confirmation, then copy inside a loop while
 * GGSync.SuppressSync is true, resetting it in a finally block. Sensor pasting instead hands the
 * source and targets to a dialog. The source stays stored after a paste, so it can be applied
 * again until replaced.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Transport
{
	class TransportClipboard
	{
        /// <summary>
        /// Null until SetSource is called; every paste method reads it before touching any target.
        /// </summary>
        private GGTransport mSource;

        /// <summary>
        /// Nothing is applied here; passing null puts the clipboard back in the state where every
        /// paste only shows the info message.
        /// </summary>
        public void SetSource(GGTransport pSource)
        {
            mSource = pSource;
        }

		public void PasteTORT(IEnumerable<GGTransport> pTr)
		{
            if (mSource != null)
            {
                // If the user declines, no target is changed and nothing more is shown. An empty
                // pTr still gets the prompt, and the loop then does nothing.
                if (GGMessageBox.Confirm("Налаштування профілю 1 по вибраному транспорту будуть заміщені. Ви впевнені?"))
                {
                    if (mSource != null)
                    {
                        try
                        {
                            // Suppression covers the whole loop, and the finally block turns it
                            // off even if a copy throws partway, leaving earlier targets already
                            // changed.
                            GGSync.SuppressSync = true;
                            foreach (GGTransport tr in pTr)
                            {
                                tr.CopyExtConfigFrom(mSource, true);
                            }
                        }
                        finally
                        {
                            GGSync.SuppressSync = false;
                        }
                    }
                    else GGMessageBox.Info("Для застосування цієї функції необхідно скопіювати параметри транспорту шляхом вибору пункту меню 'Скопіювати установки'");
                }
            }
            else
            {
                // Reached when nothing has been copied yet.
                GGMessageBox.Info("Для застосування цієї функції необхідно скопіювати параметри транспорту шляхом вибору пункту меню 'Скопіювати установки'");
            }
		}

		public void PasteStability(IEnumerable<GGTransport> pTr)
		{
            if (mSource != null)
            {
			// Same flow as PasteTORT, but only the stability settings are copied.
			if (GGMessageBox.Confirm("Налаштування стабільності вибраного транспорту будуть заміщені. Ви впевнені?"))
			{
                if (mSource != null)
                {
                    try
                    {
                        GGSync.SuppressSync = true;
                        foreach (GGTransport tr in pTr)
                        {
                            tr.CopyStabilityFrom(mSource, true);
                        }
                    }
                    finally
                    {
                        GGSync.SuppressSync = false;
                    }
                }
                else GGMessageBox.Info("Для застосування цієї функції необхідно скопіювати параметри транспорту шляхом вибору пункту меню 'Скопіювати установки'");
			}
            }
            else
            {
                GGMessageBox.Info("Для застосування цієї функції необхідно скопіювати параметри транспорту шляхом вибору пункту меню 'Скопіювати установки'");
            }
		}

        public void PasteSensorConfig(IEnumerable<GGTransport> pTr)
        {
            if (mSource != null)
            {
                // There is no confirmation or sync suppression here; the source and targets go
                // straight to the FPasteSensors dialog, which is shown modally.
                FPasteSensors f = new FPasteSensors(mSource, pTr);
                f.ShowDialog();
            }
            else
            {
                GGMessageBox.Info("Для застосування цієї функції необхідно скопіювати параметри транспорту шляхом вибору пункту меню 'Скопіювати установки'");
            }
        }

		public void PasteAllConfig(IEnumerable<GGTransport> pTr)
		{
            if (mSource != null)
            {
                // The prompt warns that all settings of the selected transports will be replaced.
                if (GGMessageBox.Confirm("Усі налаштування вибраного транспорту будуть заміщені. Ви впевнені?"))
                {
                    try
                    {
                        // The flag is set back to false, not to its earlier value, so a caller
                        // that had suppression on before this call finds it off afterwards.
                        GGSync.SuppressSync = true;
                        foreach (GGTransport tr in pTr)
                        {
                            tr.CopyFrom(mSource, true);
                        }
                    }
                    finally
                    {
                        GGSync.SuppressSync = false;
                    }
                }
            }
            else
            {
                GGMessageBox.Info("Для застосування цієї функції необхідно скопіювати параметри транспорту шляхом вибору пункту меню 'Скопіювати установки'");
            }
		}

        /// <summary>
        /// Internal, unlike the other paste methods, which are public.
        /// </summary>
        internal void PasteIOID(IEnumerable<GGTransport> pTr)
        {
            if (mSource != null)
            {
                if (GGMessageBox.Confirm("Усі налаштування ID вводу-виводу вибраним транспортом будуть заміщені. Ви впевнені?"))
                {
                    try
                    {
                        GGSync.SuppressSync = true;
                        foreach (GGTransport tr in pTr)
                        {
                            // CopyIOIDFrom is called with the source only, with no second argument
                            // as the other copy calls take.
                            tr.CopyIOIDFrom(mSource);
                        }
                    }
                    finally
                    {
                        GGSync.SuppressSync = false;
                    }
                }
            }
            else
            {
                GGMessageBox.Info("Для застосування цієї функції необхідно скопіювати параметри транспорту шляхом вибору пункту меню 'Скопіювати установки'");
            }
        }
	}
}
