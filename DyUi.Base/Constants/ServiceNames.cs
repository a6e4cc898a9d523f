/*
 * Defines four service name constants, each holding its own identifier as its string value.
 */
namespace DyUi.Base.Constants
{
    public class ServiceNames
    {
        public const string FactoryService = "FactoryService";
        public const string MessageService = "MessageService";
        public const string LoggingService = "LoggingService";
        public const string ExecutionService = "ExecutionService";
    }
}
