// Stand-in for UnityEngine (Unity engine), headless: coroutines and yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_fSeconds;

        public WaitForSeconds(float seconds)
        {
            m_fSeconds = seconds;
        }
    }

    /// <summary>
    /// Only isDone is kept here; Unity's AsyncOperation also has progress, priority,
    /// allowSceneActivation and a completed event.
    /// </summary>
    public class AsyncOperation : YieldInstruction
    {
        internal bool m_bDone;

        public bool isDone
        {
            get { return m_bDone; }
        }

        internal void Complete()
        {
            m_bDone = true;
        }
    }

    /// <summary>A running coroutine: an IEnumerator stack advanced by the frame loop.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_pOwner;
        private readonly Stack<IEnumerator> m_pStack = new Stack<IEnumerator>();
        internal bool m_bFinished;
        // What the coroutine waits for
        private float m_fWaitUntil = -1f;
        private AsyncOperation m_pWaitOperation;
        private Coroutine m_pWaitCoroutine;
        private int m_iResumeFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_pOwner = owner;
            m_pStack.Push(routine);
        }

        internal void Stop()
        {
            m_bFinished = true;
            m_pStack.Clear();
            m_pOwner.m_pCoroutines.Remove(this);
        }

        /// <summary>True when its wait is over: it runs on after this frame's Updates.</summary>
        internal bool IsReady()
        {
            if (m_bFinished)
            {
                return false;
            }
            if (Time.frameCount < m_iResumeFrame)
            {
                return false;
            }
            if (m_pWaitOperation != null && !m_pWaitOperation.isDone)
            {
                return false;
            }
            if (m_pWaitCoroutine != null && !m_pWaitCoroutine.m_bFinished)
            {
                return false;
            }
            if (m_fWaitUntil >= 0f && Time.time < m_fWaitUntil - 1e-5f)
            {
                return false;
            }
            return true;
        }

        /// <summary>Runs the routine up to its next yield.</summary>
        internal void Advance()
        {
            m_fWaitUntil = -1f;
            m_pWaitOperation = null;
            m_pWaitCoroutine = null;
            while (m_pStack.Count > 0 && !m_bFinished)
            {
                IEnumerator top = m_pStack.Peek();
                bool bMoved;
                try
                {
                    bMoved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Engine.ReportException(e);
                    Stop();
                    return;
                }
                if (m_bFinished)
                {
                    return;
                }
                if (!bMoved)
                {
                    m_pStack.Pop();
                    continue;
                }
                object current = top.Current;
                m_iResumeFrame = Time.frameCount + 1;
                if (current is WaitForSeconds)
                {
                    m_fWaitUntil = Time.time + ((WaitForSeconds)current).m_fSeconds;
                }
                else if (current is AsyncOperation)
                {
                    m_pWaitOperation = (AsyncOperation)current;
                }
                else if (current is Coroutine)
                {
                    m_pWaitCoroutine = (Coroutine)current;
                }
                else if (current is IEnumerator)
                {
                    m_pStack.Push((IEnumerator)current);
                    continue;
                }
                return;
            }
            m_bFinished = true;
            m_pOwner.m_pCoroutines.Remove(this);
        }
    }
}
