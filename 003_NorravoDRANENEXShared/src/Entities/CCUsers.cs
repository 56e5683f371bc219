/*
 * Pairs an inclusion mode with a list of users converted from a users message. Two such sets
 * compare equal when their modes match and their user lists match regardless of order.
 */
using System;
using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Entities
{
    #region CCUsers

    public class CCUsers
    {
        public InclusionMode Mode { get; set; }
        public List<CCUser> Users { get; set; }

        public CCUsers() { }
        public CCUsers(ProtoZalreTraSettingsTypeUsers users)
        {
            if (users == null)
                throw new ArgumentNullException("users");

            Mode = users.mode.ToInclusionMode();
            if (users.user != null)
            {
                Users = new List<CCUser>();
                for (int i = 0; i < users.user.Length; i++)
                    Users.Add(new CCUser(users.user[i]));
            }
        }

        #region Static Methods
        /// <summary>
        /// A null user list and an empty one count as different, because CCUser.AreTheSame returns
        /// false when only one side is null.
        /// </summary>
        public static bool AreTheSame(CCUsers o1, CCUsers o2)
        {
            if (o1 == o2 || (o1 == null && o2 == null))
                return true;
            if (o1 == null || o2 == null)
                return false;

            if (o1.Mode != o2.Mode) return false;
            return CCUser.AreTheSame(o1.Users, o2.Users);
        }

        #endregion
    }

    #endregion
}
