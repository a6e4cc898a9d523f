/*
 * Loads DyUi controls from folders whose names carry General.DyUiExtension. CreateControl reads
 * the XAML file named after the folder and gives the control its name, its folder and a service
 * locator from the service subsystem. CreateControlByName loads the first matching folder found in
 * the ControlSearchPaths setting.
 */
using System;
using System.IO;
using System.Windows.Controls;
using System.Windows.Markup;
using DyUi.Base.Constants;
using DyUi.Base.Interfaces;
using DyUi.Base.Interfaces.SubSystems;
using Path = System.IO.Path;

namespace DyUi.Core.SubSystems
{
    public class ControlSubSystem : DyUiControllerSubSystem, IControlSubSystem
    {
        #region IControlSubSystem Members

        public IDyUiControl RootControl { get; set; }

        public virtual IDyUiControl CreateControl(string controlPath)
        {
            // Replace removes the extension wherever it occurs in the folder name; for a folder
            // Foo plus the extension, name is Foo and the file read is Foo.xaml inside it.
            string name = new DirectoryInfo(controlPath).Name.Replace(General.DyUiExtension,string.Empty);

            string xamlPath = Path.Combine(controlPath, string.Format("{0}.xaml", name));

            if (File.Exists(xamlPath))
            {
                // A loaded XAML root that is no IDyUiControl yields null as well; the file is
                // closed once loaded.
                IDyUiControl result;
                using (var stream = File.OpenRead(xamlPath))
                    result = XamlReader.Load(stream) as IDyUiControl;
                if (result == null) return null;
                result.DyUiName = name;               
                result.Path     = new DirectoryInfo(controlPath);

                result.ServiceLocator = Controller.ServiceSubSystem.LoadServiceLocator(result);

                return result;
            }      
            return null;
        }

        public virtual IDyUiControl CreateControlByName(string name)
        {
            // Entries are not trimmed, and a missing setting gives one empty entry, so the folder
            // is then looked up relative to the current directory.
            string[] paths = (Controller.SettingsSubSystem[SettingsKeys.ControlSearchPaths] ?? string.Empty).Split(',');

            foreach (string path in paths)
            {
                string potentialPath = Path.Combine(path,name + General.DyUiExtension);

                if (Directory.Exists(potentialPath))
                    return Controller.ControlSubSystem.CreateControl(potentialPath);
            }
            return null;
        }

        #endregion
    }
}
