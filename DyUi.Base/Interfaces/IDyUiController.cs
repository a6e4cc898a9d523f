using DyUi.Base.Interfaces.SubSystems;
using DyUi.Base;

namespace DyUi.Base.Interfaces
{
    /// <summary>
    /// Each subsystem is a settable property, so the host can assign it before Prepare and Start
    /// run.
    /// </summary>
    public interface IDyUiController
    {
        /// <summary>
        /// Prepares the Controller.
        /// </summary>
        void Prepare();

        /// <summary>
        /// Starts the Controller.
        /// </summary>
        void Start();

        /// <summary>
        /// The SettingsSubSystem.
        /// </summary>
        ISettingsSubSystem SettingsSubSystem { get; set; }

        /// <summary>
        /// The MessageSubSystem.
        /// </summary>
        IMessageSubSystem MessageSubSystem { get; set; }

        /// <summary>
        /// The ServiceSubSystem.
        /// </summary>
        IServiceSubSystem ServiceSubSystem { get; set; }

        /// <summary>
        /// The ControlSubSystem.
        /// </summary>
        IControlSubSystem ControlSubSystem { get; set; }

        /// <summary>
        /// The ExecutionSubSystem.
        /// </summary>
        IExecutionSubSystem ExecutionSubSystem { get; set; }

        /// <summary>
        /// The AppletSubSystem.
        /// </summary>
        IAppletSubSystem AppletSubSystem { get; set; }
    }
}
