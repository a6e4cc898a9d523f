using System.Collections.Specialized;
using System.Configuration;
using DyUi.Base.Interfaces.SubSystems;

namespace DyUi.Core.SubSystems
{
    public class SettingsSubSystem : DyUiControllerSubSystem, ISettingsSubSystem
    {
        #region ISettingsSubSystem Members

        /// <summary>
        /// Reads and writes a copy of the application's appSettings section, taken when the
        /// subsystem is made; a write holds while the program runs and is not saved. A missing
        /// key reads as null.
        /// </summary>
        public string this[string name]
        {
            get { return _settings[name]; }
            set { _settings[name] = value; }
        }        

        #endregion

        private readonly NameValueCollection _settings = new NameValueCollection(ConfigurationManager.AppSettings);
    }
}
