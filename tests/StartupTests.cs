using System;
using Xunit;

public class StartupTests
{
    [Fact]
    public void LoadStartsTheModuleAndTheExitWorkRunsOnce()
    {
        // The module constructor ran when the module was loaded.
        Assert.Equal(1, Module1.cmn);
        // Start it again as a fresh load would.
        Module1.cmy = 0;
        Module1.cmv = Module1.cmx = false;
        Module1.__native_startup_state = __enative_startup_state.__uninitialized;
        Module1.ModuleConstructor();
        Assert.True(Module1.cmi && Module1.cng && Module1.ihd());
        Assert.Equal(1, Module1.cmy);
        Assert.Equal(__enative_startup_state.__initialized, Module1.__native_startup_state);
        int domain = 0, process = 0;
        Module1.__onexit_app_domain = () => domain++;
        Module1.__onexit_process = () => process++;
        Module1.ihw(null, EventArgs.Empty);
        Module1.ihw(null, EventArgs.Empty);
        Assert.Equal(new[] { 1, 1, 0 }, new[] { domain, process, Module1.cmy });
        Assert.False(Module1.cng || Module1.cmv || Module1.cmx);
        Assert.Equal(__enative_startup_state.__uninitialized, Module1.__native_startup_state);
    }

    [Fact]
    public void StartUpChecks()
    {
        try
        {
            Assert.True(Module1.igy());
            Module1.__native_dllmain_reason = 1;
            Assert.False(Module1.igy());
            Module1.__native_dllmain_reason = 0;
            Assert.False(Module1.igy());
            Module1.__native_dllmain_reason = 2;
            Assert.True(Module1.igy());
            Module1.__native_dllmain_reason = 1;
            Module1.__native_vcclrit_reason = 1;
            Assert.True(Module1.igy());
        }
        finally
        {
            Module1.__native_dllmain_reason = Module1.__native_vcclrit_reason = uint.MaxValue;
        }
        bool perProcess = Module1.cmv, native = Module1.cmx;
        var state = Module1.__native_startup_state;
        try
        {
            Module1.cmv = Module1.cmx = true;
            Assert.False(Module1.ihc());
            Module1.cmx = false;
            Module1.__native_startup_state = __enative_startup_state.__initialized;
            Assert.False(Module1.ihc());
            Module1.__native_startup_state = __enative_startup_state.__uninitialized;
            Assert.True(Module1.ihc());
        }
        finally
        {
            Module1.cmv = perProcess;
            Module1.cmx = native;
            Module1.__native_startup_state = state;
        }
    }

    [Fact]
    public unsafe void AFailingCleanUpThrowsTheNestedException()
    {
        int domains = Module1.cmy;
        try
        {
            Module1.cmy = 2;
            Module1.__onexit_app_domain = () => throw new ApplicationException("exit work failed");
            var thrown = Assert.Throws<InvalidOperationException>(() => Module1.ihx(null, new Exception("load failed")));
            Assert.IsType<ApplicationException>(thrown.InnerException);
            Assert.Equal(1, Module1.cmy);
        }
        finally
        {
            Module1.cmy = domains;
        }
    }
}
