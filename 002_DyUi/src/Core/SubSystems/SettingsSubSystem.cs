using System.Configuration;
using DyUi.Base.Interfaces.SubSystems;

namespace DyUi.Core.SubSystems
{
    public class SettingsSubSystem : DyUiControllerSubSystem, ISettingsSubSystem
    {
        #region ISettingsSubSystem Members

        /// <summary>
        /// Reads and writes the application's appSettings section; a missing key reads as null.
        /// </summary>
        public string this[string name]
        {
            get { return ConfigurationManager.AppSettings[name]; }
            set { ConfigurationManager.AppSettings[name] = value; }
        }        

        #endregion
    }
}
