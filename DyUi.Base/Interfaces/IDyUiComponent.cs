/*
 * Declares the base contract extended by the other DyUi interfaces: a Guid identity and a Prepare
 * call.
 */
using System;

namespace DyUi.Base.Interfaces
{
    public interface IDyUiComponent
    {
        Guid Id { get; }

        void Prepare();
    }
}
