/*
 * Base class for controller subsystems: stores the owning controller, gives each instance a new
 * Id, and has an empty Prepare for subclasses to override.
 */
using System;
using System.Windows.Controls;
using System.Windows.Markup;
using DyUi.Base.Interfaces;

namespace DyUi.Core
{
    public abstract class DyUiControllerSubSystem : IDyUiControllerSubSystem
    {
        /// <summary>
        /// Set from outside before Prepare, since subclasses reach settings and other subsystems
        /// through it.
        /// </summary>
        public IDyUiController Controller { get; set; }

        public DyUiControllerSubSystem()
        {
            Id = Guid.NewGuid();            
        }

        public Guid Id { get; set; }
        public virtual void Prepare()
        {
        }

        #region IDyUiComponent Members

        public IDyUiServiceLocator ServiceLocator
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }        

        #endregion
    }
}
