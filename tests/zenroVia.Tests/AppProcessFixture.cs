using System;
using System.IO;
using Android.Runtime;

namespace zenroVia.Tests
{
    /// <summary>
    /// The app process as the host sets it up before any activity: device folder in a temp
    /// folder, the app assembly (its Resources/ and Assets/ sit in the test output), and the
    /// [Application] object created through its JNI constructor. The app's statics live for the
    /// whole test process, so this happens once and the tests that need it never run in parallel.
    /// </summary>
    public sealed class AppProcessFixture
    {
        static readonly object _lock = new object();
        static bool _started;

        public AppProcessFixture()
        {
            lock (_lock)
            {
                if (_started)
                {
                    return;
                }

                AndroidHost.DeviceDir = Path.Combine(Path.GetTempPath(), "zenroVia.Tests." + Guid.NewGuid().ToString("N"));
                AndroidHost.AppAssembly = typeof(clsApplication).Assembly;
                AndroidHost.RunOnUi(() => new clsApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer));
                _started = true;
            }
        }
    }

    [Xunit.CollectionDefinition("App process", DisableParallelization = true)]
    public class AppProcessCollection : Xunit.ICollectionFixture<AppProcessFixture>
    {
    }
}
