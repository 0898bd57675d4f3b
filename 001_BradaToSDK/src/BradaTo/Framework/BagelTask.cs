/*
 * BagelTask wraps one action that runs once, moving from Init through Active to Handeled, and logs
 * any exception the action raises instead of rethrowing it. ExecutionQueue is a first-in,
 * first-out holder of such tasks: Push appends a task, and Pop removes the oldest and expects at
 * least one to be pending.
 */
using BradaTo.SDK;
using System;
using System.Collections.Generic;

namespace BradaTo.Framework
{
    public class BagelTask
    {
        public BagelTaskState State { get; private set; }
        public BagelTaskPriority Priority { get; private set; }

        public void Execute()
        {
            // A task runs only from Init; a second Execute on the same instance fails this check,
            // because State ends as Handeled.
            ILog.Check(State == BagelTaskState.Init);


            State = BagelTaskState.Active;
            try
            {
                action();
            }
            catch (System.Exception e)
            {
                // The exception is logged as critical and swallowed, so State still reaches
                // Handeled after a failing action.
                SDK.ILog.Critical("\nSomething went wrong - we got an Exception.\n{0}", e.ToString());
            }


            State = BagelTaskState.Handeled;
        }


        #region FACTORY
        public static class Factory
        {
            public static BagelTask Get(Action action)
            {
                ILog.Check(action != null);
                var inst = new BagelTask();
                inst.action = action;

                return inst;
            }
        }

        #endregion
        
        #region IMPLEMENTATION
        #endregion

        #region DATA MEMBER
        Action action;
        #endregion
    }



    public class ExecutionQueue
    {
        
        #region PUBLIC QUERY
        public int NumPendingTasks { get { ILog.Check(PendingTasks != null); return PendingTasks.Count; } }

        #endregion

        #region PUBLIC COMMAND

        public void Clear()
        {
            PendingTasks.Clear();
        }

        public void Push(BagelTask task)
        {
            ILog.Check(task != null);
            PendingTasks.Enqueue(task);
        }

        public BagelTask Pop()
        {
            // On an empty queue this check fails, and Queue.Dequeue itself throws
            // InvalidOperationException.
            ILog.Check(NumPendingTasks > 0);
            return PendingTasks.Dequeue();
        }
        #endregion


        #region FACTORY
        public static class Factory
        {
            public static ExecutionQueue Get()
            {
                ExecutionQueue inst = new ExecutionQueue();
                return inst;
            }
        }

        // Hide constructor. Should be created only with Factory.
        private ExecutionQueue()
        {
            PendingTasks = new Queue<BagelTask>();
        }
        #endregion

        #region IMPLEMENTATION
        #endregion

        #region DATA MEMBER
        private Queue<BagelTask> PendingTasks { get; set; }
        #endregion
    }



}
