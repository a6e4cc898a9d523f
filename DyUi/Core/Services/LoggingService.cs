/*
 * Logging service adding no members to the DyUiService base.
 */
using DyUi.Base.Interfaces;
using DyUi.Base.Interfaces.Services;

namespace DyUi.Core.Services
{
    public class LoggingService : DyUiService, ILoggingService
    {
    }
}
