/*
 * Carries an AC service and its id to event handlers, with both values fixed at construction.
 */
using System;
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Shared
{
    public class AcServiceEventArgs : EventArgs
    {
        /// <summary>
        /// Model passes the new unique id on add and -1 on delete.
        /// </summary>
        public int Id {get; private set;}
        public IGeneralACService AcService { get; private set; }

        public AcServiceEventArgs(IGeneralACService acService, int id)
        {
            AcService = acService;
            Id = id;
        }
    }
}
