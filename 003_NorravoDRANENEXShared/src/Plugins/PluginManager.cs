/*
 * Keeps one process-wide registry of plugins keyed by type. Register stores entries and
 * GetPlugin<T> retrieves them by typeof(T).
 */
using System;
using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Plugins
{
    public class PluginManager
    {
        private static PluginManager instance = new PluginManager();
        private Dictionary<Type, Norravo.DRANENEX.Shared.Interfaces.IPlugin> plugins;

        public static PluginManager Instance
        {
            get { return instance; }
        }

        private PluginManager()
        {
            plugins = new Dictionary<Type, Norravo.DRANENEX.Shared.Interfaces.IPlugin>();
        }

        public void Register(Type type, Norravo.DRANENEX.Shared.Interfaces.IPlugin plugin)
        {
            // Indexer assignment replaces any earlier plugin under the same type rather than
            // throwing.
            plugins[type] = plugin;
        }

        public T GetPlugin<T>() where T : class
        {
            // Matches only the exact key typeof(T). The as cast also yields null if the stored
            // plugin is not a T.
            if (plugins.ContainsKey(typeof(T)))            
                return plugins[typeof(T)] as T;
            
            return null;
        }
    }
}
