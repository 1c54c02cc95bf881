internal partial class Module1
{
    internal static unsafe SpielObject* htp(SpielObject* self)
    {
        return self;
    }

    internal static unsafe void htq(SpielObject* self)
    {
    }

    internal static unsafe float hmr(VECTOR3DM* vector)
    {
        return icp(*(float*)vector, *(float*)((byte*)vector + 4), *(float*)((byte*)vector + 8));
    }

    // The PhysX header's inline members: the vector constructor leaves it unset, and the
    // destructors have nothing to do.
    internal static unsafe NxVec3* cnt(NxVec3* a)
    {
        return a;
    }

    internal static unsafe void cor(NxMat33* a)
    {
    }

    /// <summary>
    /// Identity rotation and zero translation when init is true; otherwise left unset.
    /// </summary>
    internal static unsafe NxMat34* cot(NxMat34* a, bool init)
    {
        if (init) hca(a);
        return a;
    }

    internal static unsafe void hcr(NxShapeDesc* a)
    {
    }

    internal static unsafe void hdb(NxUserContactReport* a)
    {
    }
}
