/*
 * Wraps an IDFLogicalDrive in EventArgs so an event can hand it to handlers.
 */
using System;
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
	public class DFDriveSelectedEventArgs : EventArgs
	{
		public IDFLogicalDrive Drive { get; private set; }

		public DFDriveSelectedEventArgs(IDFLogicalDrive drive)
		{
			// A null drive is stored as given.
			Drive = drive;
		}
	}
}
