/*
 * Declares the native entry points that the rest of Module1 calls, and adds a few managed helpers
 * over them: float forms of the C maths functions, placement new and delete over the C heap, and a
 * classifier of doubles that returns the C runtime's class bits. The OpenGL and GLUT calls pass
 * straight through. GLUT must be initialised and a window created before the display and reshape
 * callbacks are set and the main loop is entered.
 */
using System;
using System.Runtime.InteropServices;

// The native layer that Module1 calls: OpenGL, freeglut and the C runtime. App.config maps the
// Windows library names to Mesa, freeglut, libc and libm.
internal partial class Module1
{
    [DllImport("opengl32")] internal static extern void glViewport(int x, int y, int width, int height);
    [DllImport("opengl32")] internal static extern void glEnable(uint capability);
    [DllImport("opengl32")] internal static extern void glMatrixMode(uint mode);
    [DllImport("opengl32")] internal static extern void glLoadIdentity();
    [DllImport("opengl32")] internal static extern void glOrtho(double left, double right, double bottom, double top, double zNear, double zFar);
    [DllImport("opengl32")] internal static extern void glClear(uint mask);
    [DllImport("opengl32")] internal static extern void glAlphaFunc(uint function, float reference);
    [DllImport("opengl32")] internal static extern void glBindTexture(uint target, uint texture);
    [DllImport("opengl32")] internal static extern void glBegin(uint mode);
    [DllImport("opengl32")] internal static extern void glEnd();
    [DllImport("opengl32")] internal static extern void glTexCoord2i(int s, int t);
    [DllImport("opengl32")] internal static extern void glTexCoord2d(double s, double t);
    [DllImport("opengl32")] internal static extern void glVertex2i(int x, int y);
    [DllImport("opengl32")] internal static extern void glVertex3f(float x, float y, float z);
    [DllImport("opengl32")] internal static extern void glColor4f(float red, float green, float blue, float alpha);
    [DllImport("opengl32")] internal static extern void glPushMatrix();
    [DllImport("opengl32")] internal static extern void glPopMatrix();
    [DllImport("opengl32")] internal static extern void glTranslatef(float x, float y, float z);
    [DllImport("opengl32")] internal static extern void glRotatef(float angle, float x, float y, float z);
    [DllImport("opengl32")] internal static extern void glFlush();

    /// <summary>
    /// Native code calls a delegate handed to glutDisplayFunc or glutReshapeFunc later, so managed
    /// code must keep a reference to it for as long as GLUT may call it, because the marshaller
    /// does not keep it alive.
    /// </summary>
    internal delegate void GlutDisplayCallback();
    internal delegate void GlutReshapeCallback(int width, int height);
    /// <summary>
    /// argc goes by reference because GLUT may remove the options it consumes and lower the count.
    /// </summary>
    [DllImport("glut32")] internal static extern void glutInit(ref int argc, string[] argv);
    [DllImport("glut32")] internal static extern void glutInitDisplayMode(uint mode);
    [DllImport("glut32")] internal static extern void glutInitWindowSize(int width, int height);
    [DllImport("glut32")] internal static extern int glutCreateWindow(string title);
    [DllImport("glut32")] internal static extern void glutSetOption(uint option, int value);
    [DllImport("glut32")] internal static extern void glutDisplayFunc(GlutDisplayCallback callback);
    [DllImport("glut32")] internal static extern void glutReshapeFunc(GlutReshapeCallback callback);
    [DllImport("glut32")] internal static extern void glutSwapBuffers();
    [DllImport("glut32")] internal static extern void glutMainLoop();

    [DllImport("msvcrt")] internal static extern unsafe void* malloc(uint size);
    [DllImport("msvcrt")] internal static extern unsafe void free(void* memory);
    [DllImport("msvcrt")] internal static extern unsafe void* memcpy(void* target, void* source, uint count);
    [DllImport("msvcrt")] internal static extern unsafe void* memset(void* target, int value, uint count);
    /// <summary>
    /// Passing IntPtr.Zero flushes every output stream, as C's fflush does with a null stream.
    /// </summary>
    [DllImport("msvcrt")] internal static extern int fflush(IntPtr stream);
    [DllImport("msvcrt")] internal static extern double cos(double x);
    [DllImport("msvcrt")] internal static extern double sin(double x);
    [DllImport("msvcrt")] internal static extern double tan(double x);
    [DllImport("msvcrt")] internal static extern double acos(double x);
    [DllImport("msvcrt")] internal static extern double sqrt(double x);

    /// <summary>
    /// C++'s float forms of the maths functions, which compute through the double ones.
    /// </summary>
    internal static float cosf(float x)
    {
        // The float widens implicitly to double, so this calls the C cos and narrows the result.
        return (float)cos(x);
    }

    internal static float sinf(float x)
    {
        return (float)sin(x);
    }

    internal static float sqrt(float x)
    {
        // The cast picks the double extern. Without it, overload resolution would choose this
        // float method again and recurse without end.
        return (float)sqrt((double)x);
    }

    /// <summary>
    /// Placement new: the object is built in the storage at place.
    /// </summary>
    internal static unsafe void* @new(uint size, void* place)
    {
        // The size is not used and nothing is allocated, so the caller owns the storage and must
        // have sized it.
        return place;
    }

    internal static unsafe void delete(void* memory)
    {
        free(memory);
    }

    /// <summary>
    /// The class bits of the C runtime: signalling NaN 1, quiet NaN 2, negative infinity 4,
    /// negative normal 8, negative denormal 16, negative zero 32, positive zero 64, positive
    /// denormal 128, positive normal 256, positive infinity 512.
    /// </summary>
    internal static int _fpclass(double x)
    {
        // The sign bit is the top bit of the long, so a negative long means a negative sign, and
        // this includes -0.0 and negative NaNs.
        long bits = BitConverter.DoubleToInt64Bits(x);
        bool negative = bits < 0;
        if (double.IsNaN(x))
            return (bits & 0x0008000000000000L) != 0 ? 2 : 1;
        if (double.IsInfinity(x))
            return negative ? 4 : 512;
        // Both zeros compare equal to 0.0, so the sign bit is what separates -0.0 (32) from 0.0
        // (64).
        if (x == 0.0)
            return negative ? 32 : 64;
        // A zero exponent field on a non-zero value means a denormal: double.Epsilon has bits 1
        // and gives 128, and -double.Epsilon gives 16. Whatever is left is normal, so -1.0 gives
        // 8.
        if ((bits & 0x7FF0000000000000L) == 0)
            return negative ? 16 : 128;
        return negative ? 8 : 256;
    }
}
