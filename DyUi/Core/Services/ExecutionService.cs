/*
 * Execution service on the DyUiService base whose every member throws NotImplementedException; a
 * DyUiControl holding this class as its execution service therefore throws from Prepare, through
 * PrepareControlScriptObject, and from RouteEvent.
 */
using System;
using System.Windows;
using DyUi.Base.Interfaces;
using DyUi.Base.Interfaces.Services;
using DyUi.Base.Interfaces.SubSystems;

namespace DyUi.Core.Services
{
    public class ExecutionService : DyUiService, IExecutionService
    {
        #region IExecutionService Members

        public void PrepareControlScriptObject()
        {
            throw new NotImplementedException();
        }

        public object ExecuteFile(string path)
        {
            throw new NotImplementedException();
        }

        public object ExecuteLine(string line)
        {
            throw new NotImplementedException();
        }

        public void SetVariable(string name, object value)
        {
            throw new NotImplementedException();
        }

        public object GetVariable(string name, object value)
        {
            throw new NotImplementedException();
        }

        public void RouteEvent(object sender, RoutedEventArgs e)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
