// Stand-in for the Smev.Server library.
using System.Threading;
using System.Threading.Tasks;
namespace Smev.Server
{
    public class Configuration
    {
    }
    public class Starter
    {
        public Task Start(Configuration configuration, CancellationToken token) => Task.Delay(-1, token);
    }
}
