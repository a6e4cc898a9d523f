/*
 * Base class for services, holding the controller, component, locator and Id set from outside;
 * unlike the subsystem base, no Id is generated here.
 */
using System;
using DyUi.Base.Interfaces;

namespace DyUi.Core
{
    public abstract class DyUiService : IDyUiService
    {
        public virtual void Prepare()
        {
        }

        #region IDyUiService Members

        public IDyUiController Controller { get; set; }

        public IDyUiComponent Component { get; set; }

        public Guid Id { get; set; }

        public IDyUiServiceLocator ServiceLocator { get; set; }

        #endregion
    }
}
