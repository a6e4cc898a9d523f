/*
 * Declares a controller subsystem that creates an applet instance from an id, a name and an
 * argument.
 */
using System;

namespace DyUi.Base.Interfaces.SubSystems
{
    public interface IAppletSubSystem : IDyUiControllerSubSystem
    {
        void CreateAppletInstance(Guid id, string name, object arg);
    }
}
