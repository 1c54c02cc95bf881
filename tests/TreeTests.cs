/*
 * Builds std map and list containers in native memory through Module1's helpers and checks their
 * trees, iterators and teardown. Trees are filled either by linking nodes by hand or with Insert,
 * a plain binary-search insert without balancing. They are then walked in order both ways,
 * rotated, cleared with TidyTree, erased and destroyed. A tree keeps its head node pointer 20
 * bytes in, its element count at 24 and its node allocator at 8. Iterators register with their
 * container: the container's first word points to the newest iterator, and each iterator's second
 * word links to the next.
 */
using System.Collections.Generic;
using Xunit;

public unsafe class ShortKeyMapTests
{
    /// <summary>
    /// The head is the shared nil node. An empty tree's root is the head, and after
    /// ContainerDestruct this pointer reads null.
    /// </summary>
    static std.ShortMapTreeNod._Node* Head(std.ShortMapTree* map) => *(std.ShortMapTreeNod._Node**)((byte*)map + 20);

    static std.ShortMapTree* NewMap()
    {
        // InitTree runs on zeroed storage after the container base, leaving the root equal to the
        // head, the head marked nil and the size 0.
        std.ShortMapTree* map = Memory.Zeroed<std.ShortMapTree>();
        Module1.ContainerBaseConstruct((std.ShortMapContainerBase*)map, null);
        Module1.InitTree(map);
        return map;
    }

    /// <summary>Inserts a node by key order, unbalanced, and keeps the leftmost and rightmost links.</summary>
    static std.ShortMapTreeNod._Node* Insert(std.ShortMapTree* map, short key)
    {
        // The search starts at the root with the head as parent, so in an empty tree the new node
        // becomes the root.
        std.ShortMapTreeNod._Node* head = Head(map), node = Module1.AllocateNodes((std.ShortMapNodeAllocator*)((byte*)map + 8), 1), parent = head, at = *Module1.RootOf(map);
        short* none = null;
        // The mapped value is a null pointer; only the short key matters to these tests.
        Module1.InitPair(Module1.ValueOf(node), &key, &none);
        *Module1.LeftOf(node) = *Module1.RightOf(node) = head;
        *Module1.IsNil(node) = 0;
        bool left = true;
        while (*Module1.IsNil(at) == 0)
        {
            parent = at;
            // KeyLess is strict, so a key equal to one already present goes right. Inserting 4
            // into 5 and 3: 4 < 5 goes left to 3, and 4 < 3 is false, so 4 becomes 3's right
            // child.
            left = Module1.KeyLess(null, &key, Module1.TreeKey(at));
            at = left ? *Module1.LeftOf(at) : *Module1.RightOf(at);
        }
        *Module1.ParentOf(node) = parent;
        if (parent == head) *Module1.RootOf(map) = node;
        else if (left) *Module1.LeftOf(parent) = node;
        else *Module1.RightOf(parent) = node;
        *Module1.LeftmostOf(map) = Module1.MinNode(*Module1.RootOf(map));
        *Module1.RightmostOf(map) = Module1.MaxNode(*Module1.RootOf(map));
        (*(int*)((byte*)map + 24))++;
        return node;
    }

    static short[] Keys(std.ShortMapTree* map)
    {
        var keys = new List<short>();
        std.ShortMapTree.iterator it, end;
        // The walk runs from the leftmost node until the iterator reaches the head, which serves
        // as the end.
        Module1.InitIterator(&it, *Module1.LeftmostOf(map), map);
        Module1.InitIterator(&end, Head(map), map);
        for (; Module1.ConstIteratorNotEqual((std.ShortMapTree.const_iterator*)&it, (std.ShortMapTree.const_iterator*)&end); Module1.IncrementIterator(&it))
            keys.Add(*(short*)Module1.IteratorValue(&it));
        // Both iterators are destroyed so they leave the map's iterator chain before the caller
        // continues.
        Module1.IteratorDestruct(&it);
        Module1.IteratorDestruct(&end);
        return keys.ToArray();
    }

