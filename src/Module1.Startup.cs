using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Declared here, since net48 does not have it; the compiler runs the marked method when the
    /// module loads.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

internal partial class Module1
{
    // The start-up state of the module, as the C++/CLI start-up keeps it. uint.MaxValue stands for
    // no loader reason stored.
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;
    internal static int cmn;
    internal static int cmd;
    internal static int cmy;
    internal static bool cmv;
    internal static bool cmx;
    internal static bool cmw;
    internal static bool cmi;
    internal static bool cng;
    internal static e.Progress.State cmq;
    internal static e.Progress.State cml;
    internal static e.Progress.State cmt;
    internal static e.Progress.State cmg;

    // What is registered to run when the domain and the process exit; each runs once.
    internal static Action __onexit_app_domain;
    internal static Action __onexit_process;

    /// <summary>
    /// The C++/CLI module constructor: resets the state, starts the default domain when it needs
    /// it and registers ihw for the unload events. A failure is cleaned up through ihx and thrown
    /// with the message kept for the step that failed.
    /// </summary>
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static unsafe void ModuleConstructor()
    {
        e.LanguageSupport languageSupport = default;
        ihf();
        ihg();
        ihh();
        ihi();
        ihj();
        ihk();
        ihl();
        try
        {
            if (ihc())
                ihn(&languageSupport);
            ihr(&languageSupport);
            cmn = 1;
        }
        catch (Exception exception)
        {
            ihx(&languageSupport, exception);
            throw new InvalidOperationException((string)GCHandle.FromIntPtr(languageSupport.errorMessage.message).Target, exception);
        }
        finally
        {
            GCHandle.FromIntPtr(languageSupport.errorMessage.message).Free();
        }
    }

    /// <summary>
    /// The module has per-process exit work (__onexit_process).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool iha()
    {
        return true;
    }

    /// <summary>
    /// The module has native parts: the C runtime that it calls.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ihb()
    {
        return true;
    }

    /// <summary>
    /// Starts the default domain: counts it and marks the per-process and native steps done.
    /// </summary>
    internal static void ihe()
    {
        Interlocked.Increment(ref cmy);
        cmi = true;
        cmw = true;
        if (iha())
            cmv = true;
        if (ihb())
        {
            cmx = true;
            __native_startup_state = __enative_startup_state.__initialized;
            cng = true;
        }
    }

    internal static unsafe void iid(aev* root, string message)
    {
        if (root->message != IntPtr.Zero)
            GCHandle.FromIntPtr(root->message).Free();
        root->message = GCHandle.ToIntPtr(GCHandle.Alloc(message));
    }

    internal static void iln(EventHandler handler)
    {
        AppDomain.CurrentDomain.DomainUnload += handler;
        AppDomain.CurrentDomain.ProcessExit += handler;
    }

    internal static unsafe void ihv()
    {
        if (ihd())
            ihu(null);
    }

    internal static void ilm(Exception innerException, Exception nestedException)
    {
        throw new InvalidOperationException("A nested exception occurred after the module failed to load.", nestedException ?? innerException);
    }

    internal static void _app_exit_callback()
    {
        Interlocked.Exchange(ref __onexit_app_domain, null)?.Invoke();
    }

    internal static void _exit_callback()
    {
        Interlocked.Exchange(ref __onexit_process, null)?.Invoke();
    }

    /// <summary>
    /// The C runtime's exit work: its streams are flushed.
    /// </summary>
    internal static void _cexit()
    {
        fflush(IntPtr.Zero);
    }
}
