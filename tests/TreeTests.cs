using System.Collections.Generic;
using Xunit;

public unsafe class ShortKeyMapTests
{
    static std.aaz._Node* Head(std.aau* map) => *(std.aaz._Node**)((byte*)map + 20);

    static std.aau* NewMap()
    {
        std.aau* map = Memory.Zeroed<std.aau>();
        Module1.InitTreeNod((std.abi*)map, null);
        Module1.InitTree(map);
        return map;
    }

    /// <summary>Inserts a node by key order, unbalanced, and keeps the leftmost and rightmost links.</summary>
    static std.aaz._Node* Insert(std.aau* map, short key)
    {
        std.aaz._Node* head = Head(map), node = Module1.AllocateNodes((std.abk*)((byte*)map + 8), 1), parent = head, at = *Module1.RootOf(map);
        short* none = null;
        Module1.InitPair(Module1.ValueOf(node), &key, &none);
        *Module1.LeftOf(node) = *Module1.RightOf(node) = head;
        *Module1.IsNil(node) = 0;
        bool left = true;
        while (*Module1.IsNil(at) == 0)
        {
            parent = at;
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

    static short[] Keys(std.aau* map)
    {
        var keys = new List<short>();
        std.aau.iterator it, end;
        Module1.InitIterator(&it, *Module1.LeftmostOf(map), map);
        Module1.InitIterator(&end, Head(map), map);
        for (; Module1.ConstIteratorNotEqual((std.aau.const_iterator*)&it, (std.aau.const_iterator*)&end); Module1.IncrementIterator(&it))
            keys.Add(*(short*)Module1.IteratorValue(&it));
        Module1.IteratorDestruct(&it);
        Module1.IteratorDestruct(&end);
        return keys.ToArray();
    }

    [Fact]
    public void MapWalksInKeyOrderBothWaysAndIsClearedAndDestroyed()
    {
        std.aau* map = NewMap();
        Assert.True(*Module1.RootOf(map) == Head(map) && *Module1.IsNil(Head(map)) == 1 && Module1.TreeSize(map) == 0);
        foreach (short key in new short[] { 5, 3, 8, 1, 4 })
            Insert(map, key);
        Assert.Equal(new short[] { 1, 3, 4, 5, 8 }, Keys(map));
        std.aau.iterator end, back, at4;
        Module1.InitIterator(&end, Head(map), map);
        Module1.InitIterator(&back, &end);
        var keys = new List<short>();
        do
        {
            Module1.DecrementConstIterator((std.aau.const_iterator*)&back);
            keys.Add(*(short*)Module1.IteratorValue(&back));
        } while (Module1.IteratorNode((std.aau.const_iterator*)&back) != *Module1.LeftmostOf(map));
        Assert.Equal(new short[] { 8, 5, 4, 3, 1 }, keys);
        Module1.InitIterator(&at4, *Module1.RightOf(*Module1.LeftOf(*Module1.RootOf(map))), map);
        Assert.Equal(4, *(short*)Module1.IteratorValue(&at4));

        Module1.TidyTree(map);
        Assert.Equal(0u, Module1.TreeSize(map));
        Assert.True(*Module1.RootOf(map) == Head(map) && *Module1.LeftmostOf(map) == Head(map) && *Module1.RightmostOf(map) == Head(map));
        Assert.True(Memory.Owner(&back) == null && Memory.Owner(&at4) == null);
        Assert.True(Memory.Owner(&end) == (std._Container_base_secure*)map);
        Module1.ContainerDestruct((std.aat*)map);
        Assert.True(Head(map) == null && Memory.Owner(&end) == null);
    }

    [Fact]
    public void RotationsKeepTheOrderAndMoveTheRoot()
    {
        std.aau* map = NewMap();
        std.aaz._Node* root = Insert(map, 5);
        foreach (short key in new short[] { 3, 8, 7, 9 })
            Insert(map, key);
        std.aaz._Node* right = *Module1.RightOf(root);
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
        Assert.True(*Module1.ParentOf(Head(map)) == root);
        Assert.Equal(new short[] { 3, 5, 7, 8, 9 }, Keys(map));
        Module1.ContainerDestruct((std.aat*)map);
    }

    [Fact]
    public void SteppingAtTheEnds()
    {
        std.aau* map = NewMap();
        foreach (short key in new short[] { 2, 1 })
            Insert(map, key);
        std.aau.iterator it;
        Module1.InitIterator(&it, *Module1.RightmostOf(map), map);
        Module1.IncrementIterator(&it);
        Assert.True(Module1.IteratorNode((std.aau.const_iterator*)&it) == Head(map));
        // The end stays where it is when stepped forward, and steps back to the largest key.
        Module1.IncrementIterator(&it);
        Assert.True(Module1.IteratorNode((std.aau.const_iterator*)&it) == Head(map));
        Module1.DecrementConstIterator((std.aau.const_iterator*)&it);
        Assert.Equal(2, *(short*)Module1.IteratorValue(&it));
        short one = 1, other = 1;
        Assert.False(Module1.KeyLess(null, &one, &other));
        // Destroying the iterator takes it out of the map's iterators.
        Module1.DestroyInsertResult((std.abj*)&it);
        Assert.True(*(void**)map == null);
        Module1.ContainerDestruct((std.aat*)map);
    }
}

public unsafe class OtherTreeTests
{
    static std.zn._Node* ZcNode(std.zc* tree, int key, std.zn._Node* head)
    {
        std.zn._Node* node = Module1.AllocatorAllocate((std.aaj*)((byte*)tree + 8), 1);
        *Module1.gdn(node) = *Module1.gdo(node) = *Module1.gdp(node) = head == null ? node : head;
        *Module1.gdm(node) = (sbyte)(head == null ? 1 : 0);
        *(int*)((byte*)node + 12) = key;
        return node;
    }

    static void Link(std.zn._Node* parent, std.zn._Node* left, std.zn._Node* right)
    {
        if (left != null) { *Module1.gdn(parent) = left; *Module1.gdo(left) = parent; }
        if (right != null) { *Module1.gdp(parent) = right; *Module1.gdo(right) = parent; }
    }

    [Fact]
    public void ZcTreeRotatesFindsEndsAndErases()
    {
        std.zc* tree = Memory.Zeroed<std.zc>();
        std.zn._Node* head = ZcNode(tree, 0, null);
        *(std.zn._Node**)((byte*)tree + 20) = head;
        std.zn._Node* two = ZcNode(tree, 2, head), one = ZcNode(tree, 1, head), three = ZcNode(tree, 3, head);
        *Module1.TreeRoot(tree) = two;
        *Module1.gdo(two) = head;
        Link(two, one, three);
        Assert.True(Module1.TreeMin(two) == one && Module1.TreeMax(two) == three);
        // The pivot's empty side is the end node, whose links stay as they are.
        Module1.TreeRotateLeft(tree, two);
        Assert.True(*Module1.TreeRoot(tree) == three && *Module1.gdn(three) == two && *Module1.gdp(two) == head);
        Assert.True(*Module1.gdo(head) == three && *Module1.gdo(three) == head);
        Assert.True(Module1.TreeMin(three) == one && Module1.TreeMax(three) == three);
        Module1.TreeRotateRight(tree, three);
        Assert.True(*Module1.TreeRoot(tree) == two && *Module1.gdp(two) == three && *Module1.gdo(head) == two);
        Module1.TreeRotateRight(tree, two);
        Assert.True(*Module1.TreeRoot(tree) == one && *Module1.gdp(one) == two && *Module1.gdn(two) == head);
        Module1.TreeErase(tree, *Module1.TreeRoot(tree));
        Module1.free(head);
        std.zc.iterator a, b;
        Module1.TreeIteratorConstruct(&a);
        Module1.TreeIteratorConstruct(&b);
        Assert.False(Module1.TreeIteratorNotEqual((std.zc.const_iterator*)&a, (std.zc.const_iterator*)&b));
    }

    [Fact]
    public void ZbTreeEraseDestroysEachValue()
    {
        std.zb* tree = Memory.Zeroed<std.zb>();
        std.zl._Node* head = Module1.AllocatorAllocate((std.aah*)((byte*)tree + 8), 1);
        *Module1.gcy(head) = *Module1.gda(head) = head;
        *Module1.gcx(head) = 1;
        var ends = new std.aau.iterator*[2];
        var nodes = new std.zl._Node*[2];
        for (int i = 0; i < 2; i++)
        {
            std.zl._Node* node = nodes[i] = Module1.AllocatorAllocate((std.aah*)((byte*)tree + 8), 1);
            Module1.memset(node, 0, (uint)sizeof(std.zl._Node));
            *Module1.gcy(node) = *Module1.gda(node) = head;
            Memory.SetText((std.ac*)((byte*)node + 12), "a key longer than fifteen characters");
            std.aau* map = (std.aau*)((byte*)node + 44);
            Module1.InitTreeNod((std.abi*)map, null);
            Module1.InitTree(map);
            ends[i] = Memory.Zeroed<std.aau.iterator>();
            Module1.InitIterator(ends[i], *(std.aaz._Node**)((byte*)map + 20), map);
        }
        *Module1.gcy(nodes[0]) = nodes[1];
        Assert.True(Module1.TreeMin(nodes[0]) == nodes[1] && Module1.TreeMax(nodes[0]) == nodes[0]);
        Module1.TreeErase(tree, nodes[0]);
        // Each value's map was destroyed, so no iterator points at it any more.
        Assert.True(Memory.Owner(ends[0]) == null && Memory.Owner(ends[1]) == null);
        std.zb.iterator a, b;
        Module1.TreeIteratorConstruct(&a);
        Module1.TreeIteratorConstruct(&b);
        Assert.False(Module1.TreeIteratorNotEqual((std.zb.const_iterator*)&a, (std.zb.const_iterator*)&b));
        Module1.free(head);
    }
}

public unsafe class StringKeyMapTests
{
    static std.acn._Node* Node(std.acn._Node* head, string key, string actor)
    {
        std.acn._Node* node = Memory.Zeroed<std.acn._Node>();
        *Module1.hhw(node) = *Module1.hhx(node) = *Module1.hhy(node) = head == null ? node : head;
        *Module1.hhv(node) = (sbyte)(head == null ? 1 : 0);
        if (head != null)
        {
            Memory.SetText(Module1.hij(Module1.hhz(node)), key);
            Memory.SetText((std.ac*)((byte*)Module1.hhz(node) + 32), actor);
        }
        return node;
    }

    [Fact]
    public void MapWalksInKeyOrderAndIsClearedAndDestroyed()
    {
        std.acg* map = Memory.Zeroed<std.acg>();
        std.acn._Node* head = Node(null, null, null);
        *(std.acn._Node**)((byte*)map + 20) = head;
        std.acn._Node* beta = Node(head, "beta", "a second actor's name"), alpha = Node(head, "alpha", "first"), gamma = Node(head, "gamma", "the third actor's name");
        *Module1.hiu(map) = beta;
        *Module1.hhx(beta) = head;
        *Module1.hhw(beta) = alpha;
        *Module1.hhy(beta) = gamma;
        *Module1.hhx(alpha) = *Module1.hhx(gamma) = beta;
        *Module1.hhj(map) = alpha;
        *Module1.hih(map) = gamma;
        *(int*)((byte*)map + 24) = 3;
        Assert.Equal(3u, Module1.hib(map));

        std.acg.iterator it, end, mid, copy;
        Module1.hgm(&it, alpha, map);
        Module1.hgm(&end, head, map);
        var keys = new System.Collections.Generic.List<string>();
        for (; Module1.hgp((std.acg.const_iterator*)&it, (std.acg.const_iterator*)&end); Module1.hgo(&it))
            keys.Add(Memory.Text(Module1.hij(Module1.hgn(&it))));
        Assert.Equal(new[] { "alpha", "beta", "gamma" }, keys);
        Assert.Equal("gamma", Memory.Text(Module1.hhe(gamma)));
        Module1.hgm(&mid, beta, map);
        Module1.hgm(&copy, &mid);
        Module1.hgo(&copy);
        Assert.True(Module1.hhp((std.acg.const_iterator*)&copy) == gamma);
        Module1.hgo(&copy);
        Assert.True(Module1.hhp((std.acg.const_iterator*)&copy) == head);

        Module1.hic(map);
        Assert.Equal(0u, Module1.hib(map));
        Assert.True(*Module1.hiu(map) == head && *Module1.hhj(map) == head && *Module1.hih(map) == head);
        Assert.True(Memory.Owner(&mid) == null && Memory.Owner(&end) == map);
        Module1.hep((std.acf*)map);
        Assert.True(Memory.Owner(&end) == null && *(void**)((byte*)map + 20) == null);
        Module1.hfo(&copy);
    }
}

public unsafe class IteratorCopyTests
{
    /// <summary>Raw storage, not zeroed, as a C++ caller copy-constructs an iterator into.</summary>
    static T* Raw<T>() where T : unmanaged
    {
        return Memory.Filled<T>(0xCD);
    }

    /// <summary>The copy is at the source's node, of the same container, listed before the source.</summary>
    static void AssertCopied(void* copy, void* source, void* container)
    {
        Assert.True(Memory.Owner(copy) == container && *(void**)((byte*)copy + 8) == *(void**)((byte*)source + 8));
        Assert.True(*(void**)container == copy && *(void**)((byte*)copy + 4) == source && *(void**)((byte*)source + 4) == null);
    }

    [Fact]
    public void IteratorsOfEachContainerAreCopiedIntoRawStorage()
    {
        std.aau* map = Memory.Zeroed<std.aau>();
        std.aau.iterator* mapSource = Memory.Zeroed<std.aau.iterator>(), mapCopy = Raw<std.aau.iterator>();
        Module1.InitIterator(mapSource, Memory.Zeroed<std.aaz._Node>(), map);
        Module1.InitIterator(mapCopy, mapSource);
        AssertCopied(mapCopy, mapSource, map);

        std.abm* list = Memory.Zeroed<std.abm>();
        std.abm.abo* listSource = Memory.Zeroed<std.abm.abo>(), listCopy = Raw<std.abm.abo>();
        Module1.InitListIterator(listSource, Memory.Zeroed<std.abt._Node>(), list);
        Module1.InitListIterator(listCopy, listSource);
        AssertCopied(listCopy, listSource, list);

        std.acg* strings = Memory.Zeroed<std.acg>();
        std.acg.iterator* stringsSource = Memory.Zeroed<std.acg.iterator>(), stringsCopy = Raw<std.acg.iterator>();
        Module1.hgm(stringsSource, Memory.Zeroed<std.acn._Node>(), strings);
        Module1.hgm(stringsCopy, stringsSource);
        AssertCopied(stringsCopy, stringsSource, strings);
    }
}