    [Fact]
    public void MapWalksInKeyOrderBothWaysAndIsClearedAndDestroyed()
    {
        std.ShortMapTree* map = NewMap();
        Assert.True(*Module1.RootOf(map) == Head(map) && *Module1.IsNil(Head(map)) == 1 && Module1.TreeSize(map) == 0);
        // This order gives root 5 with children 3 and 8, and 1 and 4 under 3. So the right child
        // of the root's left child, used below, holds 4.
        foreach (short key in new short[] { 5, 3, 8, 1, 4 })
            Insert(map, key);
        Assert.Equal(new short[] { 1, 3, 4, 5, 8 }, Keys(map));
        std.ShortMapTree.iterator end, back, at4;
        Module1.InitIterator(&end, Head(map), map);
        Module1.InitIterator(&back, &end);
        var keys = new List<short>();
        do
        {
            // Stepping back from the end first lands on the rightmost key, 8. The loop stops after
            // reading the leftmost key, 1.
            Module1.DecrementConstIterator((std.ShortMapTree.const_iterator*)&back);
            keys.Add(*(short*)Module1.IteratorValue(&back));
        } while (Module1.IteratorNode((std.ShortMapTree.const_iterator*)&back) != *Module1.LeftmostOf(map));
        Assert.Equal(new short[] { 8, 5, 4, 3, 1 }, keys);
        Module1.InitIterator(&at4, *Module1.RightOf(*Module1.LeftOf(*Module1.RootOf(map))), map);
        Assert.Equal(4, *(short*)Module1.IteratorValue(&at4));

        // TidyTree frees every element node but keeps the head. Iterators left on erased nodes are
        // detached, while the one on the head stays registered.
        Module1.TidyTree(map);
        Assert.Equal(0u, Module1.TreeSize(map));
        Assert.True(*Module1.RootOf(map) == Head(map) && *Module1.LeftmostOf(map) == Head(map) && *Module1.RightmostOf(map) == Head(map));
        Assert.True(Memory.Owner(&back) == null && Memory.Owner(&at4) == null);
        Assert.True(Memory.Owner(&end) == (std._Container_base_secure*)map);
        // Destruction frees the head and detaches the remaining end iterator.
        Module1.ContainerDestruct((std.ShortMap*)map);
        Assert.True(Head(map) == null && Memory.Owner(&end) == null);
    }

    [Fact]
    public void RotationsKeepTheOrderAndMoveTheRoot()
    {
        std.ShortMapTree* map = NewMap();
        std.ShortMapTreeNod._Node* root = Insert(map, 5);
        // The tree is 5 with 3 on the left and 8 on the right, with 7 and 9 under 8.
        foreach (short key in new short[] { 3, 8, 7, 9 })
            Insert(map, key);
        std.ShortMapTreeNod._Node* right = *Module1.RightOf(root);
        // Rotating left at 5 lifts 8 to the root and hangs 5 as its left child. 8's old left
        // child, 7, becomes 5's right child, and the in-order keys do not change.
        Module1.RotateLeft(map, root);
        Assert.True(*Module1.RootOf(map) == right && *Module1.ParentOf(right) == Head(map));
        Assert.Equal(7, *Module1.TreeKey(*Module1.RightOf(root)));
        Assert.Equal(new short[] { 3, 5, 7, 8, 9 }, Keys(map));
        Module1.RotateRight(map, right);
        Assert.True(*Module1.RootOf(map) == root);
        Assert.Equal(new short[] { 3, 5, 7, 8, 9 }, Keys(map));
        // A rotation below the root relinks the parent, and the shared nil keeps its links.
        Module1.RotateRight(map, right);
        Assert.True(*Module1.RightOf(root) != right && *Module1.RootOf(map) == root);
        // The head's parent link still points at the root after the rotation below it.
        Assert.True(*Module1.ParentOf(Head(map)) == root);
        Assert.Equal(new short[] { 3, 5, 7, 8, 9 }, Keys(map));
        Module1.ContainerDestruct((std.ShortMap*)map);
    }

    [Fact]
    public void SteppingAtTheEnds()
    {
        std.ShortMapTree* map = NewMap();
        foreach (short key in new short[] { 2, 1 })
            Insert(map, key);
        std.ShortMapTree.iterator it;
        Module1.InitIterator(&it, *Module1.RightmostOf(map), map);
        // With keys 2 and 1 the rightmost key is 2, and stepping past it reaches the head.
        Module1.IncrementIterator(&it);
        Assert.True(Module1.IteratorNode((std.ShortMapTree.const_iterator*)&it) == Head(map));
        // The end stays where it is when stepped forward, and steps back to the largest key.
        Module1.IncrementIterator(&it);
        Assert.True(Module1.IteratorNode((std.ShortMapTree.const_iterator*)&it) == Head(map));
        Module1.DecrementConstIterator((std.ShortMapTree.const_iterator*)&it);
        Assert.Equal(2, *(short*)Module1.IteratorValue(&it));
        short one = 1, other = 1;
        // Equal keys are not less than each other, which is why Insert sends duplicates right.
        Assert.False(Module1.KeyLess(null, &one, &other));
        // Destroying the iterator takes it out of the map's iterators.
        Module1.DestroyInsertResult((std.ShortMapInsertResult*)&it);
        // The container's first word is the newest registered iterator, so null means none remain.
        Assert.True(*(void**)map == null);
        Module1.ContainerDestruct((std.ShortMap*)map);
    }
}

