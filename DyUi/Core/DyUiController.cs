/*
 * Owns the six subsystems and brings them up. Prepare keeps any subsystem already set, creates a
 * default for each null one, points all of them at this controller, then prepares them in a fixed
 * order. Start then routes the Controller.CreateAppletInstance message to the applet subsystem.
 */
using System.Windows;
using DyUi.Base.Interfaces;
using DyUi.Base.Interfaces.SubSystems;
using DyUi.Base.SubSystems;
using DyUi.Core.SubSystems;

namespace DyUi.Core {
    /// <summary>
    /// This is the controller class for DyUi.
    /// </summary>
    public class DyUiController : IDyUiController {
        public ISettingsSubSystem SettingsSubSystem { get; set; }

        public IExecutionSubSystem ExecutionSubSystem { get; set; }

        public IMessageSubSystem MessageSubSystem { get; set; }

        public IControlSubSystem ControlSubSystem { get; set; }

        public IServiceSubSystem ServiceSubSystem { get; set; }

        public IAppletSubSystem AppletSubSystem { get; set; }

        public void Prepare() {
            if (this.SettingsSubSystem == null)
                this.SettingsSubSystem = new SettingsSubSystem();

            if (this.ExecutionSubSystem == null)
                this.ExecutionSubSystem = new ExecutionSubSystem();

            if (this.ControlSubSystem == null)
                this.ControlSubSystem = new ControlSubSystem();

            if (this.ServiceSubSystem == null)
                this.ServiceSubSystem = new ServiceSubSystem();

            if (this.MessageSubSystem == null)
                this.MessageSubSystem = new MessageSubSystem();

            if (this.AppletSubSystem == null)
                this.AppletSubSystem = new AppletSubSystem();

            // All controller links are set before any Prepare call, so a subsystem can reach its
            // siblings while preparing; AppletSubSystem.Prepare, for example, subscribes through
            // Controller.MessageSubSystem.
            this.SettingsSubSystem.Controller = this;
            this.ExecutionSubSystem.Controller = this;
            this.MessageSubSystem.Controller = this;
            this.ControlSubSystem.Controller = this;
            this.ServiceSubSystem.Controller = this;
            this.AppletSubSystem.Controller = this;

            this.SettingsSubSystem.Prepare();
            this.ExecutionSubSystem.Prepare();
            this.MessageSubSystem.Prepare();
            this.ControlSubSystem.Prepare();
            this.ServiceSubSystem.Prepare();
            this.AppletSubSystem.Prepare();
        }

        /// <summary>
        /// Start must follow Prepare, because MessageSubSystem and AppletSubSystem are null until
        /// then unless set beforehand. The predicate ignores the argument, which is passed on
        /// unchanged and becomes the applet file name stem.
        /// </summary>
        public void Start() {
            this.MessageSubSystem.SubscribeToEvent(
                null,
                (c, a) => c == "Controller.CreateAppletInstance",
                this.AppletSubSystem.CreateAppletInstance);
        }
    }
}
