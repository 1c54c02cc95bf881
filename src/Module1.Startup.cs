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
    internal static int Initialized;
    internal static int Uninitialized;
    internal static int AllDomainsCount;
    internal static bool DefaultDomainInitializedPerProcess;
    internal static bool DefaultDomainInitializedNative;
    internal static bool DefaultDomainEntered;
    internal static bool IsDefaultDomain;
    internal static bool InitializedNativeFromCCTOR;
    internal static CrtImplementationDetails.Progress.State InitializedVtables;
    internal static CrtImplementationDetails.Progress.State InitializedNative;
    internal static CrtImplementationDetails.Progress.State InitializedPerProcess;
    internal static CrtImplementationDetails.Progress.State InitializedPerAppDomain;

    // What is registered to run when the domain and the process exit; each runs once.
    internal static Action __onexit_app_domain;
    internal static Action __onexit_process;

    /// <summary>
    /// The C++/CLI module constructor: resets the state, starts the default domain when it needs it
    /// and registers DomainUnload for the unload events. A failure is cleaned up through Cleanup
    /// and thrown with the message kept for the step that failed.
    /// </summary>
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static unsafe void ModuleConstructor()
    {
        CrtImplementationDetails.LanguageSupport languageSupport = default;
        ResetInitialized();
        ResetUninitialized();
        ResetIsDefaultDomain();
        ResetInitializedVtables();
        ResetInitializedNative();
        ResetInitializedPerProcess();
        ResetInitializedPerAppDomain();
        try
        {
            if (NeedsInitialization())
                InitializeDefaultAppDomain(&languageSupport);
            InitializeUninitializer(&languageSupport);
            Initialized = 1;
        }
        catch (Exception exception)
        {
            Cleanup(&languageSupport, exception);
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
    internal static bool HasPerProcess()
    {
        return true;
    }

    /// <summary>
    /// The module has native parts: the C runtime that it calls.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasNative()
    {
        return true;
    }

    /// <summary>
    /// Starts the default domain: counts it and marks the per-process and native steps done.
    /// </summary>
    internal static void InitializeDefaultDomain()
    {
        Interlocked.Increment(ref AllDomainsCount);
        IsDefaultDomain = true;
        DefaultDomainEntered = true;
        if (HasPerProcess())
            DefaultDomainInitializedPerProcess = true;
        if (HasNative())
        {
            DefaultDomainInitializedNative = true;
            __native_startup_state = __enative_startup_state.__initialized;
            InitializedNativeFromCCTOR = true;
        }
    }

    internal static unsafe void SetErrorMessage(gcroot* root, string message)
    {
        if (root->message != IntPtr.Zero)
            GCHandle.FromIntPtr(root->message).Free();
        root->message = GCHandle.ToIntPtr(GCHandle.Alloc(message));
    }

    internal static void RegisterModuleUninitializer(EventHandler handler)
    {
        AppDomain.CurrentDomain.DomainUnload += handler;
        AppDomain.CurrentDomain.ProcessExit += handler;
    }

    internal static unsafe void UninitializeDefaultDomainIfEntered()
    {
        if (NeedsUninitialization())
            UninitializeDefaultDomain(null);
    }

    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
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
