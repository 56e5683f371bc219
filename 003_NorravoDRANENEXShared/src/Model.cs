using System;
using System.Collections.Generic;
using System.Linq;
using Norravo.DRANENEX.Shared.Interfaces;
using System.Threading;

namespace Norravo.DRANENEX.Shared
{
    /// <summary>
    /// Hold DRANENEX account cleaners data model.
    /// </summary>
    public class Model
    {
        #region Members

        /// <summary>
        /// holds the last account cleaner unique Id.
        /// </summary>
        private int lastAcServiceId;

        /// <summary>
        /// holds a Dictionary of all the account cleaners and their state.
        /// Key = account cleaner unique id
        /// Value = account cleaner state
        /// </summary>
        private Dictionary<int, AcServiceInfo> acServices;

        /// <summary>
        /// holds a lock object, to be used when working with the account cleaners.
        /// </summary>
        private object acServicesLock = new object();
        #endregion
        #region Events

        public event EventHandler<AcServiceEventArgs> AcServiceAdded;

        public event EventHandler<AcServiceEventArgs> AcServiceDeleted;
        #endregion

        #region Properties

        /// <summary>
        /// Gets an array of all AC services.
        /// </summary>
        public IGeneralACService[] ACServices
        {
            get
            {
                lock (acServicesLock)
                {
                    // Select is lazy, so ToArray has to run inside the lock. Callers get a
                    // snapshot they can enumerate while other threads add or delete.
                    return acServices.Values.Select(ac => ac.AcService).ToArray();
                }
            }
        }

