using System.Collections.Generic;
using System.Threading;
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Shared.Utils
{
    /// <summary>
    /// Moves the registry analysis progress of hosts forward while the agent reports none. Each
    /// tick closes part of the gap to 90%, so the simulated value never reaches the end.
    /// </summary>
    public class CCRegistryProgressSimulator
    {
        private const int TickInterval = 500;
        private const float Ceiling = 0.9f;
        private const float Step = 0.05f;

        private readonly List<ICCHost> hosts = new List<ICCHost>();
        private readonly Timer timer;

        public CCRegistryProgressSimulator()
        {
            // Created stopped; AddHostAndStart starts it, and RemoveHost stops it when the last
            // host leaves.
            timer = new Timer(Tick, null, Timeout.Infinite, Timeout.Infinite);
        }

        public void AddHostAndStart(ICCHost host)
        {
            lock (hosts)
            {
                // Adding a host again restarts its progress at 0 without listing it twice.
                host.FakeRegistryAnalyseProgress = 0.0f;
                if (!hosts.Contains(host))
                {
                    hosts.Add(host);
                }
                timer.Change(TickInterval, TickInterval);
            }
        }

        public void RemoveHost(ICCHost host)
        {
            lock (hosts)
            {
                hosts.Remove(host);
                if (hosts.Count == 0)
                {
                    timer.Change(Timeout.Infinite, Timeout.Infinite);
                }
            }
        }

        private void Tick(object state)
        {
            lock (hosts)
            {
                foreach (ICCHost host in hosts)
                {
                    // From 0: 0.045 after one tick, 0.08775 after two, about 0.86 after 60 ticks
                    // (30 s).
                    host.FakeRegistryAnalyseProgress += (Ceiling - host.FakeRegistryAnalyseProgress) * Step;
                }
            }
        }
    }
}
