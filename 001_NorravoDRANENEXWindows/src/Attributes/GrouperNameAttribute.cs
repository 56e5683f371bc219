/*
 * Attribute that takes a grouper name in its constructor and exposes it read-only through
 * GrouperName; it can be placed on any target.
 */
using System;

namespace Norravo.DRANENEX.Windows.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    internal class GrouperNameAttribute : Attribute
    {
        private string grouperNameValue;

        public GrouperNameAttribute(string grouperName)
        {
            this.grouperNameValue = grouperName;
        }

        public string GrouperName
        {
            get { return this.grouperNameValue; }
        }
    }
}
