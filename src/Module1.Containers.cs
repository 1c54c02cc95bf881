/*
 * Keeps a chain of iterators for each container and uses it to give iterators of several tree
 * maps, a particle list and a string a back link to their container. It also holds the tree and
 * list walks, copies and frees those containers need. A container's first word heads a singly
 * linked chain of iterators linked through each iterator's offset-4 field, and each iterator
 * points back at its container at offset 0. AdoptContainer pushes an iterator onto a chain,
 * IteratorBaseDestruct unlinks one, and OrphanIterators or ContainerBaseDestruct detach many at
 * once. Tree iterators keep a node at offset 8 and step through it in order, with the head node,
 * flagged nil, serving as end. Tree destructors free the nodes first, then the head, then run the
 * base chain that detaches any remaining iterators.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// A container starts with no iterators. Its first 4 bytes hold the first iterator that points
    /// into it; each iterator holds its container at 0 and the container's next iterator at 4.
    /// </summary>
    internal static unsafe void ContainerBaseConstruct(std._Container_base_secure* self)
    {
        *(std._Iterator_base**) self = null;
    }

    /// <summary>
    /// Every iterator of the container forgets it, so none points at it afterwards.
    /// </summary>
    internal static unsafe void ContainerBaseDestruct(std._Container_base_secure* self)
    {
        // Each iterator's container field is cleared, but its next field is left as it is. Because
        // its container is now null, a later IteratorBaseDestruct on it does nothing and never
        // reads that stale link.
        for (std._Iterator_base* iterator = *(std._Iterator_base**) self; iterator != null; iterator = *(std._Iterator_base**) ((byte*) iterator + 4))
        {
            *(std._Container_base_secure**) iterator = null;
        }
        *(std._Iterator_base**) self = null;
    }

    /// <summary>
    /// A fresh iterator has no container and no next link, so it is on no chain and
    /// IteratorBaseDestruct ignores it.
    /// </summary>
    internal static unsafe void IteratorBaseConstruct(std._Iterator_base* self)
    {
        *(std._Container_base_secure**) self = null;
        *(std._Iterator_base**) ((byte*) self + 4) = null;
    }

    /// <summary>
    /// The copy starts with no container, then takes the container of other.
    /// </summary>
    internal static unsafe void IteratorBaseConstruct(std._Iterator_base* self, std._Iterator_base* other)
    {
        // This must come first, because IteratorBaseAssign may call IteratorBaseDestruct on self,
        // which reads self's container field. That field has to be null rather than leftover
        // memory.
        IteratorBaseConstruct(self);
        IteratorBaseAssign(self, other);
    }

    /// <summary>
    /// Moves self from its old container's chain onto other's chain. If both hold the same
    /// container, including both null, nothing is relinked.
    /// </summary>
    internal static unsafe void IteratorBaseAssign(std._Iterator_base* self, std._Iterator_base* other)
    {
        if (*(std._Container_base_secure**) self != *(std._Container_base_secure**) other)
        {
            // Unlinking before adopting keeps self on at most one chain, since AdoptContainer
            // pushes without checking whether self is already listed.
            IteratorBaseDestruct(self);
            AdoptContainer(self, *(std._Container_base_secure**) other);
        }
    }

    /// <summary>
    /// The iterator leaves the list of its container's iterators.
    /// </summary>
    internal static unsafe void IteratorBaseDestruct(std._Iterator_base* self)
    {
        // With no container there is no chain to leave, and the whole body is skipped.
        std._Container_base_secure* container = *(std._Container_base_secure**) self;
        if (container != null)
        {
            // link is the slot holding the current iterator: first the container's head word, then
            // each iterator's next field. Removal is then one store wherever self sits.
            std._Iterator_base** link = (std._Iterator_base**) container;
            // The walk stops at the end of the chain or at self, whichever comes first.
            while (*link != null && *link != self)
            {
                link = (std._Iterator_base**) ((byte*) *link + 4);
            }
            // For the chain A→self→B, link ends at A's next field, which then receives B. If self
            // is not on the chain, the chain is left alone, but the container field is still
            // cleared below.
            if (*link == self)
            {
                *link = *(std._Iterator_base**) ((byte*) self + 4);
            }
            *(std._Container_base_secure**) self = null;
        }
    }

    /// <summary>
    /// Pushes self at the front: self's next takes the old head, then the head becomes self. A null
    /// container only sets the container field, and self's next is left untouched.
    /// </summary>
    internal static unsafe void AdoptContainer(std._Iterator_base* self, std._Container_base_secure* container)
    {
        if (container != null)
        {
            *(std._Iterator_base**) ((byte*) self + 4) = *(std._Iterator_base**) container;
            *(std._Iterator_base**) container = self;
        }
        *(std._Container_base_secure**) self = container;
    }

    /// <summary>
    /// Orphans the container's iterators that point at node, or with no node every one that does
    /// not point at the head (end).
    /// </summary>
    internal static unsafe void OrphanIterators(std._Container_base_secure* container, void* head, void* node)
    {
        // link always addresses the slot holding the iterator being examined, so an orphaned
        // iterator is unlinked in place without a separate previous pointer.
        std._Iterator_base** link = (std._Iterator_base**) container;
        while (*link != null)
        {
            // Every iterator on these chains keeps its node at offset 8, so the position is read
            // there for tree and list iterators alike.
            void* at = *(void**) ((byte*) *link + 8);
            // Take head H and node N: an iterator at H, or at any node other than N, is kept and
            // the walk moves on. One at N loses its container and is unlinked. With node null only
            // iterators at H survive.
            if (at == head || (node != null && at != node))
            {
                link = (std._Iterator_base**) ((byte*) *link + 4);
            }
            else
            {
                *(std._Container_base_secure**) *link = null;
                *link = *(std._Iterator_base**) ((byte*) *link + 4);
            }
        }
    }

    /// <summary>
    /// Copy-constructs the string: the characters sit in the 16-byte buffer at 4 up to a length of
    /// 15, and in a block of their own, pointed at from 4, beyond. Size at 20, capacity at 24.
    /// </summary>
    internal static unsafe std.basic_string* StringCopy(std.basic_string* self, std.basic_string* other)
    {
        // self is raw memory, so it first gets an empty iterator chain of its own. It does not
        // join other's chain.
        ContainerBaseConstruct((std._Container_base_secure*) self);
        uint size = *(uint*) ((byte*) other + 20);
        // Where other's characters live is decided by its capacity, not its size: a capacity of 15
        // means the inline buffer at 4.
        byte* source = *(uint*) ((byte*) other + 24) > 15u ? *(byte**) ((byte*) other + 4) : (byte*) other + 4;
        byte* characters = (byte*) self + 4;
        // A size of 20 allocates 21 bytes and records capacity 20. A size of 5 stays inline with
        // capacity 15. A size of 15 still fits, as 15 characters plus the terminator fill the 16
        // bytes.
        if (size > 15u)
        {
            characters = (byte*) malloc(size + 1u);
            *(byte**) ((byte*) self + 4) = characters;
        }
        // With size 0 nothing is copied, and only the terminating zero is written.
        memcpy(characters, source, size);
        characters[size] = 0;
        *(uint*) ((byte*) self + 20) = size;
        *(uint*) ((byte*) self + 24) = size > 15u ? size : 15u;
        return self;
    }

    internal static unsafe void StringDestruct(std.basic_string* self)
    {
        // The heap block is freed only when the capacity shows one is in use. The fields are then
        // reset to the empty inline state, so a second call frees nothing.
        if (*(uint*) ((byte*) self + 24) > 15u)
        {
            free(*(void**) ((byte*) self + 4));
        }
        *(uint*) ((byte*) self + 24) = 15u;
        *(uint*) ((byte*) self + 20) = 0u;
        *((byte*) self + 4) = 0;
        // Runs last, detaching any iterators still chained to the string.
        ContainerBaseDestruct((std._Container_base_secure*) self);
    }

    /// <summary>
    /// The base copy joins other's container chain through IteratorBaseAssign, and then the node at
    /// 8 is copied.
    /// </summary>
    internal static unsafe std.ShortMapTree.const_iterator* InitConstIterator(std.ShortMapTree.const_iterator* self, std.ShortMapTree.const_iterator* other)
    {
        InitTreeIterator((std.ShortMapBidIterator*) self, (std.ShortMapBidIterator*) other);
        *(std.ShortMapTreeNod._Node**) ((byte*) self + 8) = *(std.ShortMapTreeNod._Node**) ((byte*) other + 8);
        return self;
    }

    /// <summary>
    /// The iterator is built empty, pushed onto _Plist's chain, then pointed at _Pnode. A null
    /// _Plist leaves it on no chain.
    /// </summary>
    internal static unsafe std.ShortMapTree.const_iterator* InitConstIterator(std.ShortMapTree.const_iterator* self, std.ShortMapTreeNod._Node* _Pnode, std.ShortMapTree* _Plist)
    {
        InitTreeIterator((std.ShortMapBidIterator*) self);
        AdoptContainer((std._Iterator_base*) self, (std._Container_base_secure*) _Plist);
        *(std.ShortMapTreeNod._Node**) ((byte*) self + 8) = _Pnode;
        return self;
    }

    /// <summary>
    /// Reads the value through the node at offset 8 with no check that the node is a real element
    /// rather than the head.
    /// </summary>
    internal static unsafe std.ShortMapPair* ConstIteratorValue(std.ShortMapTree.const_iterator* self)
    {
        return ValueOf(IteratorNode(self));
    }

    /// <summary>
    /// Only node addresses are compared, and the container fields are not consulted.
    /// </summary>
    internal static unsafe bool ConstIteratorEqual(std.ShortMapTree.const_iterator* self, std.ShortMapTree.const_iterator* _Right)
    {
        return IteratorNode(self) == IteratorNode(_Right);
    }

    /// <summary>
    /// Steps to the in-order successor; from the largest node it reaches the head (end), where it
    /// stays.
    /// </summary>
    internal static unsafe void ConstIteratorNext(std.ShortMapTree.const_iterator* self)
    {
        std.ShortMapTreeNod._Node* node = IteratorNode(self);
        // At the head, whose nil flag is nonzero, nothing moves, so incrementing end stays at end.
        if (*IsNil(node) != 0)
        {
        }
        else if (*IsNil(*RightOf(node)) == 0)
        {
            // When a right subtree exists, the successor is its leftmost node: in a tree with root
            // 2 and children 1 and 3, stepping from 2 reaches 3.
            node = MinNode(*RightOf(node));
        }
        else
        {
            std.ShortMapTreeNod._Node* parent;
            // Otherwise the walk climbs while it arrives from a right child. From 3 it climbs to
            // 2, then 2's parent has the nil flag set, which ends the loop with node at the head.
            while (*IsNil(parent = *ParentOf(node)) == 0 && node == *RightOf(parent))
            {
                node = parent;
            }
            node = parent;
        }
        *(std.ShortMapTreeNod._Node**) ((byte*) self + 8) = node;
    }

    /// <summary>
    /// Steps to the in-order predecessor; from the head (end) it reaches the largest node.
    /// </summary>
    internal static unsafe void ConstIteratorPrev(std.ShortMapTree.const_iterator* self)
    {
        std.ShortMapTreeNod._Node* node = IteratorNode(self);
        if (*IsNil(node) != 0)
        {
            // The head's right link holds the rightmost node, so decrementing end yields the
            // largest element.
            node = *RightOf(node);
        }
        else if (*IsNil(*LeftOf(node)) == 0)
        {
            // When a left subtree exists, the predecessor is its rightmost node.
            node = MaxNode(*LeftOf(node));
        }
        else
        {
            std.ShortMapTreeNod._Node* parent;
            // This is the mirror of the successor climb, so stepping back from the smallest node
            // ends at the first nil-flagged parent.
            while (*IsNil(parent = *ParentOf(node)) == 0 && node == *LeftOf(parent))
            {
                node = parent;
            }
            node = parent;
        }
        *(std.ShortMapTreeNod._Node**) ((byte*) self + 8) = node;
    }

    /// <summary>
    /// Buys the head node with null links, black and not yet flagged as nil.
    /// </summary>
    internal static unsafe std.ShortMapTreeNod._Node* BuyHeadNode(std.ShortMapTree* self)
    {
        // One node comes from the node allocator at offset 8. Its three link slots are then
        // written through the pointer allocator at offset 12, all as null.
        std.ShortMapTreeNod._Node* node = AllocateNodes((std.ShortMapNodeAllocator*) ((byte*) self + 8), 1u);
        std.ShortMapTreeNod._Node* none = null;
        ConstructNodePtr((std.ShortMapNodePtrAllocator*) ((byte*) self + 12), LeftOf(node), &none);
        ConstructNodePtr((std.ShortMapNodePtrAllocator*) ((byte*) self + 12), ParentOf(node), &none);
        ConstructNodePtr((std.ShortMapNodePtrAllocator*) ((byte*) self + 12), RightOf(node), &none);
        *ColorOf(node) = 1;
        *IsNil(node) = 0;
        return node;
    }

    /// <summary>
    /// The head at container offset 20 is passed so that iterators at end survive. _Pnode 0 orphans
    /// all others, and a nonzero _Pnode orphans only those on that node. self is not used.
    /// </summary>
    internal static unsafe void OrphanPtr(std.ShortMapTree* self, std.ShortMapTree* container, nint _Pnode)
    {
        OrphanIterators((std._Container_base_secure*) container, *(void**) ((byte*) container + 20), (void*) _Pnode);
    }

    /// <summary>
    /// Returns uninitialised memory for _Count nodes, and hint is not used.
    /// </summary>
    internal static unsafe std.ShortMapTreeNod._Node* AllocateShortMapNodes(uint _Count, nint hint)
    {
        return (std.ShortMapTreeNod._Node*) malloc(_Count * (uint) sizeof(std.ShortMapTreeNod._Node));
    }

    /// <summary>
    /// The tree's destructor: the nodes go, then the head, then the bases.
    /// </summary>
    internal static unsafe void ContainerDestruct(std.ShortMapTree* self)
    {
        // Nodes are freed first, while the head they link to still exists.
        TidyTree(self);
        std.ShortMapTreeNod._Node* head = *(std.ShortMapTreeNod._Node**) ((byte*) self + 20);
        // The head's three link slots are destroyed through the pointer allocator before the
        // head's memory is released.
        DestroyNodePtr((std.ShortMapNodePtrAllocator*) ((byte*) self + 12), LeftOf(head));
        DestroyNodePtr((std.ShortMapNodePtrAllocator*) ((byte*) self + 12), ParentOf(head));
        DestroyNodePtr((std.ShortMapNodePtrAllocator*) ((byte*) self + 12), RightOf(head));
        DeallocateNode((std.ShortMapNodeAllocator*) ((byte*) self + 8), head, 1u);
        *(std.ShortMapTreeNod._Node**) ((byte*) self + 20) = null;
        // The base destructor chain runs last, once no node is left.
        ContainerDestruct((std.ShortMapTreeVal*) self);
    }

    internal static unsafe sbyte* IsNil(std.NamedMapsTreeNod._Node* _Pnode)
    {
        // NamedMapsTree nodes keep the nil flag at byte 73, with the left link at 0 and the right
        // at 8.
        return (sbyte*) ((byte*) _Pnode + 73);
    }

    internal static unsafe std.NamedMapsTreeNod._Node** LeftOf(std.NamedMapsTreeNod._Node* _Pnode)
    {
        return (std.NamedMapsTreeNod._Node**) _Pnode;
    }

    internal static unsafe std.NamedMapsTreeNod._Node** RightOf(std.NamedMapsTreeNod._Node* _Pnode)
    {
        return (std.NamedMapsTreeNod._Node**) ((byte*) _Pnode + 8);
    }

    internal static unsafe sbyte* IsNil(std.EightByteTreeNod._Node* _Pnode)
    {
        // EightByteTree nodes keep their links at 0, 4 and 8 like ActorMapTree nodes. Only the nil
        // flag's offset differs: 21 here against 137 there.
        return (sbyte*) ((byte*) _Pnode + 21);
    }

    internal static unsafe std.EightByteTreeNod._Node** LeftOf(std.EightByteTreeNod._Node* _Pnode)
    {
        return (std.EightByteTreeNod._Node**) _Pnode;
    }

    internal static unsafe std.EightByteTreeNod._Node** ParentOf(std.EightByteTreeNod._Node* _Pnode)
    {
        return (std.EightByteTreeNod._Node**) ((byte*) _Pnode + 4);
    }

    internal static unsafe std.EightByteTreeNod._Node** RightOf(std.EightByteTreeNod._Node* _Pnode)
    {
        return (std.EightByteTreeNod._Node**) ((byte*) _Pnode + 8);
    }

    /// <summary>
    /// Gives an empty iterator: no container, no chain and a null node. Two such iterators compare
    /// equal.
    /// </summary>
    internal static unsafe std.NamedMapsTree.const_iterator* InitConstIterator(std.NamedMapsTree.const_iterator* self)
    {
        IteratorBaseConstruct((std._Iterator_base*) self);
        *(std.NamedMapsTreeNod._Node**) ((byte*) self + 8) = null;
        return self;
    }

    internal static unsafe std.EightByteTree.const_iterator* InitConstIterator(std.EightByteTree.const_iterator* self)
    {
        IteratorBaseConstruct((std._Iterator_base*) self);
        *(std.EightByteTreeNod._Node**) ((byte*) self + 8) = null;
        return self;
    }

    internal static unsafe bool ConstIteratorEqual(std.NamedMapsTree.const_iterator* self, std.NamedMapsTree.const_iterator* _Right)
    {
        // Equality looks only at the node field at offset 8.
        return *(std.NamedMapsTreeNod._Node**) ((byte*) self + 8) == *(std.NamedMapsTreeNod._Node**) ((byte*) _Right + 8);
    }

    internal static unsafe bool ConstIteratorEqual(std.EightByteTree.const_iterator* self, std.EightByteTree.const_iterator* _Right)
    {
        return *(std.EightByteTreeNod._Node**) ((byte*) self + 8) == *(std.EightByteTreeNod._Node**) ((byte*) _Right + 8);
    }

    /// <summary>
    /// hint is not used, and the memory is left uninitialised.
    /// </summary>
    internal static unsafe std.NamedMapsTreeNod._Node* AllocateNamedMapsNodes(uint _Count, std.NamedMapsTreeNod._Node* hint)
    {
        return (std.NamedMapsTreeNod._Node*) malloc(_Count * (uint) sizeof(std.NamedMapsTreeNod._Node));
    }

    internal static unsafe std.EightByteTreeNod._Node* AllocateEightByteNodes(uint _Count, std.EightByteTreeNod._Node* hint)
    {
        return (std.EightByteTreeNod._Node*) malloc(_Count * (uint) sizeof(std.EightByteTreeNod._Node));
    }

    /// <summary>
    /// count is not used, and the block at _Ptr is released whole.
    /// </summary>
    internal static unsafe void DeallocateNode(std.NamedMapsNodeAllocator* self, std.NamedMapsTreeNod._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe void DeallocateNode(std.EightByteNodeAllocator* self, std.EightByteTreeNod._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// The NamedMapsTree's value: a std.basic_string key at 0 and a map&lt;short, T*&gt; at 32.
    /// </summary>
    internal static unsafe void DestroyPair(std.NamedMapsPair* self)
    {
        // Members go in reverse of their layout order: the map at 32 first, then the key string at
        // 0.
        ContainerDestruct((std.ShortMap*) ((byte*) self + 32));
        StringDestruct((std.basic_string*) self);
    }

    /// <summary>
    /// This is the list counterpart of the empty tree iterator, with a null node at offset 8.
    /// </summary>
    internal static unsafe std.ParticleList.const_iterator* InitListConstIterator(std.ParticleList.const_iterator* self)
    {
        InitListBidIterator((std.ParticleListBidIterator*) self);
        *(std.ParticleListNod._Node**) ((byte*) self + 8) = null;
        return self;
    }

    internal static unsafe std.ParticleList.const_iterator* InitListConstIterator(std.ParticleList.const_iterator* self, std.ParticleList.const_iterator* other)
    {
        InitListBidIterator((std.ParticleListBidIterator*) self, (std.ParticleListBidIterator*) other);
        *(std.ParticleListNod._Node**) ((byte*) self + 8) = *(std.ParticleListNod._Node**) ((byte*) other + 8);
        return self;
    }

    internal static unsafe std.ParticleList.const_iterator* InitListConstIterator(std.ParticleList.const_iterator* self, std.ParticleListNod._Node* _Pnode, std.ParticleList* _Plist)
    {
        InitListBidIterator((std.ParticleListBidIterator*) self);
        // Registers the iterator on _Plist's chain before the node is stored, in the same order as
        // the tree iterators.
        AdoptContainer((std._Iterator_base*) self, (std._Container_base_secure*) _Plist);
        *(std.ParticleListNod._Node**) ((byte*) self + 8) = _Pnode;
        return self;
    }

    /// <summary>
    /// Reads the particle through the node at offset 8 without checking for the head.
    /// </summary>
    internal static unsafe CParticle* ListConstIteratorValue(std.ParticleList.const_iterator* self)
    {
        return ListValueOf(ListIteratorNode(self));
    }

    /// <summary>
    /// Follows the node's next link without checking for the head.
    /// </summary>
    internal static unsafe void ListConstIteratorNext(std.ParticleList.const_iterator* self)
    {
        *(std.ParticleListNod._Node**) ((byte*) self + 8) = *ListNextOf(ListIteratorNode(self));
    }

    internal static unsafe void ListConstIteratorPrev(std.ParticleList.const_iterator* self)
    {
        *(std.ParticleListNod._Node**) ((byte*) self + 8) = *ListPrevOf(ListIteratorNode(self));
    }

    /// <summary>
    /// Throws when self has no container or the two containers differ. Two orphaned iterators fail
    /// even though both containers are null.
    /// </summary>
    internal static unsafe void CheckSameList(std.ParticleList.const_iterator* self, std.ParticleList.const_iterator* _Right)
    {
        if (*(std._Container_base_secure**) self == null || *(std._Container_base_secure**) self != *(std._Container_base_secure**) _Right)
        {
            throw new InvalidOperationException("The list iterators do not belong to the same list.");
        }
    }

    /// <summary>
    /// Copy-constructs a particle in place; its string at 72 gets characters of its own.
    /// </summary>
    internal static unsafe void InitParticle(CParticle* self, CParticle* other)
    {
        // The bytes before the string are copied bitwise. The string at 72, which spans up to 104,
        // is copied by StringCopy so that it owns its own characters and starts an empty iterator
        // chain. A bitwise copy would share other's heap block.
        memcpy(self, other, 72u);
        StringCopy((std.basic_string*) ((byte*) self + 72), (std.basic_string*) ((byte*) other + 72));
        memcpy((byte*) self + 104, (byte*) other + 104, 12u);
    }

    /// <summary>
    /// hint is not used, and the memory is left uninitialised.
    /// </summary>
    internal static unsafe std.ParticleListNod._Node* AllocateParticleNodes(uint _Count, nint hint)
    {
        return (std.ParticleListNod._Node*) malloc(_Count * (uint) sizeof(std.ParticleListNod._Node));
    }

    internal static unsafe bool CheckedIteratorBaseEqual(std.ParticleListCheckedIteratorBase* _Left, std.ParticleListCheckedIteratorBase* _Right)
    {
        return ListConstIteratorEqual((std.ParticleList.const_iterator*) _Left, (std.ParticleList.const_iterator*) _Right);
    }

    /// <summary>
    /// The list's head node sits at container offset 16, the same field ClearParticleList uses.
    /// </summary>
    internal static unsafe void OrphanPtr(std.ParticleList* self, std.ParticleList* container, nint _Pnode)
    {
        OrphanIterators((std._Container_base_secure*) container, *(void**) ((byte*) container + 16), (void*) _Pnode);
    }

    internal static unsafe std.ActorMapTree.const_iterator* InitConstIterator(std.ActorMapTree.const_iterator* self)
    {
        InitTreeIterator((std.ActorMapBidIterator*) self);
        *(std.ActorMapTreeNod._Node**) ((byte*) self + 8) = null;
        return self;
    }

    internal static unsafe std.ActorMapTree.const_iterator* InitConstIterator(std.ActorMapTree.const_iterator* self, std.ActorMapTree.const_iterator* other)
    {
        InitTreeIterator((std.ActorMapBidIterator*) self, (std.ActorMapBidIterator*) other);
        *(std.ActorMapTreeNod._Node**) ((byte*) self + 8) = *(std.ActorMapTreeNod._Node**) ((byte*) other + 8);
        return self;
    }

    internal static unsafe std.ActorMapTree.const_iterator* InitConstIterator(std.ActorMapTree.const_iterator* self, std.ActorMapTreeNod._Node* _Pnode, std.ActorMapTree* _Plist)
    {
        InitTreeIterator((std.ActorMapBidIterator*) self);
        // The iterator is pushed onto _Plist's chain, where TidyTree's OrphanPtr can later detach
        // it.
        AdoptContainer((std._Iterator_base*) self, (std._Container_base_secure*) _Plist);
        *(std.ActorMapTreeNod._Node**) ((byte*) self + 8) = _Pnode;
        return self;
    }

    internal static unsafe std.ActorMapPair* ConstIteratorValue(std.ActorMapTree.const_iterator* self)
    {
        return ValueOf(IteratorNode(self));
    }

    internal static unsafe bool ConstIteratorEqual(std.ActorMapTree.const_iterator* self, std.ActorMapTree.const_iterator* _Right)
    {
        return IteratorNode(self) == IteratorNode(_Right);
    }

    /// <summary>
    /// Steps to the in-order successor, as the ShortMapTree overload does.
    /// </summary>
    internal static unsafe void ConstIteratorNext(std.ActorMapTree.const_iterator* self)
    {
        std.ActorMapTreeNod._Node* node = IteratorNode(self);
        // Incrementing at the head stays at the head, just as for ShortMapTree.
        if (*IsNil(node) != 0)
        {
        }
        else if (*IsNil(*RightOf(node)) == 0)
        {
            node = *RightOf(node);
            // Descends left links until a nil-flagged child is reached, giving the leftmost node
            // of the right subtree.
            while (*IsNil(*LeftOf(node)) == 0)
            {
                node = *LeftOf(node);
            }
        }
        else
        {
            std.ActorMapTreeNod._Node* parent;
            // Climbs while arriving from a right child, and the first nil-flagged parent ends the
            // walk at end.
            while (*IsNil(parent = *ParentOf(node)) == 0 && node == *RightOf(parent))
            {
                node = parent;
            }
            node = parent;
        }
        *(std.ActorMapTreeNod._Node**) ((byte*) self + 8) = node;
    }

    internal static unsafe std.ActorMapTreeNod._Node** RootOf(std.ActorMapTree* self)
    {
        // The root is stored as the head's parent link, and the head sits at tree offset 20.
        return ParentOf(*(std.ActorMapTreeNod._Node**) ((byte*) self + 20));
    }

    internal static unsafe std.ActorMapTreeNod._Node** RightmostOf(std.ActorMapTree* self)
    {
        // The rightmost node is stored as the head's right link, which ConstIteratorPrev relies on
        // for stepping back from end.
        return RightOf(*(std.ActorMapTreeNod._Node**) ((byte*) self + 20));
    }

    internal static unsafe std.basic_string* KeyOfValue(std.ActorMapPair* self)
    {
        // The key string sits at offset 0 of the pair, so the pair address is the key address.
        return (std.basic_string*) self;
    }

    /// <summary>
    /// Frees _Rootnode and every real node below it as EraseSubtree does, releasing the key and the
    /// PhysXActor's string of each value.
    /// </summary>
    internal static unsafe void EraseSubtree(std.ActorMapTree* self, std.ActorMapTreeNod._Node* _Rootnode)
    {
        std.ActorMapTreeNod._Node* node = _Rootnode;
        while (*IsNil(node) == 0)
        {
            // Right subtrees are freed by recursion and left children by this loop, so each call
            // walks one left spine. With root 2 and children 1 and 3, the call frees 3 through
            // recursion, then 2, then 1.
            EraseSubtree(self, *RightOf(node));
            // The left child is saved before _Rootnode is freed below.
            node = *LeftOf(node);
            // The actor string at value offset 32 is released before the key at offset 0.
            StringDestruct((std.basic_string*) ((byte*) ValueOf(_Rootnode) + 32));
            StringDestruct(KeyOfValue(ValueOf(_Rootnode)));
            // The node itself goes only after both of its strings have been released.
            delete(_Rootnode);
            _Rootnode = node;
        }
    }

    internal static unsafe void OrphanPtr(std.ActorMapTree* self, std.ActorMapTree* container, nint _Pnode)
    {
        // The same orphaning rule applies, with the head read at tree offset 20.
        OrphanIterators((std._Container_base_secure*) container, *(void**) ((byte*) container + 20), (void*) _Pnode);
    }

    /// <summary>
    /// The map's destructor: the nodes go, then the head, then the bases.
    /// </summary>
    internal static unsafe void ContainerDestruct(std.ActorMapTree* self)
    {
        TidyTree(self);
        // The nodes are already gone after TidyTree, so only the head remains, and it is released
        // directly.
        delete(*(void**) ((byte*) self + 20));
        *(std.ActorMapTreeNod._Node**) ((byte*) self + 20) = null;
        // Ends in ContainerBaseDestruct through the Val, Ptr, Nod and Traits steps, detaching
        // every iterator still on the chain.
        ContainerDestruct((std.ActorMapTreeVal*) self);
    }

    /// <summary>
    /// Appends *x, growing the storage to twice the size plus one when it is full.
    /// </summary>
    internal static unsafe void NxArrayInsertBack(NxArray* self, NxShapeDesc** x)
    {
        // The value is read before any reserve. If x points into this array, NxArrayReserve frees
        // the old block, and reading x afterwards would read freed memory.
        NxShapeDesc* value = *x;
        if (NxArraySize(self) == NxArrayCapacity(self))
        {
            // Size 0 with capacity 0 reserves 1, and size 3 with capacity 3 reserves 7.
            // NxArrayReserve copies the pointers into the new block before the end pointer moves.
            NxArrayReserve(self, NxArraySize(self) * 2u + 1u);
        }
        **(NxShapeDesc***) ((byte*) self + 4) = value;
        *(int*) ((byte*) self + 4) += 4;
    }

    internal static unsafe NxShapeDesc** NxArrayAllocate(NxArray* self, uint n)
    {
        // Allocates n 4-byte slots through the allocator at offset 12. Only the byte count reaches
        // it.
        return (NxShapeDesc**) NxAllocatorDefaultMalloc((NxAllocatorDefault*) ((byte*) self + 12), n * 4u, null, 0, null, default);
    }
}
