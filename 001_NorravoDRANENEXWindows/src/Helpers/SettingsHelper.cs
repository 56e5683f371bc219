using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Norravo.DRANENEX.Shared;
using Norravo.DRANENEX.Shared.Connection;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.ApplicationSettings;
using Norravo.DRANENEX.Windows.Entities;
using Norravo.DRANENEX.Windows.Properties;

namespace Norravo.DRANENEX.Windows.Helpers
{
    /// <summary>
    /// Loads and saves the console's settings (Console.settings, see PFSettingsProvider): the
    /// language and the service connections of the model.
    /// </summary>
    internal static class SettingsHelper
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SettingsHelper));

        /// <summary>
        /// A folder shared by all users of the machine (the provider lets everyone modify the file).
        /// </summary>
        public static string GetSettingsLocationPath()
        {
            return Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norravo"), "ZalreTra Network"), "Console");
        }

        /// <summary>
        /// Adds a service to the model for each saved connection.
        /// </summary>
        public static void LoadSettings(Model model)
        {
            Settings.Default.Reload();
            if (Settings.Default.AcServices == null)
                return;

            foreach (AcServiceSettings saved in Settings.Default.AcServices)
            {
                Shared.Entities.AdministratorModel acService = new Shared.Entities.AdministratorModel();
                acService.Initialize(new ConnectionProperties(saved.Host, saved.Port) { AutomaticallyConnect = saved.AutomaticallyConnect });
                acService.Name = saved.Name;
                model.AddACService(acService, saved.WasConnectedBefore, saved.ConnectedTimes, saved.BeenV1Import, new AcServiceExtraInfo());
            }
        }

        /// <summary>
        /// Stores the current language and the model's service connections. A failure is logged,
        /// and shown when showError is set.
        /// </summary>
        public static void SaveSettings(bool showError)
        {
            try
            {
                List<AcServiceSettings> services = new List<AcServiceSettings>();
                foreach (IGeneralACService acService in Program.Model.ACServices)
                {
                    ConnectionProperties properties = acService.ConnectionProperties;
                    services.Add(new AcServiceSettings
                    {
                        Name = acService.Name,
                        Host = properties.Host,
                        Port = properties.Port,
                        AutomaticallyConnect = properties.AutomaticallyConnect,
                        WasConnectedBefore = Program.Model.GetWasConnectedBefore(acService),
                        ConnectedTimes = Program.Model.GetConnectedTimes(acService),
                        BeenV1Import = Program.Model.GetBeenV1Import(acService)
                    });
                }
                Settings.Default.AcServices = services;
                Settings.Default.Language = CultureManager.Culture.Name;
                Settings.Default.Save();
            }
            catch (Exception ex)
            {
                log.Error("Cannot save the settings", ex);
                if (showError)
                    ControlsHelper.MessageBox(CultureManager.Strings[TRS.GENERAL_CannotSaveFile], Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
