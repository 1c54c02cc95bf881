/*
 * Tests the Nx maths, descriptor, array and wrapper helpers of Module1 on zeroed or stack structs,
 * reading fields at fixed byte offsets. A 3×3 rotation is nine row-major floats, and a 3×4 pose
 * adds its translation at byte 36. Descriptors are checked after their defaults for finite poses
 * and chosen field values, then with single fields spoiled to test the validity checks. The array
 * cases follow size and capacity through pushes, reserves, clearing and destruction.
 */
using Xunit;

public unsafe class PhysXMathTests
{
    [Fact]
    public void RotationProductAndGlMatrix()
    {
        NxMat34* pose = Memory.Zeroed<NxMat34>();
        NxMat33 half;
        Module1.NxMat33RotX(&half, 0.5f);
        Module1.NxMat33RotX((NxMat33*)pose, 0.5f);
        // The product may be written over an operand: two half turns make one turn.
        Module1.NxMat33Multiply((NxMat33*)pose, (NxMat33*)pose, &half);
        Module1.NxVec3Set((NxVec3*)((byte*)pose + 36), 1, 2, 3);
        Assert.True(Module1.NxMat34IsFinite(pose));
        float* gl = stackalloc float[16];
        // 180/π degrees is 1 radian, so the column-major output must match the MATRIX4X4 builder
        // entry by entry, with the translation (1,2,3).
        Module1.NxMat34GetColumnMajor44(pose, gl);
        MATRIX4X4 expected;
        Module1.MatrixSetRotationX(&expected, 180 / System.Math.PI);
        Module1.MatrixSetTranslationPart(&expected, (VECTOR3DM*)((byte*)pose + 36));
        for (int i = 0; i < 16; i++)
            Assert.Equal(Module1.MatrixGetEntry(&expected, i), gl[i], 5);
    }

    [Fact]
    public void FiniteChecks()
    {
        // -0, the smallest denormal and the largest float count as finite. NaN and both infinities
        // do not.
        Assert.True(Module1.NxMathIsFinite(-0f) && Module1.NxMathIsFinite(float.Epsilon) && Module1.NxMathIsFinite(float.MaxValue));
        Assert.False(Module1.NxMathIsFinite(float.NaN) || Module1.NxMathIsFinite(float.PositiveInfinity) || Module1.NxMathIsFinite(float.NegativeInfinity));
        NxVec3 v;
        Module1.NxVec3Zero(&v);
        Assert.True(Module1.NxVec3IsFinite(&v));
        float nan = float.NaN;
        // SetZ takes the new value through a pointer.
        Module1.NxVec3SetZ(&v, &nan);
        Assert.False(Module1.NxVec3IsFinite(&v));
        NxMat34 m;
        Module1.NxMat34Id(&m);
        Assert.True(Module1.NxMat34IsFinite(&m));
        ((float*)&m)[4] = float.PositiveInfinity;
        Assert.False(Module1.NxMat34IsFinite(&m));
    }

    [Fact]
    public void RotationsAboutXAndYAreRightHanded()
    {
        NxMat33 x, y;
        Module1.NxMat33RotX(&x, (float)(System.Math.PI / 2));
        Module1.NxMat33RotY(&y, (float)(System.Math.PI / 2));
        float* a = (float*)&x, b = (float*)&y;
        // Row-major: X takes y to z, Y takes z to x.
        Assert.Equal(new[] { 1f, -1f }, new[] { a[7], a[5] });
        Assert.Equal(new[] { 1f, -1f }, new[] { b[2], b[6] });
        // Each rotation leaves its own axis's diagonal entry at 1.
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
        Module1.NxSceneDescConstruct(scene);
        Assert.True(Module1.NxVec3IsFinite((NxVec3*)scene));
        // The float at byte 44 defaults to 1/60.
        Assert.Equal(1f / 60f, *(float*)((byte*)scene + 44));
        var sdk = Memory.Zeroed<NxPhysicsSDKDesc>();
        Module1.NxPhysicsSDKDescConstruct(sdk);
        Assert.Equal(65536, *(int*)sdk);
        var body = Memory.Zeroed<NxBodyDesc>();
        Module1.NxBodyDescSetToDefault(body);
        Assert.Equal(2304, *(int*)((byte*)body + 108));
        // Body and actor descriptors start with a pose that passes the finite check.
        Assert.True(Module1.NxMat34IsFinite((NxMat34*)body));
        var actor = Memory.Zeroed<NxActorDescBase>();
        Module1.NxActorDescBaseConstruct(actor);
        Assert.True(Module1.NxMat34IsFinite((NxMat34*)actor));
        var material = Memory.Zeroed<NxMaterialDesc>();
        Module1.NxMaterialDescConstruct(material);
        Assert.Equal(1f, *(float*)((byte*)material + 20));
        var mesh = Memory.Zeroed<NxTriangleMeshDesc>();
        Module1.NxTriangleMeshDescConstruct(mesh);
        Assert.Equal(0.001f, *(float*)((byte*)mesh + 48));
        var convexMesh = Memory.Zeroed<NxConvexMeshDesc>();
        Module1.NxConvexMeshDescConstruct(convexMesh);
        var plane = Memory.Zeroed<NxPlaneShapeDesc>();
        Module1.NxPlaneShapeDescSetToDefault(plane);
        // The default plane descriptor is valid without further setup.
        Assert.True(Module1.NxPlaneShapeDescIsValid(plane));
        Module1.NxPlaneShapeDescDestruct(plane);
        Module1.NxBodyDescDestruct(body);
        Module1.NxActorDescBaseDestruct(actor);
    }

