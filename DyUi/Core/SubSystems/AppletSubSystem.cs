using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DyUi.Base.Constants;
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
        /// The comma-separated folders of the AppletDirectories setting; none when it is missing.
        /// </summary>
        private string[] AppletDirectories {
            get {
                return (this.Controller.SettingsSubSystem[DyUi.Base.Constants.SubSystems.AppletSubSystem.Setting_AppletDirs] ?? string.Empty)
                    .Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        /// <summary>
        /// Answers every applet-directory update request with a notify message carrying one
        /// IFolder per existing applet folder, whatever the request argument.
        /// </summary>
        private void OnRequestAppletDirs(Guid id, string message, object args) {
            this.Controller.MessageSubSystem.PublishEvent(
                this,
                DyUi.Base.Constants.SubSystems.AppletSubSystem.Message_Notify_AppletDirs_Update,
                this.AppletDirectories.Where(Directory.Exists).Select(CreateFolder).ToList());
        }

        /// <summary>
        /// A folder with its sub-folders, each again a Folder.
        /// </summary>
        private static IFolder CreateFolder(string dir) {
            string fullPath = Path.GetFullPath(dir);
            return Folder.CreateInstance(fullPath, Directory.GetDirectories(fullPath).Select(CreateFolder).ToList());
        }

        /// <summary>
        /// The event argument becomes the file name stem: an argument "Clock" loads "Clock.dyui"
        /// from the first applet folder that holds it.
        /// </summary>
        public void CreateAppletInstance(Guid id, string name, object arg) {
            IDyUiControl dyUiControl = null;
            foreach (string dir in this.AppletDirectories) {
                var filename = Path.Combine(dir, string.Concat(arg, General.DyUiExtension));
                if (Directory.Exists(filename)) {
                    dyUiControl = this.Controller.ControlSubSystem.CreateControl(filename);
                    break;
                }
            }
            // An applet that no folder holds is neither prepared nor shown.
            if (dyUiControl != null)
                dyUiControl.Prepare();


            // The root control is assumed to be a UserControl; any other type makes this cast
            // throw.
            var rootControl = (UserControl) this.Controller.ControlSubSystem.RootControl;

            var region = UiHelper.FindChild<UserControl>(rootControl, "AppletSurface");

            // If no child named "AppletSurface" exists, the prepared control is never shown.
            if (region != null && dyUiControl != null) {
                region.Content = dyUiControl;
            }
        }

    }
}
