/*
 * Exercises Module1's startup and shutdown bookkeeping by writing its static flags, counters and
 * state directly, then calling ModuleConstructor, DomainUnload, Cleanup and the check methods. The
 * exit callbacks are replaced with counting or throwing delegates so their runs can be seen.
 * StartUpChecks and the cleanup test save what they change and restore it in finally blocks.
 */
using System;
using Xunit;

public class StartupTests
{
    [Fact]
    public void LoadStartsTheModuleAndTheExitWorkRunsOnce()
    {
        // The module constructor ran when the module was loaded.
        Assert.Equal(1, Module1.Initialized);
        // Start it again as a fresh load would.
        Module1.AllDomainsCount = 0;
        // Clearing the count, both default-domain flags and the native state lets
        // ModuleConstructor run as on a first load.
        Module1.DefaultDomainInitializedPerProcess = Module1.DefaultDomainInitializedNative = false;
        Module1.__native_startup_state = __enative_startup_state.__uninitialized;
        Module1.ModuleConstructor();
        Assert.True(Module1.IsDefaultDomain && Module1.InitializedNativeFromCCTOR && Module1.NeedsUninitialization());
        Assert.Equal(1, Module1.AllDomainsCount);
        Assert.Equal(__enative_startup_state.__initialized, Module1.__native_startup_state);
        int domain = 0, process = 0;
        Module1.__onexit_app_domain = () => domain++;
        Module1.__onexit_process = () => process++;
        // The second unload must not repeat the exit work. After both calls each counter is 1 and
        // the domain count has gone from 1 to 0.
        Module1.DomainUnload(null, EventArgs.Empty);
        Module1.DomainUnload(null, EventArgs.Empty);
        Assert.Equal(new[] { 1, 1, 0 }, new[] { domain, process, Module1.AllDomainsCount });
        Assert.False(Module1.InitializedNativeFromCCTOR || Module1.DefaultDomainInitializedPerProcess || Module1.DefaultDomainInitializedNative);
        Assert.Equal(__enative_startup_state.__uninitialized, Module1.__native_startup_state);
    }

    [Fact]
    public void StartUpChecks()
    {
        try
        {
            Assert.True(Module1.IsSafeForManagedCode());
            // Only the dllmain reason varies at first. 1 and 0 make managed code unsafe and 2
            // makes it safe. A vcclrit reason of 1 makes it safe again, even with dllmain at 1.
            Module1.__native_dllmain_reason = 1;
            Assert.False(Module1.IsSafeForManagedCode());
            Module1.__native_dllmain_reason = 0;
            Assert.False(Module1.IsSafeForManagedCode());
            Module1.__native_dllmain_reason = 2;
            Assert.True(Module1.IsSafeForManagedCode());
            Module1.__native_dllmain_reason = 1;
            Module1.__native_vcclrit_reason = 1;
            Assert.True(Module1.IsSafeForManagedCode());
        }
        finally
        {
            Module1.__native_dllmain_reason = Module1.__native_vcclrit_reason = uint.MaxValue;
        }
        bool perProcess = Module1.DefaultDomainInitializedPerProcess, native = Module1.DefaultDomainInitializedNative;
        var state = Module1.__native_startup_state;
        try
        {
            // NeedsInitialization is false while both flags are set. It stays false with only the
            // native flag cleared if the state is initialized, and becomes true once the state is
            // uninitialized too.
            Module1.DefaultDomainInitializedPerProcess = Module1.DefaultDomainInitializedNative = true;
            Assert.False(Module1.NeedsInitialization());
            Module1.DefaultDomainInitializedNative = false;
            Module1.__native_startup_state = __enative_startup_state.__initialized;
            Assert.False(Module1.NeedsInitialization());
            Module1.__native_startup_state = __enative_startup_state.__uninitialized;
            Assert.True(Module1.NeedsInitialization());
        }
        finally
        {
            Module1.DefaultDomainInitializedPerProcess = perProcess;
            Module1.DefaultDomainInitializedNative = native;
            Module1.__native_startup_state = state;
        }
    }

    [Fact]
    public unsafe void AFailingCleanUpThrowsTheNestedException()
    {
        int domains = Module1.AllDomainsCount;
        try
        {
            // Starting at 2 shows that Cleanup lowers the domain count once, to 1, even when the
            // exit work throws.
            Module1.AllDomainsCount = 2;
            Module1.__onexit_app_domain = () => throw new ApplicationException("exit work failed");
            // The exception from the exit work, not the load exception passed in, becomes the
            // inner exception of the InvalidOperationException.
            var thrown = Assert.Throws<InvalidOperationException>(() => Module1.Cleanup(null, new Exception("load failed")));
            Assert.IsType<ApplicationException>(thrown.InnerException);
            Assert.Equal(1, Module1.AllDomainsCount);
        }
        finally
        {
            Module1.AllDomainsCount = domains;
        }
    }
}
