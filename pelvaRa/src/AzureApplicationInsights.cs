/*
 * Holds one shared TelemetryClient for the application. IniciaTelemetria registers logging and
 * Application Insights for a worker service, builds a service provider and replaces the shared
 * client with the one it resolves.
 */
using Microsoft.ApplicationInsights;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;

namespace pelvaRa
{
    public static class AzureApplicationInsights
    {
        /// <summary>
        /// Starts as a default-constructed client, so the field has a value even before
        /// IniciaTelemetria overwrites it.
        /// </summary>
        public static TelemetryClient Telemetry = new TelemetryClient();

        public static void IniciaTelemetria()
        {
            var services = new ServiceCollection();

            services.AddLogging(loggingBuilder => loggingBuilder.AddFilter<Microsoft.Extensions.Logging.ApplicationInsights.ApplicationInsightsLoggerProvider>("Category", LogLevel.Information));
            services.AddApplicationInsightsTelemetryWorkerService("YOUR_INSTRUMENTATION_KEY");

            var serviceProvider = services.BuildServiceProvider();
            Telemetry = serviceProvider.GetRequiredService<TelemetryClient>();
        }
    }
}
