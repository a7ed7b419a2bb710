using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Hosting.WindowsServices;
namespace SMEVService
{
    public partial class SmevServiceLifetime : WindowsServiceLifetime
    {
        /// <summary>
        /// Readonly, so it is fixed once the lifetime is constructed.
        /// </summary>
        private readonly IHostedService _service;
    }
}
