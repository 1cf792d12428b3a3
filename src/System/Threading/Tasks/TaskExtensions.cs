namespace System.Threading.Tasks
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Use this method to silence the compiler warning 4014
        /// </summary>
        public static void DoNotAwait(this Task task)
        {

        }

        /// <summary>
        /// Lets callers await a task that may be null; null becomes a completed task holding
        /// default(T).
        /// </summary>
        public static Task<T> EmptyIfNull<T>(this Task<T> task)
        {
            return task ?? Task.FromResult<T>(default(T));
        }
    }
}
