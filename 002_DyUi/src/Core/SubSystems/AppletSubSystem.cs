using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using DyUi.Base.Constants.SubSystems;
using DyUi.Base.Interfaces;
using DyUi.Base.Interfaces.SubSystems;
using DyUi.Core.Controls;
using DyUi.Interfaces;


namespace DyUi.Core.SubSystems {
    /// <summary>
    /// This is the applet sub system class for DyUi.
    /// </summary>
    public class AppletSubSystem : DyUiControllerSubSystem, IAppletSubSystem {
        public override void Prepare() {
            base.Prepare();

            this.Controller.MessageSubSystem.SubscribeToEvent(
                this,
                (m, a) => m == DyUi.Base.Constants.SubSystems.AppletSubSystem.Message_Request_AppletDirs_Update,
                this.OnRequestAppletDirs);
        }

        /// <summary>
        /// Answers every applet-directory update request with a notify message, whatever the
        /// request argument.
        /// </summary>
        private void OnRequestAppletDirs(Guid id, string message, object args) {
            this.Controller.MessageSubSystem.PublishEvent(
                this,
                DyUi.Base.Constants.SubSystems.AppletSubSystem.Message_Notify_AppletDirs_Update,
                "Ttest");
        }

        /// <summary>
        /// The event argument becomes the file name stem: an argument "Clock" loads "Clock.dyui"
        /// from the fixed folder.
        /// </summary>
        public void CreateAppletInstance(Guid id, string name, object arg) {
            var filename = Path.Combine(@"D:\Development\Projects\DyUi\DyUi.Samples", string.Concat(arg, ".dyui"));
            IDyUiControl dyUiControl = this.Controller.ControlSubSystem.CreateControl(filename);
            // Prepare is called before the null check below, so a null control from CreateControl
            // throws here.
            dyUiControl.Prepare();


            // The root control is assumed to be a UserControl; any other type makes this cast
            // throw.
            var mainWindow = (UserControl) (object) this.Controller.ControlSubSystem.RootControl;

            var region = UiHelper.FindChild<UserControl>(mainWindow, "AppletSurface");

            // If no child named "AppletSurface" exists, the prepared control is never shown.
            if (region != null && dyUiControl != null) {
                region.Content = dyUiControl;
            }
        }

    }
}
