// Stand-in for Behavior Designer (Opsive behaviour-tree runtime), headless: the task base classes.
// A task belongs to one Behavior (its Owner) and reaches the owner's GameObject. The owner's tree calls
// OnAwake once when the tree is built, OnStart when the task starts, OnUpdate each tick while it runs and
// OnEnd when it finishes or is stopped.
using System.Collections.Generic;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
    public abstract class Task
    {
        // Set while the task has started and not yet ended.
        internal bool m_bStarted;

        public Behavior Owner { get; internal set; }

        protected GameObject gameObject
        {
            get { return Owner.gameObject; }
        }

        protected Transform transform
        {
            get { return Owner.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return Owner.gameObject.GetComponent<T>();
        }

        public virtual void OnAwake()
        {
        }

        public virtual void OnStart()
        {
        }

        public virtual TaskStatus OnUpdate()
        {
            return TaskStatus.Success;
        }

        public virtual void OnEnd()
        {
        }

        public virtual void OnReset()
        {
        }
    }

    public abstract class Action : Task
    {
    }

    public abstract class Conditional : Task
    {
    }

    /// <summary>
    /// A task with children. The tree asks CanExecute before each child, CurrentChildIndex for the
    /// child to run (once per child run), and reports each finished child to OnChildExecuted. The
    /// parent's own result is the result of its last finished child.
    /// </summary>
    public abstract class ParentTask : Task
    {
        public List<Task> Children = new List<Task>();

        // Index of the child that returned Running and is resumed on the next tick; -1 when none.
        internal int m_iRunningChild = -1;
        internal TaskStatus m_eLastChildStatus = TaskStatus.Inactive;

        public abstract int CurrentChildIndex();

        public abstract bool CanExecute();

        public abstract void OnChildExecuted(TaskStatus childStatus);

        public virtual void OnConditionalAbort(int childIndex)
        {
        }
    }

    public abstract class Composite : ParentTask
    {
    }
}
