/*
 * Represents a named user with a selection flag, built from a users message item, and compares
 * users or user lists by value. The list comparison pairs users by Name regardless of order and
 * then checks each pair field by field.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norravo.DRANENEX.Shared.Entities
{
    #region CCUser

    public class CCUser
    {
        #region Properties
        public string Name { get; set; }
        public bool Selected { get; set; }
        #endregion

        public CCUser() { }
        /// <summary>
        /// Throws ArgumentNullException for a null item.
        /// </summary>
        public CCUser(ProtoZalreTraSettingsTypeUsersUser user)
        {
            if (user == null)
                throw new ArgumentNullException("user");

            Name = user.name;
            Selected = user.selected;
        }

        #region Static Methods
        /// <summary>
        /// Works on a copy of o1, so neither input changes. Each o2 entry removes the first
        /// remaining entry with the same Name, or a null for a null. Names compare with ordinal,
        /// case-sensitive string equality. Example: [A selected, B not selected] against [B not
        /// selected, A selected] is true, but flipping one Selected flag makes it false.
        /// </summary>
        public static bool AreTheSame(List<CCUser> o1, List<CCUser> o2)
        {
            if (o1 == o2 || ( o1 == null && o2 == null))
                return true;
            if (o1 == null || o2 == null)
                return false;

            if (o1.Count != o2.Count) return false;
            var copy = new List<CCUser>(o1);
            foreach(var o2Item in o2)
            {
                if( o2Item == null )
                {
                    var index = copy.FindIndex(u => u == null );
                    if( index >= 0 )
                        copy.RemoveAt(index);
                    else 
                        return false;
                    continue;
                }
            var copyIndex = copy.FindIndex(u => u != null && u.Name == o2Item.Name);
            if (copyIndex >= 0)
            {
                if (AreTheSame(o2Item, copy[copyIndex]))
                    copy.RemoveAt(copyIndex);
                else
                    return false;
            }
            else return false;
}
          return copy.Count == 0;
        }
        /// <summary>
        /// Two distinct users are equal only when both Selected and Name match.
        /// </summary>
        public static bool AreTheSame(CCUser o1, CCUser o2)
        {
            if (o1 == o2 || (o1 == null && o2 == null))
                return true;
            if (o1 == null || o2 == null)
                return false;

            if (o1.Selected != o2.Selected ||
                 o1.Name != o2.Name) return false;
            return true;
        }
        #endregion
    }

    #endregion
}