public unsafe class OtherTreeTests
{
    /// <summary>
    /// With no head, the node becomes the nil sentinel, linked to itself; otherwise every link
    /// points at the head. The int key sits 12 bytes into the node.
    /// </summary>
    static std.EightByteTreeNod._Node* EightByteNode(std.EightByteTree* tree, int key, std.EightByteTreeNod._Node* head)
    {
        std.EightByteTreeNod._Node* node = Module1.AllocateNodes((std.EightByteNodeAllocator*)((byte*)tree + 8), 1);
        *Module1.LeftOf(node) = *Module1.ParentOf(node) = *Module1.RightOf(node) = head == null ? node : head;
        *Module1.IsNil(node) = (sbyte)(head == null ? 1 : 0);
        *(int*)((byte*)node + 12) = key;
        return node;
    }

    /// <summary>
    /// A null child leaves that side pointing where it already did, which for these nodes is the
    /// head.
    /// </summary>
    static void Link(std.EightByteTreeNod._Node* parent, std.EightByteTreeNod._Node* left, std.EightByteTreeNod._Node* right)
    {
        if (left != null) { *Module1.LeftOf(parent) = left; *Module1.ParentOf(left) = parent; }
        if (right != null) { *Module1.RightOf(parent) = right; *Module1.ParentOf(right) = parent; }
    }

    [Fact]
    public void EightByteTreeRotatesFindsEndsAndErases()
    {
        std.EightByteTree* tree = Memory.Zeroed<std.EightByteTree>();
        std.EightByteTreeNod._Node* head = EightByteNode(tree, 0, null);
        *(std.EightByteTreeNod._Node**)((byte*)tree + 20) = head;
        std.EightByteTreeNod._Node* two = EightByteNode(tree, 2, head), one = EightByteNode(tree, 1, head), three = EightByteNode(tree, 3, head);
        *Module1.RootOf(tree) = two;
        *Module1.ParentOf(two) = head;
        // The tree is 2 with 1 on the left and 3 on the right. Its minimum and maximum follow the
        // left and right links.
        Link(two, one, three);
        Assert.True(Module1.MinNode(two) == one && Module1.MaxNode(two) == three);
        // The pivot's empty side is the end node, whose links stay as they are.
        Module1.RotateLeft(tree, two);
        Assert.True(*Module1.RootOf(tree) == three && *Module1.LeftOf(three) == two && *Module1.RightOf(two) == head);
        Assert.True(*Module1.ParentOf(head) == three && *Module1.ParentOf(three) == head);
        // MinNode walks 3, 2, 1 along left links, and MaxNode stops at 3 because its right is the
        // head.
        Assert.True(Module1.MinNode(three) == one && Module1.MaxNode(three) == three);
        Module1.RotateRight(tree, three);
        Assert.True(*Module1.RootOf(tree) == two && *Module1.RightOf(two) == three && *Module1.ParentOf(head) == two);
        // Rotating right at 2 lifts 1 to the root, and 1's old right, the head, becomes 2's left.
        Module1.RotateRight(tree, two);
        Assert.True(*Module1.RootOf(tree) == one && *Module1.RightOf(one) == two && *Module1.LeftOf(two) == head);
        // EraseSubtree frees the element nodes from the root down; the head is freed separately.
        Module1.EraseSubtree(tree, *Module1.RootOf(tree));
        Module1.free(head);
        std.EightByteTree.iterator a, b;
        // Two iterators initialized without a node or container compare equal.
        Module1.InitIterator(&a);
        Module1.InitIterator(&b);
        Assert.False(Module1.ConstIteratorNotEqual((std.EightByteTree.const_iterator*)&a, (std.EightByteTree.const_iterator*)&b));
    }

