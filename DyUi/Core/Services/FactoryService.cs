/*
 * Makes controls by name through the controller's control subsystem, which searches the configured
 * control folders; returns null when no folder matches.
 */
using DyUi.Base.Interfaces;
using DyUi.Base.Interfaces.Services;

namespace DyUi.Core.Services
{
    public class FactoryService : DyUiService, IFactoryService
    {
        #region IFactoryService Members

        public IDyUiControl CreateDyUiControl(string name)
        {
            return Controller.ControlSubSystem.CreateControlByName(name);
        }

        #endregion
    }
}
