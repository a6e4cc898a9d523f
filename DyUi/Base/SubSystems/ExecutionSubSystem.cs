/*
 * Finds script hosts with MEF and picks one per control. Prepare composes this object from
 * assemblies matching *ScriptHost*.dll in the executing assembly's folder. It then keeps only the
 * factories whose metadata Name is listed in the AllowedScriptHosts setting, keyed by that name.
 * ResolveExecutionHost walks the ScriptHostPriority setting in order and returns a new service
 * from the first allowed host that has a script file for the control. Prepare must run, with
 * Controller set, before ResolveExecutionHost.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Reflection;
using DyUi.Base.Constants;
using DyUi.Base.Interfaces;
using DyUi.Base.Interfaces.Services;
using DyUi.Base.Interfaces.SubSystems;
using DyUi.Core;
using System.Diagnostics;

namespace DyUi.Base.SubSystems
{
    public class ExecutionSubSystem : DyUiControllerSubSystem, IExecutionSubSystem
    {
        /// <summary>
        /// Filled by ComposeParts in Prepare; each CreateExport call on a factory makes a new
        /// service instance.
        /// </summary>
        [ImportMany]
        public IEnumerable<ExportFactory<IExecutionService, IScriptHostMetaData>> CodeExecutionHosts { get; set; }

        public Dictionary<string, ExportFactory<IExecutionService, IScriptHostMetaData>> CodeExecutionHostsMap { get; set; }
        public IEnumerable<string> AllowedScriptHosts { get; set; }
        public IEnumerable<string> ScriptHostPriority { get; set; }

        public override void Prepare()
        {
            base.Prepare();

            CodeExecutionHostsMap = new Dictionary<string, ExportFactory<IExecutionService, IScriptHostMetaData>>();

            using (var catalog = new DirectoryCatalog(Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName, "*ScriptHost*.dll"))
            {
                try
                {
                    var container = new CompositionContainer(catalog);
                    container.ComposeParts(this);
                }
                catch (Exception e)
                {
                    Debug.Write(e);
                    throw;
                }
            }

            AllowedScriptHosts = (Controller.SettingsSubSystem[SettingsKeys.AllowedScriptHosts] ?? string.Empty).Split(',');
            ScriptHostPriority = (Controller.SettingsSubSystem[SettingsKeys.ScriptHostPriority] ?? string.Empty).Split(',');            

            // Split does not trim, so a setting of "X, Y" lists " Y" with a leading space, which
            // matches no host named Y; ToDictionary throws if two allowed hosts share a name.
            CodeExecutionHostsMap = CodeExecutionHosts.Select(factory => new { factory.Metadata.Name, factory }).Where(host => AllowedScriptHosts.Contains(host.Name)).ToDictionary(host => host.Name, host => host.factory);
        }

        public virtual IExecutionService ResolveExecutionHost(IDyUiComponent component)
        {
            foreach (var priority in ScriptHostPriority)
            {
                ExportFactory<IExecutionService, IScriptHostMetaData> factory = null;

                // Example: with priority "X,Y" and only Y allowed, X is skipped and Y is tried.
                if (!CodeExecutionHostsMap.TryGetValue(priority, out factory))
                    continue;
                if (factory == null)
                    continue;

                if (component is IDyUiControl)
                {
                    var cObj = (IDyUiControl) component;

                    //Path
                    string path = Path.Combine(cObj.Path.FullName,string.Format("{0}.{1}",cObj.DyUiName,factory.Metadata.Extension));

                    // For a control named Main and a host extension ext, the file checked is
                    // Main.ext in the control's folder; the first host whose file exists wins.
                    if (File.Exists(path))
                    {
                        return factory.CreateExport().Value;
                    }
                }

            }
            // Reached for components that are no IDyUiControl and when no prioritized host has a
            // script file.
            return null;
        }
    }
}