        /// <summary>
        /// Gets the number of AC services.
        /// </summary>
        public int ACServicesCount
        {
            get
            {
                lock (acServicesLock)
                {
                    return acServices.Count;
                }
            }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of Model class.
        /// </summary>
        public Model()
        {
            // Interlocked.Increment returns the incremented value, so the first id handed out is
            // 1. Neither 0 nor -1 ever names a service.
            lastAcServiceId = 0;
            acServices = new Dictionary<int, AcServiceInfo>();
        }
        #endregion

        #region DRANENEX Member Functions

        /// <summary>
        /// Adds a new AC service, returns its unique id.
        /// </summary>
        /// <param name="acService"></param>
        public int AddACService(IGeneralACService acService, Boolean wasConnectedBefore, int connectedTimes = 0, bool beenV1Import = false, object tag = null)
        {
            // The id is taken atomically before the lock, so concurrent adds still get distinct
            // ids. Nothing checks for duplicates, so adding the same instance twice gives it two
            // ids.
            int acUniqueId = Interlocked.Increment(ref lastAcServiceId);
            lock (acServicesLock)
            {
                acServices[acUniqueId] = new AcServiceInfo()
                {
                    AcService = acService,
                    WasConnectedBefore = wasConnectedBefore,
                    ConnectedTimes = connectedTimes,
                    BeenV1Import = beenV1Import,
                    Tag = tag
                };
            }
            // Raised after the lock is released. Handlers run synchronously on the caller's thread
            // without holding it and may call back into the model.
            FireAcServiceAddedEvent(acService, acUniqueId);

            return acUniqueId;
        }

        /// <summary>
        /// Deletes an existing account cleaner, if it exists, nothing if it doesn't.
        /// </summary>
        /// <param name="acService"></param>
        public void DeleteACService(IGeneralACService acService)
        {
            lock (acServicesLock)
            {
                // GetId takes the same lock again. Monitor locks are reentrant, so this does not
                // block, and the lookup and removal happen as one step.
                int id = GetId(acService);
                if (acServices.ContainsKey(id))
                {
                    acServices.Remove(id);
                }
            }
            // Raised whether or not anything was removed, including for null or unknown services.
            FireAcServiceDeletedEvent(acService);
        }

        /// <summary>
        /// Gets an AcService by its unique id, or null if doesn't exist.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IGeneralACService GetACService(int id)
        {
            lock (acServicesLock)
            {
                if (acServices.ContainsKey(id))
                {
                    return acServices[id].AcService;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the account cleaner's id from the corresponding account cleaner, or -1 in case the ac doesn't exist.
        /// </summary>
        /// <param name="acService"></param>
        /// <returns></returns>
        public int GetId(IGeneralACService acService)
        {
            // Returns -1 for null or unregistered services. The id overloads match no entry for
            // -1, so they fall back to their defaults.
            if (acService == null)
            {
                return -1;
            }

            lock (acServicesLock)
            {
                // Matches by reference, since == on an interface type cannot be overloaded. If one
                // instance was added under several ids, the key returned is whichever the
                // dictionary enumerates first.
                if (acServices.Values.Any(p => p != null && p.AcService == acService))
                {
                    var ac = acServices.First(p => p.Value != null && p.Value.AcService == acService);
                    return ac.Key;
                }
                return -1;
            }
        }

        /// <summary>
        /// Checks whether an account cleaner by the specified name is already a part of the model.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool Exists(string name)
        {
            lock (acServicesLock)
            {
                if (acServices == null)
                    return false;
                // The name comparison uses the current culture and ignores case, so the result can
                // differ between culture settings.
                return acServices.Values.FirstOrDefault(s => s != null &&
                                                      s.AcService != null &&
                                                      String.Compare(s.AcService.Name, name, StringComparison.CurrentCultureIgnoreCase) == 0) != null;
            }
        }

        /// <summary>
        /// Gets whether the given ac service was connected before.
        /// </summary>
        /// <param name="acService"></param>
        /// <returns></returns>
        public bool GetWasConnectedBefore(IGeneralACService acService)
        {
            // GetId and the id lookup take the lock separately. If the service is deleted in
            // between, this returns false.
            return GetWasConnectedBefore(GetId(acService));
        }

        /// <summary>
        /// Gets whether the given ac service was connected before.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool GetWasConnectedBefore(int id)
        {
            // Unknown ids, including -1, return false rather than throwing.
            lock (acServicesLock)
            {
                if (acServices.ContainsKey(id))
                {
                    AcServiceInfo acService = acServices[id];
                    if (acService != null)
                    {
                        return acService.WasConnectedBefore;
                    }
                    return false;
                }
                return false;
            }
        }

        /// <summary>
        /// Sets whether the given ac service was connected before.
        /// </summary>
        /// <param name="acService"></param>
        /// <returns></returns>
        public void SetWasConnectedBefore(IGeneralACService acService, bool value)
        {
            // If the service is unknown, or is deleted after GetId runs, nothing is set.
            SetWasConnectedBefore(GetId(acService), value);
        }

        /// <summary>
        /// Sets whether the given ac service was connected before.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public void SetWasConnectedBefore(int id, bool value)
        {
            // Unknown ids are ignored silently and no entry is created.
            lock (acServicesLock)
            {
                if (acServices.ContainsKey(id))
                {
                    AcServiceInfo acService = acServices[id];
                    if (acService != null)
                    {
                        acService.WasConnectedBefore = value;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the number of times a given AC service was Connected.
        /// </summary>
        /// <param name="acService"></param>
        /// <returns></returns>
        public int GetConnectedTimes(IGeneralACService acService)
        {
            return GetConnectedTimes(GetId(acService));
        }

        /// <summary>
        /// Gets the number of times a given AC service was Connected.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int GetConnectedTimes(int id)
        {
            // Unknown ids, including -1, return 0.
            lock (acServicesLock)
            {
                if (acServices.ContainsKey(id))
                {
                    AcServiceInfo acService = acServices[id];
                    if (acService != null)
                    {
                        return acService.ConnectedTimes;
                    }
                    return 0;
                }
                return 0;
            }
        }

        /// <summary>
        /// Sets the number of times a given AC service was connected.
        /// </summary>
        /// <param name="acService"></param>
        /// <param name="value"></param>
        public void SetConnectedTimes(IGeneralACService acService, int value)
        {
            SetConnectedTimes(GetId(acService), value);
        }

        /// <summary>
        /// Sets the number of times a given AC service was connected.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="value"></param>
        public void SetConnectedTimes(int id, int value)
        {
            // Any int is stored as given; no range is enforced here.
            lock (acServicesLock)
            {
                if (acServices.ContainsKey(id))
                {
                    AcServiceInfo acService = acServices[id];
                    if (acService != null)
                    {
                        acService.ConnectedTimes = value;
                    }
                }
            }
        }


        /// <summary>
        /// Gets whether a given AC service was an V1 import.
        /// </summary>
        /// <param name="acService"></param>
        /// <returns></returns>
        public bool GetBeenV1Import(IGeneralACService acService)
        {
            return GetBeenV1Import(GetId(acService));
        }

        /// <summary>
        /// Gets whether a given AC service was an V1 import.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool GetBeenV1Import(int id)
        {
            lock (acServicesLock)
            {
                if (acServices.ContainsKey(id))
                {
                    AcServiceInfo acService = acServices[id];
                    if (acService != null)
                    {
                        return acService.BeenV1Import;
                    }
                    return false;
                }
                return false;
            }
        }

        /// <summary>
        /// Sets whether a given AC service was an V1 import.
        /// </summary>
        /// <param name="acService"></param>
        public void SetBeenV1Import(IGeneralACService acService, bool value)
        {
            SetBeenV1Import(GetId(acService), value);
        }
        /// <summary>
        /// Sets whether a given AC service was an V1 import.
        /// </summary>
        /// <param name="id"></param>
        public void SetBeenV1Import(int id, bool value)
        {
            // Unknown ids are ignored silently and no entry is created.
            lock (acServicesLock)
            {
                if (acServices.ContainsKey(id))
                {
                    AcServiceInfo acService = acServices[id];
                    if (acService != null)
                    {
                        acService.BeenV1Import = value;
                    }
                }
            }
        }

        /// <summary>
        /// Gets an object related to the given AC service.
        /// </summary>
        /// <param name="acService"></param>
        /// <returns></returns>
        public object GetTag(IGeneralACService acService)
        {
            return GetTag(GetId(acService));
        }

        /// <summary>
        /// Gets an object related to the given AC service.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public object GetTag(int id)
        {
            // Null is returned both for unknown ids and for a stored null tag, so callers cannot
            // tell the two apart.
            lock (acServicesLock)
            {
                if (acServices.ContainsKey(id))
                {
                    AcServiceInfo acService = acServices[id];
                    if (acService != null)
                    {
                        return acService.Tag;
                    }
                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// Sets an object for a given AC service.
        /// </summary>
        /// <param name="acService"></param>
        public void SetTag(IGeneralACService acService, object value)
        {
            SetTag(GetId(acService), value);
        }

        /// <summary>
        /// Sets an object for a given AC service.
        /// </summary>
        /// <param name="id"></param>
        public void SetTag(int id, object value)
        {
            // Unknown ids are ignored silently. Setting null clears the tag.
            lock (acServicesLock)
            {
                if (acServices.ContainsKey(id))
                {
                    AcServiceInfo acService = acServices[id];
                    if (acService != null)
                    {
                        acService.Tag = value;
                    }
                }
            }
        }
        #endregion

        #region Event Firing Functions

        private void FireAcServiceAddedEvent(IGeneralACService acService, int id)
        {
            if (AcServiceAdded != null)
            {
                AcServiceAdded(this, new AcServiceEventArgs(acService, id));
            }
        }

        private void FireAcServiceDeletedEvent(IGeneralACService acService)
        {
            if (AcServiceDeleted != null)
            {
                // The entry is already gone when this runs, so the id passed is always -1.
                AcServiceDeleted(this, new AcServiceEventArgs(acService, -1));
            }
        }

        #endregion

        #region Helper classes

        /// <summary>
        /// A mutable holder: setters change its fields in place under the lock, and the dictionary
        /// entry itself is never replaced. Field defaults match what the getters return for unknown
        /// ids.
        /// </summary>
        private class AcServiceInfo
        {
            public IGeneralACService AcService = null;
            public bool WasConnectedBefore = false;
            public int ConnectedTimes = 0;
            public bool BeenV1Import = false;
            public object Tag = null;
        }

        #endregion
    }
}
