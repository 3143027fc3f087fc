/*
 * Weighted random selector. The weights in ProbabilityList are summed once on awake and copied
 * afresh at each start. Each pick is a weighted draw over the copy. When a child fails, its weight
 * is zeroed and taken off the running total, so the next draw skips it. Execution goes on until a
 * child succeeds or no weight is left.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace BehaviorDesigner.Runtime.Tasks
{
    [Hotfix]
    [LuaCallCSharp(GenFlag.No)]
    [TaskIcon("{SkinColor}RandomSelectorIcon.png")]
    public class RandomPrioritySelector : Composite
    {
        [Tooltip("概率数组，第一个值是子节点的数量")]
        public SharedIntList ProbabilityList;
        private List<int> _probability_vector_temp = new List<int>();
        private int _probability_count;
        private int _probability_count_temp;
        private int currentChildIndex;
        private TaskStatus executionStatus = TaskStatus.Inactive;

        public override void OnAwake()
        {
            // The total is built once and reused as the starting total of every run.
            for (int i = 0; i < ProbabilityList.Value.Count; ++i)
            {
                _probability_count += ProbabilityList.Value[i];
            }
        }
        public override void OnStart()
        {
            // Restoring the total and the weight copy here brings back children whose weights were
            // cleared by failures in the previous run.
            _probability_count_temp = _probability_count;
            _probability_vector_temp.Clear();
            for (int i = 0; i < ProbabilityList.Value.Count; ++i)
            {
                _probability_vector_temp.Add(ProbabilityList.Value[i]);
            }
        }

        public override int CurrentChildIndex()
        {
            return RecursionChild();
        }

        private int RecursionChild()
        {
            int sum = 0;
            // The draw is an integer from 0 to the total less one. With weights 3 and 1, values 0
            // to 2 pick child 0 and 3 picks child 1.
            int rand = UnityEngine.Random.Range(0, _probability_count_temp);
            for (int i = 0; i < _probability_vector_temp.Count; ++i)
            {
                sum += _probability_vector_temp[i];
                // The zero check keeps a child whose weight was cleared after a failure from being
                // chosen.
                if (rand < sum && _probability_vector_temp[i] != 0)
                {
                    currentChildIndex = i;
                    return currentChildIndex;
                }
            }
            // Reached only when no nonzero weight covers the draw.
            return 9999;
        }

        public override bool CanExecute()
        {
            // Another child runs only while some weight remains and no child has succeeded in this
            // run.
            return _probability_count_temp != 0 && executionStatus != TaskStatus.Success;
        }

        public override void OnChildExecuted(TaskStatus childStatus)
        {
            // Success or Running is stored, and a stored Success makes CanExecute false.
            if (childStatus == TaskStatus.Success || childStatus == TaskStatus.Running)
            {
                executionStatus = childStatus;
            }
            else
            {
                // Weights 3 and 1 with child 0 failing leave a total of 1 and weights 0 and 1, so
                // the redraw below can only set currentChildIndex to 1.
                _probability_count_temp -= _probability_vector_temp[currentChildIndex];
                _probability_vector_temp[currentChildIndex] = 0;
                RecursionChild();
            }
        }

        public override void OnConditionalAbort(int childIndex)
        {
            // Resetting the status lets the selector run children again after an abort.
            executionStatus = TaskStatus.Inactive;
        }
        public override void OnEnd()
        {
            // Cleared so that a Success from this run does not block the next run.
            executionStatus = TaskStatus.Inactive;
        }
    }
}
