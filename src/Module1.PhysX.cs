internal static unsafe partial class Module1
{
    internal static std.abu* hak(std.abu* a)
    {
        return a;
    }

    internal static std.abu* hak(std.abu* a, std.abu* b)
    {
        return a;
    }

    internal static void hal(std.aby* a, std.abt._Node* _Ptr)
    {
        haq(_Ptr);
    }

    /// <summary>
    /// hah runs first. The head is then relinked to itself and the count zeroed before any node is
    /// freed, so the list is already empty while the old chain is walked. The next pointer is saved
    /// before each node goes.
    /// </summary>
    internal static void ham(std.abm* a)
    {
        hah(a, a, 0);
        var b = *(std.abt._Node**)ListNextOf(*(std.abt._Node**)((byte*)a + 16));
        *(std.abt._Node**)ListNextOf(*(std.abt._Node**)((byte*)a + 16)) = *(std.abt._Node**)((byte*)a + 16);
        *(std.abt._Node**)ListPrevOf(*(std.abt._Node**)((byte*)a + 16)) = *(std.abt._Node**)((byte*)a + 16);
        *(int*)((byte*)a + 20) = 0;
        while (b != *(std.abt._Node**)((byte*)a + 16))
        {
            // Read before the node is released below.
            var d = *(std.abt._Node**)ListNextOf(b);
            hal((std.aby*)((byte*)a + 4), b);
            DeallocateListNode((std.aby*)((byte*)a + 4), b, 1);
            b = d;
        }
    }

    internal static std.acc* hap(std.acc* a, std.abu* b)
    {
        ijl((std._Container_base_secure*)a);
        return a;
    }

    internal static void haq(std.abt._Node* _Ptr)
    {
        // Passes 0, so the node is cleaned up but not freed.
        hat(_Ptr, 0);
    }

    internal static std.abz* har(std.abz* a, std.abu* b)
    {
        return a;
    }

    internal static std.aby* has(std.aby* a, std.abu* b)
    {
        return a;
    }

    /// <summary>
    /// The particle at byte 8 is always cleaned up. The memory is freed only when bit 0 of b is
    /// set, and in that case the returned address must not be used.
    /// </summary>
    internal static void* hat(std.abt._Node* a, uint b)
    {
        hau(a);
        if ((b & 1) != 0)
            delete((void*)a);

        return a;
    }

    internal static void hau(std.abt._Node* a)
    {
        DestroyParticle((CParticle*)((byte*)a + 8));
    }

    /// <summary>
    /// Only size is used; the file, line, class name and type are ignored.
    /// </summary>
    internal static void* hbk(NxAllocatorDefault* a, uint size, sbyte* fileName, int line, sbyte* className,
        NxMemoryType type)
    {
        return malloc(size);
    }

    internal static void hbl(NxAllocatorDefault* a, void* memory)
    {
        // A null pointer is skipped.
        if (memory != null) free(memory);
    }

    internal static bool hbm(float x)
    {
        // Returns true only when the _fpclass bits of x share none with the mask 519. The vector,
        // matrix and plane checks below are built on it.
        return (_fpclass(x) & 519) == 0;
    }

    internal static void hbn(NxVec3* a, float* d)
    {
        *(float*)a = *d;
    }

    internal static void hbo(NxVec3* a, float* d)
    {
        *(float*)((byte*)a + 4) = *d;
    }

    internal static void hbp(NxVec3* a, float* d)
    {
        *(float*)((byte*)a + 8) = *d;
    }

    internal static void hbq(NxVec3* a, float b, float d, float f)
    {
        *(float*)a = b;
        *(float*)((byte*)a + 4) = d;
        *(float*)((byte*)a + 8) = f;
    }

    internal static void hbr(NxVec3* a)
    {
        *(float*)((byte*)a + 8) = 0;
        *(float*)((byte*)a + 4) = 0;
        *(float*)a = 0;
    }

    internal static bool hbs(NxVec3* a)
    {
        return hbm(*(float*)a) && hbm(*(float*)((byte*)a + 4)) && hbm(*(float*)((byte*)a + 8));
    }

    internal static NxMat33* coq(NxMat33* a)
    {
        return a;
    }

    /// <summary>
    /// Transposes the row-major 3×3 into a four-float stride. For example m[1] (row 0, column 1)
    /// lands in b[4]. Slots 3, 7, 11 and up are left for the caller.
    /// </summary>
    internal static void hbt(NxMat33* a, float* b)
    {
        var m = (float*)a;
        b[0] = m[0];
        b[4] = m[1];
        b[8] = m[2];
        b[1] = m[3];
        b[5] = m[4];
        b[9] = m[5];
        b[2] = m[6];
        b[6] = m[7];
        b[10] = m[8];
    }

    internal static bool hbu(NxMat33* a)
    {
        var m = (float*)a;
        return hbm(m[0]) && hbm(m[1]) && hbm(m[2]) && hbm(m[3]) && hbm(m[4]) && hbm(m[5]) && hbm(m[6]) &&
               hbm(m[7]) && hbm(m[8]);
    }

    internal static void hbv(NxMat33* a)
    {
        var m = (float*)a;
        m[0] = 1;
        m[1] = 0;
        m[2] = 0;
        m[3] = 0;
        m[4] = 1;
        m[5] = 0;
        m[6] = 0;
        m[7] = 0;
        m[8] = 1;
    }

    /// <summary>
    /// All nine products go into locals before any write to m, so a may be the same matrix as left
    /// or right. Each entry is summed in double and rounded to float once.
    /// </summary>
    internal static void hbw(NxMat33* a, NxMat33* left, NxMat33* right)
    {
        var l = (float*)left;
        var r = (float*)right;
        var m = (float*)a;
        var f11 = (float)(l[0] * (double)r[0] + l[1] * (double)r[3] + l[2] * (double)r[6]);
        var f2 = (float)(l[0] * (double)r[1] + l[1] * (double)r[4] + l[2] * (double)r[7]);
        var f3 = (float)(l[0] * (double)r[2] + l[1] * (double)r[5] + l[2] * (double)r[8]);
        var f4 = (float)(l[3] * (double)r[0] + l[4] * (double)r[3] + l[5] * (double)r[6]);
        var f5 = (float)(l[3] * (double)r[1] + l[4] * (double)r[4] + l[5] * (double)r[7]);
        var f6 = (float)(l[3] * (double)r[2] + l[4] * (double)r[5] + l[5] * (double)r[8]);
        var f7 = (float)(l[6] * (double)r[0] + l[7] * (double)r[3] + l[8] * (double)r[6]);
        var f8 = (float)(l[6] * (double)r[1] + l[7] * (double)r[4] + l[8] * (double)r[7]);
        var f9 = (float)(l[6] * (double)r[2] + l[7] * (double)r[5] + l[8] * (double)r[8]);
        m[0] = f11;
        m[1] = f2;
        m[2] = f3;
        m[3] = f4;
        m[4] = f5;
        m[5] = f6;
        m[6] = f7;
        m[7] = f8;
        m[8] = f9;
    }

    /// <summary>
    /// hbv runs first so every entry not set here stays identity. Only entries 4, 5, 7 and 8
    /// change: cos, -sin, sin, cos. An angle of 0 yields the identity.
    /// </summary>
    internal static void hbx(NxMat33* a, float angle)
    {
        var num = cosf(angle);
        var num2 = sinf(angle);
        hbv(a);
        *(float*)((byte*)a + 32) = num;
        *(float*)((byte*)a + 16) = num;
        *(float*)((byte*)a + 20) = -num2;
        *(float*)((byte*)a + 28) = num2;
    }

    /// <summary>
    /// Same pattern as hbx, but on entries 0, 2, 6 and 8: cos, sin, -sin, cos.
    /// </summary>
    internal static void hby(NxMat33* a, float angle)
    {
        var num = cosf(angle);
        var num2 = sinf(angle);
        hbv(a);
        *(float*)((byte*)a + 32) = num;
        *(float*)a = num;
        *(float*)((byte*)a + 8) = num2;
        *(float*)((byte*)a + 24) = -num2;
    }

    internal static void hbz(NxMat34* a)
    {
        cor((NxMat33*)a);
    }

    internal static void hca(NxMat34* a)
    {
        hbv((NxMat33*)a);
        // The translation starts at byte 36, right after the nine rotation floats.
        hbr((NxVec3*)((byte*)a + 36));
    }

    internal static bool hcb(NxMat34* a)
    {
        return hbu((NxMat33*)a) && hbs((NxVec3*)((byte*)a + 36));
    }

    /// <summary>
    /// b must hold 16 floats. hbt fills the rotation first. The translation at byte 36 of a then
    /// goes to floats 12–14, the fourth entry of each of the first three columns is zeroed, and the
    /// last entry is set to 1.
    /// </summary>
    internal static void hcc(NxMat34* a, float* b)
    {
        hbt((NxMat33*)a, b);
        *(float*)((byte*)b + 48) = *(float*)((byte*)a + 36);
        *(float*)((byte*)b + 52) = *(float*)((byte*)a + 40);
        *(float*)((byte*)b + 56) = *(float*)((byte*)a + 44);
        *(float*)((byte*)b + 44) = 0;
        *(float*)((byte*)b + 28) = 0;
        *(float*)((byte*)b + 12) = 0;
        *(float*)((byte*)b + 60) = 1;
    }

    internal static NxSimpleTriangleMesh* hcd(NxSimpleTriangleMesh* a)
    {
        hce(a);
        return a;
    }

    internal static void hce(NxSimpleTriangleMesh* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
        *(int*)((byte*)a + 24) = 0;
    }

    internal static NxGroupsMask* hcf(NxGroupsMask* a)
    {
        return a;
    }

    internal static void hcg(NxGroupsMask* a)
    {
    }

    internal static NxSceneDesc* hch(NxSceneDesc* a)
    {
        // hci then overwrites this vector with zeros.
        cnt((NxVec3*)a);
        hci(a);
        return a;
    }

    /// <summary>
    /// 0.016666668f is 1/60.
    /// </summary>
    internal static void hci(NxSceneDesc* a)
    {
        hbr((NxVec3*)a);
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
        *(int*)((byte*)a + 24) = 0;
        *(int*)((byte*)a + 32) = 0;
        *(int*)((byte*)a + 36) = 0;
        *(int*)((byte*)a + 28) = 0;
        *(int*)((byte*)a + 40) = 0;
        *(float*)((byte*)a + 44) = 0.016666668f;
        *(int*)((byte*)a + 48) = 8;
        *(int*)((byte*)a + 52) = 0;
        *(int*)((byte*)a + 56) = 0;
        *(int*)((byte*)a + 60) = 0;
        *(int*)((byte*)a + 64) = 0;
        *(int*)((byte*)a + 68) = 0;
        *(int*)((byte*)a + 72) = 0;
        *(int*)((byte*)a + 144) = 0;
        *(int*)((byte*)a + 76) = 68;
        *(int*)((byte*)a + 124) = 0;
        *(int*)((byte*)a + 128) = 5;
        *(int*)((byte*)a + 132) = 4;
        *(int*)((byte*)a + 136) = 0;
        *(int*)((byte*)a + 140) = 100;
        *(int*)((byte*)a + 96) = 0;
        *(int*)((byte*)a + 112) = 0;
        *(int*)((byte*)a + 80) = 0;
        *(int*)((byte*)a + 84) = 0;
        *(int*)((byte*)a + 88) = 2;
        *(int*)((byte*)a + 100) = 0;
        *(int*)((byte*)a + 104) = 2;
        *(int*)((byte*)a + 116) = 2;
        *(int*)((byte*)a + 92) = 0;
        *(int*)((byte*)a + 108) = 0;
        *(int*)((byte*)a + 120) = 0;
        *(int*)((byte*)a + 148) = 0;
        *(int*)((byte*)a + 152) = 0;
        *(int*)((byte*)a + 156) = 0;
        *(int*)((byte*)a + 160) = 32;
    }

    internal static void hcj(NxPhysicsSDKDesc* a)
    {
        *(int*)a = 65536;
        *(int*)((byte*)a + 8) = 2048;
        *(int*)((byte*)a + 4) = 256;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 12) = 0;
    }

    internal static NxPhysicsSDKDesc* hck(NxPhysicsSDKDesc* a)
    {
        hcj(a);
        return a;
    }

    /// <summary>
    /// The int at 108 is first set to 256 and later ORed with 2048. Both bits end up set, giving
    /// 2304.
    /// </summary>
    internal static void hcm(NxBodyDesc* a)
    {
        hca((NxMat34*)a);
        hbr((NxVec3*)((byte*)a + 48));
        hbr((NxVec3*)((byte*)a + 64));
        hbr((NxVec3*)((byte*)a + 76));
        *(float*)((byte*)a + 88) = 0.39999998f;
        *(float*)((byte*)a + 60) = 0;
        *(float*)((byte*)a + 92) = 0;
        *(float*)((byte*)a + 96) = 0.05f;
        *(float*)((byte*)a + 100) = -1;
        *(int*)((byte*)a + 108) = 256;
        *(float*)((byte*)a + 112) = -1;
        *(float*)((byte*)a + 116) = -1;
        *(float*)((byte*)a + 104) = 0;
        *(int*)((byte*)a + 120) = 4;
        *(int*)((byte*)a + 108) = *(int*)((byte*)a + 108) | 2048;
        *(float*)((byte*)a + 124) = -1;
        *(float*)((byte*)a + 128) = 0;
        *(float*)((byte*)a + 132) = float.MaxValue;
    }

    internal static void hcs(NxShapeDesc* a)
    {
        hca((NxMat34*)((byte*)a + 8));
        *(int*)((byte*)a + 56) = 1179656;
        *(short*)((byte*)a + 60) = 0;
        *(short*)((byte*)a + 62) = 0;
        *(int*)((byte*)a + 64) = 0;
        *(float*)((byte*)a + 76) = -1;
        *(float*)((byte*)a + 68) = 1;
        *(float*)((byte*)a + 72) = -1;
        *(int*)((byte*)a + 80) = 0;
        *(int*)((byte*)a + 84) = 0;
        *(int*)((byte*)a + 88) = 0;
        *(int*)((byte*)a + 92) = 0;
        *(int*)((byte*)a + 96) = 0;
        *(int*)((byte*)a + 100) = 0;
        *(int*)((byte*)a + 104) = 0;
    }

    /// <summary>
    /// Valid only if the pose is finite, the ushort at 60 is below 32, the int at 4 is below 10,
    /// and the ushort at 62 is not 65535. The float at 76 must be exactly -1 or not negative, so -1
    /// and 0 pass and -0.5 fails.
    /// </summary>
    internal static bool hct(NxShapeDesc* a)
    {
        return hcb((NxMat34*)((byte*)a + 8)) && *(ushort*)((byte*)a + 60) < 32 && *(int*)((byte*)a + 4) < 10 &&
               *(ushort*)((byte*)a + 62) != 65535 &&
               !(*(float*)((byte*)a + 76) != -1 && *(float*)((byte*)a + 76) < 0);
    }

    internal static NxActorDescBase* hcu(NxActorDescBase* a)
    {
        cot((NxMat34*)a, true);
        return a;
    }

    internal static void hcv(NxActorDescBase* a)
    {
        *(int*)((byte*)a + 48) = 0;
        *(float*)((byte*)a + 52) = 0;
        // hca covers bytes 0–47, so the fields at 48 and 52 set just above are not touched.
        hca((NxMat34*)a);
        *(int*)((byte*)a + 56) = 0;
        *(int*)((byte*)a + 72) = 0;
        *(int*)((byte*)a + 76) = 0;
        *(short*)((byte*)a + 60) = 0;
        *(short*)((byte*)a + 62) = 0;
        *(int*)((byte*)a + 64) = 0;
        *(short*)((byte*)a + 68) = 0;
        *(int*)((byte*)a + 80) = 0;
    }

    internal static void hcx(NxActorDescBase* a)
    {
        hbz((NxMat34*)a);
    }

    internal static void hcy(NxActorDesc* a)
    {
        hcv((NxActorDescBase*)a);
        // Empties the shape pointer array at byte 88 but keeps its storage.
        hge((cj*)((byte*)a + 88));
    }

    internal static NxMaterialDesc* hcz(NxMaterialDesc* a)
    {
        cnt((NxVec3*)((byte*)a + 20));
        hda(a);
        return a;
    }

    internal static void hda(NxMaterialDesc* a)
    {
        *(float*)a = 0;
        *(float*)((byte*)a + 4) = 0;
        *(float*)((byte*)a + 8) = 0;
        *(float*)((byte*)a + 12) = 0;
        *(float*)((byte*)a + 16) = 0;
        // The vector at byte 20 defaults to (1, 0, 0); every other field is zero.
        hbq((NxVec3*)((byte*)a + 20), 1, 0, 0);
        *(int*)((byte*)a + 32) = 0;
        *(int*)((byte*)a + 36) = 0;
        *(int*)((byte*)a + 40) = 0;
        *(int*)((byte*)a + 44) = 0;
    }

    internal static void hdf(NxPlaneShapeDesc* a)
    {
        hcr((NxShapeDesc*)a);
    }

    internal static void hdg(NxPlaneShapeDesc* a)
    {
        hcs((NxShapeDesc*)a);
        // Plane defaults: normal (0, 1, 0) and offset 0 at byte 120.
        hbq((NxVec3*)((byte*)a + 108), 0, 1, 0);
        *(float*)((byte*)a + 120) = 0;
    }

    internal static bool hdh(NxPlaneShapeDesc* a)
    {
        // The plane's own fields are checked before the shared shape check.
        return hbs((NxVec3*)((byte*)a + 108)) && hbm(*(float*)((byte*)a + 120)) && hct((NxShapeDesc*)a);
    }

    internal static NxTriangleMeshDesc* hdi(NxTriangleMeshDesc* a)
    {
        hcd((NxSimpleTriangleMesh*)a);
        hdj(a);
        return a;
    }

    internal static void hdj(NxTriangleMeshDesc* a)
    {
        hce((NxSimpleTriangleMesh*)a);
        *(int*)((byte*)a + 28) = 0;
        *(int*)((byte*)a + 32) = 0;
        *(int*)((byte*)a + 36) = 255;
        *(float*)((byte*)a + 40) = 0;
        *(float*)((byte*)a + 48) = 0.001f;
        *(int*)((byte*)a + 44) = 0;
    }

    internal static void hdm(NxTriangleMeshShapeDesc* a)
    {
        hcr((NxShapeDesc*)a);
    }

    internal static void hdn(NxTriangleMeshShapeDesc* a)
    {
        hcs((NxShapeDesc*)a);
        *(int*)((byte*)a + 108) = 0;
        *(int*)((byte*)a + 112) = 0;
        *(int*)((byte*)a + 116) = 0;
    }

    internal static bool hdo(NxTriangleMeshShapeDesc* a)
    {
        // The int at 108 must be nonzero before the shared shape check applies.
        return *(int*)((byte*)a + 108) != 0 && hct((NxShapeDesc*)a);
    }

    internal static NxConvexMeshDesc* hdp(NxConvexMeshDesc* a)
    {
        hdq(a);
        return a;
    }

    internal static void hdq(NxConvexMeshDesc* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
        *(int*)((byte*)a + 24) = 0;
    }

    internal static void hdt(NxConvexShapeDesc* a)
    {
        hcr((NxShapeDesc*)a);
    }

    internal static void hdu(NxConvexShapeDesc* a)
    {
        hcs((NxShapeDesc*)a);
        *(int*)((byte*)a + 108) = 0;
        *(int*)((byte*)a + 112) = 0;
    }

    internal static bool hdv(NxConvexShapeDesc* a)
    {
        // The int at 108 must be nonzero before the shared shape check applies.
        return *(int*)((byte*)a + 108) != 0 && hct((NxShapeDesc*)a);
    }

    internal static void heo(MyContactReport* a)
    {
        hdb((NxUserContactReport*)a);
    }

    internal static void hep(std.acf* a)
    {
        hgh((std.acg*)a);
    }

    internal static void hex(NxBodyDesc* a)
    {
        hbz((NxMat34*)a);
    }

    internal static PhysXActor* hez(PhysXActor* a, PhysXActor* b)
    {
        // The base part is copied first, then the int at 32 and the six doubles at bytes 40–80.
        ijt((std.ac*)a, (std.ac*)b);
        ((int*)((byte*)a + 32))[0] = ((int*)((byte*)b + 32))[0];
        ((double*)((byte*)a + 40))[0] = ((double*)((byte*)b + 40))[0];
        ((double*)((byte*)a + 48))[0] = ((double*)((byte*)b + 48))[0];
        ((double*)((byte*)a + 56))[0] = ((double*)((byte*)b + 56))[0];
        ((double*)((byte*)a + 64))[0] = ((double*)((byte*)b + 64))[0];
        ((double*)((byte*)a + 72))[0] = ((double*)((byte*)b + 72))[0];
        ((double*)((byte*)a + 80))[0] = ((double*)((byte*)b + 80))[0];

        return a;
    }

    internal static NxScene* hfm(PhysXAccess* a)
    {
        // The scene pointer is kept at byte 176.
        return *(NxScene**)((byte*)a + 176);
    }

    internal static void hfo(std.acg.iterator* a)
    {
        hfp((std.acg.const_iterator*)a);
    }

    internal static void hfp(std.acg.const_iterator* a)
    {
        hfq((std.ach*)a);
    }

    internal static void hfq(std.ach* a)
    {
        hfr((std.aci*)a);
    }

    internal static void hfr(std.aci* a)
    {
        cra((std._Iterator_base*)a);
    }

    internal static std.acg.iterator* hfu(std.acg.iterator* a, std.acg.iterator* b)
    {
        hfv((std.acg.const_iterator*)a, (std.acg.const_iterator*)b);
        return a;
    }

    internal static std.acg.const_iterator* hfv(std.acg.const_iterator* a, std.acg.const_iterator* b)
    {
        // After the base copy, the node pointer at byte 8 is copied too; hhp reads that field.
        hfw((std.ach*)a, (std.ach*)b);
        ((int*)((byte*)a + 8))[0] = ((int*)((byte*)b + 8))[0];
        return a;
    }

    internal static std.ach* hfw(std.ach* a, std.ach* b)
    {
        hfx((std.aci*)a, (std.aci*)b);
        return a;
    }

    internal static std.aci* hfx(std.aci* a, std.aci* b)
    {
        cod((std._Iterator_base*)a, (std._Iterator_base*)b);
        return a;
    }

    /// <summary>
    /// All three fields zero means empty with no storage. hhs then reports 0 and hga frees nothing.
    /// </summary>
    internal static cj* hfz(cj* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;

        return a;
    }

    /// <summary>
    /// Frees the block, then zeroes all three fields. A second call then passes null to hhc, which
    /// frees nothing.
    /// </summary>
    internal static void hga(cj* a)
    {
        hhd(a, *(NxShapeDesc***)a, *(NxShapeDesc***)((byte*)a + 4));
        hhc(a, *(NxShapeDesc***)a);
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    /// <summary>
    /// Element count: 4-byte pointers, so begin 0x1000 and end 0x100C give 3.
    /// </summary>
    internal static uint hgb(cj* a)
    {
        return (uint)((((int*)((byte*)a + 4))[0] - ((int*)a)[0]) >> 2);
    }

    internal static void hgd(cj* a, NxShapeDesc** x)
    {
        hgc(a, x);
    }

    /// <summary>
    /// Keeps the storage and capacity; only end is reset to begin.
    /// </summary>
    internal static void hge(cj* a)
    {
        hhd(a, hha(a), hhb(a));
        ((int*)((byte*)a + 4))[0] = ((int*)a)[0];
    }

    internal static std.acg.iterator* hgm(std.acg.iterator* a)
    {
        hgr((std.acg.const_iterator*)a);
        return a;
    }

    internal static std.acj* hgn(std.acg.iterator* a)
    {
        return hhn((std.acg.const_iterator*)a);
    }

    internal static bool hgp(std.acg.const_iterator* a, std.acg.const_iterator* _Right)
    {
        return !hho(a, _Right);
    }

    internal static void hgs(std.ack* a)
    {
        hgv((std.acm*)a);
    }

    internal static std.acg.iterator* hgm(std.acg.iterator* a, std.acg.iterator* b)
    {
        hgr((std.acg.const_iterator*)a, (std.acg.const_iterator*)b);
        return a;
    }

    internal static std.ach* hgu(std.ach* a, std.ach* b)
    {
        hgw((std.aci*)a, (std.aci*)b);
        return a;
    }

    internal static void hgv(std.acm* a)
    {
        hgx((std.acn*)a);
    }

    internal static std.aci* hgw(std.aci* a, std.aci* b)
    {
        coc((std._Iterator_base*)a, (std._Iterator_base*)b);
        return a;
    }

    internal static void hgx(std.acn* a)
    {
        hgy((std.aco*)a);
    }

    internal static void hgy(std.aco* a)
    {
        hhl((std.acv*)a);
    }

    /// <summary>
    /// Grows only when capacity is below n, so a smaller n never shrinks the array. The order of
    /// the three stores matters. hgb reads the old begin and end, so begin must be written last or
    /// the new end would be computed from the new block. The pointer copy and the free both happen
    /// before the fields move.
    /// </summary>
    internal static void hgz(cj* a, uint n)
    {
        if (hhs(a) < n)
        {
            var ptr = hhu(a, n);
            hht(a, *(NxShapeDesc***)a, *(NxShapeDesc***)((byte*)a + 4), ptr);
            hhd(a, *(NxShapeDesc***)a, *(NxShapeDesc***)((byte*)a + 4));
            hhc(a, *(NxShapeDesc***)a);
            ((int*)((byte*)a + 8))[0] = (int)((byte*)ptr + n * 4U);
            ((int*)((byte*)a + 4))[0] = (int)((byte*)ptr + hgb(a) * 4);
            *(int*)a = (int)ptr;
        }
    }

    internal static NxShapeDesc** hha(cj* a)
    {
        return *(NxShapeDesc***)a;
    }

    internal static NxShapeDesc** hhb(cj* a)
    {
        return *(NxShapeDesc***)((byte*)a + 4);
    }

    internal static void hhc(cj* a, NxShapeDesc** p)
    {
        if (p != null) hbl((NxAllocatorDefault*)((byte*)a + 12), p);
    }

    /// <summary>
    /// Only steps through [f, l) in 4-byte strides. Nothing is read or written.
    /// </summary>
    internal static void hhd(cj* a, NxShapeDesc** f, NxShapeDesc** l)
    {
        while ((nint)f != (nint)l)
        {
            f = (NxShapeDesc**)((byte*)f + 4);
        }
    }

    internal static std.ac* hhe(std.acn._Node* _Pnode)
    {
        return hij(hhz(_Pnode));
    }

    internal static std.acn._Node** hhj(std.acg* a)
    {
        return hhw(*(std.acn._Node**)((byte*)a + 20));
    }

    internal static void hhl(std.acv* a)
    {
        ijm((std._Container_base_secure*)a);
    }

    internal static std.acp* hhm(std.acp* a)
    {
        return a;
    }

    internal static std.acg.iterator* hgm(std.acg.iterator* a, std.acn._Node* _Pnode, std.acg* _Plist)
    {
        hgr((std.acg.const_iterator*)a, _Pnode, _Plist);
        return a;
    }

    internal static std.acg.iterator* hgo(std.acg.iterator* a)
    {
        him((std.acg.const_iterator*)a);
        return a;
    }

    internal static std.acn._Node* hhp(std.acg.const_iterator* a)
    {
        return *(std.acn._Node**)((byte*)a + 8);
    }

    internal static void hhr(std.acw* a)
    {
        hfo((std.acg.iterator*)a);
    }

    internal static std.ach* hgu(std.ach* a)
    {
        hgw((std.aci*)a);
        return a;
    }

    internal static std.aci* hgw(std.aci* a)
    {
        coc((std._Iterator_base*)a);
        return a;
    }

    internal static uint hhs(cj* a)
    {
        // Capacity in pointers. The subtraction binds tighter than >>, so this is (endOfStorage -
        // begin) >> 2. It is 0 when begin is null.
        return (uint)(((int*)a)[0] == 0 ? 0 : ((int*)((byte*)a + 8))[0] - ((int*)a)[0]>> 2);
    }

    /// <summary>
    /// Copies the pointers in [f, l) to p, which needs room for (l - f) / 4 entries. Returns one
    /// past the last written slot.
    /// </summary>
    internal static NxShapeDesc** hht(cj* a, NxShapeDesc** f, NxShapeDesc** l, NxShapeDesc** p)
    {
        while ((nint)f != (nint)l)
        {
            *(NxShapeDesc**)p = *(NxShapeDesc**)f;
            p = (NxShapeDesc**)((byte*)p + 4);
            f = (NxShapeDesc**)((byte*)f + 4);
        }

        return p;
    }

    internal static sbyte* hhv(std.acn._Node* _Pnode)
    {
        // Address of byte 137 of the node.
        return (sbyte*)((byte*)_Pnode + 137);
    }

    internal static std.acn._Node** hhw(std.acn._Node* _Pnode)
    {
        return (std.acn._Node**)_Pnode;
    }

    internal static std.acn._Node** hhx(std.acn._Node* _Pnode)
    {
        return (std.acn._Node**)((byte*)_Pnode + 4);
    }

    internal static std.acn._Node** hhy(std.acn._Node* _Pnode)
    {
        return (std.acn._Node**)((byte*)_Pnode + 8);
    }

    internal static std.acj* hhz(std.acn._Node* _Pnode)
    {
        // The node's value starts at byte 16; hhe converts it for callers.
        return (std.acj*)((byte*)_Pnode + 16);
    }

    internal static uint hib(std.acg* a)
    {
        return (uint)((int*)a)[6];
    }

    /// <summary>
    /// hiw runs before the nodes are freed. The head's links are then pointed back at the head at
    /// byte 20 and the count at byte 24 is zeroed, which is the field hib reads.
    /// </summary>
    internal static void hic(std.acg* a)
    {
        hiw(a, a, 0);
        hiq(a, *(std.acn._Node**)hiu(a));
        *(std.acn._Node**)hiu(a) = *(std.acn._Node**)((byte*)a + 20);
        ((int*)a)[6] = 0;
        *(std.acn._Node**)hhj(a) = *(std.acn._Node**)((byte*)a + 20);
        *(std.acn._Node**)hih(a) = *(std.acn._Node**)((byte*)a + 20);
    }
}
