// Stand-in for Behavior Designer (Opsive behaviour-tree runtime), headless: the Behavior / BehaviorTree component.
// While enabled and started, the component ticks its tree once per frame in Update. A tick goes down from
// the root; a parent resumes the child that returned Running on the previous tick, otherwise it asks
// CanExecute / CurrentChildIndex for the next child. A task gets OnStart when it starts and OnEnd when it
// returns Success or Failure. When the root finishes the behaviour is complete: it starts again from the
// root on the next tick if RestartWhenComplete, otherwise it stops.
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    public abstract class Behavior : MonoBehaviour
    {
        private ExternalBehaviorTree m_pExternalBehavior;
        // The task objects built from m_pExternalBehavior for this component; null until first started.
        private Task m_pRootTask;
        private bool m_bRunning;
        private bool m_bEnabled;

        public bool StartWhenEnabled = true;
        public bool RestartWhenComplete;

        public ExternalBehaviorTree ExternalBehavior
        {
            get { return m_pExternalBehavior; }
            set
            {
                // A new tree replaces the old one: what was running is stopped and rebuilt on next start.
                DisableBehavior();
                m_pExternalBehavior = value;
                m_pRootTask = null;
                if (m_bEnabled && StartWhenEnabled)
                {
                    EnableBehavior();
                }
            }
        }

        /// <summary>
        /// Builds the tree's tasks for this object on first use (calling each task's OnAwake) and starts
        /// it from the root.
        /// </summary>
        public void EnableBehavior()
        {
            if (m_pExternalBehavior == null)
            {
                return;
            }
            if (m_pRootTask == null)
            {
                m_pRootTask = m_pExternalBehavior.CreateTasks(this);
            }
            m_bRunning = true;
        }

        /// <summary>Stops the tree: every task that is running gets OnEnd.</summary>
        public void DisableBehavior()
        {
            if (m_pRootTask != null)
            {
                StopTask(m_pRootTask);
            }
            m_bRunning = false;
        }

        private void OnEnable()
        {
            m_bEnabled = true;
            if (StartWhenEnabled)
            {
                EnableBehavior();
            }
        }

        private void OnDisable()
        {
            m_bEnabled = false;
            DisableBehavior();
        }

        private void Update()
        {
            if (!m_bRunning || m_pRootTask == null)
            {
                return;
            }
            if (RunTask(m_pRootTask) != TaskStatus.Running && !RestartWhenComplete)
            {
                m_bRunning = false;
            }
        }

        private static TaskStatus RunTask(Task task)
        {
            if (!task.m_bStarted)
            {
                task.m_bStarted = true;
                task.OnStart();
            }
            ParentTask parent = task as ParentTask;
            TaskStatus status = parent != null ? RunChildren(parent) : task.OnUpdate();
            if (status != TaskStatus.Running)
            {
                task.m_bStarted = false;
                task.OnEnd();
            }
            return status;
        }

        private static TaskStatus RunChildren(ParentTask parent)
        {
            while (true)
            {
                if (parent.m_iRunningChild < 0)
                {
                    if (!parent.CanExecute())
                    {
                        TaskStatus last = parent.m_eLastChildStatus;
                        parent.m_eLastChildStatus = TaskStatus.Inactive;
                        // A parent that ran no child has nothing that succeeded.
                        return last == TaskStatus.Inactive ? TaskStatus.Failure : last;
                    }
                    int index = parent.CurrentChildIndex();
                    if (index < 0 || index >= parent.Children.Count)
                    {
                        parent.m_eLastChildStatus = TaskStatus.Inactive;
                        return TaskStatus.Failure;
                    }
                    parent.m_iRunningChild = index;
                }
                TaskStatus status = RunTask(parent.Children[parent.m_iRunningChild]);
                if (status == TaskStatus.Running)
                {
                    return TaskStatus.Running;
                }
                parent.m_iRunningChild = -1;
                parent.m_eLastChildStatus = status;
                parent.OnChildExecuted(status);
            }
        }

        private static void StopTask(Task task)
        {
            ParentTask parent = task as ParentTask;
            if (parent != null)
            {
                if (parent.m_iRunningChild >= 0)
                {
                    StopTask(parent.Children[parent.m_iRunningChild]);
                }
                parent.m_iRunningChild = -1;
                parent.m_eLastChildStatus = TaskStatus.Inactive;
            }
            if (task.m_bStarted)
            {
                task.m_bStarted = false;
                task.OnEnd();
            }
        }
    }

    public class BehaviorTree : Behavior
    {
    }
}
