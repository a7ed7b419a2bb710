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
        /// <summary>
        /// IOptionsMonitor exposes CurrentValue, so configuration reloads can reach the service
        /// after startup.
        /// </summary>
        private readonly IOptionsMonitor<Configuration> _smevConfig;
        private Task _executingTask;
        private Starter starter = new Starter();
        /// <summary>
        /// Created once and never reassigned; once cancelled it stays cancelled.
        /// </summary>
        private readonly CancellationTokenSource _stoppingCts =
                                                       new CancellationTokenSource();
    }
}
