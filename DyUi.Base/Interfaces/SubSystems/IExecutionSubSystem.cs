using System.Collections.Generic;
using System.ComponentModel.Composition;
using DyUi.Base.Interfaces.Services;

namespace DyUi.Base.Interfaces.SubSystems
{
    /// <summary>
    /// The base definition of an execution service subsystem.
    /// </summary>
    public interface IExecutionSubSystem : IDyUiControllerSubSystem
    {
        /// <summary>
        /// A set of imported CodeExecutionHost instances.
        /// </summary>
        IEnumerable<ExportFactory<IExecutionService, IScriptHostMetaData>>
            CodeExecutionHosts { get; set; }

        /// <summary>
        /// A Dictionary of all execution hosts found in the Container.
        /// </summary>
        Dictionary<string, ExportFactory<IExecutionService, IScriptHostMetaData>>
            CodeExecutionHostsMap { get; set; }

        /// <summary>
        /// Attempts to resolve the appropriate CodeExecutionHost for the component.
        /// </summary>
        IExecutionService ResolveExecutionHost(IDyUiComponent component);
    }
}
