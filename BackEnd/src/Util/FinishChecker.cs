/*
 * Holds one lazily created shared instance and two completion handlers for delegate calls started
 * with BeginInvoke. Each handler recovers the delegate that started the call from the AsyncResult,
 * ends the call with EndInvoke to get its BackendReturnObject, and passes that result to the
 * caller's isCompleted callback.
 */
using System;
using System.Runtime.Remoting.Messaging;

namespace BackEnd.Util
{
	public class FinishChecker
	{
		public delegate void BackendCallback();
		public delegate void isCompleted(BackendReturnObject bro);
		public delegate void TempNotice(string data);
		internal delegate BackendReturnObject OFO2(RequestArgument argument);
		internal delegate BackendReturnObject SOF(Param parameterList);

		private static readonly object syncRoot = new object();
        private static FinishChecker Instance;

        internal static FinishChecker GetInstance()
        {
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                    {
                        Instance = new FinishChecker();
					}
                }
            }
            return Instance;
        }
        
        internal void regenerateToken(IAsyncResult ar, isCompleted isComplete)
        {
            AsyncResult res = (AsyncResult)ar;
            SOF del = (SOF)res.AsyncDelegate;

            // EndInvoke rethrows any exception the delegate threw, and then isComplete is not
            // called. The cast above requires the call to have been started on an SOF delegate.
            BackendReturnObject bro = del.EndInvoke(ar);

            isComplete(bro);
        }

        internal void resultCheck2(IAsyncResult ar, isCompleted isComplete)
        {
			AsyncResult res = (AsyncResult)ar;
			OFO2 del = (OFO2)res.AsyncDelegate;

			BackendReturnObject bro = del.EndInvoke(ar);

			isComplete(bro);
        }
	}
}
