// Stand-in for Behavior Designer (Opsive behaviour-tree runtime), headless: the result of a task's update.
namespace BehaviorDesigner.Runtime.Tasks
{
    public enum TaskStatus
    {
        Inactive,
        Failure,
        Success,
        Running
    }
}
