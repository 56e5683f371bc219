/*
 * Describes a drive by path, name, total size and free space, copied from a ProtoHostTypeDrive.
 * Size and FreeSpace are taken only when their specified flags are set and otherwise stay 0. Two
 * static AreTheSame overloads compare drives by value. The list form matches entries by Name
 * regardless of order, then checks each matched pair with the single-drive form.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norravo.DRANENEX.Shared.Entities
{
    public class Drive
    {
        public string Path { get; set; }

        public string Name { get; set; }

        public long Size { get; set; }

        public long FreeSpace { get; set; }

        public Drive()
        {
        }

        public Drive(ProtoHostTypeDrive drive)
        {
            if (drive == null)
            {
                throw new ArgumentNullException("drive");
            }

            this.Path = drive.path;
            this.Name = drive.name;
            if (drive.sizeSpecified)
            {
                this.Size = drive.size;
            }
            if (drive.freeSpecified)
            {
                this.FreeSpace = drive.free;
            }
        }

        public static bool AreTheSame(List<Drive> o1, List<Drive> o2)
        {
            if (Object.ReferenceEquals(o1, o2) || (o1 == null && o2 == null))
            {
                return true;
            }

            if (o1 == null || o2 == null)
            {
                return false;
            }

            if (o1.Count != o2.Count)
            {
                return false;
            }

            // Works on a copy of o1 so that matched entries can be removed without touching the
            // caller's list. Each o2 drive consumes one o1 entry, so duplicates are counted.
            // Example: o1 = [C, D] and o2 = [D, C] with equal fields removes D, then C, and
            // returns true.
            List<Drive> list = new List<Drive>(o1);

            foreach (Drive drive in o2)
            {
                if (drive == null)
                {
                    int index = list.FindIndex(u => (u == null));
                    if (index >= 0)
                    {
                        list.RemoveAt(index);
                        continue;
                    }

                    return false;
                }

                // Only the first remaining entry with the same Name is compared. If its fields
                // differ, the result is false at once, even when a later entry with that Name
                // would match.
                int index2 = list.FindIndex(u => (u != null && u.Name == drive.Name));
                if (index2 >= 0)
                {
                    if (AreTheSame(drive, list[index2]))
                    {
                        list.RemoveAt(index2);
                        continue;
                    }

                    return false;
                }

                return false;
            }

            if (list.Count == 0)
            {
                return true;
            }

            return false;
        }

        public static bool AreTheSame(Drive o1, Drive o2)
        {
            if (Object.ReferenceEquals(o1, o2) || (o1 == null && o2 == null))
            {
                return true;
            }

            if (o1 == null || o2 == null)
            {
                return false;
            }

            // All four fields must match; Path and Name use ordinal string equality, so case
            // differences count.
            if (o1.Path != o2.Path ||
                o1.Name != o2.Name ||
                o1.Size != o2.Size ||
                o1.FreeSpace != o2.FreeSpace)
            {
                return false;
            }

            return true;
        }
    }
}
