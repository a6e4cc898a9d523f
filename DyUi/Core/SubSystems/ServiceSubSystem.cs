/*
 * Builds a new service locator for each component. The factory, message and logging services are
 * created fresh, and the execution service comes from the execution subsystem. Each non-null
 * service is then bound to the component and controller and prepared.
 */
using DyUi.Base.Constants;
using DyUi.Base.Interfaces;
using DyUi.Base.Interfaces.SubSystems;
using DyUi.Core.Services;

namespace DyUi.Core.SubSystems {
    /// <summary>
    /// This is the service sub system class for DyUi.
    /// </summary>
    public class ServiceSubSystem : DyUiControllerSubSystem, IServiceSubSystem {

        public IDyUiServiceLocator LoadServiceLocator(IDyUiComponent component) {
            var dyUiServiceLocator = new DyUiServiceLocator();
            dyUiServiceLocator.SetService(ServiceNames.FactoryService, new FactoryService());
            dyUiServiceLocator.SetService(ServiceNames.MessageService, new MessageService());
            dyUiServiceLocator.SetService(ServiceNames.LoggingService, new LoggingService());
            dyUiServiceLocator.SetService(ServiceNames.ExecutionService, this.Controller.ExecutionSubSystem.ResolveExecutionHost(component));

            // Component and Controller are set before Prepare. MessageService relies on both when
            // it forwards calls, and the null check skips any entry that resolved to nothing.
            foreach (IDyUiService service in dyUiServiceLocator.Services) {
                if (service != null) {
                    service.Component = component;
                    service.Controller = this.Controller;
                    service.Prepare();
                }
            }

            return dyUiServiceLocator;
        }

        public void DestroyAppletInstance(object arg) {
        }
    }
}
