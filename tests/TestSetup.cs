using System.Runtime.CompilerServices;
using System.Threading;

namespace System.Runtime.CompilerServices
{
    // net48 lacks the attribute; the C# compiler only needs its name.
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Apvd.Tests
{
    internal static class TestSetup
    {
        // Under Mono a synchronous HTTP call waits on a thread-pool task, and the devices that earlier
        // screen tests leave polling hold pool threads: start with enough that commands are not starved.
        [ModuleInitializer]
        internal static void Init()
        {
            ThreadPool.SetMinThreads(64, 64);
        }
    }
}
