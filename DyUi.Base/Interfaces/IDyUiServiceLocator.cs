/*
 * Declares a name-keyed service registry that supports lookup by name, registration under a name,
 * and enumeration.
 */
using System.Collections.Generic;

namespace DyUi.Base.Interfaces
{
    public interface IDyUiServiceLocator
    {
        IEnumerable<IDyUiService> Services { get; }

        IDyUiService GetService(string name);

        void SetService(string name, IDyUiService service);
    }
}
