// Stand-in for UnityEngine (Unity engine), headless: the main thread's task scheduler.
// Game code calls Task.ContinueWith from its callbacks (sign-in, purchases). The engine runs its
// frames and the host's input inside this scheduler, so such a continuation comes back to the
// frame loop and runs at the start of the next frame, not at some time on a pool thread: runs repeat.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    internal sealed class MainThread : TaskScheduler
    {
        private static readonly MainThread s_pInstance = new MainThread();
        private readonly Queue<Task> m_pQueue = new Queue<Task>();
        private Thread m_pThread;

        /// <summary>Runs pAction on this thread with the main scheduler as TaskScheduler.Current.</summary>
        internal static void Run(Action pAction)
        {
            s_pInstance.m_pThread = Thread.CurrentThread;
            Task pTask = new Task(pAction);
            pTask.RunSynchronously(s_pInstance);
            pTask.GetAwaiter().GetResult();
        }

        /// <summary>Runs the continuations queued since the last call (at the start of a frame).</summary>
        internal static void RunQueued()
        {
            Task[] pTasks;
            lock (s_pInstance.m_pQueue)
            {
                pTasks = s_pInstance.m_pQueue.ToArray();
                s_pInstance.m_pQueue.Clear();
            }
            foreach (Task pTask in pTasks)
            {
                s_pInstance.TryExecuteTask(pTask);
            }
        }

        /// <summary>Drops the queued continuations (the engine's reset).</summary>
        internal static void Forget()
        {
            lock (s_pInstance.m_pQueue)
            {
                s_pInstance.m_pQueue.Clear();
            }
        }

        protected override void QueueTask(Task task)
        {
            lock (m_pQueue)
            {
                m_pQueue.Enqueue(task);
            }
        }

        protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
        {
            return Thread.CurrentThread == m_pThread && TryExecuteTask(task);
        }

        protected override IEnumerable<Task> GetScheduledTasks()
        {
            lock (m_pQueue)
            {
                return m_pQueue.ToArray();
            }
        }
    }
}
