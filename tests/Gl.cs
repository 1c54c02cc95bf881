using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Threading;

/// <summary>
/// The tests' GL context: one freeglut window under Xvfb, used from one thread of its own.
/// </summary>
static class Gl
{
    public const int Width = 320, Height = 240;
    [DllImport("libGL.so.1")] static extern void glReadPixels(int x, int y, int width, int height, uint format, uint type, byte[] pixels);
    [DllImport("libglut.so.3.12")] static extern void glutMainLoopEvent();
    static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
    static readonly Module1.GlutDisplayCallback nothing = () => { };

    static Gl()
    {
        new Thread(() =>
        {
            int argc = 1;
            Module1.glutInit(ref argc, new[] { "Tests" });
            Module1.glutInitDisplayMode(2u);
            Module1.glutInitWindowSize(Width, Height);
            Module1.glutCreateWindow("Tests");
            Module1.glutDisplayFunc(nothing);
            for (int i = 0; i < 20; i++) glutMainLoopEvent();
            foreach (Action action in work.GetConsumingEnumerable()) action();
        }) { IsBackground = true }.Start();
    }

    /// <summary>The whole window with identity projection and model-view matrices.</summary>
    public static void Identity()
    {
        Module1.glViewport(0, 0, Width, Height);
        Module1.glMatrixMode(5889u);
        Module1.glLoadIdentity();
        Module1.glMatrixMode(5888u);
        Module1.glLoadIdentity();
    }

    /// <summary>Runs draw in the GL thread, then reads the pixel at (x, y) from the top-left.</summary>
    public static byte[] Draw(Action draw, int x, int y)
    {
        var pixel = new byte[4];
        Exception failure = null;
        using (var done = new ManualResetEventSlim())
        {
            work.Add(() =>
            {
                try
                {
                    draw();
                    glReadPixels(x, Height - 1 - y, 1, 1, 0x1908u, 0x1401u, pixel);
                }
                catch (Exception exception) { failure = exception; }
                done.Set();
            });
            done.Wait();
        }
        if (failure != null) throw failure;
        return pixel;
    }
}
