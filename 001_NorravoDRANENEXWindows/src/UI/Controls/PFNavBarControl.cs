using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using DevExpress.LookAndFeel;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// A DevExpress NavBarControl wrapper that properly handles keyboard input
    /// </summary>
    public class PFNavBarControl : NavBarControl
    {
        /// <summary>
        /// Indexes into Groups and into that group's item links for keyboard navigation; reset each
        /// time the control gains focus.
        /// </summary>
        private int currGroupNumber;
        private int currItemNumber;

        public PFNavBarControl()
            :base()
        {
            LookAndFeel.UseDefaultLookAndFeel = false;
            LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.Appearance.ItemActive.Font = new Font(this.Appearance.ItemActive.Font, FontStyle.Underline);
            this.AllowSelectedLink = true;
        }

        /// <summary>
        /// We process keydata here to do the keyboard handling manually.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (null == this.Groups || null == this.Items)
            {
                return base.ProcessDialogKey(keyData);
            }

            //If there are no groups with visible items, we don't really have to do anything
            if (this.Groups.GetVisibleGroupCount() == 0)
            {
                return base.ProcessDialogKey(keyData);
            }

            switch (keyData)
            {
                //Move to the next item in the list or go to the next group if we're at the last item in a group
                case Keys.Down:
                    if (!HasEnabledLink())
                    {
                        break;
                    }
                    // Advances at least once, then keeps going past hidden groups and disabled
                    // links, wrapping from the last group to the first.
                    do
                    {
                        // Bound is the visible link count, but the loop condition indexes
                        // ItemLinks, so both collections must line up for the index to be valid.
                        if (currItemNumber >= this.Groups[currGroupNumber].VisibleItemLinks.Count - 1)
                        {
                            if (currGroupNumber >= this.Groups.Count - 1)
                            {
                               currGroupNumber = 0;
                            }
                            else
                            {
                               currGroupNumber++;
                            }
                            currItemNumber = 0;
                        }
                        else
                        {
                            currItemNumber++;
                        }

                    } 
                    // Ends only when a visible group with an enabled link is found; one is known
                    // to exist from the check above.
                    while (!this.Groups[currGroupNumber].Visible || 
                           currItemNumber < 0 || currItemNumber >= this.Groups[currGroupNumber].ItemLinks.Count ||
                           !this.Groups[currGroupNumber].ItemLinks[currItemNumber].Enabled);

                    SelectItemLink(Groups[currGroupNumber], currItemNumber);
                    break;

                //Move to the previous item in the list or go to the previous group if we're at the first item in a group
                case Keys.Up:
                    if (!HasEnabledLink())
                    {
                        break;
                    }
                    // Mirror of the Down case: steps back and wraps from the first group to the
                    // last group's final visible link.
                    do
                    {
                        if (currItemNumber <= 0)
                        {
                            if (currGroupNumber <= 0)
                            {
                                currGroupNumber = this.Groups.Count - 1;
                            }
                            else
                            {
                                currGroupNumber--;
                            }

                            // In a group with no visible links this becomes -1, and the loop
                            // condition then skips the group.
                            currItemNumber = this.Groups[currGroupNumber].VisibleItemLinks.Count - 1;
                        }
                        else
                        {
                            currItemNumber--;
                        }
                    } while (!this.Groups[currGroupNumber].Visible ||   
                             currItemNumber < 0 || currItemNumber >= this.Groups[currGroupNumber].ItemLinks.Count ||
                             !this.Groups[currGroupNumber].ItemLinks[currItemNumber].Enabled);

                    SelectItemLink(Groups[currGroupNumber], currItemNumber);
                    break;

                //Select the current item
                case Keys.Return:
                case Keys.Space:
                    if (null != this.SelectedLink)
                    {
                        this.SelectedLink.PerformClick();
                    }

                    // Cleared after the click so that the keyboard highlight does not remain on
                    // the activated link.
                    this.SelectedLink = null;

                    break;

                //Disable key highlighting
                case Keys.Tab:
                    this.SelectedLink = null;
                    break;

            }
            // Keys are always passed on to the base as well, so Tab still moves focus after the
            // highlight is cleared.
            return base.ProcessDialogKey(keyData);
        }

        private bool HasEnabledLink()
        {
            for (int g = 0; g < this.Groups.Count; g++)
            {
                NavBarGroup group = this.Groups[g];
                if (!group.Visible)
                {
                    continue;
                }
                int count = Math.Min(group.VisibleItemLinks.Count, group.ItemLinks.Count);
                for (int i = 0; i < count; i++)
                {
                    if (group.ItemLinks[i].Enabled)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Mouse use takes over from keyboard highlighting.
            this.SelectedLink = null;
            base.OnMouseEnter(e);
        }
       
        protected override void OnGotFocus(System.EventArgs e)
        {
            //Find the first visible group
            currGroupNumber = 0;
            currItemNumber = 0;

            // Without a visible group there is nothing to select; the early return also skips
            // base.OnGotFocus.
            if (this.Groups.GetVisibleGroupCount() == 0)
            {
                return;
            }

            // Groups[currGroupNumber] is read before the bound check; the visible-group check
            // above guarantees the loop stops on a visible group first.
            while (!this.Groups[currGroupNumber].Visible && currGroupNumber < this.Groups.Count)
            {
                currGroupNumber++;
            }
            SelectItemLink(Groups[currGroupNumber], currItemNumber);
            
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            this.SelectedLink = null;
            base.OnLostFocus(e);
        }
    }
}
