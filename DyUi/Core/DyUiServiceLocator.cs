/*
 * Registry of services by name: SetService adds or replaces an entry, GetService returns null for
 * an unknown name, and Services is a live view of the stored values.
 */
using System.Collections.Generic;
using System.Windows;
using DyUi.Base.Interfaces;
using DyUi.Base.Interfaces.Services;

namespace DyUi.Core
{
    public class DyUiServiceLocator : IDyUiServiceLocator
    {
        private readonly Dictionary<string, IDyUiService> _services = new Dictionary<string, IDyUiService>();

        public IDyUiService GetService(string name)
        {
            // A null name throws ArgumentNullException from the dictionary.
            if (_services.ContainsKey(name))
            {
                return _services[name];
            }

            return null;
        }

        public void SetService(string name, IDyUiService service)
        {
            _services[name] = service;
        }

        public IEnumerable<IDyUiService> Services
        {
            get
            {
                return _services.Values;
            }
        }
    }
}
