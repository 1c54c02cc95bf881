/*
 * Tests the main menu's drawing and its definition copy against the shared GL context, reading one
 * pixel after each draw. Each test menu is a zeroed block on the C heap whose definition, at byte
 * 8, gets a reference size before the menu is given the 320x240 window size. The start test stores
 * MainMenuStart's result in Module1.startMenu before calling MainMenuDisplay and MainMenuReshape,
 * which take no menu argument.
 */
using Xunit;

public unsafe class MenuTests
{
    /// <summary>
    /// Pixels are compared as the four RGBA bytes that Gl.Draw reads back.
    /// </summary>
    static readonly byte[] Red = { 255, 0, 0, 255 }, Black = { 0, 0, 0, 255 };

    static MainMenu* Menu(int referenceWidth, int referenceHeight)
    {
        MainMenu* menu = Memory.Zeroed<MainMenu>();
        Module1.DefinitionSetReferenceWidth((MainMenuDefinition*)((byte*)menu + 8), referenceWidth);
        Module1.DefinitionSetReferenceHeight((MainMenuDefinition*)((byte*)menu + 8), referenceHeight);
        Module1.MainMenuSetScreenSize(menu, Gl.Width, Gl.Height);
        return menu;
    }

    [Fact]
    public void PicturesAreDrawnWhereTheMenuPutsThem()
    {
        MainMenu* menu = Menu(160, 120);
        System.Action quad = () =>
        {
            Module1.MainMenuSetup2D(menu);
            Module1.glColor4f(1, 0, 0, 1);
            Module1.MainMenuDrawTexture(menu, 0, null, 10, 20, 50, 60);
        };
        // The origin is the top-left corner and y grows downward.
        Assert.Equal(Red, Gl.Draw(quad, 30, 25));
        // The points at y 215 and at x 55 lie outside the quad drawn from 10, 20, 50, 60, while
        // (30, 25) lies inside it.
        Assert.Equal(Black, Gl.Draw(quad, 30, 215));
        Assert.Equal(Black, Gl.Draw(quad, 55, 25));
        // Twice the reference size: 40 wide at scale 1 becomes 80 around x 160, and 20 high from
        // half the height becomes 120..160.
        System.Action centred = () =>
        {
            Module1.MainMenuSetup2D(menu);
            Module1.glColor4f(1, 0, 0, 1);
            Module1.MainMenuDrawTextureCentered(menu, 0, null, 1, 0.5, 40, 20);
        };
        // The rectangle spans x 120..200 and y 120..160. The first two points sit just inside
        // opposite corners, and the next three sit just outside its left, right and bottom edges.
        Assert.Equal(Red, Gl.Draw(centred, 121, 121));
        Assert.Equal(Red, Gl.Draw(centred, 198, 158));
        Assert.Equal(Black, Gl.Draw(centred, 118, 140));
        Assert.Equal(Black, Gl.Draw(centred, 202, 140));
        Assert.Equal(Black, Gl.Draw(centred, 160, 162));
    }

    [Fact]
    public void DefinitionCopyGivesTheStringsTheirOwnCharacters()
    {
        var source = Memory.Zeroed<MainMenuDefinition>();
        var target = Memory.Zeroed<MainMenuDefinition>();
        Module1.DefinitionSetDouble10(source, 2.5);
        Module1.DefinitionSetInt10(source, 7);
        Module1.DefinitionSetReferenceHeight(source, 600);
        // The first text is longer than 15 characters, so SetText puts it in a block of its own.
        // The second stays in the inline buffer, so the copy is checked for both string forms.
        Memory.SetText((std.basic_string*)((byte*)source + 368), "a title longer than fifteen");
        Memory.SetText((std.basic_string*)((byte*)source + 440), "short");
        Module1.MainMenuDefinitionCopy(target, source);
        // The source strings are destroyed before the target is read, so the asserts pass only if
        // the target kept characters of its own.
        Module1.StringDestruct((std.basic_string*)((byte*)source + 368));
        Module1.StringDestruct((std.basic_string*)((byte*)source + 440));
        Assert.Equal("a title longer than fifteen", Memory.Text((std.basic_string*)((byte*)target + 368)));
        Assert.Equal("short", Memory.Text((std.basic_string*)((byte*)target + 440)));
        Assert.Equal(2.5, Module1.DefinitionGetDouble10(target));
        Assert.Equal(7, Module1.DefinitionGetInt10(target));
        Assert.Equal(600, Module1.DefinitionGetReferenceHeight(target));
    }

    [Fact]
    public void TheStartShowsTheMenuScreen()
    {
        Module1.startMenu = Module1.MainMenuStart(Gl.Width, Gl.Height);
        System.Action display = () => Module1.MainMenuDisplay();
        // The title picture: 400x100 of 800x600 around the middle, from a tenth of the height.
        byte[] title = { 255, 204, 51, 255 }, background = { 51, 76, 128, 255 };
        // At 320x240 the title is 160x40, spanning x 80..240 and y 24..64. Point (60, 40) lies
        // left of it.
        Assert.Equal(title, Gl.Draw(display, 160, 40));
        Assert.Equal(background, Gl.Draw(display, 60, 40));
        Assert.Equal(background, Gl.Draw(display, 300, 230));
        // After a resize the pictures follow the new size, and nothing is drawn beyond it (the
        // viewport sits at the bottom of this window, which keeps its size).
        Module1.MainMenuReshape(160, 120);
        // The viewport covers the lower 120 rows of the window, so the title spans x 40..120 and y
        // 132..152. Point (80, 20) lies above the viewport and (200, 140) lies right of it.
        Assert.Equal(title, Gl.Draw(display, 80, 140));
        Assert.Equal(background, Gl.Draw(display, 150, 230));
        Assert.Equal(Black, Gl.Draw(display, 80, 20));
        Assert.Equal(Black, Gl.Draw(display, 200, 140));
    }
}
