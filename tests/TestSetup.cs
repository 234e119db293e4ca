using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestSetup
{
    // the engine stand-in, Global and the managers are process-wide: every test saves into one fresh folder
    [ModuleInitializer]
    internal static void Init()
    {
        string dir = Path.Combine(Path.GetTempPath(), "voxelrogue-tests-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("VOXELROGUE_DATA_PATH", dir);
    }
}
