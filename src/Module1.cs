/*
 * Static helpers that work on raw native memory at fixed byte offsets, in four groups. The first
 * group maintains binary trees whose nodes have parent links and nil-flagged end nodes, for the
 * NamedMaps and EightByte node types: rotations, min/max walks, subtree erase, and thin allocator
 * and constructor shims. The second group drives the main menu's OpenGL 2D drawing and reads and
 * writes a 480-byte menu definition. The third group fills and compares 4x4 float matrices and
 * small vectors. The last forwards ShortMap container and iterator destruction and copying down
 * their base chains. No state is shared beyond the pointed-to memory, but a menu's screen size
 * must be set before its drawing calls.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Rotates left around _Wherenode: its right child, the pivot, takes its place, and _Wherenode
    /// becomes the pivot's left child.
    /// </summary>
    internal static unsafe void RotateLeft(std.EightByteTree* tree, std.EightByteTreeNod._Node* _Wherenode)
    {
        // The right child becomes the pivot, and its own links are rewritten below, so it has to
        // be a real node. Example: if A has right child B and B has left child β, then after the
        // rotation B stands where A stood, A is B's left child, and β is A's right child.
        std.EightByteTreeNod._Node* pivot = *RightOf(_Wherenode);
        *RightOf(_Wherenode) = *LeftOf(pivot);
        // A nonzero nil flag marks an end node, as the MinNode, MaxNode and EraseSubtree loops show.
        // The moved subtree's parent link is set only for a real node, so the end node's parent link
        // is never overwritten.
        if (*IsNil(*LeftOf(pivot)) == 0)
        {
            *ParentOf(*LeftOf(pivot)) = _Wherenode;
        }
        *ParentOf(pivot) = *ParentOf(_Wherenode);
        // The parent's link that pointed at _Wherenode is redirected to the pivot. This is the
        // root slot when _Wherenode was the root, otherwise whichever child side held it. The two
        // writes after this test must stay after it, because the test reads _Wherenode's old parent
        // link.
        if (_Wherenode == *RootOf(tree))
        {
            *RootOf(tree) = pivot;
        }
        else if (_Wherenode == *LeftOf(*ParentOf(_Wherenode)))
        {
            *LeftOf(*ParentOf(_Wherenode)) = pivot;
        }
        else
        {
            *RightOf(*ParentOf(_Wherenode)) = pivot;
        }
        *LeftOf(pivot) = _Wherenode;
        *ParentOf(_Wherenode) = pivot;
    }
    /// <summary>
    /// The root is held in the parent link of the head node stored at offset 20 of the tree. Writing
    /// through the returned pointer replaces the root.
    /// </summary>
    internal static unsafe std.EightByteTreeNod._Node** RootOf(std.EightByteTree* tree)
    {
        // Offset 20 holds a pointer to the head node rather than the head itself, hence the extra
        // dereference before ParentOf.
        std.EightByteTreeNod._Node** root = ParentOf(*(std.EightByteTreeNod._Node**)((nint)tree + 20));
        return root;
    }
    /// <summary>
    /// Mirror of RotateLeft with the left and right links swapped.
    /// </summary>
    internal static unsafe void RotateRight(std.EightByteTree* tree, std.EightByteTreeNod._Node* _Wherenode)
    {
        // Example: if A has left child B and B has right child γ, then after the rotation B
        // replaces A, A becomes B's right child, and γ becomes A's left child. The test on the
        // root reads A's old parent link, so it must come before the last two writes, as in
        // RotateLeft.
        std.EightByteTreeNod._Node* pivot = *LeftOf(_Wherenode);
        *LeftOf(_Wherenode) = *RightOf(pivot);
        if (*IsNil(*RightOf(pivot)) == 0)
        {
            *ParentOf(*RightOf(pivot)) = _Wherenode;
        }
        *ParentOf(pivot) = *ParentOf(_Wherenode);
        if (_Wherenode == *RootOf(tree))
        {
            *RootOf(tree) = pivot;
        }
        else if (_Wherenode == *RightOf(*ParentOf(_Wherenode)))
        {
            *RightOf(*ParentOf(_Wherenode)) = pivot;
        }
        else
        {
            *LeftOf(*ParentOf(_Wherenode)) = pivot;
        }
        *RightOf(pivot) = _Wherenode;
        *ParentOf(_Wherenode) = pivot;
    }
    /// <summary>
    /// Treats the iterator as a const_iterator, so the iterator's memory must begin with a
    /// const_iterator. The same pointer is returned so that construction can be chained.
    /// </summary>
    internal static unsafe std.NamedMapsTree.iterator* InitIterator(std.NamedMapsTree.iterator* iterator)
    {
        InitConstIterator((std.NamedMapsTree.const_iterator*)iterator);
        std.NamedMapsTree.iterator* result = iterator;
        return result;
    }
    /// <summary>
    /// Returns the negation of ConstIteratorEqual, so the two always give opposite answers for the
    /// same pair. The result is marshaled as a single byte.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ConstIteratorNotEqual(std.NamedMapsTree.const_iterator* left, std.NamedMapsTree.const_iterator* _Right)
    {
        int flag;
        if (!ConstIteratorEqual(left, _Right))
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }
    /// <summary>
    /// Same cast-and-initialize step as the NamedMapsTree overload, for EightByteTree iterators.
    /// </summary>
    internal static unsafe std.EightByteTree.iterator* InitIterator(std.EightByteTree.iterator* iterator)
    {
        InitConstIterator((std.EightByteTree.const_iterator*)iterator);
        std.EightByteTree.iterator* result = iterator;
        return result;
    }
    /// <summary>
    /// Negation of the EightByteTree ConstIteratorEqual, with the same one-byte return.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ConstIteratorNotEqual(std.EightByteTree.const_iterator* left, std.EightByteTree.const_iterator* _Right)
    {
        int flag;
        if (!ConstIteratorEqual(left, _Right))
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }
    /// <summary>
    /// Frees the subtree under _Rootnode. Recursion descends only into right children, while left
    /// children are walked by the loop, so stack depth grows only with the depth along right links.
    /// It returns at once when _Rootnode is an end node.
    /// </summary>
    internal static unsafe void EraseSubtree(std.NamedMapsTree* tree, std.NamedMapsTreeNod._Node* _Rootnode)
    {
        std.NamedMapsTreeNod._Node* node = _Rootnode;
        while (*IsNil(node) == 0)
        {
            // The right subtree is freed completely before this node. Example: a node with
            // children L and R first erases all of R, then frees the node, then continues the loop
            // with L.
            EraseSubtree(tree, *RightOf(node));
            // The left link must be saved in node before _Rootnode is released, because the node's
            // links cannot be read after DeallocateNode. The allocator used is the one stored at
            // offset 8 of the tree.
            node = *LeftOf(node);
            // Destroy comes before deallocate. DestroyNodeInPlace runs the node destructor with flag 0,
            // which does not free, so the memory is released exactly once, by DeallocateNode.
            DestroyNodeValue((std.NamedMapsNodeAllocator*)((nint)tree + 8), _Rootnode);
            DeallocateNode((std.NamedMapsNodeAllocator*)((nint)tree + 8), _Rootnode, 1u);
            _Rootnode = node;
        }
    }
    /// <summary>
    /// Precondition: _Pnode is a real node. It walks right links until the next one is an end node;
    /// MinNode below walks left links the same way.
    /// </summary>
    internal static unsafe std.NamedMapsTreeNod._Node* MaxNode(std.NamedMapsTreeNod._Node* _Pnode)
    {
        while (*IsNil(*RightOf(_Pnode)) == 0)
        {
            _Pnode = *RightOf(_Pnode);
        }
        std.NamedMapsTreeNod._Node* result = _Pnode;
        return result;
    }
    /// <summary>
    /// Same precondition as MaxNode: _Pnode must be a real node. It returns the last real node
    /// reached along left links, which is _Pnode itself when its left link is an end node.
    /// </summary>
    internal static unsafe std.NamedMapsTreeNod._Node* MinNode(std.NamedMapsTreeNod._Node* _Pnode)
    {
        while (*IsNil(*LeftOf(_Pnode)) == 0)
        {
            _Pnode = *LeftOf(_Pnode);
        }
        std.NamedMapsTreeNod._Node* result = _Pnode;
        return result;
    }
    /// <summary>
    /// Returns the fixed count. The comparison only turns a count of 0 into 1, so the result is
    /// never 0.
    /// </summary>
    internal static unsafe uint AllocatorMaxSize(std.NamedMapsAllocator* allocator)
    {
        uint count = 71582788u;
        uint result;
        if (0u < count)
        {
            result = count;
        }
        else
        {
            result = 1u;
        }
        uint maxSize = result;
        return maxSize;
    }
    /// <summary>
    /// Forwards _Count to AllocateNamedMapsNodes with a null second argument. EraseSubtree later
    /// releases each node through DeallocateNode with a count of 1.
    /// </summary>
    internal static unsafe std.NamedMapsTreeNod._Node* AllocateNodes(std.NamedMapsNodeAllocator* allocator, uint _Count)
    {
        std.NamedMapsTreeNod._Node* node = AllocateNamedMapsNodes(_Count, null);
        return node;
    }
    internal static unsafe void DestroyNodeValue(std.NamedMapsNodeAllocator* allocator, std.NamedMapsTreeNod._Node* _Ptr)
    {
        DestroyNodeInPlace(_Ptr);
    }
    internal static unsafe void ConstructNodePtr(std.NamedMapsNodePtrAllocator* allocator, std.NamedMapsTreeNod._Node** _Ptr, std.NamedMapsTreeNod._Node** _Val)
    {
        ConstructNodePtrInPlace(_Ptr, _Val);
    }
    /// <summary>
    /// Same right-recursive, left-looping walk as the NamedMaps overload. Here too the left link is
    /// read before the node is deallocated through the allocator at tree offset 8.
    /// </summary>
    internal static unsafe void EraseSubtree(std.EightByteTree* tree, std.EightByteTreeNod._Node* _Rootnode)
    {
        std.EightByteTreeNod._Node* node = _Rootnode;
        while (*IsNil(node) == 0)
        {
            EraseSubtree(tree, *RightOf(node));
            node = *LeftOf(node);
            // For these nodes DestroyNodeInPlace does nothing, so only the deallocation below has an
            // effect.
            DestroyNodeValue((std.EightByteNodeAllocator*)((nint)tree + 8), _Rootnode);
            DeallocateNode((std.EightByteNodeAllocator*)((nint)tree + 8), _Rootnode, 1u);
            _Rootnode = node;
        }
    }
    /// <summary>
    /// Same walk on the right side; MinNode below uses left links.
    /// </summary>
    internal static unsafe std.EightByteTreeNod._Node* MaxNode(std.EightByteTreeNod._Node* _Pnode)
    {
        while (*IsNil(*RightOf(_Pnode)) == 0)
        {
            _Pnode = *RightOf(_Pnode);
        }
        std.EightByteTreeNod._Node* result = _Pnode;
        return result;
    }
    /// <summary>
    /// Precondition: _Pnode is a real node. The walk stops at the first node whose left link has a
    /// nonzero nil flag.
    /// </summary>
    internal static unsafe std.EightByteTreeNod._Node* MinNode(std.EightByteTreeNod._Node* _Pnode)
    {
        while (*IsNil(*LeftOf(_Pnode)) == 0)
        {
            _Pnode = *LeftOf(_Pnode);
        }
        std.EightByteTreeNod._Node* result = _Pnode;
        return result;
    }
    /// <summary>
    /// Same pattern as the NamedMaps overload with a different fixed count; it likewise never
    /// returns 0.
    /// </summary>
    internal static unsafe uint AllocatorMaxSize(std.EightByteAllocator* allocator)
    {
        uint count = 536870911u;
        uint result;
        if (0u < count)
        {
            result = count;
        }
        else
        {
            result = 1u;
        }
        uint maxSize = result;
        return maxSize;
    }
    /// <summary>
    /// Forwards the count to AllocateEightByteNodes with a null second argument, matching
    /// DeallocateNode's count of 1 per node in EraseSubtree.
    /// </summary>
    internal static unsafe std.EightByteTreeNod._Node* AllocateNodes(std.EightByteNodeAllocator* allocator, uint _Count)
    {
        std.EightByteTreeNod._Node* node = AllocateEightByteNodes(_Count, null);
        return node;
    }
    internal static unsafe void DestroyNodeValue(std.EightByteNodeAllocator* allocator, std.EightByteTreeNod._Node* _Ptr)
    {
        DestroyNodeInPlace(_Ptr);
    }
    internal static unsafe void ConstructNodePtr(std.EightByteNodePtrAllocator* allocator, std.EightByteTreeNod._Node** _Ptr, std.EightByteTreeNod._Node** _Val)
    {
        ConstructNodePtrInPlace(_Ptr, _Val);
    }
    /// <summary>
    /// Only the _Container_base_secure part is constructed. The allocator argument is not read, and
    /// the container pointer is returned for chaining.
    /// </summary>
    internal static unsafe std.NamedMapsContainerBase* ContainerBaseConstruct(std.NamedMapsContainerBase* container, std.NamedMapsAllocator* allocator)
    {
        ContainerBaseConstruct((std._Container_base_secure*)container);
        return container;
    }
    internal static unsafe std.EightByteContainerBase* ContainerBaseConstruct(std.EightByteContainerBase* container, std.EightByteAllocator* allocator)
    {
        ContainerBaseConstruct((std._Container_base_secure*)container);
        return container;
    }
    /// <summary>
    /// A node pointer slot holds no resources, so destroying one in place does nothing; the same
    /// holds for the EightByte overload below.
    /// </summary>
    internal static unsafe void DestroyNodePtrInPlace(std.NamedMapsTreeNod._Node** _Ptr)
    {
    }
    internal static unsafe void DestroyNodePtrInPlace(std.EightByteTreeNod._Node** _Ptr)
    {
    }
    /// <summary>
    /// These allocator initializers copy nothing from source and return the target unchanged.
    /// </summary>
    internal static unsafe std.NamedMapsNodePtrAllocator* InitNodePtrAllocator(std.NamedMapsNodePtrAllocator* allocator, std.NamedMapsAllocator* source)
    {
        return allocator;
    }
    internal static unsafe std.EightByteNodePtrAllocator* InitNodePtrAllocator(std.EightByteNodePtrAllocator* allocator, std.EightByteAllocator* source)
    {
        return allocator;
    }
    internal static unsafe std.NamedMapsNodeAllocator* InitNodeAllocator(std.NamedMapsNodeAllocator* allocator, std.NamedMapsAllocator* source)
    {
        return allocator;
    }
    internal static unsafe void DestroyNodeInPlace(std.NamedMapsTreeNod._Node* _Ptr)
    {
        // With flag 0 only the destructor runs. Setting bit 0 would also delete the node, and the
        // allocator's free in EraseSubtree would then release it a second time.
        NodeDeletingDestructor(_Ptr, 0u);
    }
    internal static unsafe void ConstructNodePtrInPlace(std.NamedMapsTreeNod._Node** _Ptr, std.NamedMapsTreeNod._Node** _Val)
    {
        void* place = _Ptr;
        std.NamedMapsTreeNod._Node** slot = (std.NamedMapsTreeNod._Node**)@new(4u, place);
        if (slot != null)
        {
            *slot = *_Val;
        }
    }
    internal static unsafe std.EightByteNodeAllocator* InitNodeAllocator(std.EightByteNodeAllocator* allocator, std.EightByteAllocator* source)
    {
        return allocator;
    }
    /// <summary>
    /// No destructor work for these nodes; EraseSubtree for this tree relies on DeallocateNode
    /// alone to release them.
    /// </summary>
    internal static unsafe void DestroyNodeInPlace(std.EightByteTreeNod._Node* _Ptr)
    {
    }
    internal static unsafe void ConstructNodePtrInPlace(std.EightByteTreeNod._Node** _Ptr, std.EightByteTreeNod._Node** _Val)
    {
        void* place = _Ptr;
        std.EightByteTreeNod._Node** slot = (std.EightByteTreeNod._Node**)@new(4u, place);
        if (slot != null)
        {
            *slot = *_Val;
        }
    }
    /// <summary>
    /// Always runs NodeDestructor, then frees the node only when bit 0 of flags is set. Example:
    /// flags 0 destroys the value only, which is how DestroyNodeInPlace calls it, while flags 1
    /// also deletes the node. Either way the node pointer is returned.
    /// </summary>
    internal static unsafe void* NodeDeletingDestructor(std.NamedMapsTreeNod._Node* node, uint flags)
    {
        NodeDestructor(node);
        if ((flags & 1u) != 0u)
        {
            delete(node);
        }
        void* result = node;
        return result;
    }
    internal static unsafe void NodeDestructor(std.NamedMapsTreeNod._Node* node)
    {
        // The node's stored pair starts 12 bytes into the node, after the link fields, and only
        // the pair needs destruction.
        DestroyPair((std.NamedMapsPair*)((nint)node + 12));
    }
    /// <summary>
    /// Construction and destruction go only through the SpielObject part at the start of the
    /// object; the constructor returns the same pointer.
    /// </summary>
    internal static unsafe LvlObject* LvlObjectConstruct(LvlObject* levelObject)
    {
        SpielObjectConstruct((SpielObject*)levelObject);
        return levelObject;
    }
    internal static unsafe void LvlObjectDestruct(LvlObject* levelObject)
    {
        SpielObjectDestruct((SpielObject*)levelObject);
    }
    /// <summary>
    /// Copies the 480-byte definition member by member: ten doubles at 0..72, ten std.basic_string
    /// members 32 bytes apart at 80..368, ten ints at 400..436, one std.basic_string at 440, then
    /// the reference width and height at 472 and 476. A new field needs a line here as well as its
    /// getter and setter.
    /// </summary>
    internal static unsafe MainMenuDefinition* MainMenuDefinitionCopy(MainMenuDefinition* target, MainMenuDefinition* source)
    {
        *(double*)target = *(double*)source;
        *(double*)((nint)target + 8) = *(double*)((nint)source + 8);
        *(double*)((nint)target + 16) = *(double*)((nint)source + 16);
        *(double*)((nint)target + 24) = *(double*)((nint)source + 24);
        *(double*)((nint)target + 32) = *(double*)((nint)source + 32);
        *(double*)((nint)target + 40) = *(double*)((nint)source + 40);
        *(double*)((nint)target + 48) = *(double*)((nint)source + 48);
        *(double*)((nint)target + 56) = *(double*)((nint)source + 56);
        *(double*)((nint)target + 64) = *(double*)((nint)source + 64);
        *(double*)((nint)target + 72) = *(double*)((nint)source + 72);
        // The std.basic_string members are copied with StringCopy, not as raw bytes like the
        // numbers around them.
        StringCopy((std.basic_string*)((nint)target + 80), (std.basic_string*)((nint)source + 80));
        StringCopy((std.basic_string*)((nint)target + 112), (std.basic_string*)((nint)source + 112));
        StringCopy((std.basic_string*)((nint)target + 144), (std.basic_string*)((nint)source + 144));
        StringCopy((std.basic_string*)((nint)target + 176), (std.basic_string*)((nint)source + 176));
        StringCopy((std.basic_string*)((nint)target + 208), (std.basic_string*)((nint)source + 208));
        StringCopy((std.basic_string*)((nint)target + 240), (std.basic_string*)((nint)source + 240));
        StringCopy((std.basic_string*)((nint)target + 272), (std.basic_string*)((nint)source + 272));
        StringCopy((std.basic_string*)((nint)target + 304), (std.basic_string*)((nint)source + 304));
        StringCopy((std.basic_string*)((nint)target + 336), (std.basic_string*)((nint)source + 336));
        StringCopy((std.basic_string*)((nint)target + 368), (std.basic_string*)((nint)source + 368));
        *(int*)((nint)target + 400) = *(int*)((nint)source + 400);
        *(int*)((nint)target + 404) = *(int*)((nint)source + 404);
        *(int*)((nint)target + 408) = *(int*)((nint)source + 408);
        *(int*)((nint)target + 412) = *(int*)((nint)source + 412);
        *(int*)((nint)target + 416) = *(int*)((nint)source + 416);
        *(int*)((nint)target + 420) = *(int*)((nint)source + 420);
        *(int*)((nint)target + 424) = *(int*)((nint)source + 424);
        *(int*)((nint)target + 428) = *(int*)((nint)source + 428);
        *(int*)((nint)target + 432) = *(int*)((nint)source + 432);
        *(int*)((nint)target + 436) = *(int*)((nint)source + 436);
        StringCopy((std.basic_string*)((nint)target + 440), (std.basic_string*)((nint)source + 440));
        *(int*)((nint)target + 472) = *(int*)((nint)source + 472);
        *(int*)((nint)target + 476) = *(int*)((nint)source + 476);
        MainMenuDefinition* result = target;
        return result;
    }
    /// <summary>
    /// Reads the screen width at menu offset 492 and the height at 496, so MainMenuSetScreenSize
    /// must have run first.
    /// </summary>
    internal static unsafe void MainMenuSetup2D(MainMenu* menu)
    {
        glViewport(0, 0, *(int*)((nint)menu + 492), *(int*)((nint)menu + 496));
        glEnable(3553u);
        glMatrixMode(5889u);
        glLoadIdentity();
        // With left 0, right width, bottom height and top 0, vertex units are pixels with the
        // origin at the top-left and y increasing downward; this is the space the draw methods
        // below use.
        glOrtho(0d, *(int*)((nint)menu + 492), *(int*)((nint)menu + 496), 0d, 0d, 100d);
        glMatrixMode(5888u);
        glClear(16640u);
        glEnable(3008u);
        glAlphaFunc(516u, 0f);
    }
    /// <summary>
    /// Draws one textured quad. The texture's (0,0) corner maps to (left, top) and its (1,1) corner
    /// to (right, bottom), so the image is stretched to fill the rectangle.
    /// </summary>
    internal static unsafe void MainMenuDrawTexture(MainMenu* menu, uint texture, DevilImageDefinition* image, int left, int top, int right, int bottom)
    {
        glBindTexture(3553u, texture);
        glBegin(7u);
        glTexCoord2i(0, 0);
        glVertex2i(left, top);
        glTexCoord2i(0, 1);
        glVertex2i(left, bottom);
        glTexCoord2i(1, 1);
        glVertex2i(right, bottom);
        glTexCoord2i(1, 0);
        glVertex2i(right, top);
        glEnd();
    }
    /// <summary>
    /// Scales a quad from reference units to the current screen. Example: screen 1600×900,
    /// reference 800×600, width 200, scale 1, top 0.25, height 100 gives scaleX 2 and scaleY 1.5,
    /// so x runs from 800−200=600 to 1000 and y from 225 to 225+150=375. scale multiplies only the
    /// horizontal extent.
    /// </summary>
    internal static unsafe void MainMenuDrawTextureCentered(MainMenu* menu, uint texture, DevilImageDefinition* image, double scale, double top, int width, int height)
    {
        double scaleX = (double)(*(int*)((nint)menu + 492)) / (double)DefinitionGetReferenceWidth((MainMenuDefinition*)((nint)menu + 8));
        double scaleY = (double)(*(int*)((nint)menu + 496)) / (double)DefinitionGetReferenceHeight((MainMenuDefinition*)((nint)menu + 8));
        glBindTexture(3553u, texture);
        glBegin(7u);
        glTexCoord2i(0, 0);
        // The screen width is halved in integer arithmetic before the double math, so an odd width
        // such as 1601 gives a center of 800.
        glVertex2i((int)(*(int*)((nint)menu + 492) / 2 - scaleX * width / 2d * scale), (int)(*(int*)((nint)menu + 496) * top));
        glTexCoord2i(0, 1);
        glVertex2i((int)(*(int*)((nint)menu + 492) / 2 - scaleX * width / 2d * scale), (int)(*(int*)((nint)menu + 496) * top + height * scaleY));
        glTexCoord2i(1, 1);
        glVertex2i((int)(*(int*)((nint)menu + 492) / 2 + scaleX * width / 2d * scale), (int)(*(int*)((nint)menu + 496) * top + height * scaleY));
        glTexCoord2i(1, 0);
        glVertex2i((int)(*(int*)((nint)menu + 492) / 2 + scaleX * width / 2d * scale), (int)(*(int*)((nint)menu + 496) * top));
        glEnd();
    }
    /// <summary>
    /// Stores the size that MainMenuSetup2D and MainMenuDrawTextureCentered read back from offsets
    /// 492 and 496.
    /// </summary>
    internal static unsafe void MainMenuSetScreenSize(MainMenu* menu, int width, int height)
    {
        *(int*)((nint)menu + 492) = width;
        *(int*)((nint)menu + 496) = height;
    }
    /// <summary>
    /// Stores only the pointer at offset 488; nothing here copies or frees the game object.
    /// </summary>
    internal static unsafe void MainMenuSetGame(MainMenu* menu, GameClass* game)
    {
        *(GameClass**)((nint)menu + 488) = game;
    }
    /// <summary>
    /// Stores the mode at offset 500; none of the code here reads it back.
    /// </summary>
    internal static unsafe void MainMenuSetMode(MainMenu* menu, int mode)
    {
        *(int*)((nint)menu + 500) = mode;
    }
    /// <summary>
    /// DoubleN reads the double at byte offset 8×(N−1) of the definition. For example,
    /// DefinitionGetDouble4 reads offset 24. These match the ten doubles that
    /// MainMenuDefinitionCopy copies.
    /// </summary>
    internal static unsafe double DefinitionGetDouble1(MainMenuDefinition* definition)
    {
        double value = *(double*)definition;
        return value;
    }
    internal static unsafe double DefinitionGetDouble2(MainMenuDefinition* definition)
    {
        double value = *(double*)((nint)definition + 8);
        return value;
    }
    internal static unsafe double DefinitionGetDouble3(MainMenuDefinition* definition)
    {
        double value = *(double*)((nint)definition + 16);
        return value;
    }
    internal static unsafe double DefinitionGetDouble4(MainMenuDefinition* definition)
    {
        double value = *(double*)((nint)definition + 24);
        return value;
    }
    internal static unsafe double DefinitionGetDouble5(MainMenuDefinition* definition)
    {
        double value = *(double*)((nint)definition + 32);
        return value;
    }
    internal static unsafe double DefinitionGetDouble6(MainMenuDefinition* definition)
    {
        double value = *(double*)((nint)definition + 40);
        return value;
    }
    internal static unsafe double DefinitionGetDouble7(MainMenuDefinition* definition)
    {
        double value = *(double*)((nint)definition + 48);
        return value;
    }
    internal static unsafe double DefinitionGetDouble8(MainMenuDefinition* definition)
    {
        double value = *(double*)((nint)definition + 56);
        return value;
    }
    internal static unsafe double DefinitionGetDouble9(MainMenuDefinition* definition)
    {
        double value = *(double*)((nint)definition + 64);
        return value;
    }
    internal static unsafe double DefinitionGetDouble10(MainMenuDefinition* definition)
    {
        double value = *(double*)((nint)definition + 72);
        return value;
    }
    /// <summary>
    /// IntN reads the int at offset 400 + 4×(N−1). For example, DefinitionGetInt7 reads offset 424.
    /// The string members between the doubles and the ints have no accessors here.
    /// </summary>
    internal static unsafe int DefinitionGetInt1(MainMenuDefinition* definition)
    {
        int value = *(int*)((nint)definition + 400);
        return value;
    }
    internal static unsafe int DefinitionGetInt2(MainMenuDefinition* definition)
    {
        int value = *(int*)((nint)definition + 404);
        return value;
    }
    internal static unsafe int DefinitionGetInt3(MainMenuDefinition* definition)
    {
        int value = *(int*)((nint)definition + 408);
        return value;
    }
    internal static unsafe int DefinitionGetInt4(MainMenuDefinition* definition)
    {
        int value = *(int*)((nint)definition + 412);
        return value;
    }
    internal static unsafe int DefinitionGetInt5(MainMenuDefinition* definition)
    {
        int value = *(int*)((nint)definition + 416);
        return value;
    }
    internal static unsafe int DefinitionGetInt6(MainMenuDefinition* definition)
    {
        int value = *(int*)((nint)definition + 420);
        return value;
    }
    internal static unsafe int DefinitionGetInt7(MainMenuDefinition* definition)
    {
        int value = *(int*)((nint)definition + 424);
        return value;
    }
    internal static unsafe int DefinitionGetInt8(MainMenuDefinition* definition)
    {
        int value = *(int*)((nint)definition + 428);
        return value;
    }
    internal static unsafe int DefinitionGetInt9(MainMenuDefinition* definition)
    {
        int value = *(int*)((nint)definition + 432);
        return value;
    }
    internal static unsafe int DefinitionGetInt10(MainMenuDefinition* definition)
    {
        int value = *(int*)((nint)definition + 436);
        return value;
    }
    /// <summary>
    /// The reference width and height are the divisors in MainMenuDrawTextureCentered's scale
    /// factors, so they set the size that artwork is laid out against.
    /// </summary>
    internal static unsafe int DefinitionGetReferenceWidth(MainMenuDefinition* definition)
    {
        int value = *(int*)((nint)definition + 472);
        return value;
    }
    internal static unsafe int DefinitionGetReferenceHeight(MainMenuDefinition* definition)
    {
        int value = *(int*)((nint)definition + 476);
        return value;
    }
    /// <summary>
    /// The setters write the same slots the getters read, with the same offset rules: 8×(N−1) for
    /// doubles and 400 + 4×(N−1) for ints.
    /// </summary>
    internal static unsafe void DefinitionSetDouble1(MainMenuDefinition* definition, double value)
    {
        *(double*)definition = value;
    }
    internal static unsafe void DefinitionSetDouble2(MainMenuDefinition* definition, double value)
    {
        *(double*)((nint)definition + 8) = value;
    }
    internal static unsafe void DefinitionSetDouble3(MainMenuDefinition* definition, double value)
    {
        *(double*)((nint)definition + 16) = value;
    }
    internal static unsafe void DefinitionSetDouble4(MainMenuDefinition* definition, double value)
    {
        *(double*)((nint)definition + 24) = value;
    }
    internal static unsafe void DefinitionSetDouble5(MainMenuDefinition* definition, double value)
    {
        *(double*)((nint)definition + 32) = value;
    }
    internal static unsafe void DefinitionSetDouble6(MainMenuDefinition* definition, double value)
    {
        *(double*)((nint)definition + 40) = value;
    }
    internal static unsafe void DefinitionSetDouble7(MainMenuDefinition* definition, double value)
    {
        *(double*)((nint)definition + 48) = value;
    }
    internal static unsafe void DefinitionSetDouble8(MainMenuDefinition* definition, double value)
    {
        *(double*)((nint)definition + 56) = value;
    }
    internal static unsafe void DefinitionSetDouble9(MainMenuDefinition* definition, double value)
    {
        *(double*)((nint)definition + 64) = value;
    }
    internal static unsafe void DefinitionSetDouble10(MainMenuDefinition* definition, double value)
    {
        *(double*)((nint)definition + 72) = value;
    }
    internal static unsafe void DefinitionSetInt1(MainMenuDefinition* definition, int value)
    {
        *(int*)((nint)definition + 400) = value;
    }
    internal static unsafe void DefinitionSetInt2(MainMenuDefinition* definition, int value)
    {
        *(int*)((nint)definition + 404) = value;
    }
    internal static unsafe void DefinitionSetInt3(MainMenuDefinition* definition, int value)
    {
        *(int*)((nint)definition + 408) = value;
    }
    internal static unsafe void DefinitionSetInt4(MainMenuDefinition* definition, int value)
    {
        *(int*)((nint)definition + 412) = value;
    }
    internal static unsafe void DefinitionSetInt5(MainMenuDefinition* definition, int value)
    {
        *(int*)((nint)definition + 416) = value;
    }
    internal static unsafe void DefinitionSetInt6(MainMenuDefinition* definition, int value)
    {
        *(int*)((nint)definition + 420) = value;
    }
    internal static unsafe void DefinitionSetInt7(MainMenuDefinition* definition, int value)
    {
        *(int*)((nint)definition + 424) = value;
    }
    internal static unsafe void DefinitionSetInt8(MainMenuDefinition* definition, int value)
    {
        *(int*)((nint)definition + 428) = value;
    }
    internal static unsafe void DefinitionSetInt9(MainMenuDefinition* definition, int value)
    {
        *(int*)((nint)definition + 432) = value;
    }
    internal static unsafe void DefinitionSetInt10(MainMenuDefinition* definition, int value)
    {
        *(int*)((nint)definition + 436) = value;
    }
    internal static unsafe void DefinitionSetReferenceWidth(MainMenuDefinition* definition, int value)
    {
        *(int*)((nint)definition + 472) = value;
    }
    internal static unsafe void DefinitionSetReferenceHeight(MainMenuDefinition* definition, int value)
    {
        *(int*)((nint)definition + 476) = value;
    }
    /// <summary>
    /// The tangent is computed in double precision by tan and then narrowed to float.
    /// </summary>
    internal static float tanf(float _X)
    {
        float result = (float)tan(_X);
        return result;
    }
    /// <summary>
    /// Components are laid out x, y, z at offsets 0, 4 and 8, a layout that MatrixSetScale and
    /// MatrixSetTranslationPart rely on.
    /// </summary>
    internal static unsafe VECTOR3DM* Vector3Construct(VECTOR3DM* vector, float newX, float newY, float newZ)
    {
        *(float*)vector = newX;
        *(float*)((nint)vector + 4) = newY;
        *(float*)((nint)vector + 8) = newZ;
        return vector;
    }
    internal static unsafe VECTOR4D* Vector4Construct(VECTOR4D* vector, float newX, float newY, float newZ, float newW)
    {
        *(float*)vector = newX;
        *(float*)((nint)vector + 4) = newY;
        *(float*)((nint)vector + 8) = newZ;
        *(float*)((nint)vector + 12) = newW;
        return vector;
    }
    /// <summary>
    /// A default-constructed matrix is the identity, not zero, and MatrixDestruct has nothing to
    /// release.
    /// </summary>
    internal static unsafe MATRIX4X4* MatrixConstruct(MATRIX4X4* matrix)
    {
        MatrixLoadIdentity(matrix);
        return matrix;
    }
    internal static unsafe void MatrixDestruct(MATRIX4X4* matrix)
    {
    }
    /// <summary>
    /// Argument eN is stored as entry N at byte offset 4×N, the same indexing MatrixSetEntry and
    /// MatrixGetEntry use.
    /// </summary>
    internal static unsafe MATRIX4X4* MatrixConstruct(MATRIX4X4* matrix, float e0, float e1, float e2, float e3, float e4, float e5, float e6, float e7, float e8, float e9, float e10, float e11, float e12, float e13, float e14, float e15)
    {
        *(float*)matrix = e0;
        *(float*)((nint)matrix + 4) = e1;
        *(float*)((nint)matrix + 8) = e2;
        *(float*)((nint)matrix + 12) = e3;
        *(float*)((nint)matrix + 16) = e4;
        *(float*)((nint)matrix + 20) = e5;
        *(float*)((nint)matrix + 24) = e6;
        *(float*)((nint)matrix + 28) = e7;
        *(float*)((nint)matrix + 32) = e8;
        *(float*)((nint)matrix + 36) = e9;
        *(float*)((nint)matrix + 40) = e10;
        *(float*)((nint)matrix + 44) = e11;
        *(float*)((nint)matrix + 48) = e12;
        *(float*)((nint)matrix + 52) = e13;
        *(float*)((nint)matrix + 56) = e14;
        *(float*)((nint)matrix + 60) = e15;
        return matrix;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe MATRIX4X4* MatrixAssign(MATRIX4X4* matrix, MATRIX4X4* rhs)
    {
        // Copies all 16 floats, 64 bytes, as raw memory.
        memcpy(matrix, rhs, 64u);
        return matrix;
    }
    /// <summary>
    /// rhs must point to at least 16 readable floats, because exactly 64 bytes are copied from it.
    /// </summary>
    internal static unsafe MATRIX4X4* MatrixConstruct(MATRIX4X4* matrix, float* rhs)
    {
        memcpy(matrix, rhs, 64u);
        return matrix;
    }
    /// <summary>
    /// Entry N sits at byte offset 4×N. Positions outside 0..15 are ignored without any error.
    /// </summary>
    internal static unsafe void MatrixSetEntry(MATRIX4X4* matrix, int position, float value)
    {
        if (position >= 0 && position <= 15)
        {
            *(float*)((nint)matrix + position * 4) = value;
        }
    }
    /// <summary>
    /// An out-of-range position returns 0, which looks the same as a stored zero entry.
    /// </summary>
    internal static unsafe float MatrixGetEntry(MATRIX4X4* matrix, int position)
    {
        float value;
        if (position >= 0 && position <= 15)
        {
            value = *(float*)((nint)matrix + position * 4);
        }
        else
        {
            value = 0f;
        }
        return value;
    }
    /// <summary>
    /// Zeroes all 16 entries, then sets entries 0, 5, 10 and 15 (offsets 0, 20, 40 and 60) to 1.
    /// </summary>
    internal static unsafe void MatrixLoadIdentity(MATRIX4X4* matrix)
    {
        memset(matrix, 0, 64u);
        *(float*)matrix = 1f;
        *(float*)((nint)matrix + 20) = 1f;
        *(float*)((nint)matrix + 40) = 1f;
        *(float*)((nint)matrix + 60) = 1f;
    }
    internal static unsafe void MatrixLoadZero(MATRIX4X4* matrix)
    {
        memset(matrix, 0, 64u);
    }
    /// <summary>
    /// Compares all 16 entries exactly, with no tolerance, and stops at the first difference. A NaN
    /// entry never compares equal, so such a matrix is not equal even to itself.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool MatrixEquals(MATRIX4X4* matrix, MATRIX4X4* rhs)
    {
        for (int index = 0; index < 16; index++)
        {
            if ((double)(*(float*)((nint)matrix + index * 4)) != (double)(*(float*)((nint)rhs + index * 4)))
            {
                return false;
            }
        }
        return true;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool MatrixNotEquals(MATRIX4X4* matrix, MATRIX4X4* rhs)
    {
        int flag;
        if (!MatrixEquals(matrix, rhs))
        {
            flag = 1;
        }
        else
        {
            flag = 0;
        }
        bool result = flag != 0;
        return result;
    }
    /// <summary>
    /// Starts from identity, so any earlier rotation or scale is discarded; only entries 12 to 14
    /// receive the translation.
    /// </summary>
    internal static unsafe void MatrixSetTranslation(MATRIX4X4* matrix, VECTOR3DM* translation)
    {
        MatrixLoadIdentity(matrix);
        MatrixSetTranslationPart(matrix, translation);
    }
    internal static unsafe void MatrixSetScale(MATRIX4X4* matrix, VECTOR3DM* scaleFactor)
    {
        MatrixLoadIdentity(matrix);
        *(float*)matrix = *(float*)scaleFactor;
        *(float*)((nint)matrix + 20) = *(float*)((nint)scaleFactor + 4);
        *(float*)((nint)matrix + 40) = *(float*)((nint)scaleFactor + 8);
    }
    /// <summary>
    /// Writes the same factor to entries 0, 5 and 10; entry 15 stays 1 from the identity.
    /// </summary>
    internal static unsafe void MatrixSetScale(MATRIX4X4* matrix, float scaleFactor)
    {
        MatrixLoadIdentity(matrix);
        *(float*)((nint)matrix + 40) = scaleFactor;
        *(float*)((nint)matrix + 20) = scaleFactor;
        *(float*)matrix = scaleFactor;
    }
    /// <summary>
    /// Angles are in degrees. Entries 5 and 10 get the cosine, entry 6 the sine and entry 9 its
    /// negation. Entries 9 and 10 are copied from entries already written, so they must come after
    /// them. Example: 90 degrees gives entry 6 = 1 and entry 9 = −1.
    /// </summary>
    internal static unsafe void MatrixSetRotationX(MATRIX4X4* matrix, double angle)
    {
        MatrixLoadIdentity(matrix);
        *(float*)((nint)matrix + 20) = (float)cos(3.141592653589793 * angle / 180d);
        *(float*)((nint)matrix + 24) = (float)sin(3.141592653589793 * angle / 180d);
        *(float*)((nint)matrix + 36) = -*(float*)((nint)matrix + 24);
        *(float*)((nint)matrix + 40) = *(float*)((nint)matrix + 20);
    }
    /// <summary>
    /// Entry 2 gets −sin and entry 8 is set to its negation, +sin; entries 0 and 10 get cos.
    /// </summary>
    internal static unsafe void MatrixSetRotationY(MATRIX4X4* matrix, double angle)
    {
        MatrixLoadIdentity(matrix);
        *(float*)matrix = (float)cos(3.141592653589793 * angle / 180d);
        *(float*)((nint)matrix + 8) = -(float)sin(3.141592653589793 * angle / 180d);
        *(float*)((nint)matrix + 32) = -*(float*)((nint)matrix + 8);
        *(float*)((nint)matrix + 40) = *(float*)matrix;
    }
    /// <summary>
    /// Entry 1 gets sin and entry 4 −sin; entries 0 and 5 get cos. As in the other rotations, the
    /// copies read entries written just before them.
    /// </summary>
    internal static unsafe void MatrixSetRotationZ(MATRIX4X4* matrix, double angle)
    {
        MatrixLoadIdentity(matrix);
        *(float*)matrix = (float)cos(3.141592653589793 * angle / 180d);
        *(float*)((nint)matrix + 4) = (float)sin(3.141592653589793 * angle / 180d);
        *(float*)((nint)matrix + 16) = -*(float*)((nint)matrix + 4);
        *(float*)((nint)matrix + 20) = *(float*)matrix;
    }
    /// <summary>
    /// Resets to identity first, so the translation entries and entry 15 are cleared as well.
    /// </summary>
    internal static unsafe void MatrixSetRotationEuler(MATRIX4X4* matrix, double angleX, double angleY, double angleZ)
    {
        MatrixLoadIdentity(matrix);
        MatrixSetRotationPartEuler(matrix, angleX, angleY, angleZ);
    }
    /// <summary>
    /// If left equals right, top equals bottom or n equals f, the matrix is left all zero. Example:
    /// −1, 1, −1, 1, n=1, f=3 gives entries 0 and 5 = 1, entries 8 and 9 = 0, entry 10 = −4/2 = −2,
    /// entry 11 = −1, entry 14 = −6/2 = −3.
    /// </summary>
    internal static unsafe void MatrixSetPerspective(MATRIX4X4* matrix, float left, float right, float bottom, float top, float n, float f)
    {
        float infiniteDepth = 0.999f;
        MatrixLoadZero(matrix);
        if ((double)left == (double)right || (double)top == (double)bottom || (double)n == (double)f)
        {
        }
        else
        {
            *(float*)matrix = (float)(2d * n / ((double)right - (double)left));
            *(float*)((nint)matrix + 20) = (float)(2d * n / ((double)top - (double)bottom));
            *(float*)((nint)matrix + 32) = (float)(((double)right + (double)left) / ((double)right - (double)left));
            *(float*)((nint)matrix + 36) = (float)(((double)top + (double)bottom) / ((double)top - (double)bottom));
            // An f of exactly −1 selects the fixed depth terms built from infiniteDepth. With n=1,
            // entry 10 becomes −0.999 and entry 14 becomes −1.998.
            if (f != -1d)
            {
                *(float*)((nint)matrix + 40) = (float)(-((double)f + (double)n) / ((double)f - (double)n));
            }
            else
            {
                *(float*)((nint)matrix + 40) = -infiniteDepth;
            }
            *(float*)((nint)matrix + 44) = -1f;
            if (f != -1d)
            {
                *(float*)((nint)matrix + 56) = (float)(-(2d * f * n) / ((double)f - (double)n));
            }
            else
            {
                *(float*)((nint)matrix + 56) = (float)(-2d * n * infiniteDepth);
            }
        }
    }
    /// <summary>
    /// The half-height comes from n times the tangent of half the converted fovy, and the width
    /// follows from aspect. Example: aspect 2 and top 1 give bottom −1, left −2 and right 2.
    /// </summary>
    internal static unsafe void MatrixSetPerspective(MATRIX4X4* matrix, float fovy, float aspect, float n, float f)
    {
        fovy = (float)(fovy * 0.01745329238474369);
        float top = (float)((double)n * (double)tanf((float)(fovy / 2d)));
        float bottom = -top;
        float right;
        float left = (float)((double)aspect * (double)bottom);
        right = (float)((double)aspect * (double)top);
        MatrixSetPerspective(matrix, left, right, bottom, top, n, f);
    }
    /// <summary>
    /// Starts from identity, so entry 15 stays 1. Example: left 0, right 800 gives entry 0 = 2/800
    /// = 0.0025 and entry 12 = −800/800 = −1.
    /// </summary>
    internal static unsafe void MatrixSetOrtho(MATRIX4X4* matrix, float left, float right, float bottom, float top, float n, float f)
    {
        MatrixLoadIdentity(matrix);
        *(float*)matrix = (float)(2d / ((double)right - (double)left));
        *(float*)((nint)matrix + 20) = (float)(2d / ((double)top - (double)bottom));
        *(float*)((nint)matrix + 40) = (float)(-2d / ((double)f - (double)n));
        *(float*)((nint)matrix + 48) = (float)(-((double)right + (double)left) / ((double)right - (double)left));
        *(float*)((nint)matrix + 52) = (float)(-((double)top + (double)bottom) / ((double)top - (double)bottom));
        *(float*)((nint)matrix + 56) = (float)(-((double)f + (double)n) / ((double)f - (double)n));
    }
    /// <summary>
    /// Writes only entries 12, 13 and 14, so an existing rotation or scale in the other entries is
    /// kept.
    /// </summary>
    internal static unsafe void MatrixSetTranslationPart(MATRIX4X4* matrix, VECTOR3DM* translation)
    {
        *(float*)((nint)matrix + 48) = *(float*)translation;
        *(float*)((nint)matrix + 52) = *(float*)((nint)translation + 4);
        *(float*)((nint)matrix + 56) = *(float*)((nint)translation + 8);
    }
    /// <summary>
    /// Writes only entries 0–2, 4–6 and 8–10, so translation and entries 3, 7, 11 and 15 are kept.
    /// This lets the rotation be combined with MatrixSetTranslationPart in either order. Angles are
    /// in degrees.
    /// </summary>
    internal static unsafe void MatrixSetRotationPartEuler(MATRIX4X4* matrix, double angleX, double angleY, double angleZ)
    {
        double sinZ, cosZ, cosY, sinX;
        double cosX = cos(3.141592653589793 * angleX / 180d);
        sinX = sin(3.141592653589793 * angleX / 180d);
        cosY = cos(3.141592653589793 * angleY / 180d);
        double sinY = sin(3.141592653589793 * angleY / 180d);
        cosZ = cos(3.141592653589793 * angleZ / 180d);
        sinZ = sin(3.141592653589793 * angleZ / 180d);
        *(float*)matrix = (float)(cosY * cosZ);
        *(float*)((nint)matrix + 4) = (float)(cosY * sinZ);
        *(float*)((nint)matrix + 8) = (float)(-sinY);
        double cosXsinY;
        double sinXsinY = sinX * sinY;
        cosXsinY = cosX * sinY;
        *(float*)((nint)matrix + 16) = (float)(sinXsinY * cosZ - cosX * sinZ);
        *(float*)((nint)matrix + 20) = (float)(sinXsinY * sinZ + cosX * cosZ);
        *(float*)((nint)matrix + 24) = (float)(sinX * cosY);
        *(float*)((nint)matrix + 32) = (float)(cosXsinY * cosZ + sinX * sinZ);
        *(float*)((nint)matrix + 36) = (float)(cosXsinY * sinZ - sinX * cosZ);
        *(float*)((nint)matrix + 40) = (float)(cosX * cosY);
    }
    /// <summary>
    /// Each ContainerDestruct forwards to the next type in the chain: ShortMapTreeVal to
    /// ShortMapTreePtr to ShortMapTreeNod to ShortMapTraits.
    /// </summary>
    internal static unsafe void ContainerDestruct(std.ShortMap* container)
    {
        ContainerDestruct((std.ShortMapTree*)container);
    }
    internal static unsafe void IteratorDestruct(std.ShortMapTree.iterator* iterator)
    {
        // Destruction passes down the base chain: const_iterator, then std.ShortMapBidIterator,
        // then std.ShortMapIteratorBase, which ends in IteratorBaseDestruct.
        IteratorDestruct((std.ShortMapTree.const_iterator*)iterator);
    }
    internal static unsafe void IteratorDestruct(std.ShortMapTree.const_iterator* iterator)
    {
        IteratorDestruct((std.ShortMapBidIterator*)iterator);
    }
    /// <summary>
    /// Copying is assignment down the chain: iterator, const_iterator, ShortMapBidIterator,
    /// ShortMapIteratorBase, then IteratorBaseAssign. Each level returns its target pointer.
    /// </summary>
    internal static unsafe std.ShortMapTree.iterator* IteratorCopy(std.ShortMapTree.iterator* iterator, std.ShortMapTree.iterator* source)
    {
        IteratorCopy((std.ShortMapTree.const_iterator*)iterator, (std.ShortMapTree.const_iterator*)source);
        std.ShortMapTree.iterator* result = iterator;
        return result;
    }
    internal static unsafe void ContainerDestruct(std.ShortMapTreeVal* container)
    {
        ContainerDestruct((std.ShortMapTreePtr*)container);
    }
    /// <summary>
    /// Unlike IteratorCopy, this path constructs the base from source through IteratorBaseConstruct
    /// instead of assigning into an existing base.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ShortMapBidIterator* InitTreeIterator(std.ShortMapBidIterator* iterator, std.ShortMapBidIterator* source)
    {
        InitTreeIteratorBase((std.ShortMapIteratorBase*)iterator, (std.ShortMapIteratorBase*)source);
        return iterator;
    }
    internal static unsafe void IteratorDestruct(std.ShortMapBidIterator* iterator)
    {
        IteratorDestruct((std.ShortMapIteratorBase*)iterator);
    }
    internal static unsafe std.ShortMapTree.const_iterator* IteratorCopy(std.ShortMapTree.const_iterator* iterator, std.ShortMapTree.const_iterator* source)
    {
        IteratorCopy((std.ShortMapBidIterator*)iterator, (std.ShortMapBidIterator*)source);
        *(int*)((nint)iterator + 8) = *(int*)((nint)source + 8);
        std.ShortMapTree.const_iterator* result = iterator;
        return result;
    }
    /// <summary>
    /// Another step of the ShortMap container destruction chain.
    /// </summary>
    internal static unsafe void ContainerDestruct(std.ShortMapTreePtr* container)
    {
        ContainerDestruct((std.ShortMapTreeNod*)container);
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ShortMapIteratorBase* InitTreeIteratorBase(std.ShortMapIteratorBase* iterator, std.ShortMapIteratorBase* source)
    {
        IteratorBaseConstruct((std._Iterator_base*)iterator, (std._Iterator_base*)source);
        return iterator;
    }
    internal static unsafe void IteratorDestruct(std.ShortMapIteratorBase* iterator)
    {
        IteratorBaseDestruct((std._Iterator_base*)iterator);
    }
    internal static unsafe std.ShortMapBidIterator* IteratorCopy(std.ShortMapBidIterator* iterator, std.ShortMapBidIterator* source)
    {
        IteratorCopy((std.ShortMapIteratorBase*)iterator, (std.ShortMapIteratorBase*)source);
        std.ShortMapBidIterator* result = iterator;
        return result;
    }
    internal static unsafe void ContainerDestruct(std.ShortMapTreeNod* container)
    {
        ContainerDestruct((std.ShortMapTraits*)container);
    }
    /// <summary>
    /// The bottom of the copy chain; the base part is assigned, not constructed.
    /// </summary>
    internal static unsafe std.ShortMapIteratorBase* IteratorCopy(std.ShortMapIteratorBase* iterator, std.ShortMapIteratorBase* source)
    {
        IteratorBaseAssign((std._Iterator_base*)iterator, (std._Iterator_base*)source);
        std.ShortMapIteratorBase* result = iterator;
        return result;
    }
}
