/*
 * Wraps a delegate as a BackgroundTask so any parameterless function can run on a worker; Execute
 * calls the delegate and its return value becomes the task's result. The second constructor also
 * stores a TaskType in Tag, which then appears in the start and finish event arguments.
 */
namespace Norravo.DRANENEX.Shared.Utils.BackgroundTasks
{
    public class GeneralTask : BackgroundTask
    {
        public delegate object GeneralTaskInvoker();

        private GeneralTaskInvoker method;

        public GeneralTask(GeneralTaskInvoker method)
        {
            this.method = method;
        }

        public GeneralTask(TaskType task, GeneralTaskInvoker method)
        {
            this.method = method;
            Tag = task;
        }

        public override object Execute()
        {
            return method();
        }
    }
}