    [Fact]
    public void ShapeValidityRules()
    {
        var shape = Memory.Zeroed<NxShapeDesc>();
        Module1.NxShapeDescSetToDefault(shape);
        Assert.True(Module1.NxShapeDescIsValid(shape));
        foreach (float skin in new[] { -1f, 0f })
        {
            *(float*)((byte*)shape + 76) = skin;
            // The float at byte 76 accepts -1 and 0, but -0.5 is rejected.
            Assert.True(Module1.NxShapeDescIsValid(shape));
        }
        *(float*)((byte*)shape + 76) = -0.5f;
        Assert.False(Module1.NxShapeDescIsValid(shape));
        // Each block spoils one field of a fresh default and expects the descriptor to be invalid:
        // 32 in the ushort at 60, 10 in the int at 4, 65535 in the ushort at 62, and NaN in the
        // float at 44.
        Module1.NxShapeDescSetToDefault(shape);
        *(ushort*)((byte*)shape + 60) = 32;
        Assert.False(Module1.NxShapeDescIsValid(shape));
        Module1.NxShapeDescSetToDefault(shape);
        *(int*)((byte*)shape + 4) = 10;
        Assert.False(Module1.NxShapeDescIsValid(shape));
        Module1.NxShapeDescSetToDefault(shape);
        *(ushort*)((byte*)shape + 62) = 65535;
        Assert.False(Module1.NxShapeDescIsValid(shape));
        Module1.NxShapeDescSetToDefault(shape);
        *(float*)((byte*)shape + 44) = float.NaN;
        Assert.False(Module1.NxShapeDescIsValid(shape));
    }

    [Fact]
    public void PlaneAndMeshShapesCheckTheirOwnFieldsFirst()
    {
        var plane = Memory.Zeroed<NxPlaneShapeDesc>();
        Module1.NxPlaneShapeDescSetToDefault(plane);
        *(float*)((byte*)plane + 120) = float.NaN;
        // A NaN in the plane's float at byte 120 makes the plane invalid.
        Assert.False(Module1.NxPlaneShapeDescIsValid(plane));
        var mesh = Memory.Zeroed<NxTriangleMeshShapeDesc>();
        Module1.NxTriangleMeshShapeDescSetToDefault(mesh);
        // Mesh and convex shapes are invalid by default until the int at byte 108 is non-zero.
        Assert.False(Module1.NxTriangleMeshShapeDescIsValid(mesh));
        *(int*)((byte*)mesh + 108) = 1;
        Assert.True(Module1.NxTriangleMeshShapeDescIsValid(mesh));
        Module1.NxTriangleMeshShapeDescDestruct(mesh);
        var convex = Memory.Zeroed<NxConvexShapeDesc>();
        Module1.NxConvexShapeDescSetToDefault(convex);
        Assert.False(Module1.NxConvexShapeDescIsValid(convex));
        *(int*)((byte*)convex + 108) = 1;
        Assert.True(Module1.NxConvexShapeDescIsValid(convex));
        *(ushort*)((byte*)convex + 60) = 40;
        // The convex shape still applies the shared rule, here with 40 in the ushort at byte 60.
        Assert.False(Module1.NxConvexShapeDescIsValid(convex));
        Module1.NxConvexShapeDescDestruct(convex);
    }
}

