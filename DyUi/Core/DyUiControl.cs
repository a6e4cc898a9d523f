/*
 * WPF user control carrying the DyUi wiring; each instance gets a new Id. Whoever creates it sets
 * DyUiName, Path and ServiceLocator before calling Prepare. Prepare then fetches the factory,
 * message, logging and execution services from the locator and asks the execution service to
 * prepare its script object. RouteEvent forwards events to that same service.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using DyUi.Base.Constants;
using DyUi.Base.Interfaces;
using DyUi.Base.Interfaces.Services;
using DyUi.Interfaces;

namespace DyUi.Core
{
    public class DyUiControl : UserControl, IDyUiControl
    {
        #region IDyUiControl Members

        public string DyUiName { get; set; }

        public DirectoryInfo Path { get; set; }

        public object AppDataContext { get; set; } 

        public IDyUiServiceLocator ServiceLocator { get; set; }

        public IFactoryService FactoryService { get; set; }

        public IMessageService MessageService { get; set; }

        public ILoggingService LoggingService { get; set; }

        public IExecutionService ExecutionService { get; set; }

        public Guid Id { get; private set; }

        #endregion

        public DyUiControl()
        {
            Id = Guid.NewGuid();
        }

        #region IDyUiControl Members

        public virtual void Prepare()
        {            
            // A Name given in the XAML is kept.
            if (string.IsNullOrEmpty(Name)) Name = DyUiName;

            if (ServiceLocator != null)
            {
                // The as casts leave null where the locator lacks a service or holds another type,
                // and each line overwrites any service assigned earlier.
                FactoryService    = ServiceLocator.GetService(ServiceNames.FactoryService)    as IFactoryService;
                MessageService    = ServiceLocator.GetService(ServiceNames.MessageService)    as IMessageService;
                LoggingService    = ServiceLocator.GetService(ServiceNames.LoggingService)    as ILoggingService;
                ExecutionService  = ServiceLocator.GetService(ServiceNames.ExecutionService)  as IExecutionService;                
            }

            if (ExecutionService != null)
                ExecutionService.PrepareControlScriptObject();
        }

        /// <summary>
        /// Usable as a routed event handler; does nothing while no execution service is set.
        /// </summary>
        public void RouteEvent(object sender, RoutedEventArgs e)
        {
            if (ExecutionService != null)
            {
                ExecutionService.RouteEvent(sender, e);
            }           
        }

        #endregion
    }
}
