using System.Runtime.InteropServices;

// The native types that the functions of Module1 work on. Module1 reads and writes them through raw
// byte offsets, so each one only declares its size (for 4-byte pointers) and the fields that the code
// names. Types that the code only passes on are empty.

internal struct Vector3D
{
    public float x;
    public float y;
    public float z;
}

[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct VECTOR3DM { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct VECTOR4D { }
[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct MATRIX4X4 { }
[StructLayout(LayoutKind.Sequential, Size = 480)] internal struct MainMenuDefinition { }
[StructLayout(LayoutKind.Sequential, Size = 504)] internal struct MainMenu { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct CParticle { }
[StructLayout(LayoutKind.Sequential, Size = 80)] internal struct ParticleEngine { }
[StructLayout(LayoutKind.Sequential, Size = 92)] internal struct Weapon { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct MissionsZiel { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct Owner { }
[StructLayout(LayoutKind.Sequential, Size = 44)] internal struct Modell { }
[StructLayout(LayoutKind.Sequential, Size = 88)] internal struct PhysXActor { }
[StructLayout(LayoutKind.Sequential, Size = 180)] internal struct PhysXAccess { }
internal struct SpielObject { }
internal struct LvlObject { public SpielObject spielObject; }
internal struct GameClass { }
internal struct Fahrzeug { }
internal struct Projektil { }
internal struct Md2Model { }
internal struct DevilImageDefinition { }
internal struct OptionMenu { }
internal struct MultiTexWrapper { }
internal struct ZeichenDaten { }
internal struct VectorOperations { }

[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct NxVec3 { }
[StructLayout(LayoutKind.Sequential, Size = 36)] internal struct NxMat33 { }
[StructLayout(LayoutKind.Sequential, Size = 48)] internal struct NxMat34 { }
[StructLayout(LayoutKind.Sequential, Size = 164)] internal struct NxSceneDesc { }
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct NxPhysicsSDKDesc { }
[StructLayout(LayoutKind.Sequential, Size = 136)] internal struct NxBodyDesc { }
[StructLayout(LayoutKind.Sequential, Size = 108)] internal struct NxShapeDesc { }
[StructLayout(LayoutKind.Sequential, Size = 124)] internal struct NxPlaneShapeDesc { }
[StructLayout(LayoutKind.Sequential, Size = 120)] internal struct NxTriangleMeshShapeDesc { }
[StructLayout(LayoutKind.Sequential, Size = 116)] internal struct NxConvexShapeDesc { }
[StructLayout(LayoutKind.Sequential, Size = 84)] internal struct NxActorDescBase { }
[StructLayout(LayoutKind.Sequential, Size = 104)] internal struct NxActorDesc { }
[StructLayout(LayoutKind.Sequential, Size = 48)] internal struct NxMaterialDesc { }
[StructLayout(LayoutKind.Sequential, Size = 28)] internal struct NxSimpleTriangleMesh { }
[StructLayout(LayoutKind.Sequential, Size = 52)] internal struct NxTriangleMeshDesc { }
[StructLayout(LayoutKind.Sequential, Size = 28)] internal struct NxConvexMeshDesc { }
internal struct NxGroupsMask { }
internal struct NxAllocatorDefault { }
internal struct NxScene { }
internal struct NxUserContactReport { }
internal struct MyContactReport { }
internal enum NxMemoryType { }

/// <summary>Array of NxShapeDesc pointers: begin 0, end 4, end of storage 8, allocator at 12.</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct NxArray { }

/// <summary>Holds the message of a failing start (a handle to the string).</summary>
internal struct gcroot { public System.IntPtr message; }

internal enum __enative_startup_state { __uninitialized, __initializing, __initialized }

namespace CrtImplementationDetails
{
    internal struct LanguageSupport { public gcroot errorMessage; }

    internal static class Progress
    {
        internal enum State { Unattempted, Started, Succeeded }
    }
}

namespace std
{
    /// <summary>The first iterator that points into the container (4 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Container_base_secure { }
    /// <summary>The owning container at 0 and the next iterator of that container at 4.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Iterator_base { }

    /// <summary>The game's string: container base 0, buffer or pointer 4, size 20, capacity 24.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct basic_string { }

    // map<short, T*>: allocators at 8 (ShortMapNodeAllocator), 12 (ShortMapNodePtrAllocator), 16
    // (ShortMapAllocator), head node 20, size 24.
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct ShortMapTree
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct const_iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct ShortMap { }
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct ShortMapTreeVal { }
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct ShortMapTreePtr { }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct ShortMapTreeNod
    {
        /// <summary>Left 0, parent 4, right 8, value 12 (ShortMapPair), colour 20, nil 21.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct ShortMapTraits { }
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct ShortMapContainerBase { }
    internal struct ShortLess { }
    internal struct ShortMapAllocator { }
    internal struct ShortMapNodeAllocator { }
    internal struct ShortMapNodePtrAllocator { }
    /// <summary>The map's value: a short key at 0 and a pointer at 4.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ShortMapPair { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ShortMapInsertResult { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ShortMapBidIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ShortMapIteratorBase { }

    // list<CParticle>: allocators at 4 (ParticleListNodeAllocator), 8
    // (ParticleListNodePtrAllocator), 12 (ParticleAllocator), head node 16, size 20.
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct ParticleList
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct const_iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct ParticleListNod
    {
        /// <summary>Next 0, prev 4, the particle at 8.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 124)] internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ParticleListVal { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ParticleListPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ParticleListContainerBase { }
    internal struct ParticleAllocator { }
    internal struct ParticleListNodeAllocator { }
    internal struct ParticleListNodePtrAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ParticleListBidIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ParticleListIteratorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ParticleListCheckedIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ParticleListCheckedIteratorBase { }

    // The two trees of Module1.cs: node allocators at 8, head node 20, size 24.
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct NamedMapsTree
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct const_iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct EightByteTree
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct const_iterator { }
    }
    internal struct NamedMapsTreeNod
    {
        /// <summary>Left 0, parent 4, right 8, value (NamedMapsPair) 12, colour 72, nil 73.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 76)] internal struct _Node { }
    }
    internal struct EightByteTreeNod
    {
        /// <summary>Left 0, parent 4, right 8, value 12 (8 bytes), colour 20, nil 21.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 60)] internal struct NamedMapsPair { }
    internal struct NamedMapsAllocator { }
    internal struct EightByteAllocator { }
    internal struct NamedMapsContainerBase { }
    internal struct EightByteContainerBase { }
    internal struct NamedMapsNodeAllocator { }
    internal struct NamedMapsNodePtrAllocator { }
    internal struct EightByteNodeAllocator { }
    internal struct EightByteNodePtrAllocator { }

    // map with std.basic_string keys: head node 20, size 24.
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct ActorMapTree
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct const_iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct ActorMap { }
    internal struct ActorMapTreeNod
    {
        /// <summary>Left 0, parent 4, right 8, value (ActorMapPair) 16, colour 136, nil 137.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 144)] internal struct _Node { }
    }
    /// <summary>
    /// The value: its std.basic_string key at 0, then a PhysXActor (which starts with a
    /// std.basic_string) at 32.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 120)] internal struct ActorMapPair { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ActorMapBidIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ActorMapIteratorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct ActorMapTreeVal { }
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct ActorMapTreePtr { }
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct ActorMapTraits { }
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct ActorMapContainerBase { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ActorMapInsertResult { }
    internal struct StringLess { }
}
