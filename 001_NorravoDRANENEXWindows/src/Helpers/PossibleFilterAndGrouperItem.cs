/*
 * Represents one selectable chart option that can hold a grouper, a filter or both, under a
 * display name taken from the control type's name attribute. ToString returns that name, so the
 * item displays as its name wherever it is converted to text.
 */
using System;
using Norravo.DRANENEX.Shared.Interfaces;
using Norravo.DRANENEX.Windows.Attributes;

namespace Norravo.DRANENEX.Windows.Helpers
{
    public class PossibleFilterAndGrouperItem
    {
        /// <summary>
        /// Set only by the two control-type setters, so it holds whichever attribute name was
        /// written last, and stays null until one of them runs.
        /// </summary>
        public string Name { get; private set; }
        
        public Type GrouperType { get; set; }
        private Type grouperControlType { get; set; }
        public Type GrouperControlType
        {
            get { return grouperControlType; }
            set
            {
                // A null value also fails this test and throws, so a control type can be set but
                // never cleared; the GrouperType beside it is not checked at all.
                if (typeof(IChartGrouperControl).IsAssignableFrom(value))
                {
                    grouperControlType = value;
                    var atrData = typeof(GrouperNameAttribute);
                    var attribute = (GrouperNameAttribute)Attribute.GetCustomAttribute(value, atrData);
                    this.Name = attribute.GrouperName;
                }
                else
                {
                    throw new InvalidCastException();
                }
            }
        }

        public Type FilterType { get; set; }
        private Type filterControlType { get; set; }
        public Type FilterControlType
        {
            get { return filterControlType; }
            set
            {
                // Same rule as GrouperControlType: a type that does not implement
                // IChartFilterControl, or null, throws InvalidCastException and leaves Name
                // unchanged.
                if (typeof(IChartFilterControl).IsAssignableFrom(value))
                {
                    filterControlType = value;
                    var atrData = typeof(FilterNameAttribute);
                    var attribute = (FilterNameAttribute)Attribute.GetCustomAttribute(value, atrData);
                    this.Name = attribute.FilterName;
                }
                else
                {
                    throw new InvalidCastException();
                }
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
