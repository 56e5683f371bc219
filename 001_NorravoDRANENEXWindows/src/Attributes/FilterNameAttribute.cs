/*
 * Attribute that takes a filter name in its constructor and exposes it read-only through
 * FilterName; it can be placed on any target.
 */
using System;

namespace Norravo.DRANENEX.Windows.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    internal class FilterNameAttribute : Attribute
    {
        private string filterNameValue;

        public FilterNameAttribute(string filterName)
        {
            this.filterNameValue = filterName;
        }

        public string FilterName
        {
            get { return this.filterNameValue; }
        }
    }
}
