/*
 * Replaces the Windows service lifetime so that a stop request from the service controller first
 * stops the injected hosted service. Only after that stop finishes does the normal base stop
 * handling run.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Hosting.WindowsServices;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
namespace SMEVService
{
    public partial class SmevServiceLifetime : WindowsServiceLifetime
    {
        private readonly IHostedService _service;
        public SmevServiceLifetime(IHostedService service, IHostEnvironment environment, IHostApplicationLifetime lifetime, ILoggerFactory loggerFactory, IOptions<HostOptions> options)
            : base(environment, lifetime, loggerFactory, options)
        {
            _service = service;
        }
        protected override void OnStop()
        {
            // The default token never cancels, so Wait blocks until the hosted service's stop task
            // completes.
            _service.StopAsync(default).Wait();
            base.OnStop();
        }
    }
}
