/*
 * The three password fields of a password change, with no checks between them.
 */
namespace Norravo.DRANENEX.Shared.Entities
{
	public class PasswordChange
	{
		public string OldPassword { get; set; }
		public string NewPassword { get; set; }
		public string NewPasswordConfirm { get; set; }
	}
}
