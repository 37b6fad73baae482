// Stand-in for the maker's framework libraries Framework.PluginInterface (what a service plug-in
// offers its service host) and Framework.Service.Utility.
using System.ServiceProcess;

namespace Framework.PluginInterface
{
    /// <summary>
    /// A plug-in loaded by the service host: it is known by its ID, tells whether it is ready and
    /// is handed the session changes the service receives.
    /// </summary>
    public interface IServicePlugin
    {
        int ID { get; }

        bool Ready { get; }

        void HandleSessionChangeProc(SessionChangeDescription changeDescription);
    }
}

namespace Framework.Service.Utility
{
    /// <summary>
    /// The model imports this namespace but calls nothing in it; this marker only makes it exist.
    /// </summary>
    internal static class ServiceUtilityNamespace
    {
    }
}