    [Fact]
    public void NamedMapsTreeEraseDestroysEachValue()
    {
        std.NamedMapsTree* tree = Memory.Zeroed<std.NamedMapsTree>();
        std.NamedMapsTreeNod._Node* head = Module1.AllocateNodes((std.NamedMapsNodeAllocator*)((byte*)tree + 8), 1);
        *Module1.LeftOf(head) = *Module1.RightOf(head) = head;
        *Module1.IsNil(head) = 1;
        var ends = new std.ShortMapTree.iterator*[2];
        var nodes = new std.NamedMapsTreeNod._Node*[2];
        for (int i = 0; i < 2; i++)
        {
            // Each node is zeroed and linked to the head. It gets a string key at offset 12 and,
            // at offset 44, a short-key map with its own head and one registered end iterator.
            std.NamedMapsTreeNod._Node* node = nodes[i] = Module1.AllocateNodes((std.NamedMapsNodeAllocator*)((byte*)tree + 8), 1);
            Module1.memset(node, 0, (uint)sizeof(std.NamedMapsTreeNod._Node));
            *Module1.LeftOf(node) = *Module1.RightOf(node) = head;
            Memory.SetText((std.basic_string*)((byte*)node + 12), "a key longer than fifteen characters");
            std.ShortMapTree* map = (std.ShortMapTree*)((byte*)node + 44);
            Module1.ContainerBaseConstruct((std.ShortMapContainerBase*)map, null);
            Module1.InitTree(map);
            ends[i] = Memory.Zeroed<std.ShortMapTree.iterator>();
            Module1.InitIterator(ends[i], *(std.ShortMapTreeNod._Node**)((byte*)map + 20), map);
        }
        *Module1.LeftOf(nodes[0]) = nodes[1];
        Assert.True(Module1.MinNode(nodes[0]) == nodes[1] && Module1.MaxNode(nodes[0]) == nodes[0]);
        Module1.EraseSubtree(tree, nodes[0]);
        // Each value's map was destroyed, so no iterator points at it any more.
        Assert.True(Memory.Owner(ends[0]) == null && Memory.Owner(ends[1]) == null);
        std.NamedMapsTree.iterator a, b;
        Module1.InitIterator(&a);
        Module1.InitIterator(&b);
        Assert.False(Module1.ConstIteratorNotEqual((std.NamedMapsTree.const_iterator*)&a, (std.NamedMapsTree.const_iterator*)&b));
        Module1.free(head);
    }
}

public unsafe class StringKeyMapTests
{
    /// <summary>
    /// The node is zeroed storage. With no head it becomes the self-linked nil sentinel and gets no
    /// strings; otherwise the key is written through KeyOfValue and the actor name 32 bytes into
    /// the value.
    /// </summary>
    static std.ActorMapTreeNod._Node* Node(std.ActorMapTreeNod._Node* head, string key, string actor)
    {
        std.ActorMapTreeNod._Node* node = Memory.Zeroed<std.ActorMapTreeNod._Node>();
        *Module1.LeftOf(node) = *Module1.ParentOf(node) = *Module1.RightOf(node) = head == null ? node : head;
        *Module1.IsNil(node) = (sbyte)(head == null ? 1 : 0);
        if (head != null)
        {
            Memory.SetText(Module1.KeyOfValue(Module1.ValueOf(node)), key);
            Memory.SetText((std.basic_string*)((byte*)Module1.ValueOf(node) + 32), actor);
        }
        return node;
    }

