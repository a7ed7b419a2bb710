/*
 * Runs the SMEV server as a background service of the .NET generic host. Main builds a default
 * host, registers AppService as the hosted service and SmevServiceLifetime as the host lifetime,
 * then blocks in Run. StartAsync starts the server through Starter with the current configuration
 * and a token from _stoppingCts, and StopAsync cancels that token to end it.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Smev.Server;
using System;
using System.Threading;
using System.Threading.Tasks;
namespace SMEVService
{
    public partial class AppService : IHostedService, IDisposable
    {
        private readonly ILogger _logger;
        private readonly IOptionsMonitor<Configuration> _smevConfig;
        private Task _executingTask;
        private Starter starter = new Starter();
        private readonly CancellationTokenSource _stoppingCts =
                                                       new CancellationTokenSource();
        public AppService(ILogger<AppService> logger, IOptionsMonitor<Configuration> smevConfig)
        {
            _logger = logger;
            _smevConfig = smevConfig;
        }
        public Task StartAsync(CancellationToken cancellationToken)
        {
            _logger.LogInformation("Starting SMEV server");
            // The server task is kept so StopAsync can wait on it, and returning a completed task
            // lets host startup go on while the server runs.
            _executingTask = starter.Start(_smevConfig.CurrentValue, _stoppingCts.Token);
            return Task.CompletedTask;
        }
        public Task StopAsync(CancellationToken cancellationToken)
        {
            _stoppingCts.Cancel();
            // This finishes when the server task ends or when the host's stop token fires, so the
            // host's shutdown timeout bounds the wait.
            return Task.WhenAny(_executingTask, Task.Delay(Timeout.Infinite, cancellationToken));
        }
        public void Dispose() => _stoppingCts.Cancel();
        static void Main()
        {
            Host.CreateDefaultBuilder().ConfigureServices(services => services.AddHostedService<AppService>()
                .AddSingleton<IHostLifetime, SmevServiceLifetime>()).Build().Run();
        }
    }
}
