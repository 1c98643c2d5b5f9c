// Stand-in for Android.OS, which is not on these machines: the saved state bundle and the
// process calls.
namespace Android.OS
{
    /// <summary>
    /// Saved instance state; the host starts every activity afresh, with none.
    /// </summary>
    public class Bundle
    {
    }

    public static class Process
    {
        public static int MyPid()
        {
            return System.Environment.ProcessId;
        }

        /// <summary>
        /// Ends the process with that id at once.
        /// </summary>
        public static void KillProcess(int pid)
        {
            System.Diagnostics.Process.GetProcessById(pid).Kill();
        }
    }
}