public unsafe class ShapeArrayTests
{
    [Fact]
    public void PushReserveClearAndFree()
    {
        NxArray* array = Memory.Zeroed<NxArray>();
        Module1.NxArrayConstruct(array);
        Assert.Equal(0u, Module1.NxArrayCapacity(array));
        for (int i = 1; i <= 5; i++)
        {
            // The pointer values 0x1000 to 0x5000 are stored and read back unchanged and in order.
            NxShapeDesc* shape = (NxShapeDesc*)(0x1000 * i);
            Module1.NxArrayPushBack(array, &shape);
        }
        Assert.Equal(5u, Module1.NxArraySize(array));
        // Five pushes into an empty array leave a capacity of 7.
        Assert.Equal(7u, Module1.NxArrayCapacity(array));
        NxShapeDesc** first = Module1.NxArrayBegin(array);
        for (int i = 0; i < 5; i++)
            Assert.Equal(0x1000 * (i + 1), (int)first[i]);
        // Growing keeps the elements; a smaller request never shrinks the storage.
        Module1.NxArrayReserve(array, 20);
        // Reserving 20 gives a capacity of exactly 20 and keeps all five elements.
        Assert.Equal(20u, Module1.NxArrayCapacity(array));
        Assert.Equal(0x5000, (int)Module1.NxArrayBegin(array)[4]);
        Assert.Equal(5u, Module1.NxArraySize(array));
        Module1.NxArrayReserve(array, 2);
        Assert.Equal(20u, Module1.NxArrayCapacity(array));
        Module1.NxArrayClear(array);
        Assert.Equal(0u, Module1.NxArraySize(array));
        Assert.Equal(20u, Module1.NxArrayCapacity(array));
        Module1.NxArrayDestruct(array);
        // Destruction releases the storage, leaving begin null and capacity 0. A second destruct
        // and a free of null are both accepted.
        Assert.True(Module1.NxArrayBegin(array) == null && Module1.NxArrayCapacity(array) == 0u);
        Module1.NxArrayDestruct(array);
        Module1.NxAllocatorDefaultFree(null, null);
    }

    [Fact]
    public void ActorDescriptorEmptiesItsShapesButKeepsTheStorage()
    {
        var actor = Memory.Zeroed<NxActorDesc>();
        // The shape array sits at byte 88 of the actor descriptor.
        NxArray* shapes = (NxArray*)((byte*)actor + 88);
        NxShapeDesc* shape = (NxShapeDesc*)0x1000;
        Module1.NxArrayPushBack(shapes, &shape);
        Module1.NxActorDescSetToDefault(actor);
        Assert.Equal(0u, Module1.NxArraySize(shapes));
        // SetToDefault empties the shapes but keeps the one slot of storage.
        Assert.Equal(1u, Module1.NxArrayCapacity(shapes));
        Assert.True(Module1.NxMat34IsFinite((NxMat34*)actor));
        Module1.NxArrayDestruct(shapes);
    }
}

public unsafe class PhysXWrapperTests
{
    [Fact]
    public void ActorCopySceneAndContactReport()
    {
        PhysXActor* actor = Memory.Zeroed<PhysXActor>(), copy = Memory.Zeroed<PhysXActor>();
        Memory.SetText((std.basic_string*)actor, "an actor with a long name");
        *(int*)((byte*)actor + 32) = 7;
        *(double*)((byte*)actor + 80) = 2.5;
        Module1.PhysXActorConstruct(copy, actor);
        // The source string is destroyed before the copy is read, so the copy must hold its own
        // text. The int at byte 32 and the double at byte 80 are copied too.
        Module1.StringDestruct((std.basic_string*)actor);
        Assert.Equal("an actor with a long name", Memory.Text((std.basic_string*)copy));
        Assert.Equal(7, *(int*)((byte*)copy + 32));
        Assert.Equal(2.5, *(double*)((byte*)copy + 80));
        PhysXAccess* access = Memory.Zeroed<PhysXAccess>();
        *(NxScene**)((byte*)access + 176) = (NxScene*)0x2000;
        // The scene pointer is read from byte 176.
        Assert.True(Module1.PhysXAccessGetScene(access) == (NxScene*)0x2000);
        // A null contact report is accepted.
        Module1.MyContactReportDestruct(null);
    }
}
