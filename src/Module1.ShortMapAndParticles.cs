internal partial class Module1
{
    /// <summary>
    /// Tear-down of the tree traits only forwards to the map container base; this level releases
    /// nothing of its own.
    /// </summary>
    internal static unsafe void ContainerDestruct(std.ShortMapTraits* self)
    {
        ContainerBaseDestruct((std.ShortMapContainerBase*) self);
    }

    /// <summary>
    /// The key is reached in two steps: ValueOf moves to the pair stored at byte 12 of the node,
    /// and KeyOfValue reads that pair's first field as the short key. The result points into the
    /// node itself, not at a copy.
    /// </summary>
    internal static unsafe short* TreeKey(std.ShortMapTreeNod._Node* _Pnode)
    {
        short* result = KeyOfValue(ValueOf(_Pnode));
        return result;
    }

    /// <summary>
    /// Casts the map container base to the secure container base and destroys it there; no
    /// map-specific state is released at this level.
    /// </summary>
    internal static unsafe void ContainerBaseDestruct(std.ShortMapContainerBase* self)
    {
        ContainerBaseDestruct((std._Container_base_secure*) self);
    }

    /// <summary>
    /// The allocator holds no state, so construction only returns the same pointer for chaining.
    /// </summary>
    internal static unsafe std.ShortMapAllocator* InitAllocator(std.ShortMapAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Strict less-than on the pointed-to shorts. For keys 3 and 3, both KeyLess(3,3) and the
    /// swapped call give false, which is how two keys count as equivalent. Both pointers are
    /// dereferenced without a null check.
    /// </summary>
    internal static unsafe bool KeyLess(std.ShortLess* self, short* _Left, short* _Right)
    {
        int less;
        if (*_Left < *_Right)
        {
            less = 1;
        }
        else
        {
            less = 0;
        }
        bool result = less != 0;
        return result;
    }

    /// <summary>
    /// The mutable iterator reuses the const iterator's dereference through a cast, relying on
    /// iterator starting with the const_iterator layout.
    /// </summary>
    internal static unsafe std.ShortMapPair* IteratorValue(std.ShortMapTree.iterator* self)
    {
        std.ShortMapPair* result = ConstIteratorValue((std.ShortMapTree.const_iterator*) self);
        return result;
    }

    /// <summary>
    /// An iterator's position is the node pointer stored at byte 8 of the iterator object.
    /// </summary>
    internal static unsafe std.ShortMapTreeNod._Node* IteratorNode(std.ShortMapTree.const_iterator* self)
    {
        std.ShortMapTreeNod._Node* result = *(std.ShortMapTreeNod._Node**) ((byte*) self + 8);
        return result;
    }

    /// <summary>
    /// Pair layout is a short key at byte 0 and a short pointer at byte 4. Only the pointer in
    /// _Val2 is copied, not the short it points to.
    /// </summary>
    internal static unsafe std.ShortMapPair* InitPair(std.ShortMapPair* self, short* _Val1, short** _Val2)
    {
        *(short*) self = *_Val1;
        *(short**) ((byte*) self + 4) = *_Val2;
        return self;
    }

    /// <summary>
    /// The insert result starts with an iterator, so destroying the result means destroying that
    /// iterator part.
    /// </summary>
    internal static unsafe void DestroyInsertResult(std.ShortMapInsertResult* self)
    {
        IteratorDestruct((std.ShortMapTree.iterator*) self);
    }

    /// <summary>
    /// Copy construction delegates to the const_iterator copy on the same memory.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ShortMapTree.iterator* InitIterator(std.ShortMapTree.iterator* self, std.ShortMapTree.iterator* other)
    {
        InitConstIterator((std.ShortMapTree.const_iterator*) self, (std.ShortMapTree.const_iterator*) other);
        return self;
    }

    /// <summary>
    /// Returns the address of the nil flag at byte 21, not its value. Callers can test it (0 means
    /// a real node) or set it, as InitTree does for the head.
    /// </summary>
    internal static unsafe sbyte* IsNil(std.ShortMapTreeNod._Node* _Pnode)
    {
        sbyte* result = (sbyte*) ((byte*) _Pnode + 21);
        return result;
    }

    /// <summary>
    /// Node layout used by these accessors: left child at byte 0, parent at 4, right child at 8,
    /// key/value pair at 12, color byte at 20, nil flag at 21. Returning the slot's address lets
    /// callers rewrite a link in place.
    /// </summary>
    internal static unsafe std.ShortMapTreeNod._Node** LeftOf(std.ShortMapTreeNod._Node* _Pnode)
    {
        std.ShortMapTreeNod._Node** result = (std.ShortMapTreeNod._Node**) _Pnode;
        return result;
    }

    /// <summary>
    /// On the head node this parent slot holds the root (see RootOf), so writes through it can
    /// change the root.
    /// </summary>
    internal static unsafe std.ShortMapTreeNod._Node** ParentOf(std.ShortMapTreeNod._Node* _Pnode)
    {
        std.ShortMapTreeNod._Node** result = (std.ShortMapTreeNod._Node**) ((byte*) _Pnode + 4);
        return result;
    }

    /// <summary>
    /// On the head node this right slot holds the rightmost node (see RightmostOf).
    /// </summary>
    internal static unsafe std.ShortMapTreeNod._Node** RightOf(std.ShortMapTreeNod._Node* _Pnode)
    {
        std.ShortMapTreeNod._Node** result = (std.ShortMapTreeNod._Node**) ((byte*) _Pnode + 8);
        return result;
    }

    /// <summary>
    /// The pair begins at byte 12 inside the node, so the key sits at node byte 12 and the mapped
    /// pointer at node byte 16.
    /// </summary>
    internal static unsafe std.ShortMapPair* ValueOf(std.ShortMapTreeNod._Node* _Pnode)
    {
        std.ShortMapPair* result = (std.ShortMapPair*) ((byte*) _Pnode + 12);
        return result;
    }

    /// <summary>
    /// The element count is kept as an int at byte 24 of the tree and returned as uint. InitTree
    /// and TidyTree reset it to 0.
    /// </summary>
    internal static unsafe uint TreeSize(std.ShortMapTree* self)
    {
        uint result = (uint) (*(int*) ((byte*) self + 24));
        return result;
    }

    /// <summary>
    /// Builds the empty-tree state. The head node at byte 20 is marked nil, and root, leftmost and
    /// rightmost (its parent, left and right slots) all point back at the head. The nil flag must
    /// be set first, because loops such as MinNode, MaxNode and EraseSubtree stop on a nil-flagged
    /// node.
    /// </summary>
    internal static unsafe void InitTree(std.ShortMapTree* self)
    {
        *(std.ShortMapTreeNod._Node**) ((byte*) self + 20) = BuyHeadNode(self);
        *IsNil(*(std.ShortMapTreeNod._Node**) ((byte*) self + 20)) = 1;
        *RootOf(self) = *(std.ShortMapTreeNod._Node**) ((byte*) self + 20);
        *LeftmostOf(self) = *(std.ShortMapTreeNod._Node**) ((byte*) self + 20);
        *RightmostOf(self) = *(std.ShortMapTreeNod._Node**) ((byte*) self + 20);
        *(int*) ((byte*) self + 24) = 0;
    }

    /// <summary>
    /// The rightmost (largest key) node is cached in the head node's right slot, so no walk is
    /// needed to find it.
    /// </summary>
    internal static unsafe std.ShortMapTreeNod._Node** RightmostOf(std.ShortMapTree* self)
    {
        std.ShortMapTreeNod._Node** result = RightOf(*(std.ShortMapTreeNod._Node**) ((byte*) self + 20));
        return result;
    }

    /// <summary>
    /// The key is the first field of the pair, so the cast needs no offset.
    /// </summary>
    internal static unsafe short* KeyOfValue(std.ShortMapPair* _Val)
    {
        short* result = (short*) _Val;
        return result;
    }

    /// <summary>
    /// The allocator copy carries nothing over; it only returns self.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ShortMapAllocator* InitAllocator(std.ShortMapAllocator* self, std.ShortMapAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// count is not used; the pointer is released with a single delete whatever count says.
    /// </summary>
    internal static unsafe void DeallocateNode(std.ShortMapNodeAllocator* self, std.ShortMapTreeNod._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Forwards to DestroyNodePtrInPlace, whose body is empty, so nothing is released here.
    /// </summary>
    internal static unsafe void DestroyNodePtr(std.ShortMapNodePtrAllocator* self, std.ShortMapTreeNod._Node** _Ptr)
    {
        DestroyNodePtrInPlace(_Ptr);
    }

    /// <summary>
    /// Places a new iterator on _Pnode of tree _Plist by delegating to the const iterator
    /// constructor on the same memory.
    /// </summary>
    internal static unsafe std.ShortMapTree.iterator* InitIterator(std.ShortMapTree.iterator* self, std.ShortMapTreeNod._Node* _Pnode, std.ShortMapTree* _Plist)
    {
        InitConstIterator((std.ShortMapTree.const_iterator*) self, _Pnode, _Plist);
        return self;
    }

    /// <summary>
    /// Prefix-style decrement: steps self back one node in place and returns it, so calls can be
    /// chained.
    /// </summary>
    internal static unsafe std.ShortMapTree.const_iterator* DecrementConstIterator(std.ShortMapTree.const_iterator* self)
    {
        ConstIteratorPrev(self);
        std.ShortMapTree.const_iterator* result = self;
        return result;
    }

    /// <summary>
    /// Prefix-style increment: advances self in place and returns the same pointer.
    /// </summary>
    internal static unsafe std.ShortMapTree.const_iterator* IncrementConstIterator(std.ShortMapTree.const_iterator* self)
    {
        ConstIteratorNext(self);
        std.ShortMapTree.const_iterator* result = self;
        return result;
    }

    /// <summary>
    /// Initialising the bidirectional iterator only builds the generic iterator base; no node
    /// position is set here.
    /// </summary>
    internal static unsafe std.ShortMapBidIterator* InitTreeIterator(std.ShortMapBidIterator* self)
    {
        InitTreeIteratorBase((std.ShortMapIteratorBase*) self);
        return self;
    }

    internal static unsafe std.ShortMapIteratorBase* InitTreeIteratorBase(std.ShortMapIteratorBase* self)
    {
        IteratorBaseConstruct((std._Iterator_base*) self);
        return self;
    }

    /// <summary>
    /// The color byte at offset 20 sits just before the nil flag. RotateLeft and RotateRight never
    /// touch it, so recoloring is left to their callers.
    /// </summary>
    internal static unsafe sbyte* ColorOf(std.ShortMapTreeNod._Node* _Pnode)
    {
        sbyte* result = (sbyte*) ((byte*) _Pnode + 20);
        return result;
    }

    /// <summary>
    /// The maximum size comes from the allocator at byte 16 of the tree, not from the node
    /// allocator at byte 8.
    /// </summary>
    internal static unsafe uint TreeMaxSize(std.ShortMapTree* self)
    {
        uint result = AllocatorMaxSize((std.ShortMapAllocator*) ((byte*) self + 16));
        return result;
    }

    /// <summary>
    /// Empties the tree but keeps its head node. OrphanPtr is called before any node is freed, then
    /// every node under the root is destroyed and released. Afterwards root, leftmost and rightmost
    /// point back at the head and the count is 0. This is the same state InitTree leaves, so the
    /// tree stays usable.
    /// </summary>
    internal static unsafe void TidyTree(std.ShortMapTree* self)
    {
        OrphanPtr(self, self, 0);
        EraseSubtree(self, *RootOf(self));
        *RootOf(self) = *(std.ShortMapTreeNod._Node**) ((byte*) self + 20);
        *(int*) ((byte*) self + 24) = 0;
        *LeftmostOf(self) = *(std.ShortMapTreeNod._Node**) ((byte*) self + 20);
        *RightmostOf(self) = *(std.ShortMapTreeNod._Node**) ((byte*) self + 20);
    }

    /// <summary>
    /// The leftmost (smallest key) node is cached in the head node's left slot.
    /// </summary>
    internal static unsafe std.ShortMapTreeNod._Node** LeftmostOf(std.ShortMapTree* self)
    {
        std.ShortMapTreeNod._Node** result = LeftOf(*(std.ShortMapTreeNod._Node**) ((byte*) self + 20));
        return result;
    }

    /// <summary>
    /// Left rotation of x = _Wherenode around its right child y, which must be a real node.
    /// Example: y's left child b becomes x's right child, y takes x's place under x's parent (or
    /// becomes the root), and x becomes y's left child. The in-order sequence of keys is unchanged;
    /// only the shape changes.
    /// </summary>
    internal static unsafe void RotateLeft(std.ShortMapTree* self, std.ShortMapTreeNod._Node* _Wherenode)
    {
        std.ShortMapTreeNod._Node* pivot = *RightOf(_Wherenode);
        *RightOf(_Wherenode) = *LeftOf(pivot);
        // Parent links are rewritten only for a real node, so no parent is written into a nil
        // node. On the head, for example, that slot holds the root.
        if (*IsNil(*LeftOf(pivot)) == 0)
        {
            *ParentOf(*LeftOf(pivot)) = _Wherenode;
        }
        *ParentOf(pivot) = *ParentOf(_Wherenode);
        // The root test decides where y is hooked in: into the tree's root slot, or into whichever
        // child slot of x's parent held x.
        if (_Wherenode != *RootOf(self))
        {
            // x is compared with its parent's left link, so an x that was a right child takes the
            // first branch.
            if (_Wherenode != *LeftOf(*ParentOf(_Wherenode)))
            {
                *RightOf(*ParentOf(_Wherenode)) = pivot;
            }
            else
            {
                *LeftOf(*ParentOf(_Wherenode)) = pivot;
            }
        }
        else
        {
            *RootOf(self) = pivot;
        }
        *LeftOf(pivot) = _Wherenode;
        *ParentOf(_Wherenode) = pivot;
    }

    /// <summary>
    /// The root is the head node's parent slot; writing through the returned pointer, as the
    /// rotations do, changes the tree's root.
    /// </summary>
    internal static unsafe std.ShortMapTreeNod._Node** RootOf(std.ShortMapTree* self)
    {
        std.ShortMapTreeNod._Node** result = ParentOf(*(std.ShortMapTreeNod._Node**) ((byte*) self + 20));
        return result;
    }

    /// <summary>
    /// Mirror of RotateLeft. The pivot is x's left child, and the pivot's right subtree moves to
    /// x's left. The pivot then takes x's place, and x becomes the pivot's right child.
    /// </summary>
    internal static unsafe void RotateRight(std.ShortMapTree* self, std.ShortMapTreeNod._Node* _Wherenode)
    {
        std.ShortMapTreeNod._Node* pivot = *LeftOf(_Wherenode);
        *LeftOf(_Wherenode) = *RightOf(pivot);
        // Same nil guard as in RotateLeft, applied to the subtree that moves to x's left.
        if (*IsNil(*RightOf(pivot)) == 0)
        {
            *ParentOf(*RightOf(pivot)) = _Wherenode;
        }
        *ParentOf(pivot) = *ParentOf(_Wherenode);
        if (_Wherenode != *RootOf(self))
        {
            // Mirror test: x is compared with its parent's right link.
            if (_Wherenode != *RightOf(*ParentOf(_Wherenode)))
            {
                *LeftOf(*ParentOf(_Wherenode)) = pivot;
            }
            else
            {
                *RightOf(*ParentOf(_Wherenode)) = pivot;
            }
        }
        else
        {
            *RootOf(self) = pivot;
        }
        *RightOf(pivot) = _Wherenode;
        *ParentOf(_Wherenode) = pivot;
    }

    /// <summary>
    /// Mutable prefix increment through the const iterator; returns self for chaining.
    /// </summary>
    internal static unsafe std.ShortMapTree.iterator* IncrementIterator(std.ShortMapTree.iterator* self)
    {
        IncrementConstIterator((std.ShortMapTree.const_iterator*) self);
        std.ShortMapTree.iterator* result = self;
        return result;
    }

    /// <summary>
    /// Negation of ConstIteratorEqual, so any check that function performs also runs here.
    /// </summary>
    internal static unsafe bool ConstIteratorNotEqual(std.ShortMapTree.const_iterator* self, std.ShortMapTree.const_iterator* _Right)
    {
        int notEqual;
        if (!ConstIteratorEqual(self, _Right))
        {
            notEqual = 1;
        }
        else
        {
            notEqual = 0;
        }
        bool result = notEqual != 0;
        return result;
    }

    /// <summary>
    /// Frees a whole subtree. Recursion handles each right subtree, and the loop walks down the
    /// left links, so recursion depth grows only with right-branch nesting. A nil _Rootnode frees
    /// nothing.
    /// </summary>
    internal static unsafe void EraseSubtree(std.ShortMapTree* self, std.ShortMapTreeNod._Node* _Rootnode)
    {
        std.ShortMapTreeNod._Node* node = _Rootnode;
        while (*IsNil(node) == 0)
        {
            // The right subtree is erased while the current node is still alive, because its
            // pointer is read out of that node.
            EraseSubtree(self, *RightOf(node));
            // The left child is saved before _Rootnode is freed, so the next step never reads a
            // released node.
            node = *LeftOf(node);
            // The value is destroyed before the memory is released; both steps use the node
            // allocator at byte 8 of the tree.
            DestroyNodeValue((std.ShortMapNodeAllocator*) ((byte*) self + 8), _Rootnode);
            DeallocateNode((std.ShortMapNodeAllocator*) ((byte*) self + 8), _Rootnode, 1u);
            _Rootnode = node;
        }
    }

    /// <summary>
    /// Follows right links until the right child is nil-flagged. Example: 5 with right child 8, and
    /// 8 with right child 9 whose right is nil, gives 9. A node with no right child is returned as
    /// is. _Pnode itself must be a real node.
    /// </summary>
    internal static unsafe std.ShortMapTreeNod._Node* MaxNode(std.ShortMapTreeNod._Node* _Pnode)
    {
        while (*IsNil(*RightOf(_Pnode)) == 0)
        {
            _Pnode = *RightOf(_Pnode);
        }
        std.ShortMapTreeNod._Node* result = _Pnode;
        return result;
    }

    /// <summary>
    /// Mirror of MaxNode along left links; it yields the smallest key in the subtree.
    /// </summary>
    internal static unsafe std.ShortMapTreeNod._Node* MinNode(std.ShortMapTreeNod._Node* _Pnode)
    {
        while (*IsNil(*LeftOf(_Pnode)) == 0)
        {
            _Pnode = *LeftOf(_Pnode);
        }
        std.ShortMapTreeNod._Node* result = _Pnode;
        return result;
    }

    /// <summary>
    /// The clamp to 1 applies only to a zero count. The constant here is nonzero, so the constant
    /// itself is always returned.
    /// </summary>
    internal static unsafe uint AllocatorMaxSize(std.ShortMapAllocator* self)
    {
        uint count = 536870911u;
        uint clamped;
        uint result;
        if (0u < count)
        {
            clamped = count;
        }
        else
        {
            clamped = 1u;
        }
        result = clamped;
        return result;
    }

    /// <summary>
    /// Storage comes from AllocateShortMapNodes with a zero second argument; the allocator object
    /// is not consulted.
    /// </summary>
    internal static unsafe std.ShortMapTreeNod._Node* AllocateNodes(std.ShortMapNodeAllocator* self, uint _Count)
    {
        std.ShortMapTreeNod._Node* result = AllocateShortMapNodes(_Count, 0);
        return result;
    }

    /// <summary>
    /// Forwards to DestroyNodeInPlace, whose body is empty, so no teardown of the node's value
    /// happens here.
    /// </summary>
    internal static unsafe void DestroyNodeValue(std.ShortMapNodeAllocator* self, std.ShortMapTreeNod._Node* _Ptr)
    {
        DestroyNodeInPlace(_Ptr);
    }

    internal static unsafe void ConstructNodePtr(std.ShortMapNodePtrAllocator* self, std.ShortMapTreeNod._Node** _Ptr, std.ShortMapTreeNod._Node** _Val)
    {
        ConstructNodePtrInPlace(_Ptr, _Val);
    }

    /// <summary>
    /// The allocator argument is not used; only the secure container base is constructed.
    /// </summary>
    internal static unsafe std.ShortMapContainerBase* ContainerBaseConstruct(std.ShortMapContainerBase* self, std.ShortMapAllocator* allocator)
    {
        ContainerBaseConstruct((std._Container_base_secure*) self);
        return self;
    }

    internal static unsafe void DestroyNodePtrInPlace(std.ShortMapTreeNod._Node** _Ptr)
    {
    }

    internal static unsafe std.ShortMapNodePtrAllocator* InitNodePtrAllocator(std.ShortMapNodePtrAllocator* self, std.ShortMapAllocator* allocator)
    {
        return self;
    }

    internal static unsafe std.ShortMapNodeAllocator* InitNodeAllocator(std.ShortMapNodeAllocator* self, std.ShortMapAllocator* allocator)
    {
        return self;
    }

    internal static unsafe void DestroyNodeInPlace(std.ShortMapTreeNod._Node* _Ptr)
    {
    }

    internal static unsafe void ConstructNodePtrInPlace(std.ShortMapTreeNod._Node** _Ptr, std.ShortMapTreeNod._Node** _Val)
    {
        std.ShortMapTreeNod._Node** slot;
        void* place = _Ptr;
        slot = (std.ShortMapTreeNod._Node**) (@new(4u, place));
        if (slot != null)
        {
            *slot = *_Val;
        }
    }

    /// <summary>
    /// Only the string at byte 4 needs teardown; the type at byte 0 and the state at byte 36 are
    /// plain ints.
    /// </summary>
    internal static unsafe void DestroyMissionsZiel(MissionsZiel* self)
    {
        StringDestruct((std.basic_string*) ((byte*) self + 4));
    }

    /// <summary>
    /// The type is the int at byte 0; MissionsZielSetTyp writes the same slot.
    /// </summary>
    internal static unsafe int MissionsZielGetTyp(MissionsZiel* self)
    {
        int result = *(int*) self;
        return result;
    }

    internal static unsafe void MissionsZielSetTyp(MissionsZiel* self, int value)
    {
        *(int*) self = value;
    }

    /// <summary>
    /// The state is the int at byte 36; MissionsZielSetZustand writes the same slot.
    /// </summary>
    internal static unsafe int MissionsZielGetZustand(MissionsZiel* self)
    {
        int result = *(int*) ((byte*) self + 36);
        return result;
    }

    internal static unsafe void MissionsZielSetZustand(MissionsZiel* self, int value)
    {
        *(int*) ((byte*) self + 36) = value;
    }

    /// <summary>
    /// Default model: the four floats at bytes 0 to 12 are set to 1, and the Md2Model pointer at
    /// byte 40 is null. GetMd2Model returns null until a model is stored.
    /// </summary>
    internal static unsafe Modell* InitModell(Modell* self)
    {
        *(float*) ((byte*) self + 12) = 1f;
        *(float*) ((byte*) self + 8) = 1f;
        *(float*) ((byte*) self + 4) = 1f;
        *(float*) self = 1f;
        *(Md2Model**) ((byte*) self + 40) = null;
        return self;
    }

    internal static unsafe void DestroyModell(Modell* self)
    {
    }

    /// <summary>
    /// Only the model pointer at byte 40 is written, and only for a non-null model. This overload
    /// does not set the floats at bytes 0 to 12, and a null model leaves byte 40 unchanged.
    /// </summary>
    internal static unsafe Modell* InitModell(Modell* self, Md2Model* model)
    {
        if (model != null)
        {
            *(Md2Model**) ((byte*) self + 40) = model;
        }
        return self;
    }

    /// <summary>
    /// Can be null, for example after the default InitModell.
    /// </summary>
    internal static unsafe Md2Model* GetMd2Model(Modell* self)
    {
        Md2Model* result = *(Md2Model**) ((byte*) self + 40);
        return result;
    }

    /// <summary>
    /// List iterator destruction steps down through const_iterator, bidirectional iterator and
    /// iterator base, casting the same memory each time, and ends in IteratorBaseDestruct.
    /// </summary>
    internal static unsafe void DestroyListIterator(std.ParticleList.iterator* self)
    {
        DestroyListConstIterator((std.ParticleList.const_iterator*) self);
    }

    internal static unsafe std.ParticleList.iterator* AssignListIterator(std.ParticleList.iterator* self, std.ParticleList.iterator* other)
    {
        AssignListConstIterator((std.ParticleList.const_iterator*) self, (std.ParticleList.const_iterator*) other);
        std.ParticleList.iterator* result = self;
        return result;
    }

    internal static unsafe void DestroyListConstIterator(std.ParticleList.const_iterator* self)
    {
        DestroyListBidIterator((std.ParticleListBidIterator*) self);
    }

    /// <summary>
    /// The base part is assigned first, then the node pointer at byte 8 is copied, so afterwards
    /// self refers to the same node as other.
    /// </summary>
    internal static unsafe std.ParticleList.const_iterator* AssignListConstIterator(std.ParticleList.const_iterator* self, std.ParticleList.const_iterator* other)
    {
        AssignListBidIterator((std.ParticleListBidIterator*) self, (std.ParticleListBidIterator*) other);
        *(std.ParticleListNod._Node**) ((byte*) self + 8) = *(std.ParticleListNod._Node**) ((byte*) other + 8);
        std.ParticleList.const_iterator* result = self;
        return result;
    }

    internal static unsafe void DestroyListBidIterator(std.ParticleListBidIterator* self)
    {
        DestroyListIteratorBase((std.ParticleListIteratorBase*) self);
    }

    internal static unsafe std.ParticleListBidIterator* AssignListBidIterator(std.ParticleListBidIterator* self, std.ParticleListBidIterator* other)
    {
        AssignListIteratorBase((std.ParticleListIteratorBase*) self, (std.ParticleListIteratorBase*) other);
        std.ParticleListBidIterator* result = self;
        return result;
    }

    internal static unsafe void DestroyListIteratorBase(std.ParticleListIteratorBase* self)
    {
        IteratorBaseDestruct((std._Iterator_base*) self);
    }

    /// <summary>
    /// Assignment at the lowest layer goes to IteratorBaseAssign; the layers above add only the
    /// node pointer.
    /// </summary>
    internal static unsafe std.ParticleListIteratorBase* AssignListIteratorBase(std.ParticleListIteratorBase* self, std.ParticleListIteratorBase* other)
    {
        IteratorBaseAssign((std._Iterator_base*) self, (std._Iterator_base*) other);
        std.ParticleListIteratorBase* result = self;
        return result;
    }

    /// <summary>
    /// Checked iterator destruction runs through the checked base into the plain list iterator
    /// chain.
    /// </summary>
    internal static unsafe void DestroyCheckedIterator(std.ParticleListCheckedIterator* self)
    {
        DestroyCheckedIteratorBase((std.ParticleListCheckedIteratorBase*) self);
    }

    /// <summary>
    /// Checked assignment passes down to AssignListIterator, which in the end copies the base and
    /// the node pointer.
    /// </summary>
    internal static unsafe std.ParticleListCheckedIterator* AssignCheckedIterator(std.ParticleListCheckedIterator* self, std.ParticleListCheckedIterator* other)
    {
        AssignCheckedIteratorBase((std.ParticleListCheckedIteratorBase*) self, (std.ParticleListCheckedIteratorBase*) other);
        std.ParticleListCheckedIterator* result = self;
        return result;
    }

    internal static unsafe void DestroyCheckedIteratorBase(std.ParticleListCheckedIteratorBase* self)
    {
        DestroyListIterator((std.ParticleList.iterator*) self);
    }

    internal static unsafe std.ParticleListCheckedIteratorBase* AssignCheckedIteratorBase(std.ParticleListCheckedIteratorBase* self, std.ParticleListCheckedIteratorBase* other)
    {
        AssignListIterator((std.ParticleList.iterator*) self, (std.ParticleList.iterator*) other);
        std.ParticleListCheckedIteratorBase* result = self;
        return result;
    }

    /// <summary>
    /// Default construction goes through the const iterator; no node position is given here.
    /// </summary>
    internal static unsafe std.ParticleList.iterator* InitListIterator(std.ParticleList.iterator* self)
    {
        InitListConstIterator((std.ParticleList.const_iterator*) self);
        return self;
    }

    /// <summary>
    /// Dereference goes through the const iterator and returns a pointer into the list node, not a
    /// copy.
    /// </summary>
    internal static unsafe CParticle* ListIteratorValue(std.ParticleList.iterator* self)
    {
        CParticle* result = ListConstIteratorValue((std.ParticleList.const_iterator*) self);
        return result;
    }

    /// <summary>
    /// Negation of ListConstIteratorEqual, so CheckSameList also runs for an inequality test.
    /// </summary>
    internal static unsafe bool ListConstIteratorNotEqual(std.ParticleList.const_iterator* self, std.ParticleList.const_iterator* _Right)
    {
        int notEqual;
        if (!ListConstIteratorEqual(self, _Right))
        {
            notEqual = 1;
        }
        else
        {
            notEqual = 0;
        }
        bool result = notEqual != 0;
        return result;
    }

    /// <summary>
    /// Default checked iterator: checked base, then plain list iterator, then const iterator.
    /// </summary>
    internal static unsafe std.ParticleListCheckedIterator* InitCheckedIterator(std.ParticleListCheckedIterator* self)
    {
        InitCheckedIteratorBase((std.ParticleListCheckedIteratorBase*) self);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ParticleListCheckedIterator* InitCheckedIterator(std.ParticleListCheckedIterator* self, std.ParticleListCheckedIterator* other)
    {
        InitCheckedIteratorBase((std.ParticleListCheckedIteratorBase*) self, (std.ParticleListCheckedIteratorBase*) other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ParticleList.iterator* InitListIterator(std.ParticleList.iterator* self, std.ParticleList.iterator* other)
    {
        InitListConstIterator((std.ParticleList.const_iterator*) self, (std.ParticleList.const_iterator*) other);
        return self;
    }

    /// <summary>
    /// Copying a checked base is a plain list iterator copy on the same memory.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ParticleListCheckedIteratorBase* InitCheckedIteratorBase(std.ParticleListCheckedIteratorBase* self, std.ParticleListCheckedIteratorBase* other)
    {
        InitListIterator((std.ParticleList.iterator*) self, (std.ParticleList.iterator*) other);
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ParticleListBidIterator* InitListBidIterator(std.ParticleListBidIterator* self, std.ParticleListBidIterator* other)
    {
        InitListIteratorBase((std.ParticleListIteratorBase*) self, (std.ParticleListIteratorBase*) other);
        return self;
    }

    /// <summary>
    /// Copy construction at the lowest layer hands other to IteratorBaseConstruct.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ParticleListIteratorBase* InitListIteratorBase(std.ParticleListIteratorBase* self, std.ParticleListIteratorBase* other)
    {
        IteratorBaseConstruct((std._Iterator_base*) self, (std._Iterator_base*) other);
        return self;
    }

    /// <summary>
    /// List node layout: next link at byte 0, previous link at byte 4, CParticle value from byte 8.
    /// </summary>
    internal static unsafe std.ParticleListNod._Node** ListNextOf(std.ParticleListNod._Node* _Pnode)
    {
        std.ParticleListNod._Node** result = (std.ParticleListNod._Node**) _Pnode;
        return result;
    }

    /// <summary>
    /// Places an iterator on _Pnode of list _Plist through the const iterator constructor.
    /// </summary>
    internal static unsafe std.ParticleList.iterator* InitListIterator(std.ParticleList.iterator* self, std.ParticleListNod._Node* _Pnode, std.ParticleList* _Plist)
    {
        InitListConstIterator((std.ParticleList.const_iterator*) self, _Pnode, _Plist);
        return self;
    }

    /// <summary>
    /// Prefix advance through ListConstIteratorNext; returns self.
    /// </summary>
    internal static unsafe std.ParticleList.iterator* IncrementListIterator(std.ParticleList.iterator* self)
    {
        ListConstIteratorNext((std.ParticleList.const_iterator*) self);
        std.ParticleList.iterator* result = self;
        return result;
    }

    /// <summary>
    /// Prefix step back through ListConstIteratorPrev; returns self.
    /// </summary>
    internal static unsafe std.ParticleList.iterator* DecrementListIterator(std.ParticleList.iterator* self)
    {
        ListConstIteratorPrev((std.ParticleList.const_iterator*) self);
        std.ParticleList.iterator* result = self;
        return result;
    }

    /// <summary>
    /// Equality is decided only by the node pointer at offset 8. CheckSameList runs on both
    /// iterators before that pointer is compared.
    /// </summary>
    internal static unsafe bool ListConstIteratorEqual(std.ParticleList.const_iterator* self, std.ParticleList.const_iterator* _Right)
    {
        CheckSameList(self, _Right);
        int equal;
        if (*(std.ParticleListNod._Node**) ((byte*) self + 8) == *(std.ParticleListNod._Node**) ((byte*) _Right + 8))
        {
            equal = 1;
        }
        else
        {
            equal = 0;
        }
        bool result = equal != 0;
        return result;
    }

    /// <summary>
    /// Checked decrement passes through the checked base and the list iterator to
    /// ListConstIteratorPrev.
    /// </summary>
    internal static unsafe std.ParticleListCheckedIterator* DecrementCheckedIterator(std.ParticleListCheckedIterator* self)
    {
        DecrementCheckedIteratorBase((std.ParticleListCheckedIteratorBase*) self);
        std.ParticleListCheckedIterator* result = self;
        return result;
    }

    internal static unsafe std.ParticleListCheckedIteratorBase* InitCheckedIteratorBase(std.ParticleListCheckedIteratorBase* self)
    {
        InitListIterator((std.ParticleList.iterator*) self);
        return self;
    }

    internal static unsafe std.ParticleListBidIterator* InitListBidIterator(std.ParticleListBidIterator* self)
    {
        InitListIteratorBase((std.ParticleListIteratorBase*) self);
        return self;
    }

    internal static unsafe std.ParticleListIteratorBase* InitListIteratorBase(std.ParticleListIteratorBase* self)
    {
        IteratorBaseConstruct((std._Iterator_base*) self);
        return self;
    }

    /// <summary>
    /// The previous link sits at byte 4, after the next link at byte 0.
    /// </summary>
    internal static unsafe std.ParticleListNod._Node** ListPrevOf(std.ParticleListNod._Node* _Pnode)
    {
        std.ParticleListNod._Node** result = (std.ParticleListNod._Node**) ((byte*) _Pnode + 4);
        return result;
    }

    /// <summary>
    /// The particle is stored inside the node from byte 8, so the pointer stays valid only while
    /// the node exists.
    /// </summary>
    internal static unsafe CParticle* ListValueOf(std.ParticleListNod._Node* _Pnode)
    {
        CParticle* result = (CParticle*) ((byte*) _Pnode + 8);
        return result;
    }

    /// <summary>
    /// Reads the same byte-8 node pointer that ListConstIteratorEqual compares.
    /// </summary>
    internal static unsafe std.ParticleListNod._Node* ListIteratorNode(std.ParticleList.const_iterator* self)
    {
        std.ParticleListNod._Node* result = *(std.ParticleListNod._Node**) ((byte*) self + 8);
        return result;
    }

    internal static unsafe std.ParticleListCheckedIteratorBase* DecrementCheckedIteratorBase(std.ParticleListCheckedIteratorBase* self)
    {
        DecrementListIterator((std.ParticleList.iterator*) self);
        std.ParticleListCheckedIteratorBase* result = self;
        return result;
    }

    /// <summary>
    /// The maximum size comes from the particle allocator at byte 12 of the list.
    /// </summary>
    internal static unsafe uint ListMaxSize(std.ParticleList* self)
    {
        uint result = ParticleAllocatorMaxSize((std.ParticleAllocator*) ((byte*) self + 12));
        return result;
    }

    /// <summary>
    /// The allocator is unused; _Val is copied into _Ptr by InitParticle.
    /// </summary>
    internal static unsafe void ConstructParticle(std.ParticleAllocator* self, CParticle* _Ptr, CParticle* _Val)
    {
        InitParticle(_Ptr, _Val);
    }

    /// <summary>
    /// count is not used; the node is released with a single delete.
    /// </summary>
    internal static unsafe void DeallocateListNode(std.ParticleListNodeAllocator* self, std.ParticleListNod._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Storage comes from AllocateParticleNodes with a zero second argument; the allocator object
    /// is not consulted.
    /// </summary>
    internal static unsafe std.ParticleListNod._Node* AllocateListNodes(std.ParticleListNodeAllocator* self, uint _Count)
    {
        std.ParticleListNod._Node* result = AllocateParticleNodes(_Count, 0);
        return result;
    }

    internal static unsafe void ConstructListNodePtr(std.ParticleListNodePtrAllocator* self, std.ParticleListNod._Node** _Ptr, std.ParticleListNod._Node** _Val)
    {
        ConstructListNodePtrInPlace(_Ptr, _Val);
    }

    internal static unsafe void DestroyListNodePtr(std.ParticleListNodePtrAllocator* self, std.ParticleListNod._Node** _Ptr)
    {
        DestroyListNodePtrInPlace(_Ptr);
    }

    /// <summary>
    /// As in AllocatorMaxSize, the constant is nonzero, so the clamp never applies and the constant
    /// is returned.
    /// </summary>
    internal static unsafe uint ParticleAllocatorMaxSize(std.ParticleAllocator* self)
    {
        uint count = 37025580u;
        uint clamped;
        uint result;
        if (0u < count)
        {
            clamped = count;
        }
        else
        {
            clamped = 1u;
        }
        result = clamped;
        return result;
    }

    /// <summary>
    /// Negation of CheckedIteratorEqual, so any checks it performs run here as well.
    /// </summary>
    internal static unsafe bool CheckedIteratorNotEqual(std.ParticleListCheckedIterator* _Left, std.ParticleListCheckedIterator* _Right)
    {
        int notEqual;
        if (!CheckedIteratorEqual(_Left, _Right))
        {
            notEqual = 1;
        }
        else
        {
            notEqual = 0;
        }
        bool result = notEqual != 0;
        return result;
    }

    internal static unsafe void ConstructListNodePtrInPlace(std.ParticleListNod._Node** _Ptr, std.ParticleListNod._Node** _Val)
    {
        std.ParticleListNod._Node** slot;
        void* place = _Ptr;
        slot = (std.ParticleListNod._Node**) (@new(4u, place));
        if (slot != null)
        {
            *slot = *_Val;
        }
    }

    internal static unsafe void DestroyListNodePtrInPlace(std.ParticleListNod._Node** _Ptr)
    {
    }

    /// <summary>
    /// Checked equality is decided entirely by the checked base comparison.
    /// </summary>
    internal static unsafe bool CheckedIteratorEqual(std.ParticleListCheckedIterator* _Left, std.ParticleListCheckedIterator* _Right)
    {
        bool result = CheckedIteratorBaseEqual((std.ParticleListCheckedIteratorBase*) _Left, (std.ParticleListCheckedIteratorBase*) _Right);
        return result;
    }

    internal static unsafe void DestroyMultiTexWrapper(MultiTexWrapper* self)
    {
    }

    internal static unsafe OptionMenu* InitOptionMenu(OptionMenu* self)
    {
        return self;
    }

    internal static unsafe void DestroyOptionMenu(OptionMenu* self)
    {
    }

    internal static unsafe Projektil* OwnerCreateProjektil(Owner* self, Fahrzeug* vehicle, bool* flag, float value)
    {
        Projektil* result = null;
        return result;
    }

    internal static unsafe void OwnerSetZustand(Owner* self, int value)
    {
        *(int*) ((byte*) self + 36) = value;
    }

    internal static unsafe int OwnerGetZustand(Owner* self)
    {
        int result = *(int*) ((byte*) self + 36);
        return result;
    }

    /// <summary>
    /// Only the string at byte 72 needs teardown; the other particle fields are plain floats.
    /// </summary>
    internal static unsafe void DestroyParticle(CParticle* self)
    {
        StringDestruct((std.basic_string*) ((byte*) self + 72));
    }

    /// <summary>
    /// Draws the particle as a square centered on its position with half-width equal to the size at
    /// byte 68. Example: size 0.5 puts the corners at ±0.5, a square of side 1. Color comes from
    /// the RGBA floats at bytes 36 to 48. This overload binds no texture, so whatever texture is
    /// currently bound is used.
    /// </summary>
    internal static unsafe void RenderParticle(CParticle* self)
    {
        glPushMatrix();
        glColor4f(*(float*) ((byte*) self + 36), *(float*) ((byte*) self + 40), *(float*) ((byte*) self + 44), *(float*) ((byte*) self + 48));
        glTranslatef(*(float*) ((byte*) self + 4), *(float*) ((byte*) self + 8), *(float*) ((byte*) self + 12));
        // Mode 5 is the OpenGL triangle strip. The corner order (+,+), (−,+), (+,−), (−,−) makes
        // two triangles that cover the square, each with its matching texture corner.
        glBegin(5u);
        glTexCoord2d(1d, 1d);
        glVertex3f(*(float*) ((byte*) self + 68), *(float*) ((byte*) self + 68), 0f);
        glTexCoord2d(0d, 1d);
        glVertex3f(-(*(float*) ((byte*) self + 68)), *(float*) ((byte*) self + 68), 0f);
        glTexCoord2d(1d, 0d);
        glVertex3f(*(float*) ((byte*) self + 68), -(*(float*) ((byte*) self + 68)), 0f);
        glTexCoord2d(0d, 0d);
        glVertex3f(-(*(float*) ((byte*) self + 68)), -(*(float*) ((byte*) self + 68)), 0f);
        glEnd();
        // Popping restores the matrix pushed at the start, so the translation does not affect
        // later draws.
        glPopMatrix();
    }

    /// <summary>
    /// Draws the same quad as the other overload, but applies the rotations after the translate so
    /// they turn it about the particle's own position. The texture is bound to target 3553 before
    /// glBegin, because OpenGL does not allow binding between glBegin and glEnd.
    /// </summary>
    internal static unsafe void RenderParticle(CParticle* self, uint texture, float pitch, float yaw)
    {
        glPushMatrix();
        glColor4f(*(float*) ((byte*) self + 36), *(float*) ((byte*) self + 40), *(float*) ((byte*) self + 44), *(float*) ((byte*) self + 48));
        glTranslatef(*(float*) ((byte*) self + 4), *(float*) ((byte*) self + 8), *(float*) ((byte*) self + 12));
        // OpenGL multiplies later matrices on the right, so vertices are first rotated by −pitch
        // about X and then by yaw about Y.
        glRotatef(yaw, 0f, 1f, 0f);
        glRotatef(-pitch, 1f, 0f, 0f);
        glBindTexture(3553u, texture);
        glBegin(5u);
        glTexCoord2d(1d, 1d);
        glVertex3f(*(float*) ((byte*) self + 68), *(float*) ((byte*) self + 68), 0f);
        glTexCoord2d(0d, 1d);
        glVertex3f(-(*(float*) ((byte*) self + 68)), *(float*) ((byte*) self + 68), 0f);
        glTexCoord2d(1d, 0d);
        glVertex3f(*(float*) ((byte*) self + 68), -(*(float*) ((byte*) self + 68)), 0f);
        glTexCoord2d(0d, 0d);
        glVertex3f(-(*(float*) ((byte*) self + 68)), -(*(float*) ((byte*) self + 68)), 0f);
        glEnd();
        glPopMatrix();
    }

    /// <summary>
    /// One update step. Each position component moves by direction × speed × elapsed. Each RGBA
    /// component drops by its fade rate × elapsed and is then clamped to [0, 1]. Life at byte 0
    /// drops by elapsed. Math is done in double and stored as float. Example: x=2, direction x=0.5,
    /// speed 4, elapsed 0.1 gives 2 + 0.5×4×0.1 = 2.2.
    /// </summary>
    internal static unsafe void UpdateParticle(CParticle* self, float elapsed)
    {
        *(float*) ((byte*) self + 4) = (float) ((double) (*(float*) ((byte*) self + 4)) + (double) (*(float*) ((byte*) self + 20)) * (double) (*(float*) ((byte*) self + 32)) * (double) elapsed);
        *(float*) ((byte*) self + 8) = (float) ((double) (*(float*) ((byte*) self + 8)) + (double) (*(float*) ((byte*) self + 24)) * (double) (*(float*) ((byte*) self + 32)) * (double) elapsed);
        *(float*) ((byte*) self + 12) = (float) ((double) (*(float*) ((byte*) self + 12)) + (double) (*(float*) ((byte*) self + 28)) * (double) (*(float*) ((byte*) self + 32)) * (double) elapsed);
        *(float*) ((byte*) self + 36) = (float) ((double) (*(float*) ((byte*) self + 36)) - (double) (*(float*) ((byte*) self + 52)) * (double) elapsed);
        *(float*) ((byte*) self + 40) = (float) ((double) (*(float*) ((byte*) self + 40)) - (double) (*(float*) ((byte*) self + 56)) * (double) elapsed);
        *(float*) ((byte*) self + 44) = (float) ((double) (*(float*) ((byte*) self + 44)) - (double) (*(float*) ((byte*) self + 60)) * (double) elapsed);
        *(float*) ((byte*) self + 48) = (float) ((double) (*(float*) ((byte*) self + 48)) - (double) (*(float*) ((byte*) self + 64)) * (double) elapsed);
        // The clamps run after the fade. Example: red 0.05, fade 1, elapsed 0.1 gives −0.05, which
        // becomes 0. A negative fade rate raises a component, capped at 1.
        if ((double) (*(float*) ((byte*) self + 36)) < 0d)
        {
            *(float*) ((byte*) self + 36) = 0f;
        }
        if ((double) (*(float*) ((byte*) self + 36)) > 1d)
        {
            *(float*) ((byte*) self + 36) = 1f;
        }
        if ((double) (*(float*) ((byte*) self + 40)) < 0d)
        {
            *(float*) ((byte*) self + 40) = 0f;
        }
        if ((double) (*(float*) ((byte*) self + 40)) > 1d)
        {
            *(float*) ((byte*) self + 40) = 1f;
        }
        if ((double) (*(float*) ((byte*) self + 44)) < 0d)
        {
            *(float*) ((byte*) self + 44) = 0f;
        }
        if ((double) (*(float*) ((byte*) self + 44)) > 1d)
        {
            *(float*) ((byte*) self + 44) = 1f;
        }
        if ((double) (*(float*) ((byte*) self + 48)) < 0d)
        {
            *(float*) ((byte*) self + 48) = 0f;
        }
        if ((double) (*(float*) ((byte*) self + 48)) > 1d)
        {
            *(float*) ((byte*) self + 48) = 1f;
        }
        *(float*) self = (float) ((double) (*(float*) self) - (double) elapsed);
    }

    /// <summary>
    /// The three direction floats are stored as given; they are not normalized here, so the
    /// vector's length scales movement along with the speed.
    /// </summary>
    internal static unsafe void SetParticleDirection(CParticle* self, float* direction)
    {
        *(float*) ((byte*) self + 20) = *direction;
        *(float*) ((byte*) self + 24) = *(float*) ((byte*) direction + 4);
        *(float*) ((byte*) self + 28) = *(float*) ((byte*) direction + 8);
    }

    /// <summary>
    /// Speed multiplies the direction in UpdateParticle; 0 leaves the particle in place.
    /// </summary>
    internal static unsafe void SetParticleSpeed(CParticle* self, float speed)
    {
        *(float*) ((byte*) self + 32) = speed;
    }

    /// <summary>
    /// Copies four floats into bytes 4 to 16; UpdateParticle and the render methods read only the
    /// first three.
    /// </summary>
    internal static unsafe void SetParticlePosition(CParticle* self, float* position)
    {
        *(float*) ((byte*) self + 4) = *position;
        *(float*) ((byte*) self + 8) = *(float*) ((byte*) position + 4);
        *(float*) ((byte*) self + 12) = *(float*) ((byte*) position + 8);
        *(float*) ((byte*) self + 16) = *(float*) ((byte*) position + 12);
    }

    /// <summary>
    /// The alpha fade rate at byte 64 is also the fourth slot that SetParticleColorFade writes, so
    /// whichever call comes last wins.
    /// </summary>
    internal static unsafe void SetParticleAlphaFade(CParticle* self, float fade)
    {
        *(float*) ((byte*) self + 64) = fade;
    }

    /// <summary>
    /// Life lives at byte 0. UpdateParticle lowers it by elapsed with no lower bound, so it can go
    /// negative.
    /// </summary>
    internal static unsafe void SetParticleLife(CParticle* self, float life)
    {
        *(float*) self = life;
    }

    internal static unsafe float GetParticleLife(CParticle* self)
    {
        float result = *(float*) self;
        return result;
    }

    /// <summary>
    /// Returns a pointer into the particle to its four fade rates; writes through it change the
    /// particle.
    /// </summary>
    internal static unsafe float* GetParticleColorFade(CParticle* self)
    {
        float* result = (float*) ((byte*) self + 52);
        return result;
    }

    internal static unsafe void SetParticleColorFade(CParticle* self, float* fColor)
    {
        *(float*) ((byte*) self + 52) = *fColor;
        *(float*) ((byte*) self + 56) = *(float*) ((byte*) fColor + 4);
        *(float*) ((byte*) self + 60) = *(float*) ((byte*) fColor + 8);
        *(float*) ((byte*) self + 64) = *(float*) ((byte*) fColor + 12);
    }

    /// <summary>
    /// Returns a pointer to the live RGBA values that UpdateParticle fades and the render methods
    /// use.
    /// </summary>
    internal static unsafe float* GetParticleColor(CParticle* self)
    {
        float* result = (float*) ((byte*) self + 36);
        return result;
    }

    internal static unsafe void SetParticleColor(CParticle* self, float* fColor)
    {
        *(float*) ((byte*) self + 36) = *fColor;
        *(float*) ((byte*) self + 40) = *(float*) ((byte*) fColor + 4);
        *(float*) ((byte*) self + 44) = *(float*) ((byte*) fColor + 8);
        *(float*) ((byte*) self + 48) = *(float*) ((byte*) fColor + 12);
    }

    /// <summary>
    /// Orders particles by the third view-space component at byte 112, set by
    /// SetParticleViewPosition. The comparison is strict, so equal depths compare false both ways.
    /// </summary>
    internal static unsafe bool ParticleDepthLess(CParticle* left, CParticle* right)
    {
        int less;
        bool result;
        if ((double) (*(float*) ((byte*) left + 112)) < (double) (*(float*) ((byte*) right + 112)))
        {
            less = 1;
        }
        else
        {
            less = 0;
        }
        result = less != 0;
        return result;
    }

    /// <summary>
    /// The size is used as a half-width: the quad reaches ±size from the center.
    /// </summary>
    internal static unsafe void SetParticleSize(CParticle* self, float size)
    {
        *(float*) ((byte*) self + 68) = size;
    }

    /// <summary>
    /// The view position at bytes 104 to 112 is kept apart from the world position at byte 4.
    /// </summary>
    internal static unsafe float* GetParticleViewPosition(CParticle* self)
    {
        float* result = (float*) ((byte*) self + 104);
        return result;
    }

    internal static unsafe void SetParticleViewPosition(CParticle* self, float* position)
    {
        *(float*) ((byte*) self + 104) = *position;
        *(float*) ((byte*) self + 108) = *(float*) ((byte*) position + 4);
        *(float*) ((byte*) self + 112) = *(float*) ((byte*) position + 8);
    }

    internal static unsafe float* GetParticlePosition(CParticle* self)
    {
        float* result = (float*) ((byte*) self + 4);
        return result;
    }

    /// <summary>
    /// The timer is the float at byte 28 of the engine.
    /// </summary>
    internal static unsafe float GetEngineTimer(ParticleEngine* self)
    {
        float result = *(float*) ((byte*) self + 28);
        return result;
    }

    /// <summary>
    /// The view position occupies bytes 68 to 76. Byte 76 is the component read by EngineDepthLess,
    /// EngineDepthGreater and EngineIsFartherThan.
    /// </summary>
    internal static unsafe void SetEngineViewPosition(ParticleEngine* self, float* position)
    {
        *(float*) ((byte*) self + 68) = *position;
        *(float*) ((byte*) self + 72) = *(float*) ((byte*) position + 4);
        *(float*) ((byte*) self + 76) = *(float*) ((byte*) position + 8);
    }

    internal static unsafe float* GetEngineViewPosition(ParticleEngine* self)
    {
        float* result = (float*) ((byte*) self + 68);
        return result;
    }

    /// <summary>
    /// The engine position occupies bytes 32 to 40, separate from its view position.
    /// </summary>
    internal static unsafe void SetEnginePosition(ParticleEngine* self, float* position)
    {
        *(float*) ((byte*) self + 32) = *position;
        *(float*) ((byte*) self + 36) = *(float*) ((byte*) position + 4);
        *(float*) ((byte*) self + 40) = *(float*) ((byte*) position + 8);
    }

    internal static unsafe float* GetEnginePosition(ParticleEngine* self)
    {
        float* result = (float*) ((byte*) self + 32);
        return result;
    }

    /// <summary>
    /// Strict less-than on the third view component at byte 76.
    /// </summary>
    internal static unsafe bool EngineDepthLess(ParticleEngine* left, ParticleEngine* right)
    {
        int less;
        bool result;
        if ((double) (*(float*) ((byte*) left + 76)) < (double) (*(float*) ((byte*) right + 76)))
        {
            less = 1;
        }
        else
        {
            less = 0;
        }
        result = less != 0;
        return result;
    }

    /// <summary>
    /// Strict greater-than on byte 76; equal depths give false.
    /// </summary>
    internal static unsafe bool EngineDepthGreater(ParticleEngine* left, ParticleEngine* right)
    {
        int greater;
        bool result;
        if ((double) (*(float*) ((byte*) left + 76)) > (double) (*(float*) ((byte*) right + 76)))
        {
            greater = 1;
        }
        else
        {
            greater = 0;
        }
        result = greater != 0;
        return result;
    }

    internal static unsafe void SetEngineRotation(ParticleEngine* self, float fXRot, float fYRot, float fZRot)
    {
    }

    /// <summary>
    /// The same comparison as EngineDepthGreater, taking self in place of left.
    /// </summary>
    internal static unsafe bool EngineIsFartherThan(ParticleEngine* self, ParticleEngine* other)
    {
        int greater;
        bool result;
        if ((double) (*(float*) ((byte*) self + 76)) > (double) (*(float*) ((byte*) other + 76)))
        {
            greater = 1;
        }
        else
        {
            greater = 0;
        }
        result = greater != 0;
        return result;
    }

    /// <summary>
    /// Four color floats are copied into bytes 44 to 56.
    /// </summary>
    internal static unsafe void SetEngineColor(ParticleEngine* self, float* color)
    {
        *(float*) ((byte*) self + 44) = *color;
        *(float*) ((byte*) self + 48) = *(float*) ((byte*) color + 4);
        *(float*) ((byte*) self + 52) = *(float*) ((byte*) color + 8);
        *(float*) ((byte*) self + 56) = *(float*) ((byte*) color + 12);
    }

    /// <summary>
    /// Returns a pointer into the engine; writes through it change the stored color.
    /// </summary>
    internal static unsafe float* GetEngineColor(ParticleEngine* self)
    {
        float* result = (float*) ((byte*) self + 44);
        return result;
    }

    /// <summary>
    /// Destruction steps down through the list value, pointer and node layers to the container
    /// base. Nodes are not freed along this path; TidyParticleList does that.
    /// </summary>
    internal static unsafe void DestroyParticleList(std.ParticleListVal* self)
    {
        DestroyParticleListPtr((std.ParticleListPtr*) self);
    }

    internal static unsafe void DestroyParticleListPtr(std.ParticleListPtr* self)
    {
        DestroyParticleListNodes((std.ParticleListNod*) self);
    }

    internal static unsafe void DestroyParticleListNodes(std.ParticleListNod* self)
    {
        DestroyParticleListBase((std.ParticleListContainerBase*) self);
    }

    /// <summary>
    /// Releases the list's head after emptying it. ClearParticleList runs first, while the head at
    /// byte 16 still exists. The head's next and previous slots then go through the node-pointer
    /// allocator at byte 8, and the head is freed through the node allocator at byte 4. Finally
    /// byte 16 is set to null, so the list has no head afterwards.
    /// </summary>
    internal static unsafe void TidyParticleList(std.ParticleList* self)
    {
        ClearParticleList(self);
        DestroyListNodePtr((std.ParticleListNodePtrAllocator*) ((byte*) self + 8), ListNextOf(*(std.ParticleListNod._Node**) ((byte*) self + 16)));
        DestroyListNodePtr((std.ParticleListNodePtrAllocator*) ((byte*) self + 8), ListPrevOf(*(std.ParticleListNod._Node**) ((byte*) self + 16)));
        DeallocateListNode((std.ParticleListNodeAllocator*) ((byte*) self + 4), *(std.ParticleListNod._Node**) ((byte*) self + 16), 1u);
        *(std.ParticleListNod._Node**) ((byte*) self + 16) = null;
    }

    /// <summary>
    /// The particle list base ends its life in the secure container base destructor.
    /// </summary>
    internal static unsafe void DestroyParticleListBase(std.ParticleListContainerBase* self)
    {
        ContainerBaseDestruct((std._Container_base_secure*) self);
    }
}
