// Stand-in for Behavior Designer (Opsive behaviour-tree runtime), headless: the Sequence and Selector composites.
namespace BehaviorDesigner.Runtime.Tasks
{
    /// <summary>Runs its children in order and stops at the first that ends with the stopping status.</summary>
    public abstract class InOrderComposite : Composite
    {
        private readonly TaskStatus m_eStopStatus;
        private int m_iCurrentChildIndex;
        private TaskStatus m_eExecutionStatus = TaskStatus.Inactive;

        protected InOrderComposite(TaskStatus eStopStatus)
        {
            m_eStopStatus = eStopStatus;
        }

        public override int CurrentChildIndex()
        {
            return m_iCurrentChildIndex;
        }

        public override bool CanExecute()
        {
            return m_iCurrentChildIndex < Children.Count && m_eExecutionStatus != m_eStopStatus;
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

    /// <summary>Runs its children in order and stops at the first that fails.</summary>
    public class Sequence : InOrderComposite
    {
        public Sequence() : base(TaskStatus.Failure)
        {
        }
    }

    /// <summary>Runs its children in order and stops at the first that succeeds.</summary>
    public class Selector : InOrderComposite
    {
        public Selector() : base(TaskStatus.Success)
        {
        }
    }
}
