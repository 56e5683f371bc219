/*
 * Orders historical reports by numeric Id, ascending unless sortOrder is Descending, which negates
 * the result; None behaves as ascending.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Norravo.DRANENEX.Shared.Entities
{
    public class RPHistoricalReportSorter : IComparer<RPHistoricalReport>
    {
        public SortOrder sortOrder;

        #region IComparer Members

        public int Compare(RPHistoricalReport x, RPHistoricalReport y)
        {
            try
            {
                Int32 returnVal = 0;

                if (x.Id > y.Id)
                    returnVal = 1;
                else if (x.Id < y.Id)
                    returnVal = -1;

                if (this.sortOrder == SortOrder.Descending)
                    returnVal *= -1;

                return returnVal;
            }
            catch (Exception)
            {
                // A null report makes the Id read throw, and the catch turns that into 0, so a
                // null compares equal to everything.
                return (0);
            }
        }

        #endregion
    }
}
