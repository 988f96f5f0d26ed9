/*
 * Tests TimedAction's delayed call. Calls made within the delay are merged by CoalesceDataFunc
 * into one run of Action, a call after a run starts a new run, and Stop drops a pending call.
 */
namespace Talrotro.FunctionBuilder.Common.Tests
{
    using System;
    using System.Collections.Concurrent;
    using System.Threading;
    using Talrotro.FunctionBuilder.Common.Threading;
    using Xunit;

    public class TimedActionTests
    {
        [Fact]
        public void DoTimedAction_RunsOnceForEachBurstWithItsOwnData()
        {
            var delivered = new BlockingCollection<string>();
            using (var timedAction = new TimedAction<string> { Delay = TimeSpan.FromMilliseconds(50), Action = delivered.Add, CoalesceDataFunc = (a, b) => a + b })
            {
                timedAction.DoTimedAction("a");
                timedAction.DoTimedAction("b");
                // TryTake waits up to five seconds for the call on another thread, so the test
                // does not depend on exact timing.
                Assert.True(delivered.TryTake(out string first, 5000));
                Assert.Equal("ab", first);

                timedAction.DoTimedAction("c");
                Assert.True(delivered.TryTake(out string second, 5000));
                Assert.Equal("c", second);
                // No third run follows, and IsRunning is false once the last call has been
                // delivered.
                Assert.False(delivered.TryTake(out _, 200));
                Assert.False(timedAction.IsRunning);
            }
        }

        [Fact]
        public void Stop_CancelsPendingCall()
        {
            int runs = 0;
            var timedAction = new TimedAction<string> { Delay = TimeSpan.FromMilliseconds(50), Action = d => runs++ };

            timedAction.DoTimedAction("d");
            Assert.True(timedAction.IsRunning);
            timedAction.Stop();
            Assert.False(timedAction.IsRunning);
            // The sleep outlasts the 50 ms delay, so a call that Stop failed to cancel would have
            // raised runs.
            Thread.Sleep(200);
            Assert.Equal(0, runs);

            // Calling DoTimedAction with no Action set throws InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => new TimedAction<int>().DoTimedAction(1));
        }
    }
}
