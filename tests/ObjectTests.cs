/*
 * Checks the small game-object helpers: getters and setters over fixed byte offsets, destructors
 * that empty their strings but leave other fields as they were, handling of null and defaults, and
 * one drawing case compared against expected pixel bytes.
 */
using Xunit;

public unsafe class GameObjectTests
{
    [Fact]
    public void GameObjectsKeepTheirFields()
    {
        MissionsZiel* goal = Memory.Zeroed<MissionsZiel>();
        Module1.MissionsZielSetTyp(goal, 3);
        Module1.MissionsZielSetZustand(goal, 2);
        Memory.SetText((std.basic_string*)((byte*)goal + 4), "a goal description of some length");
        Module1.DestroyMissionsZiel(goal);
        // The destructor empties the string at byte 4 and leaves the type and state as they were
        // set.
        Assert.Equal("", Memory.Text((std.basic_string*)((byte*)goal + 4)));
        Assert.Equal(3, Module1.MissionsZielGetTyp(goal));
        Assert.Equal(2, Module1.MissionsZielGetZustand(goal));
        Owner* owner = Memory.Zeroed<Owner>();
        Module1.OwnerSetZustand(owner, 4);
        Assert.Equal(4, Module1.OwnerGetZustand(owner));
        // No projectile is made from null arguments.
        Assert.True(Module1.OwnerCreateProjektil(owner, null, null, 1f) == null);
        Modell* model = Memory.Zeroed<Modell>();
        Module1.InitModell(model);
        Assert.True(Module1.GetMd2Model(model) == null);
        // InitModell stores 1 in the float at byte 12.
        Assert.Equal(1f, *(float*)((byte*)model + 12));
        Module1.InitModell(model, (Md2Model*)0x3000);
        // A null model does not replace the one already stored.
        Module1.InitModell(model, null);
        Assert.True(Module1.GetMd2Model(model) == (Md2Model*)0x3000);
        Module1.DestroyModell(model);
        LvlObject level;
        Assert.True(Module1.LvlObjectConstruct(&level) == &level);
        Module1.LvlObjectDestruct(&level);
        OptionMenu options;
        Assert.True(Module1.InitOptionMenu(&options) == &options);
        Module1.DestroyOptionMenu(&options);
        Module1.DestroyMultiTexWrapper(null);
    }

    [Fact]
    public void WeaponValuesAndFlagsDoNotOverlap()
    {
        Weapon* weapon = Memory.Zeroed<Weapon>();
        float* four = stackalloc[] { 1f, 2f, 3f, 4f };
        Module1.WeaponSetValues1(weapon, four);
        Module1.WeaponSetValues2(weapon, four);
        Module1.WeaponSetFloat6(weapon, 9f);
        Module1.WeaponSetFloat5(weapon, 5f);
        Module1.WeaponSetFloat1(weapon, 6f);
        Module1.WeaponSetFloat4(weapon, 7f);
        Module1.WeaponSetFlag1(weapon, true);
        Assert.True(Module1.WeaponGetFlag1(weapon));
        Assert.False(Module1.WeaponGetFlag2(weapon));
        // Every value is read after all the setters have run, so no setter writes over another's
        // field.
        Assert.Equal(new[] { 4f, 4f, 9f, 5f, 6f, 7f }, new[] { Module1.WeaponGetValues1(weapon)[3], Module1.WeaponGetValues2(weapon)[3], Module1.WeaponGetFloat6(weapon), Module1.WeaponGetFloat5(weapon), Module1.WeaponGetFloat1(weapon), Module1.WeaponGetFloat4(weapon) });
        // Any non-zero byte counts as set.
        *((byte*)weapon + 33) = 2;
        Assert.True(Module1.WeaponGetFlag2(weapon));
        Module1.WeaponSetFlag2(weapon, false);
        Assert.False(Module1.WeaponGetFlag2(weapon));
        // Clearing flag 2 leaves flag 1 set.
        Assert.True(Module1.WeaponGetFlag1(weapon));
        Memory.SetText((std.basic_string*)((byte*)weapon + 60), "a weapon's long model name");
        Module1.WeaponDestruct(weapon);
        // Destructing empties the name at byte 60 and keeps the other fields.
        Assert.Equal("", Memory.Text((std.basic_string*)((byte*)weapon + 60)));
        Assert.Equal(9f, Module1.WeaponGetFloat6(weapon));
    }

    [Fact]
    public void DrawingDataClearsAndDrawsItsTriangle()
    {
        System.Action draw = () =>
        {
            Gl.Identity();
            Module1.glColor4f(1, 0, 0, 1);
            Module1.MainMenuDrawTexture(null, 0, null, -1, -1, 1, 1);
            Module1.glColor4f(0, 1, 0, 1);
            Module1.ZeichenDatenDraw(Module1.ZeichenDatenConstruct(null));
        };
        // The texture call runs with red and the triangle is drawn after it with green. The
        // expected bytes are green at 160,120 and black at 10,10 and 240,60.
        Assert.Equal(new byte[] { 0, 255, 0, 255 }, Gl.Draw(draw, 160, 120));
        Assert.Equal(new byte[] { 0, 0, 0, 255 }, Gl.Draw(draw, 10, 10));
        Assert.Equal(new byte[] { 0, 0, 0, 255 }, Gl.Draw(draw, 240, 60));
    }
}
