/*
 * Implements IAsyncResult as a plain settable holder that also carries a typed result, the search
 * text behind it and a default-results flag. CreateImmediateResult builds one that is already
 * finished, so an answer can be returned through an asynchronous interface with no background
 * work.
 */
using System;
using System.Threading;

namespace Talrotro.FunctionBuilder.Common.Async
{
    public class GenericAsyncResult<TResult> : IAsyncResult
    {
        // Awful name to avoid confusion with a constructor.
        public static GenericAsyncResult<TResult> CreateImmediateResult(object asyncState, TResult result = default(TResult), string searchText = null, bool isDefaultResults = false)
        {
            // The wait handle starts signaled, so waiting on it returns at once.
            return new GenericAsyncResult<TResult>
            {
                IsCompleted = true,
                AsyncState = asyncState,
                AsyncWaitHandle = new ManualResetEvent(true),
                CompletedSynchronously = true,
                Result = result,
                SearchText = searchText,
                IsDefaultResults = isDefaultResults
            };
        }

        public bool IsCompleted { get; set; }
        public WaitHandle AsyncWaitHandle { get; set; }
        public object AsyncState { get; set; }
        public bool CompletedSynchronously { get; set; }

        public TResult Result { get; set; }
        public bool IsDefaultResults { get; set; }
        public string SearchText { get; set; }
    }
}
