/*
 * Tests AsyncCommand, which runs a function on another thread and reports through WorkedCompleted
 * with RunWorkerCompletedEventArgs. Run subscribes to that event, calls Execute, and blocks up to
 * ten seconds for the event before returning its arguments. This lets each test read the
 * function's result or exception synchronously.
 */
using System;
using System.ComponentModel;
using System.Threading;
using WelvoZo.Corporativo.Infrastructure.Command;
using Xunit;

namespace WelvoZo.Corporativo.Infrastructure.Tests
{
    public class AsyncCommandTests
    {
        private static RunWorkerCompletedEventArgs Run<TParam>(AsyncCommand<TParam, string> command, object parameter)
        {
            // result is written on the thread that raises WorkedCompleted. Setting the event after
            // the write and waiting on it before the read orders the two.
            RunWorkerCompletedEventArgs result = null;
            var done = new ManualResetEventSlim();
            command.WorkedCompleted += (s, e) => { result = e; done.Set(); };
            command.Execute(parameter);
            // A missing event fails the test after ten seconds instead of hanging it.
            Assert.True(done.Wait(TimeSpan.FromSeconds(10)), "WorkedCompleted was not raised");
            return result;
        }

        [Fact]
        public void Execute_RunsTheFunctionOnAWorkerAndHandsBackItsResult()
        {
            int callerThread = Thread.CurrentThread.ManagedThreadId;
            // Starts equal to the caller's thread id, so the NotEqual check fails if the function
            // never ran.
            int workerThread = callerThread;
            var command = new AsyncCommand<string, string>(p => { workerThread = Thread.CurrentThread.ManagedThreadId; return "pesquisa:" + p; });

            RunWorkerCompletedEventArgs e = Run(command, "abc");

            Assert.Null(e.Error);
            Assert.Equal("pesquisa:abc", e.Result);
            Assert.NotEqual(callerThread, workerThread);
        }

        [Fact]
        public void Execute_ConvertsThePageTextForACommandOverNullableInt()
        {
            var command = new AsyncCommand<int?, string>(pagina => pagina.HasValue ? "pagina " + (pagina + 1) : "sem pagina");

            // The parameter is given as the string "2" and reaches the function as the int? 2, so
            // 2 + 1 gives "pagina 3"; null arrives as an int? without a value.
            Assert.Equal("pagina 3", Run(command, "2").Result);
            Assert.Equal("sem pagina", Run(command, null).Result);
        }

        [Fact]
        public void Execute_ReportsTheFunctionsExceptionInError()
        {
            var command = new AsyncCommand<string, string>(p => { throw new InvalidOperationException("falhou"); });

            RunWorkerCompletedEventArgs e = Run(command, "");

            // Execute did not throw to the caller: the exception thrown inside the function
            // arrives in Error with its type and message.
            Assert.IsType<InvalidOperationException>(e.Error);
            Assert.Equal("falhou", e.Error.Message);
        }
    }
}