    [Fact]
    public void MapWalksInKeyOrderAndIsClearedAndDestroyed()
    {
        std.ActorMapTree* map = Memory.Zeroed<std.ActorMapTree>();
        std.ActorMapTreeNod._Node* head = Node(null, null, null);
        *(std.ActorMapTreeNod._Node**)((byte*)map + 20) = head;
        std.ActorMapTreeNod._Node* beta = Node(head, "beta", "a second actor's name"), alpha = Node(head, "alpha", "first"), gamma = Node(head, "gamma", "the third actor's name");
        *Module1.RootOf(map) = beta;
        *Module1.ParentOf(beta) = head;
        *Module1.LeftOf(beta) = alpha;
        *Module1.RightOf(beta) = gamma;
        *Module1.ParentOf(alpha) = *Module1.ParentOf(gamma) = beta;
        *Module1.LeftmostOf(map) = alpha;
        *Module1.RightmostOf(map) = gamma;
        *(int*)((byte*)map + 24) = 3;
        Assert.Equal(3u, Module1.TreeSize(map));

        std.ActorMapTree.iterator it, end, mid, copy;
        Module1.InitIterator(&it, alpha, map);
        Module1.InitIterator(&end, head, map);
        var keys = new System.Collections.Generic.List<string>();
        // The walk visits alpha, beta and gamma, then reaches the head, which compares equal to
        // end.
        for (; Module1.ConstIteratorNotEqual((std.ActorMapTree.const_iterator*)&it, (std.ActorMapTree.const_iterator*)&end); Module1.IncrementIterator(&it))
            keys.Add(Memory.Text(Module1.KeyOfValue(Module1.IteratorValue(&it))));
        Assert.Equal(new[] { "alpha", "beta", "gamma" }, keys);
        Assert.Equal("gamma", Memory.Text(Module1.TreeKey(gamma)));
        Module1.InitIterator(&mid, beta, map);
        // The copy starts at beta. Stepping it moves it to gamma and then to the head, without
        // moving mid.
        Module1.InitIterator(&copy, &mid);
        Module1.IncrementIterator(&copy);
        Assert.True(Module1.IteratorNode((std.ActorMapTree.const_iterator*)&copy) == gamma);
        Module1.IncrementIterator(&copy);
        Assert.True(Module1.IteratorNode((std.ActorMapTree.const_iterator*)&copy) == head);

        // Clearing detaches mid, whose node was erased, but keeps end, which sits on the head.
        Module1.TidyTree(map);
        Assert.Equal(0u, Module1.TreeSize(map));
        Assert.True(*Module1.RootOf(map) == head && *Module1.LeftmostOf(map) == head && *Module1.RightmostOf(map) == head);
        Assert.True(Memory.Owner(&mid) == null && Memory.Owner(&end) == map);
        // Destruction detaches end and clears the head pointer at offset 20.
        Module1.ContainerDestruct((std.ActorMap*)map);
        Assert.True(Memory.Owner(&end) == null && *(void**)((byte*)map + 20) == null);
        Module1.IteratorDestruct(&copy);
    }
}

public unsafe class IteratorCopyTests
{
    /// <summary>Raw storage, not zeroed, as a C++ caller copy-constructs an iterator into.</summary>
    static T* Raw<T>() where T : unmanaged
    {
        // Because of the 0xCD fill, every field AssertCopied checks must have been written by the
        // copy.
        return Memory.Filled<T>(0xCD);
    }

    /// <summary>The copy is at the source's node, of the same container, listed before the source.</summary>
    static void AssertCopied(void* copy, void* source, void* container)
    {
        // The owner and the node pointer at offset 8 must match the source.
        Assert.True(Memory.Owner(copy) == container && *(void**)((byte*)copy + 8) == *(void**)((byte*)source + 8));
        // The copy goes to the front of the container's chain. The container points to it, its
        // next link at offset 4 is the source, and the source, registered first, ends the chain.
        Assert.True(*(void**)container == copy && *(void**)((byte*)copy + 4) == source && *(void**)((byte*)source + 4) == null);
    }

    [Fact]
    public void IteratorsOfEachContainerAreCopiedIntoRawStorage()
    {
        std.ShortMapTree* map = Memory.Zeroed<std.ShortMapTree>();
        std.ShortMapTree.iterator* mapSource = Memory.Zeroed<std.ShortMapTree.iterator>(), mapCopy = Raw<std.ShortMapTree.iterator>();
        // Each source is registered on a zeroed node of a zeroed container before it is copied,
        // and list iterators share the same layout.
        Module1.InitIterator(mapSource, Memory.Zeroed<std.ShortMapTreeNod._Node>(), map);
        Module1.InitIterator(mapCopy, mapSource);
        AssertCopied(mapCopy, mapSource, map);

        std.ParticleList* list = Memory.Zeroed<std.ParticleList>();
        std.ParticleList.iterator* listSource = Memory.Zeroed<std.ParticleList.iterator>(), listCopy = Raw<std.ParticleList.iterator>();
        Module1.InitListIterator(listSource, Memory.Zeroed<std.ParticleListNod._Node>(), list);
        Module1.InitListIterator(listCopy, listSource);
        AssertCopied(listCopy, listSource, list);

        std.ActorMapTree* strings = Memory.Zeroed<std.ActorMapTree>();
        std.ActorMapTree.iterator* stringsSource = Memory.Zeroed<std.ActorMapTree.iterator>(), stringsCopy = Raw<std.ActorMapTree.iterator>();
        Module1.InitIterator(stringsSource, Memory.Zeroed<std.ActorMapTreeNod._Node>(), strings);
        Module1.InitIterator(stringsCopy, stringsSource);
        AssertCopied(stringsCopy, stringsSource, strings);
    }
}
