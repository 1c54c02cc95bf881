using Xunit;

public unsafe class PhysXMathTests
{
    [Fact]
    public void RotationProductAndGlMatrix()
    {
        NxMat34* pose = Memory.Zeroed<NxMat34>();
        NxMat33 half;
        Module1.hbx(&half, 0.5f);
        Module1.hbx((NxMat33*)pose, 0.5f);
        // The product may be written over an operand: two half turns make one turn.
        Module1.hbw((NxMat33*)pose, (NxMat33*)pose, &half);
        Module1.hbq((NxVec3*)((byte*)pose + 36), 1, 2, 3);
        Assert.True(Module1.hcb(pose));
        float* gl = stackalloc float[16];
        Module1.hcc(pose, gl);
        MATRIX4X4 expected;
        Module1.MatrixSetRotationX(&expected, 180 / System.Math.PI);
        Module1.MatrixSetTranslationPart(&expected, (VECTOR3DM*)((byte*)pose + 36));
        for (int i = 0; i < 16; i++)
            Assert.Equal(Module1.MatrixGetEntry(&expected, i), gl[i], 5);
    }

    [Fact]
    public void FiniteChecks()
    {
        Assert.True(Module1.hbm(-0f) && Module1.hbm(float.Epsilon) && Module1.hbm(float.MaxValue));
        Assert.False(Module1.hbm(float.NaN) || Module1.hbm(float.PositiveInfinity) || Module1.hbm(float.NegativeInfinity));
        NxVec3 v;
        Module1.hbr(&v);
        Assert.True(Module1.hbs(&v));
        float nan = float.NaN;
        Module1.hbp(&v, &nan);
        Assert.False(Module1.hbs(&v));
        NxMat34 m;
        Module1.hca(&m);
        Assert.True(Module1.hcb(&m));
        ((float*)&m)[4] = float.PositiveInfinity;
        Assert.False(Module1.hcb(&m));
    }

    [Fact]
    public void RotationsAboutXAndYAreRightHanded()
    {
        NxMat33 x, y;
        Module1.hbx(&x, (float)(System.Math.PI / 2));
        Module1.hby(&y, (float)(System.Math.PI / 2));
        float* a = (float*)&x, b = (float*)&y;
        // Row-major: X takes y to z, Y takes z to x.
        Assert.Equal(new[] { 1f, -1f }, new[] { a[7], a[5] });
        Assert.Equal(new[] { 1f, -1f }, new[] { b[2], b[6] });
        Assert.Equal(1f, a[0]);
        Assert.Equal(1f, b[4]);
    }
}

public unsafe class DescriptorTests
{
    [Fact]
    public void DefaultDescriptorsAreValid()
    {
        var scene = Memory.Zeroed<NxSceneDesc>();
        Module1.hch(scene);
        Assert.True(Module1.hbs((NxVec3*)scene));
        Assert.Equal(1f / 60f, *(float*)((byte*)scene + 44));
        var sdk = Memory.Zeroed<NxPhysicsSDKDesc>();
        Module1.hck(sdk);
        Assert.Equal(65536, *(int*)sdk);
        var body = Memory.Zeroed<NxBodyDesc>();
        Module1.hcm(body);
        Assert.Equal(2304, *(int*)((byte*)body + 108));
        Assert.True(Module1.hcb((NxMat34*)body));
        var actor = Memory.Zeroed<NxActorDescBase>();
        Module1.hcu(actor);
        Assert.True(Module1.hcb((NxMat34*)actor));
        var material = Memory.Zeroed<NxMaterialDesc>();
        Module1.hcz(material);
        Assert.Equal(1f, *(float*)((byte*)material + 20));
        var mesh = Memory.Zeroed<NxTriangleMeshDesc>();
        Module1.hdi(mesh);
        Assert.Equal(0.001f, *(float*)((byte*)mesh + 48));
        var convexMesh = Memory.Zeroed<NxConvexMeshDesc>();
        Module1.hdp(convexMesh);
        var plane = Memory.Zeroed<NxPlaneShapeDesc>();
        Module1.hdg(plane);
        Assert.True(Module1.hdh(plane));
        Module1.hdf(plane);
        Module1.hex(body);
        Module1.hcx(actor);
    }

