/*
 * Declares a controller subsystem that destroys applet instances and loads a service locator for a
 * component.
 */
namespace DyUi.Base.Interfaces.SubSystems
{
    public interface IServiceSubSystem : IDyUiControllerSubSystem
    {
        void DestroyAppletInstance(object arg);

        IDyUiServiceLocator LoadServiceLocator(IDyUiComponent component);
    }
}
