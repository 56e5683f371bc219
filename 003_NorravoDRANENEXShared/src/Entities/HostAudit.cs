/*
 * Holds a host's audit progress, last audit time and three nullable scores, with a copy
 * constructor and a property-by-property equality check.
 */
using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    public class HostAudit
    {

        public float? Progress { get; set; }
        public DateTime? LastAuditTime { get; set; }
        public float? HostScore { get; set; }
        public float? ZalreTraScore { get; set; }
        public float? DefragglerScore { get; set; }

        public HostAudit()
        {


        }

        /// <summary>
        /// Copies all five values; a null source leaves every property null.
        /// </summary>
        public HostAudit(HostAudit value)
            : this()
        {

            if (value == null) return;

            Progress = value.Progress;
            HostScore = value.HostScore;
            LastAuditTime = value.LastAuditTime;
            ZalreTraScore = value.ZalreTraScore;
            DefragglerScore = value.DefragglerScore;

        }

        public static bool AreTheSame(HostAudit o1, HostAudit o2)
        {
            // The same reference, including both null, returns true before any property is read.
            if (ReferenceEquals(o1, o2))
                return (true);
            // Past this check both are non-null, so the reads below are safe from null
            // dereference.
            if ((o1 == null && o2 != null) || (o1 != null && o2 == null))
                return (false);
            // Lifted nullable comparison: two nulls count as equal, while a null and a value
            // differ.
            if (o1.Progress != o2.Progress)
                return (false);
            if (o1.LastAuditTime != o2.LastAuditTime)
                return (false);
            if (o1.HostScore != o2.HostScore)
                return (false);
            if (o1.ZalreTraScore != o2.ZalreTraScore)
                return (false);
            if (o1.DefragglerScore != o2.DefragglerScore)
                return (false);

            return (true);
        }



    }
}