    [Fact]
    public void ShapeValidityRules()
    {
        var shape = Memory.Zeroed<NxShapeDesc>();
        Module1.hcs(shape);
        Assert.True(Module1.hct(shape));
        foreach (float skin in new[] { -1f, 0f })
        {
            *(float*)((byte*)shape + 76) = skin;
            Assert.True(Module1.hct(shape));
        }
        *(float*)((byte*)shape + 76) = -0.5f;
        Assert.False(Module1.hct(shape));
        Module1.hcs(shape);
        *(ushort*)((byte*)shape + 60) = 32;
        Assert.False(Module1.hct(shape));
        Module1.hcs(shape);
        *(int*)((byte*)shape + 4) = 10;
        Assert.False(Module1.hct(shape));
        Module1.hcs(shape);
        *(ushort*)((byte*)shape + 62) = 65535;
        Assert.False(Module1.hct(shape));
        Module1.hcs(shape);
        *(float*)((byte*)shape + 44) = float.NaN;
        Assert.False(Module1.hct(shape));
    }

    [Fact]
    public void PlaneAndMeshShapesCheckTheirOwnFieldsFirst()
    {
        var plane = Memory.Zeroed<NxPlaneShapeDesc>();
        Module1.hdg(plane);
        *(float*)((byte*)plane + 120) = float.NaN;
        Assert.False(Module1.hdh(plane));
        var mesh = Memory.Zeroed<NxTriangleMeshShapeDesc>();
        Module1.hdn(mesh);
        Assert.False(Module1.hdo(mesh));
        *(int*)((byte*)mesh + 108) = 1;
        Assert.True(Module1.hdo(mesh));
        Module1.hdm(mesh);
        var convex = Memory.Zeroed<NxConvexShapeDesc>();
        Module1.hdu(convex);
        Assert.False(Module1.hdv(convex));
        *(int*)((byte*)convex + 108) = 1;
        Assert.True(Module1.hdv(convex));
        *(ushort*)((byte*)convex + 60) = 40;
        Assert.False(Module1.hdv(convex));
        Module1.hdt(convex);
    }
}

public unsafe class ShapeArrayTests
{
    [Fact]
    public void PushReserveClearAndFree()
    {
        cj* array = Memory.Zeroed<cj>();
        Module1.hfz(array);
        Assert.Equal(0u, Module1.hhs(array));
        for (int i = 1; i <= 5; i++)
        {
            NxShapeDesc* shape = (NxShapeDesc*)(0x1000 * i);
            Module1.hgd(array, &shape);
        }
        Assert.Equal(5u, Module1.hgb(array));
        Assert.Equal(7u, Module1.hhs(array));
        NxShapeDesc** first = Module1.hha(array);
        for (int i = 0; i < 5; i++)
            Assert.Equal(0x1000 * (i + 1), (int)first[i]);
        // Growing keeps the elements; a smaller request never shrinks the storage.
        Module1.hgz(array, 20);
        Assert.Equal(20u, Module1.hhs(array));
        Assert.Equal(0x5000, (int)Module1.hha(array)[4]);
        Assert.Equal(5u, Module1.hgb(array));
        Module1.hgz(array, 2);
        Assert.Equal(20u, Module1.hhs(array));
        Module1.hge(array);
        Assert.Equal(0u, Module1.hgb(array));
        Assert.Equal(20u, Module1.hhs(array));
        Module1.hga(array);
        Assert.True(Module1.hha(array) == null && Module1.hhs(array) == 0u);
        Module1.hga(array);
        Module1.hbl(null, null);
    }

    [Fact]
    public void ActorDescriptorEmptiesItsShapesButKeepsTheStorage()
    {
        var actor = Memory.Zeroed<NxActorDesc>();
        cj* shapes = (cj*)((byte*)actor + 88);
        NxShapeDesc* shape = (NxShapeDesc*)0x1000;
        Module1.hgd(shapes, &shape);
        Module1.hcy(actor);
        Assert.Equal(0u, Module1.hgb(shapes));
        Assert.Equal(1u, Module1.hhs(shapes));
        Assert.True(Module1.hcb((NxMat34*)actor));
        Module1.hga(shapes);
    }
}

public unsafe class PhysXWrapperTests
{
    [Fact]
    public void ActorCopySceneAndContactReport()
    {
        PhysXActor* actor = Memory.Zeroed<PhysXActor>(), copy = Memory.Zeroed<PhysXActor>();
        Memory.SetText((std.ac*)actor, "an actor with a long name");
        *(int*)((byte*)actor + 32) = 7;
        *(double*)((byte*)actor + 80) = 2.5;
        Module1.hez(copy, actor);
        Module1.iix((std.ac*)actor);
        Assert.Equal("an actor with a long name", Memory.Text((std.ac*)copy));
        Assert.Equal(7, *(int*)((byte*)copy + 32));
        Assert.Equal(2.5, *(double*)((byte*)copy + 80));
        PhysXAccess* access = Memory.Zeroed<PhysXAccess>();
        *(NxScene**)((byte*)access + 176) = (NxScene*)0x2000;
        Assert.True(Module1.hfm(access) == (NxScene*)0x2000);
        Module1.heo(null);
    }
}
