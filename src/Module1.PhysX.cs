internal static unsafe partial class Module1
{
    /// <summary>
    /// Returns a unchanged without writing to it.
    /// </summary>
    internal static std.ParticleAllocator* InitParticleAllocator(std.ParticleAllocator* a)
    {
        return a;
    }

    /// <summary>
    /// The copy form also ignores other and writes nothing into a.
    /// </summary>
    internal static std.ParticleAllocator* InitParticleAllocator(std.ParticleAllocator* a, std.ParticleAllocator* other)
    {
        return a;
    }

    /// <summary>
    /// The allocator argument is not read. Only the node's payload is torn down, and the node
    /// memory stays allocated.
    /// </summary>
    internal static void DestroyListNodeValue(std.ParticleListNodeAllocator* a, std.ParticleListNod._Node* _Ptr)
    {
        DestroyListNodeInPlace(_Ptr);
    }

    /// <summary>
    /// OrphanPtr runs first. The head is then relinked to itself and the count zeroed before any
    /// node is freed, so the list is already empty while the old chain is walked. The next pointer
    /// is saved before each node goes.
    /// </summary>
    internal static void ClearParticleList(std.ParticleList* a)
    {
        OrphanPtr(a, a, 0);
        // The first real node is read before the head is relinked. After the two stores below,
        // this local is the only way to reach the old chain.
        var node = *(std.ParticleListNod._Node**)ListNextOf(*(std.ParticleListNod._Node**)((byte*)a + 16));
        *(std.ParticleListNod._Node**)ListNextOf(*(std.ParticleListNod._Node**)((byte*)a + 16)) = *(std.ParticleListNod._Node**)((byte*)a + 16);
        *(std.ParticleListNod._Node**)ListPrevOf(*(std.ParticleListNod._Node**)((byte*)a + 16)) = *(std.ParticleListNod._Node**)((byte*)a + 16);
        *(int*)((byte*)a + 20) = 0;
        // Stops on reaching the head, so the old chain's last node must link back to the head.
        // With no nodes, node equals the head at once and nothing is freed.
        while (node != *(std.ParticleListNod._Node**)((byte*)a + 16))
        {
            var next = *(std.ParticleListNod._Node**)ListNextOf(node);
            // Offset 4 of the list is passed as the node allocator. This call cleans up the
            // particle with flags 0, so the node memory is not released here; DeallocateListNode
            // does that next, with a count of 1.
            DestroyListNodeValue((std.ParticleListNodeAllocator*)((byte*)a + 4), node);
            DeallocateListNode((std.ParticleListNodeAllocator*)((byte*)a + 4), node, 1);
            node = next;
        }
    }

    /// <summary>
    /// The allocator argument is not used; only the container base at the start of a is
    /// constructed.
    /// </summary>
    internal static std.ParticleListContainerBase* InitParticleListBase(std.ParticleListContainerBase* a, std.ParticleAllocator* allocator)
    {
        ContainerBaseConstruct((std._Container_base_secure*)a);
        return a;
    }

    /// <summary>
    /// Flags 0 tells ListNodeDeletingDestructor to clean up the particle but leave the node's
    /// memory allocated.
    /// </summary>
    internal static void DestroyListNodeInPlace(std.ParticleListNod._Node* _Ptr)
    {
        ListNodeDeletingDestructor(_Ptr, 0);
    }

    /// <summary>
    /// Like the other allocator initializers here, this returns a untouched and ignores allocator.
    /// </summary>
    internal static std.ParticleListNodePtrAllocator* InitListNodePtrAllocator(std.ParticleListNodePtrAllocator* a, std.ParticleAllocator* allocator)
    {
        return a;
    }

    internal static std.ParticleListNodeAllocator* InitListNodeAllocator(std.ParticleListNodeAllocator* a, std.ParticleAllocator* allocator)
    {
        return a;
    }

    /// <summary>
    /// The particle at byte 8 is always cleaned up. The memory is freed only when bit 0 of flags is
    /// set, and in that case the returned address must not be used.
    /// </summary>
    internal static void* ListNodeDeletingDestructor(std.ParticleListNod._Node* a, uint flags)
    {
        ListNodeDestructor(a);
        if ((flags & 1) != 0)
            delete(a);

        return a;
    }

    /// <summary>
    /// The particle payload sits 8 bytes into the node, and cleaning it up is all this destructor
    /// does.
    /// </summary>
    internal static void ListNodeDestructor(std.ParticleListNod._Node* a)
    {
        DestroyParticle((CParticle*)((byte*)a + 8));
    }

    /// <summary>
    /// Only size is used. The file name, line, class name and memory type are accepted and ignored,
    /// so the result is a plain malloc block, which may be null on failure.
    /// </summary>
    internal static void* NxAllocatorDefaultMalloc(NxAllocatorDefault* a, uint size, sbyte* fileName, int line, sbyte* className,
        NxMemoryType type)
    {
        return malloc(size);
    }

    /// <summary>
    /// Null is skipped here, and NxArrayDeallocate also checks for null before calling this.
    /// </summary>
    internal static void NxAllocatorDefaultFree(NxAllocatorDefault* a, void* memory)
    {
        if (memory != null) free(memory);
    }

    /// <summary>
    /// Classifies x with the C runtime's _fpclass; the result is true only when none of the class
    /// bits in the mask 519 are set. Every IsFinite check in this file reduces to this call.
    /// </summary>
    internal static bool NxMathIsFinite(float x)
    {
        return (_fpclass(x) & 519) == 0;
    }

    /// <summary>
    /// A vector is three consecutive floats: x at byte 0, y at 4, z at 8. The setters copy through
    /// a pointer, so d must point to a readable float.
    /// </summary>
    internal static void NxVec3SetX(NxVec3* a, float* d)
    {
        *(float*)a = *d;
    }

    internal static void NxVec3SetY(NxVec3* a, float* d)
    {
        *(float*)((byte*)a + 4) = *d;
    }

    internal static void NxVec3SetZ(NxVec3* a, float* d)
    {
        *(float*)((byte*)a + 8) = *d;
    }

    internal static void NxVec3Set(NxVec3* a, float x, float y, float z)
    {
        *(float*)a = x;
        *(float*)((byte*)a + 4) = y;
        *(float*)((byte*)a + 8) = z;
    }

    /// <summary>
    /// Stores z, y, then x; the fields do not overlap, so the order has no effect on the result.
    /// </summary>
    internal static void NxVec3Zero(NxVec3* a)
    {
        *(float*)((byte*)a + 8) = 0;
        *(float*)((byte*)a + 4) = 0;
        *(float*)a = 0;
    }

    /// <summary>
    /// Short-circuits, so a non-finite x skips the y and z checks.
    /// </summary>
    internal static bool NxVec3IsFinite(NxVec3* a)
    {
        return NxMathIsFinite(*(float*)a) && NxMathIsFinite(*(float*)((byte*)a + 4)) && NxMathIsFinite(*(float*)((byte*)a + 8));
    }

    internal static NxMat33* NxMat33Construct(NxMat33* a)
    {
        return a;
    }

    /// <summary>
    /// The 3x3 matrix is nine floats in row-major order, with row i, column j at index 3i + j, as
    /// NxMat33Multiply shows. Each row is written down a column of b with a stride of 4, so b needs
    /// at least 11 floats, and entries 3, 7 and 11 are left unchanged. Example: m[3], row 1 column
    /// 0, goes to b[1].
    /// </summary>
    internal static void NxMat33GetColumnMajorStride4(NxMat33* a, float* b)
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

    internal static bool NxMat33IsFinite(NxMat33* a)
    {
        var m = (float*)a;
        return NxMathIsFinite(m[0]) && NxMathIsFinite(m[1]) && NxMathIsFinite(m[2]) && NxMathIsFinite(m[3]) && NxMathIsFinite(m[4]) && NxMathIsFinite(m[5]) && NxMathIsFinite(m[6]) &&
               NxMathIsFinite(m[7]) && NxMathIsFinite(m[8]);
    }

    /// <summary>
    /// Writes all nine entries, so any prior contents are discarded; the ones sit at indices 0, 4
    /// and 8.
    /// </summary>
    internal static void NxMat33Id(NxMat33* a)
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
    /// Computes a = left × right with each product and sum in double, rounded to float once per
    /// entry. Entry (i, j) is row i of left dotted with column j of right; for example f4, stored
    /// at index 3, is row 1 of left times column 0 of right.
    /// </summary>
    internal static void NxMat33Multiply(NxMat33* a, NxMat33* left, NxMat33* right)
    {
        var l = (float*)left;
        var r = (float*)right;
        var m = (float*)a;
        var f1 = (float)(l[0] * (double)r[0] + l[1] * (double)r[3] + l[2] * (double)r[6]);
        var f2 = (float)(l[0] * (double)r[1] + l[1] * (double)r[4] + l[2] * (double)r[7]);
        var f3 = (float)(l[0] * (double)r[2] + l[1] * (double)r[5] + l[2] * (double)r[8]);
        var f4 = (float)(l[3] * (double)r[0] + l[4] * (double)r[3] + l[5] * (double)r[6]);
        var f5 = (float)(l[3] * (double)r[1] + l[4] * (double)r[4] + l[5] * (double)r[7]);
        var f6 = (float)(l[3] * (double)r[2] + l[4] * (double)r[5] + l[5] * (double)r[8]);
        var f7 = (float)(l[6] * (double)r[0] + l[7] * (double)r[3] + l[8] * (double)r[6]);
        var f8 = (float)(l[6] * (double)r[1] + l[7] * (double)r[4] + l[8] * (double)r[7]);
        var f9 = (float)(l[6] * (double)r[2] + l[7] * (double)r[5] + l[8] * (double)r[8]);
        // All nine results are held in locals before the first store, so a may be the same matrix
        // as left or right without corrupting later sums.
        m[0] = f1;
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
    /// NxMat33Id runs first so every entry not set here stays identity. Only entries 4, 5, 7 and 8
    /// change: cos, -sin, sin, cos. An angle of 0 yields the identity.
    /// </summary>
    internal static void NxMat33RotX(NxMat33* a, float angle)
    {
        var cosine = cosf(angle);
        var sine = sinf(angle);
        NxMat33Id(a);
        *(float*)((byte*)a + 32) = cosine;
        *(float*)((byte*)a + 16) = cosine;
        *(float*)((byte*)a + 20) = -sine;
        *(float*)((byte*)a + 28) = sine;
    }

    /// <summary>
    /// Same pattern as NxMat33RotX, but on entries 0, 2, 6 and 8: cos, sin, -sin, cos.
    /// </summary>
    internal static void NxMat33RotY(NxMat33* a, float angle)
    {
        var cosine = cosf(angle);
        var sine = sinf(angle);
        NxMat33Id(a);
        *(float*)((byte*)a + 32) = cosine;
        *(float*)a = cosine;
        *(float*)((byte*)a + 8) = sine;
        *(float*)((byte*)a + 24) = -sine;
    }

    /// <summary>
    /// The 3x4 matrix begins with its 3x3 rotation, so destruction forwards to the rotation part
    /// only.
    /// </summary>
    internal static void NxMat34Destruct(NxMat34* a)
    {
        NxMat33Destruct((NxMat33*)a);
    }

    /// <summary>
    /// The rotation fills bytes 0–35 and the translation vector follows at byte 36, giving 48
    /// bytes. Identity means identity rotation plus zero translation.
    /// </summary>
    internal static void NxMat34Id(NxMat34* a)
    {
        NxMat33Id((NxMat33*)a);
        NxVec3Zero((NxVec3*)((byte*)a + 36));
    }

    /// <summary>
    /// Both halves must be finite; the translation is not checked when the rotation fails.
    /// </summary>
    internal static bool NxMat34IsFinite(NxMat34* a)
    {
        return NxMat33IsFinite((NxMat33*)a) && NxVec3IsFinite((NxVec3*)((byte*)a + 36));
    }

    /// <summary>
    /// b must hold 16 floats. NxMat33GetColumnMajorStride4 fills the rotation first. The
    /// translation at byte 36 of a then goes to floats 12–14, the fourth entry of each of the first
    /// three columns is zeroed, and the last entry is set to 1.
    /// </summary>
    internal static void NxMat34GetColumnMajor44(NxMat34* a, float* b)
    {
        // Example: a translation of (5, 6, 7) ends up in b[12], b[13] and b[14].
        NxMat33GetColumnMajorStride4((NxMat33*)a, b);
        *(float*)((byte*)b + 48) = *(float*)((byte*)a + 36);
        *(float*)((byte*)b + 52) = *(float*)((byte*)a + 40);
        *(float*)((byte*)b + 56) = *(float*)((byte*)a + 44);
        *(float*)((byte*)b + 44) = 0;
        *(float*)((byte*)b + 28) = 0;
        *(float*)((byte*)b + 12) = 0;
        *(float*)((byte*)b + 60) = 1;
    }

    /// <summary>
    /// Construction is the same as a reset: the seven zeroed ints are the whole initial state set
    /// here.
    /// </summary>
    internal static NxSimpleTriangleMesh* NxSimpleTriangleMeshConstruct(NxSimpleTriangleMesh* a)
    {
        NxSimpleTriangleMeshSetToDefault(a);
        return a;
    }

    /// <summary>
    /// Zeroes seven 4-byte fields, bytes 0 to 27.
    /// </summary>
    internal static void NxSimpleTriangleMeshSetToDefault(NxSimpleTriangleMesh* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
        *(int*)((byte*)a + 24) = 0;
    }

    /// <summary>
    /// Construct and destruct of the groups mask both leave its contents as they were.
    /// </summary>
    internal static NxGroupsMask* NxGroupsMaskConstruct(NxGroupsMask* a)
    {
        return a;
    }

    internal static void NxGroupsMaskDestruct(NxGroupsMask* a)
    {
    }

    internal static NxSceneDesc* NxSceneDescConstruct(NxSceneDesc* a)
    {
        // NxSceneDescSetToDefault then overwrites this vector with zeros.
        NxVec3Construct((NxVec3*)a);
        NxSceneDescSetToDefault(a);
        return a;
    }

    /// <summary>
    /// Every 4-byte slot from byte 0 through 163 is written exactly once. The out-of-order stores
    /// do not overlap, so their order has no effect. Non-zero defaults: the float 0.016666668
    /// (1/60) at 44, and the ints 8 at 48, 68 at 76, 2 at 88, 104 and 116, 5 at 128, 4 at 132, 100
    /// at 140 and 32 at 160.
    /// </summary>
    internal static void NxSceneDescSetToDefault(NxSceneDesc* a)
    {
        NxVec3Zero((NxVec3*)a);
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

    /// <summary>
    /// Writes five ints at bytes 0 to 19: 65536 at 0, 256 at 4, 2048 at 8, and zeros at 12 and 16.
    /// The construct method below adds nothing else.
    /// </summary>
    internal static void NxPhysicsSDKDescSetToDefault(NxPhysicsSDKDesc* a)
    {
        *(int*)a = 65536;
        *(int*)((byte*)a + 8) = 2048;
        *(int*)((byte*)a + 4) = 256;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 12) = 0;
    }

    internal static NxPhysicsSDKDesc* NxPhysicsSDKDescConstruct(NxPhysicsSDKDesc* a)
    {
        NxPhysicsSDKDescSetToDefault(a);
        return a;
    }

    /// <summary>
    /// The pose fills bytes 0–47. The vectors at 48, 64 and 76 each cover 12 bytes, so the float at
    /// 60 lies between them and is set on its own. The int at 108 is first set to 256 and later
    /// OR'd with 2048, ending at 2304.
    /// </summary>
    internal static void NxBodyDescSetToDefault(NxBodyDesc* a)
    {
        NxMat34Id((NxMat34*)a);
        NxVec3Zero((NxVec3*)((byte*)a + 48));
        NxVec3Zero((NxVec3*)((byte*)a + 64));
        NxVec3Zero((NxVec3*)((byte*)a + 76));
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

    /// <summary>
    /// The pose for this descriptor covers bytes 8–55. Bytes 0–7 are not written here, including
    /// the int at 4 that NxShapeDescIsValid requires to be below 10. The shorts at 60 and 62 start
    /// at 0, and the floats at 68, 72 and 76 start at 1, -1 and -1.
    /// </summary>
    internal static void NxShapeDescSetToDefault(NxShapeDesc* a)
    {
        NxMat34Id((NxMat34*)((byte*)a + 8));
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
    /// All conditions must hold: a finite pose, the unsigned short at 60 below 32, the signed int
    /// at 4 below 10 (so negative values pass), the short at 62 not 65535, and the float at 76
    /// either exactly -1 or not negative. Example: -0.5 at 76 fails, while the default -1 passes.
    /// </summary>
    internal static bool NxShapeDescIsValid(NxShapeDesc* a)
    {
        return NxMat34IsFinite((NxMat34*)((byte*)a + 8)) && *(ushort*)((byte*)a + 60) < 32 && *(int*)((byte*)a + 4) < 10 &&
               *(ushort*)((byte*)a + 62) != 65535 &&
               !(*(float*)((byte*)a + 76) != -1 && *(float*)((byte*)a + 76) < 0);
    }

    /// <summary>
    /// Only the pose at the start is constructed here; the other fields are written by
    /// NxActorDescBaseSetToDefault.
    /// </summary>
    internal static NxActorDescBase* NxActorDescBaseConstruct(NxActorDescBase* a)
    {
        NxMat34Construct((NxMat34*)a, true);
        return a;
    }

    /// <summary>
    /// Zeroes the fields from byte 48 to 83, mixing ints, a float at 52 and 2-byte shorts at 60, 62
    /// and 68; bytes 70 and 71 are not written.
    /// </summary>
    internal static void NxActorDescBaseSetToDefault(NxActorDescBase* a)
    {
        *(int*)((byte*)a + 48) = 0;
        *(float*)((byte*)a + 52) = 0;
        // NxMat34Id covers bytes 0–47, so the fields at 48 and 52 set just above are not touched.
        NxMat34Id((NxMat34*)a);
        *(int*)((byte*)a + 56) = 0;
        *(int*)((byte*)a + 72) = 0;
        *(int*)((byte*)a + 76) = 0;
        *(short*)((byte*)a + 60) = 0;
        *(short*)((byte*)a + 62) = 0;
        *(int*)((byte*)a + 64) = 0;
        *(short*)((byte*)a + 68) = 0;
        *(int*)((byte*)a + 80) = 0;
    }

    internal static void NxActorDescBaseDestruct(NxActorDescBase* a)
    {
        NxMat34Destruct((NxMat34*)a);
    }

    /// <summary>
    /// The shape array at byte 88 is cleared but keeps its storage, so its capacity survives a
    /// reset.
    /// </summary>
    internal static void NxActorDescSetToDefault(NxActorDesc* a)
    {
        NxActorDescBaseSetToDefault((NxActorDescBase*)a);
        NxArrayClear((NxArray*)((byte*)a + 88));
    }

    /// <summary>
    /// The vector at 20 is constructed, then set to (1, 0, 0) by the reset.
    /// </summary>
    internal static NxMaterialDesc* NxMaterialDescConstruct(NxMaterialDesc* a)
    {
        NxVec3Construct((NxVec3*)((byte*)a + 20));
        NxMaterialDescSetToDefault(a);
        return a;
    }

    /// <summary>
    /// Five zero floats at 0–19, the vector (1, 0, 0) at 20–31, then four zero ints at 32–47.
    /// </summary>
    internal static void NxMaterialDescSetToDefault(NxMaterialDesc* a)
    {
        *(float*)a = 0;
        *(float*)((byte*)a + 4) = 0;
        *(float*)((byte*)a + 8) = 0;
        *(float*)((byte*)a + 12) = 0;
        *(float*)((byte*)a + 16) = 0;
        NxVec3Set((NxVec3*)((byte*)a + 20), 1, 0, 0);
        *(int*)((byte*)a + 32) = 0;
        *(int*)((byte*)a + 36) = 0;
        *(int*)((byte*)a + 40) = 0;
        *(int*)((byte*)a + 44) = 0;
    }

    internal static void NxPlaneShapeDescDestruct(NxPlaneShapeDesc* a)
    {
        NxShapeDescDestruct((NxShapeDesc*)a);
    }

    /// <summary>
    /// The plane fields follow the 108-byte shape base: the vector (0, 1, 0) at 108 and a zero
    /// float at 120.
    /// </summary>
    internal static void NxPlaneShapeDescSetToDefault(NxPlaneShapeDesc* a)
    {
        NxShapeDescSetToDefault((NxShapeDesc*)a);
        NxVec3Set((NxVec3*)((byte*)a + 108), 0, 1, 0);
        *(float*)((byte*)a + 120) = 0;
    }

    /// <summary>
    /// The plane's own fields are checked before the shape base.
    /// </summary>
    internal static bool NxPlaneShapeDescIsValid(NxPlaneShapeDesc* a)
    {
        return NxVec3IsFinite((NxVec3*)((byte*)a + 108)) && NxMathIsFinite(*(float*)((byte*)a + 120)) && NxShapeDescIsValid((NxShapeDesc*)a);
    }

    /// <summary>
    /// The first 28 bytes are zeroed twice, once by the mesh constructor and again through the
    /// reset. Both passes store zeros, so the result is the same.
    /// </summary>
    internal static NxTriangleMeshDesc* NxTriangleMeshDescConstruct(NxTriangleMeshDesc* a)
    {
        NxSimpleTriangleMeshConstruct((NxSimpleTriangleMesh*)a);
        NxTriangleMeshDescSetToDefault(a);
        return a;
    }

    /// <summary>
    /// Defaults after the simple mesh part: zeros at 28, 32, 40 and 44, 255 at 36, and 0.001 at 48.
    /// </summary>
    internal static void NxTriangleMeshDescSetToDefault(NxTriangleMeshDesc* a)
    {
        NxSimpleTriangleMeshSetToDefault((NxSimpleTriangleMesh*)a);
        *(int*)((byte*)a + 28) = 0;
        *(int*)((byte*)a + 32) = 0;
        *(int*)((byte*)a + 36) = 255;
        *(float*)((byte*)a + 40) = 0;
        *(float*)((byte*)a + 48) = 0.001f;
        *(int*)((byte*)a + 44) = 0;
    }

    internal static void NxTriangleMeshShapeDescDestruct(NxTriangleMeshShapeDesc* a)
    {
        NxShapeDescDestruct((NxShapeDesc*)a);
    }

    /// <summary>
    /// Adds three zero ints at 108, 112 and 116 after the shape base.
    /// </summary>
    internal static void NxTriangleMeshShapeDescSetToDefault(NxTriangleMeshShapeDesc* a)
    {
        NxShapeDescSetToDefault((NxShapeDesc*)a);
        *(int*)((byte*)a + 108) = 0;
        *(int*)((byte*)a + 112) = 0;
        *(int*)((byte*)a + 116) = 0;
    }

    /// <summary>
    /// The int at 108 must be non-zero, and the reset stores 0 there, so a freshly defaulted
    /// descriptor fails until that field is filled in.
    /// </summary>
    internal static bool NxTriangleMeshShapeDescIsValid(NxTriangleMeshShapeDesc* a)
    {
        return *(int*)((byte*)a + 108) != 0 && NxShapeDescIsValid((NxShapeDesc*)a);
    }

    internal static NxConvexMeshDesc* NxConvexMeshDescConstruct(NxConvexMeshDesc* a)
    {
        NxConvexMeshDescSetToDefault(a);
        return a;
    }

    /// <summary>
    /// The same seven zeroed ints at 0–27 as the simple triangle mesh reset.
    /// </summary>
    internal static void NxConvexMeshDescSetToDefault(NxConvexMeshDesc* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
        *(int*)((byte*)a + 24) = 0;
    }

    internal static void NxConvexShapeDescDestruct(NxConvexShapeDesc* a)
    {
        NxShapeDescDestruct((NxShapeDesc*)a);
    }

    /// <summary>
    /// Adds two zero ints at 108 and 112 after the shape base.
    /// </summary>
    internal static void NxConvexShapeDescSetToDefault(NxConvexShapeDesc* a)
    {
        NxShapeDescSetToDefault((NxShapeDesc*)a);
        *(int*)((byte*)a + 108) = 0;
        *(int*)((byte*)a + 112) = 0;
    }

    /// <summary>
    /// As with the triangle mesh shape, a defaulted descriptor fails here until the int at 108 is
    /// set.
    /// </summary>
    internal static bool NxConvexShapeDescIsValid(NxConvexShapeDesc* a)
    {
        return *(int*)((byte*)a + 108) != 0 && NxShapeDescIsValid((NxShapeDesc*)a);
    }

    /// <summary>
    /// Only the base report part is torn down.
    /// </summary>
    internal static void MyContactReportDestruct(MyContactReport* a)
    {
        NxUserContactReportDestruct((NxUserContactReport*)a);
    }

    /// <summary>
    /// Map destruction goes through the tree. The tree value, pointer, node and traits overloads
    /// below each cast one level down until the secure container base is reached.
    /// </summary>
    internal static void ContainerDestruct(std.ActorMap* a)
    {
        ContainerDestruct((std.ActorMapTree*)a);
    }

    internal static void NxBodyDescDestruct(NxBodyDesc* a)
    {
        NxMat34Destruct((NxMat34*)a);
    }

    /// <summary>
    /// Copies b into a field by field: the string at byte 0 through StringCopy, then the int at 32
    /// and the six doubles at 40 to 87. Returns a.
    /// </summary>
    internal static PhysXActor* PhysXActorConstruct(PhysXActor* a, PhysXActor* b)
    {
        StringCopy((std.basic_string*)a, (std.basic_string*)b);
        ((int*)((byte*)a + 32))[0] = ((int*)((byte*)b + 32))[0];
        ((double*)((byte*)a + 40))[0] = ((double*)((byte*)b + 40))[0];
        ((double*)((byte*)a + 48))[0] = ((double*)((byte*)b + 48))[0];
        ((double*)((byte*)a + 56))[0] = ((double*)((byte*)b + 56))[0];
        ((double*)((byte*)a + 64))[0] = ((double*)((byte*)b + 64))[0];
        ((double*)((byte*)a + 72))[0] = ((double*)((byte*)b + 72))[0];
        ((double*)((byte*)a + 80))[0] = ((double*)((byte*)b + 80))[0];

        return a;
    }

    /// <summary>
    /// Reads the scene pointer stored at byte 176; nothing is checked or created.
    /// </summary>
    internal static NxScene* PhysXAccessGetScene(PhysXAccess* a)
    {
        return *(NxScene**)((byte*)a + 176);
    }

    /// <summary>
    /// Each iterator level forwards to the level below it, ending in IteratorBaseDestruct on the
    /// plain iterator base.
    /// </summary>
    internal static void IteratorDestruct(std.ActorMapTree.iterator* a)
    {
        IteratorDestruct((std.ActorMapTree.const_iterator*)a);
    }

    internal static void IteratorDestruct(std.ActorMapTree.const_iterator* a)
    {
        IteratorDestruct((std.ActorMapBidIterator*)a);
    }

    internal static void IteratorDestruct(std.ActorMapBidIterator* a)
    {
        IteratorDestruct((std.ActorMapIteratorBase*)a);
    }

    internal static void IteratorDestruct(std.ActorMapIteratorBase* a)
    {
        IteratorBaseDestruct((std._Iterator_base*)a);
    }

    /// <summary>
    /// Copies descend the same levels; only the const level adds a field of its own.
    /// </summary>
    internal static std.ActorMapTree.iterator* IteratorCopy(std.ActorMapTree.iterator* a, std.ActorMapTree.iterator* b)
    {
        IteratorCopy((std.ActorMapTree.const_iterator*)a, (std.ActorMapTree.const_iterator*)b);
        return a;
    }

    internal static std.ActorMapTree.const_iterator* IteratorCopy(std.ActorMapTree.const_iterator* a, std.ActorMapTree.const_iterator* b)
    {
        // After the base copy, the node pointer at byte 8 is copied too; IteratorNode reads that field.
        IteratorCopy((std.ActorMapBidIterator*)a, (std.ActorMapBidIterator*)b);
        ((int*)((byte*)a + 8))[0] = ((int*)((byte*)b + 8))[0];
        return a;
    }

    internal static std.ActorMapBidIterator* IteratorCopy(std.ActorMapBidIterator* a, std.ActorMapBidIterator* b)
    {
        IteratorCopy((std.ActorMapIteratorBase*)a, (std.ActorMapIteratorBase*)b);
        return a;
    }

    /// <summary>
    /// At the bottom, the copy is IteratorBaseAssign on the plain iterator base.
    /// </summary>
    internal static std.ActorMapIteratorBase* IteratorCopy(std.ActorMapIteratorBase* a, std.ActorMapIteratorBase* b)
    {
        IteratorBaseAssign((std._Iterator_base*)a, (std._Iterator_base*)b);
        return a;
    }

    /// <summary>
    /// All three fields zero means empty with no storage. NxArrayCapacity then reports 0 and
    /// NxArrayDestruct frees nothing.
    /// </summary>
    internal static NxArray* NxArrayConstruct(NxArray* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;

        return a;
    }

    /// <summary>
    /// Frees the block, then zeroes all three fields. A second call then passes null to
    /// NxArrayDeallocate, which frees nothing.
    /// </summary>
    internal static void NxArrayDestruct(NxArray* a)
    {
        // Runs over the stored pointers first, then frees the block through the allocator at byte
        // 12.
        NxArrayDestroyRange(a, *(NxShapeDesc***)a, *(NxShapeDesc***)((byte*)a + 4));
        NxArrayDeallocate(a, *(NxShapeDesc***)a);
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    /// <summary>
    /// The fields hold addresses as 4-byte ints: begin at 0, end at 4, capacity end at 8. Size is
    /// (end − begin) &gt;&gt; 2; for example, begin 0x1000 and end 0x100C give 3 pointers. An array
    /// that was never allocated gives 0.
    /// </summary>
    internal static uint NxArraySize(NxArray* a)
    {
        return (uint)((((int*)((byte*)a + 4))[0] - ((int*)a)[0]) >> 2);
    }

    /// <summary>
    /// Appending one pointer is delegated to NxArrayInsertBack.
    /// </summary>
    internal static void NxArrayPushBack(NxArray* a, NxShapeDesc** x)
    {
        NxArrayInsertBack(a, x);
    }

    /// <summary>
    /// Setting end back to begin empties the array without freeing. Capacity is unchanged, and on
    /// an unallocated array both are already 0.
    /// </summary>
    internal static void NxArrayClear(NxArray* a)
    {
        NxArrayDestroyRange(a, NxArrayBegin(a), NxArrayEnd(a));
        ((int*)((byte*)a + 4))[0] = ((int*)a)[0];
    }

    /// <summary>
    /// The mutable iterator is handled as a const iterator at the same address.
    /// </summary>
    internal static std.ActorMapTree.iterator* InitIterator(std.ActorMapTree.iterator* a)
    {
        InitConstIterator((std.ActorMapTree.const_iterator*)a);
        return a;
    }

    /// <summary>
    /// Returns the pointer that ConstIteratorValue gives for the same iterator.
    /// </summary>
    internal static std.ActorMapPair* IteratorValue(std.ActorMapTree.iterator* a)
    {
        return ConstIteratorValue((std.ActorMapTree.const_iterator*)a);
    }

    /// <summary>
    /// Defined as the negation of ConstIteratorEqual, so the two results are always opposite.
    /// </summary>
    internal static bool ConstIteratorNotEqual(std.ActorMapTree.const_iterator* a, std.ActorMapTree.const_iterator* _Right)
    {
        return !ConstIteratorEqual(a, _Right);
    }

    internal static void ContainerDestruct(std.ActorMapTreeVal* a)
    {
        ContainerDestruct((std.ActorMapTreePtr*)a);
    }

    internal static std.ActorMapTree.iterator* InitIterator(std.ActorMapTree.iterator* a, std.ActorMapTree.iterator* b)
    {
        InitConstIterator((std.ActorMapTree.const_iterator*)a, (std.ActorMapTree.const_iterator*)b);
        return a;
    }

    internal static std.ActorMapBidIterator* InitTreeIterator(std.ActorMapBidIterator* a, std.ActorMapBidIterator* b)
    {
        InitTreeIteratorBase((std.ActorMapIteratorBase*)a, (std.ActorMapIteratorBase*)b);
        return a;
    }

    internal static void ContainerDestruct(std.ActorMapTreePtr* a)
    {
        ContainerDestruct((std.ActorMapTreeNod*)a);
    }

    internal static std.ActorMapIteratorBase* InitTreeIteratorBase(std.ActorMapIteratorBase* a, std.ActorMapIteratorBase* b)
    {
        IteratorBaseConstruct((std._Iterator_base*)a, (std._Iterator_base*)b);
        return a;
    }

    internal static void ContainerDestruct(std.ActorMapTreeNod* a)
    {
        ContainerDestruct((std.ActorMapTraits*)a);
    }

    internal static void ContainerDestruct(std.ActorMapTraits* a)
    {
        ContainerBaseDestruct((std.ActorMapContainerBase*)a);
    }

    /// <summary>
    /// Grows only when capacity is below n, so a smaller n never shrinks the array. The order of
    /// the three stores matters. NxArraySize reads the old begin and end, so begin must be written
    /// last or the new end would be computed from the new block. The pointer copy and the free both
    /// happen before the fields move.
    /// </summary>
    internal static void NxArrayReserve(NxArray* a, uint n)
    {
        // Example: begin B, end B+12 and capacity end B+16 give capacity 4 and size 3. Reserving 8
        // gets block P, copies 3 pointers, and leaves capacity end P+32 and end P+12.
        if (NxArrayCapacity(a) < n)
        {
            // The block is taken to hold n 4-byte slots, as the capacity store below assumes.
            var ptr = NxArrayAllocate(a, n);
            // Only the pointers are copied; the descriptors themselves are not moved.
            NxArrayCopyRange(a, *(NxShapeDesc***)a, *(NxShapeDesc***)((byte*)a + 4), ptr);
            NxArrayDestroyRange(a, *(NxShapeDesc***)a, *(NxShapeDesc***)((byte*)a + 4));
            // The stores below read only the three fields, never the old block's contents, so they
            // still work after this free.
            NxArrayDeallocate(a, *(NxShapeDesc***)a);
            ((int*)((byte*)a + 8))[0] = (int)((byte*)ptr + n * 4U);
            ((int*)((byte*)a + 4))[0] = (int)((byte*)ptr + NxArraySize(a) * 4);
            *(int*)a = (int)ptr;
        }
    }

    internal static NxShapeDesc** NxArrayBegin(NxArray* a)
    {
        return *(NxShapeDesc***)a;
    }

    internal static NxShapeDesc** NxArrayEnd(NxArray* a)
    {
        return *(NxShapeDesc***)((byte*)a + 4);
    }

    /// <summary>
    /// A null begin means no block was ever allocated, so nothing is freed. The allocator lives at
    /// byte 12 of the array.
    /// </summary>
    internal static void NxArrayDeallocate(NxArray* a, NxShapeDesc** p)
    {
        if (p != null) NxAllocatorDefaultFree((NxAllocatorDefault*)((byte*)a + 12), p);
    }

    /// <summary>
    /// Walks f to l in 4-byte steps without touching the elements, so the descriptors are not freed
    /// or changed here. When f equals l nothing happens, and l must be reachable from f in whole
    /// steps.
    /// </summary>
    internal static void NxArrayDestroyRange(NxArray* a, NxShapeDesc** f, NxShapeDesc** l)
    {
        while ((nint)f != (nint)l)
        {
            f = (NxShapeDesc**)((byte*)f + 4);
        }
    }

    /// <summary>
    /// The key is taken from the value at byte 16 of the node by KeyOfValue.
    /// </summary>
    internal static std.basic_string* TreeKey(std.ActorMapTreeNod._Node* _Pnode)
    {
        return KeyOfValue(ValueOf(_Pnode));
    }

    /// <summary>
    /// The head node pointer is at byte 20 of the tree, and its left link holds the leftmost node.
    /// </summary>
    internal static std.ActorMapTreeNod._Node** LeftmostOf(std.ActorMapTree* a)
    {
        return LeftOf(*(std.ActorMapTreeNod._Node**)((byte*)a + 20));
    }

    internal static void ContainerBaseDestruct(std.ActorMapContainerBase* a)
    {
        ContainerBaseDestruct((std._Container_base_secure*)a);
    }

    internal static std.StringLess* InitStringLess(std.StringLess* a)
    {
        return a;
    }

    /// <summary>
    /// Builds an iterator on a given node of a given tree through the const iterator form.
    /// </summary>
    internal static std.ActorMapTree.iterator* InitIterator(std.ActorMapTree.iterator* a, std.ActorMapTreeNod._Node* _Pnode, std.ActorMapTree* _Plist)
    {
        InitConstIterator((std.ActorMapTree.const_iterator*)a, _Pnode, _Plist);
        return a;
    }

    /// <summary>
    /// Advances in place to the next node and returns a itself.
    /// </summary>
    internal static std.ActorMapTree.iterator* IncrementIterator(std.ActorMapTree.iterator* a)
    {
        ConstIteratorNext((std.ActorMapTree.const_iterator*)a);
        return a;
    }

    /// <summary>
    /// Reads the node pointer at byte 8 without checking it.
    /// </summary>
    internal static std.ActorMapTreeNod._Node* IteratorNode(std.ActorMapTree.const_iterator* a)
    {
        return *(std.ActorMapTreeNod._Node**)((byte*)a + 8);
    }

    /// <summary>
    /// The insert result starts with its iterator, so tearing it down means tearing down that
    /// iterator.
    /// </summary>
    internal static void DestroyInsertResult(std.ActorMapInsertResult* a)
    {
        IteratorDestruct((std.ActorMapTree.iterator*)a);
    }

    internal static std.ActorMapBidIterator* InitTreeIterator(std.ActorMapBidIterator* a)
    {
        InitTreeIteratorBase((std.ActorMapIteratorBase*)a);
        return a;
    }

    internal static std.ActorMapIteratorBase* InitTreeIteratorBase(std.ActorMapIteratorBase* a)
    {
        IteratorBaseConstruct((std._Iterator_base*)a);
        return a;
    }

    /// <summary>
    /// Shift binds looser than subtraction, so this is (capacity end − begin) &gt;&gt; 2, and a
    /// null begin short-circuits to 0. Example: begin 0x2000 and capacity end 0x2020 give 8.
    /// </summary>
    internal static uint NxArrayCapacity(NxArray* a)
    {
        return (uint)(((int*)a)[0] == 0 ? 0 : ((int*)((byte*)a + 8))[0] - ((int*)a)[0]>> 2);
    }

    /// <summary>
    /// Copies one 4-byte pointer per step and returns the slot just past the last one written. With
    /// 3 pointers, p comes back 12 bytes further on; an empty range returns p unchanged.
    /// </summary>
    internal static NxShapeDesc** NxArrayCopyRange(NxArray* a, NxShapeDesc** f, NxShapeDesc** l, NxShapeDesc** p)
    {
        while ((nint)f != (nint)l)
        {
            *(NxShapeDesc**)p = *(NxShapeDesc**)f;
            p = (NxShapeDesc**)((byte*)p + 4);
            f = (NxShapeDesc**)((byte*)f + 4);
        }

        return p;
    }

    /// <summary>
    /// Returns the address of the flag byte at 137 rather than its value, so callers read or set it
    /// through the pointer.
    /// </summary>
    internal static sbyte* IsNil(std.ActorMapTreeNod._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 137);
    }

    /// <summary>
    /// Node links: left at byte 0, parent at 4, right at 8, with the value from byte 16.
    /// </summary>
    internal static std.ActorMapTreeNod._Node** LeftOf(std.ActorMapTreeNod._Node* _Pnode)
    {
        return (std.ActorMapTreeNod._Node**)_Pnode;
    }

    internal static std.ActorMapTreeNod._Node** ParentOf(std.ActorMapTreeNod._Node* _Pnode)
    {
        return (std.ActorMapTreeNod._Node**)((byte*)_Pnode + 4);
    }

    internal static std.ActorMapTreeNod._Node** RightOf(std.ActorMapTreeNod._Node* _Pnode)
    {
        return (std.ActorMapTreeNod._Node**)((byte*)_Pnode + 8);
    }

    internal static std.ActorMapPair* ValueOf(std.ActorMapTreeNod._Node* _Pnode)
    {
        // The node's value starts at byte 16; TreeKey converts it for callers.
        return (std.ActorMapPair*)((byte*)_Pnode + 16);
    }

    /// <summary>
    /// Reads the stored count without walking the tree.
    /// </summary>
    internal static uint TreeSize(std.ActorMapTree* a)
    {
        return (uint)((int*)a)[6];
    }

    /// <summary>
    /// OrphanPtr runs before the nodes are freed. The head's links are then pointed back at the head at
    /// byte 20 and the count at byte 24 is zeroed, which is the field TreeSize reads.
    /// </summary>
    internal static void TidyTree(std.ActorMapTree* a)
    {
        // Nodes are erased from the old root before the head links are reset below; after those
        // stores, the old nodes can no longer be reached from the tree.
        OrphanPtr(a, a, 0);
        EraseSubtree(a, *(std.ActorMapTreeNod._Node**)RootOf(a));
        *(std.ActorMapTreeNod._Node**)RootOf(a) = *(std.ActorMapTreeNod._Node**)((byte*)a + 20);
        ((int*)a)[6] = 0;
        *(std.ActorMapTreeNod._Node**)LeftmostOf(a) = *(std.ActorMapTreeNod._Node**)((byte*)a + 20);
        *(std.ActorMapTreeNod._Node**)RightmostOf(a) = *(std.ActorMapTreeNod._Node**)((byte*)a + 20);
    }
}
