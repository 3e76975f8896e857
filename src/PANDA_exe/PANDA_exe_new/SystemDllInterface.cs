/*
 * Declares kernel32 entry points for opening a console window and registering a handler for
 * console control events such as closing it.
 */
namespace PANDA
{
    class SystemDllInterface
    {
        public const int CTRL_CLOSE_EVENT = 2;

        public delegate bool ConsoleCtrlDelegate(int CtrlType);

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        public extern static bool AllocConsole();

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        public extern static bool SetConsoleCtrlHandler(ConsoleCtrlDelegate HandlerRoutine, bool Add);
    }
}
