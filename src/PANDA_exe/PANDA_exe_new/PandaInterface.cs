/*
 * Declares a P/Invoke binding to the native QuantFlow function exported by Protein.dll.
 */
namespace PANDA
{
    class PandaInterface
    {
        [System.Runtime.InteropServices.DllImport("Protein.dll", EntryPoint = "QuantFlow")]
        public extern static int QuantFlow(string configFileName, string cLableOrFree, string Style);
    }
}
