/*
 * Holds a name and a default flag copied from a ProtoNSNameType, and orders names alphabetically
 * without regard to case.
 */
using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    public class NSName : IComparable
    {
        /// <summary>
        /// Name property (unique in host).
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Flag indicating if the name is the default one.
        /// </summary>
        public bool IsDefault { get; set; }

        public NSName()
        {
        }

        public NSName(ProtoNSNameType name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            this.Name = name.name;
            this.IsDefault = name.isDefault;
        }

        #region IComparable Members
        /// <summary>
        /// Uses string.Compare ignoring case under the current culture, so "abc" and "ABC" compare
        /// as 0; passing null or a non-NSName throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            var name = obj as NSName;
            if (name == null)
            {
                throw new ArgumentException();
            }

            return string.Compare(this.Name, name.Name, true);
        }
        #endregion
    }
}
