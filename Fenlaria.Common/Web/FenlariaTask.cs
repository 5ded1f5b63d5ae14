/*
 * Runs a Func<T> on a new dedicated thread and exposes its status, result and exception for
 * polling. Callers construct it, call Start, then poll IsFinish before reading Result or
 * Exception.
 */
using System;
using System.Threading;

namespace Fenlaria.Common.Web
{
    public class FenlariaTask<T>
    {
        private readonly Func<T> task;
        private object sync = new object();
        private T result;

        public FenlariaTaskStatus Status
        {
            get;
            private set;
        }

        public bool IsFinish
        {
            get
            {
                switch (Status)
                {
                    case FenlariaTaskStatus.RanToCompletion:
                    case FenlariaTaskStatus.Faulted:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public T Result
        {
            get
            {
                // ThreadWork holds this lock while the delegate runs, so reading Result blocks
                // until the delegate returns.
                lock (sync)
                {
                    return result;
                }
            }
        }

        public Exception Exception
        {
            get;
            private set;
        }

        public FenlariaTask(Func<T> task)
        {
            this.task = task;
            this.Status = FenlariaTaskStatus.Created;
        }

        /// <summary>
        /// Each call starts a new thread, so calling Start twice runs the delegate twice.
        /// </summary>
        public void Start()
        {
            try
            {
                this.Status = FenlariaTaskStatus.WaitingToRun;
                var thread = new Thread(ThreadWork);
                thread.Start();
            }
            catch (Exception e)
            {
                // Only a failure to create or start the thread lands here. Errors from the
                // delegate are caught in ThreadWork.
                this.Exception = e;
                this.Status = FenlariaTaskStatus.Faulted;
            }
        }

        private void ThreadWork()
        {
            try
            {
                lock (sync)
                {
                    Status = FenlariaTaskStatus.Running;
                    result = task();
                }

                Status = FenlariaTaskStatus.RanToCompletion;
            }
            catch (Exception e)
            {
                // When the delegate throws, Result keeps default(T) and Status becomes Faulted,
                // which also makes IsFinish true.
                this.Exception = e;
                Status = FenlariaTaskStatus.Faulted;
            }
        }
    }
}
