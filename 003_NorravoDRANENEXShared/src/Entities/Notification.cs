/*
 * Progress report for one request: the request, its action, and a status and progress value for
 * both the operation and a suboperation. Only the operation progress is held to the range 0 to
 * 100.
 */
namespace Norravo.DRANENEX.Shared.Entities
{
	public class Notification
	{
		public Request Request { get; set; }


		public int Id { get; set; }
		public string RequestId { get; set; }

		public RequestAction Action { get; set; }
        public float OperationProgress
        {
            get { return operationProgress; }
              // Out-of-range values are clamped, so 120 stores 100 and -5 stores 0; NaN fails both
              // comparisons and is stored as is.
              set
              {
                if (value < 0.0)
                  operationProgress = 0.0f;
                else if (value > 100.0)
                    operationProgress = 100f;
                else
                    operationProgress = value;
              }
        }

		public OperationStatus OperationStatus { get; set; }

		public float SuboperationProgress { get; set; }

		public OperationStatus SuboperationStatus { get; set; }

        private float operationProgress;
    }
}
