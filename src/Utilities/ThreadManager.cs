using System.Threading;

namespace RalbeRex.Utilities
{
    /// <summary>
    /// Knows the UI thread: the program records it at start, and callers ask whether they run on it.
    /// </summary>
    public static class ThreadManager
    {
        private static int _main_thread_id = -1;

        /// <summary>
        /// Records the calling thread as the UI thread.
        /// </summary>
        public static void RecordMainThread()
        {
            _main_thread_id = Thread.CurrentThread.ManagedThreadId;
        }

        /// <summary>
        /// False on every thread until the UI thread is recorded.
        /// </summary>
        public static bool IsMainThread()
        {
            return Thread.CurrentThread.ManagedThreadId == _main_thread_id;
        }
    }
}
