using Microsoft.Scripting.Hosting;
using System.ComponentModel.Composition;
using DyUi.Core;
using DyUi.Base.Interfaces.Services;
using System.Windows;
using System.IO;
using IronPython.Modules;
using DyUi.Interfaces;
using System.Windows.Threading;
using DyUi.Base;
using DyUi.Base.Interfaces;
using System.Windows.Controls;


namespace DyUi.ScriptHost.IronPython
{
    /// <summary>
    /// Runs IronPython scripts for one control, using a single engine and one scope that every call
    /// shares. Call Prepare first, because every other member uses the engine or scope that Prepare
    /// creates.
    /// </summary>
    [ScriptHostMetaData("IronPython", "py")]
    [Export(typeof(IExecutionService))]
    public class IronPythonExecutionService : DyUiService, IExecutionService
    {
        #region IronPython
        private ScriptEngine _engine;
        private ScriptScope _scope;
        /// <summary>
        /// Instance of the Python class named after this C# type. It stays null when the control
        /// has no script, and RouteEvent and PrepareControlScriptObject check for that.
        /// </summary>
        private dynamic _controlScriptHelper;
        /// <summary>
        /// Object built by the control's own Python class. It also becomes the control's
        /// DataContext.
        /// </summary>
        private dynamic _controlScriptObject;

        public override void Prepare()
        {
            base.Prepare();

            var controlImpl = (IDyUiControl)this.Component;

            //Prepare the engine and scope.
            _engine = global::IronPython.Hosting.Python.CreateEngine();
            _engine.SetSearchPaths(new string[]{@"C:\Program Files (x86)\IronPython 2.6 for .NET 4.0 RC\Lib"});

            _scope = _engine.CreateScope();

            //Execute general control Script (eg. contains the ControlHost realization).
            var controlHostScript = this.GetType().Name + ".py";
            // The path is relative, so it resolves against the working directory, for example
            // "IronPythonExecutionService.py".
            if (File.Exists(controlHostScript))
                this.ExecuteFile(controlHostScript);

            //Execute dyUi custom Control Script.
            var controlScript = Path.Combine(controlImpl.Path.FullName, controlImpl.DyUiName + ".py");
            if (File.Exists(controlScript))
            {
                // Both scripts run in the same scope, so the control script can use classes that
                // the host script defined.
                this.ExecuteFile(controlScript);

                // Evaluates, for example, "IronPythonExecutionService()". One of the scripts run
                // so far must define that class.
                _controlScriptHelper = this.ExecuteLine(string.Format("{0}()", this.GetType().Name));
                // A null result is replaced with an empty object, so the constructor always
                // receives a settings value.
                object controlSettings = _controlScriptHelper.get_settings(controlImpl) ?? new object();
                
                // These go into the scope so that the next expression can refer to them by name.
                this.SetVariable("__control__", controlImpl);
                this.SetVariable("__controlSettings__", controlSettings);

                // For a control named "Chart", this evaluates "Chart(__control__,
                // __controlSettings__)".
                _controlScriptObject = this.ExecuteLine(string.Format("{0}(__control__, __controlSettings__)",controlImpl.DyUiName));

                ((UserControl)controlImpl).DataContext = _controlScriptObject;
            }

        }
        public object ExecuteFile(string path)
        {
            return _engine.ExecuteFile(path, _scope);
        }
        public object ExecuteLine(string line)
        {
            return _engine.Execute(line, _scope);
        }
        public void SetVariable(string name, object value)
        {
            _scope.SetVariable(name, value);
        }
        public object GetVariable(string name, object value)
        {
            return _scope.GetVariable(name);
        }

        public void RouteEvent(object sender, RoutedEventArgs e)
        {
            //Routes event handling through the control script helper, if one exists.
            if (_controlScriptHelper == null)
                return;
            _controlScriptHelper.route_default(_controlScriptObject, sender, e);
        }

        /// <summary>
        /// Lets the helper set up the script object after Prepare has run. It does nothing when
        /// there is no control script.
        /// </summary>
        public void PrepareControlScriptObject()
        {
            if (_controlScriptHelper == null)
                return;
            _controlScriptHelper.prepare_control_script_object(_controlScriptObject);
        }
        #endregion


        #region Translation
        /// <summary>
        /// Explicit interface member that forwards to the public GetVariable.
        /// </summary>
        object IExecutionService.GetVariable(string name, object value)
        {
            return this.GetVariable(name, value);
        }
        #endregion
    }
}
