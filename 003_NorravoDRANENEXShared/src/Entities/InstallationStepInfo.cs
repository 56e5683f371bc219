/*
 * Plain data holder for one installation step's status, error code and extra data.
 */
namespace Norravo.DRANENEX.Shared.Entities
{
    public class InstallationStepInfo
    {
        public NotificationStatus Step;
        public GeneralActionStatus State;
        public long ErrorCode;
        public string[] ExtraData;
    }
}
