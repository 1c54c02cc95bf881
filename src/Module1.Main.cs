internal partial class Module1
{
    // The menu that the window shows, and the callbacks that freeglut holds.
    internal static unsafe MainMenu* startMenu;
    internal static GlutDisplayCallback startDisplay = MainMenuDisplay;
    internal static GlutReshapeCallback startReshape = MainMenuReshape;

    /// <summary>
    /// The program's start: an 800x600 double-buffered RGBA window that shows the main menu screen
    /// until it is closed.
    /// </summary>
    internal static unsafe int Main(string[] args)
    {
        int argc = 1;
        glutInit(ref argc, new[] { "Game" });
        // 2 is GLUT_DOUBLE (GLUT_RGBA is 0).
        glutInitDisplayMode(2u);
        glutInitWindowSize(800, 600);
        glutCreateWindow("Main menu");
        // 0x1F9 is GLUT_ACTION_ON_WINDOW_CLOSE and 1 GLUT_ACTION_GLUTMAINLOOP_RETURNS, so closing the
        // window returns here and the process ends through its exit work.
        glutSetOption(0x1F9u, 1);
        startMenu = MainMenuStart(800, 600);
        glutDisplayFunc(startDisplay);
        glutReshapeFunc(startReshape);
        glutMainLoop();
        return 0;
    }

    /// <summary>
    /// The menu for a screen of width x height, defined for 800x600, with its game handed over.
    /// </summary>
    internal static unsafe MainMenu* MainMenuStart(int width, int height)
    {
        MainMenu* menu = (MainMenu*)malloc((uint)sizeof(MainMenu));
        memset(menu, 0, (uint)sizeof(MainMenu));
        DefinitionSetReferenceWidth((MainMenuDefinition*)((nint)menu + 8), 800);
        DefinitionSetReferenceHeight((MainMenuDefinition*)((nint)menu + 8), 600);
        MainMenuSetGame(menu, (GameClass*)malloc(1u));
        MainMenuSetMode(menu, 0);
        MainMenuSetScreenSize(menu, width, height);
        return menu;
    }

    /// <summary>
    /// Draws the menu screen: a full-screen picture and a centred title picture. The pictures are
    /// blank placeholders (texture 0, no art), tinted so that each can be seen.
    /// </summary>
    internal static unsafe void MainMenuDisplay()
    {
        MainMenuSetup2D(startMenu);
        glColor4f(0.2f, 0.3f, 0.5f, 1f);
        MainMenuDrawTexture(startMenu, 0u, null, 0, 0, *(int*)((nint)startMenu + 492), *(int*)((nint)startMenu + 496));
        glColor4f(1f, 0.8f, 0.2f, 1f);
        MainMenuDrawTextureCentered(startMenu, 0u, null, 1d, 0.1d, 400, 100);
        glutSwapBuffers();
    }

    internal static unsafe void MainMenuReshape(int width, int height)
    {
        MainMenuSetScreenSize(startMenu, width, height);
    }
}
