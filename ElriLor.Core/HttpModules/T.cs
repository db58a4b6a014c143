/*
 * Implements IAsyncResult with every member throwing an Exception when read. An instance therefore
 * cannot be passed to any caller that inspects the result's state, completion flag or wait handle.
 */
using System;
using System.Threading;

namespace ElriLor.Core.HttpModules
{
    class T : IAsyncResult
    {
        #region IAsyncResult 成员

        public object AsyncState
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public WaitHandle AsyncWaitHandle
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public bool CompletedSynchronously
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public bool IsCompleted
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        #endregion
    }
}
