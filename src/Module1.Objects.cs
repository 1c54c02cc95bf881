internal partial class Module1
{
    internal static unsafe SpielObject* SpielObjectConstruct(SpielObject* self)
    {
        return self;
    }

    internal static unsafe void SpielObjectDestruct(SpielObject* self)
    {
    }

    internal static unsafe float Vector3Length(VECTOR3DM* vector)
    {
        return Vector3DLength(*(float*)vector, *(float*)((byte*)vector + 4), *(float*)((byte*)vector + 8));
    }

    // The PhysX header's inline members: the vector constructor leaves it unset, and the
    // destructors have nothing to do.
    internal static unsafe NxVec3* NxVec3Construct(NxVec3* a)
    {
        return a;
    }

    internal static unsafe void NxMat33Destruct(NxMat33* a)
    {
    }

    /// <summary>
    /// Identity rotation and zero translation when init is true; otherwise left unset.
    /// </summary>
    internal static unsafe NxMat34* NxMat34Construct(NxMat34* a, bool init)
    {
        if (init) NxMat34Id(a);
        return a;
    }

    internal static unsafe void NxShapeDescDestruct(NxShapeDesc* a)
    {
    }

    internal static unsafe void NxUserContactReportDestruct(NxUserContactReport* a)
    {
    }
}
