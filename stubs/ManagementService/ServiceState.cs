// Stand-in for the management service: what it keeps in memory. The network (groups with their
// hosts and sub-groups) is held as the protocol's own classes and answered as it is; each plugin's
// part of the state and its handlers live in the ServiceState.*.cs files, which register a handler
// for every RequestAction the library's plugins send. Nothing here is persisted: the real service
// would keep it in its database; only the port and the password come from there.
using System;
using System.Collections.Generic;
using Norravo.DRANENEX.Shared.Entities;

namespace ManagementService.StandIn
{
    public partial class ServiceState
    {
        public delegate void Handler(Call call);

        /// <summary>
        /// Every handler runs under this lock, so the handlers see one state at a time.
        /// </summary>
        public readonly object Sync = new object();

        public readonly Dictionary<RequestAction, Handler> Handlers = new Dictionary<RequestAction, Handler>();

        public readonly List<ProtoGroupType> Groups = new List<ProtoGroupType>();

        private readonly List<Session> sessions = new List<Session>();

        public ServiceState(ServiceDatabase database)
        {
            Database = database;
            RegisterGeneral();
            RegisterGeneralOptions();
            RegisterCleaner();
            RegisterDefrag();
            RegisterReports();
            RegisterSystemInfo();
        }

        public ServiceDatabase Database { get; private set; }

        public IEnumerable<Session> Sessions
        {
            get
            {
                lock (sessions)
                {
                    return sessions.ToArray();
                }
            }
        }

        public void Add(Session session)
        {
            lock (sessions)
            {
                sessions.Add(session);
            }
        }

        public void Remove(Session session)
        {
            lock (sessions)
            {
                sessions.Remove(session);
            }
        }

        /// <summary>
        /// All groups, depth first, each with its parent (null for a top-level group).
        /// </summary>
        public IEnumerable<KeyValuePair<ProtoGroupType, ProtoGroupType>> AllGroups()
        {
            Stack<KeyValuePair<ProtoGroupType, ProtoGroupType>> pending = new Stack<KeyValuePair<ProtoGroupType, ProtoGroupType>>();
            for (int i = Groups.Count - 1; i >= 0; i--)
            {
                pending.Push(new KeyValuePair<ProtoGroupType, ProtoGroupType>(Groups[i], null));
            }
            while (pending.Count > 0)
            {
                KeyValuePair<ProtoGroupType, ProtoGroupType> item = pending.Pop();
                yield return item;
                if (item.Key.groups != null)
                {
                    for (int i = item.Key.groups.Length - 1; i >= 0; i--)
                    {
                        pending.Push(new KeyValuePair<ProtoGroupType, ProtoGroupType>(item.Key.groups[i], item.Key));
                    }
                }
            }
        }

        public ProtoGroupType FindGroup(string guid)
        {
            foreach (KeyValuePair<ProtoGroupType, ProtoGroupType> item in AllGroups())
            {
                if (item.Key.settings != null && string.Equals(item.Key.settings.guid, guid, StringComparison.OrdinalIgnoreCase))
                {
                    return item.Key;
                }
            }
            return null;
        }

        /// <summary>
        /// All hosts, each with the group that holds it.
        /// </summary>
        public IEnumerable<KeyValuePair<ProtoHostType, ProtoGroupType>> AllHosts()
        {
            foreach (KeyValuePair<ProtoGroupType, ProtoGroupType> item in AllGroups())
            {
                if (item.Key.hosts != null)
                {
                    foreach (ProtoHostType host in item.Key.hosts)
                    {
                        yield return new KeyValuePair<ProtoHostType, ProtoGroupType>(host, item.Key);
                    }
                }
            }
        }

        public ProtoHostType FindHost(string guid)
        {
            foreach (KeyValuePair<ProtoHostType, ProtoGroupType> item in AllHosts())
            {
                if (item.Key.settings != null && string.Equals(item.Key.settings.guid, guid, StringComparison.OrdinalIgnoreCase))
                {
                    return item.Key;
                }
            }
            return null;
        }
    }
}
