// Stand-in for Behavior Designer (Opsive behaviour-tree runtime), headless: the Sequence and Selector composites.
namespace BehaviorDesigner.Runtime.Tasks
{
    /// <summary>Runs its children in order and stops at the first that fails.</summary>
    public class Sequence : Composite
    {
        private int m_iCurrentChildIndex;
        private TaskStatus m_eExecutionStatus = TaskStatus.Inactive;

        public override int CurrentChildIndex()
        {
            return m_iCurrentChildIndex;
        }

        public override bool CanExecute()
        {
            return m_iCurrentChildIndex < Children.Count && m_eExecutionStatus != TaskStatus.Failure;
        }

        public override void OnChildExecuted(TaskStatus childStatus)
        {
            m_iCurrentChildIndex++;
            m_eExecutionStatus = childStatus;
        }

        public override void OnEnd()
        {
            m_iCurrentChildIndex = 0;
            m_eExecutionStatus = TaskStatus.Inactive;
        }
    }

    /// <summary>Runs its children in order and stops at the first that succeeds.</summary>
    public class Selector : Composite
    {
        private int m_iCurrentChildIndex;
        private TaskStatus m_eExecutionStatus = TaskStatus.Inactive;

        public override int CurrentChildIndex()
        {
            return m_iCurrentChildIndex;
        }

        public override bool CanExecute()
        {
            return m_iCurrentChildIndex < Children.Count && m_eExecutionStatus != TaskStatus.Success;
        }

        public override void OnChildExecuted(TaskStatus childStatus)
        {
            m_iCurrentChildIndex++;
            m_eExecutionStatus = childStatus;
        }

        public override void OnEnd()
        {
            m_iCurrentChildIndex = 0;
            m_eExecutionStatus = TaskStatus.Inactive;
        }
    }
}
