/*
 * Drives single particles, the engine depth helpers and a hand-built particle list through
 * Module1. A particle is set up field by field, advanced with UpdateParticle, then rendered or
 * compared by view depth. The list cases build the head node, its links and the size by hand at
 * fixed byte offsets. They then walk the list with plain and checked iterators, and check that
 * clearing and tidying unlink the nodes and detach the iterators that pointed into them.
 */
using System;
using Xunit;

public unsafe class ParticleTests
{
    static readonly byte[] Black = { 0, 0, 0, 255 };

    /// <summary>
    /// The colour buffer lives only until this method returns, so SetParticleColor must keep its
    /// own copy. Later reads of the colour rely on that copy.
    /// </summary>
    static CParticle* Particle(float life, float size, float red)
    {
        CParticle* particle = Memory.Zeroed<CParticle>();
        float* colour = stackalloc[] { red, 0f, 1f, 1f };
        Module1.SetParticleLife(particle, life);
        Module1.SetParticleSize(particle, size);
        Module1.SetParticleColor(particle, colour);
        return particle;
    }

    [Fact]
    public void ParticleMovesFadesAgesAndIsDrawn()
    {
        CParticle* particle = Particle(1f, 0.25f, 1f);
        float* direction = stackalloc[] { 1f, 0f, 0f };
        float* position = stackalloc[] { -1f, 0f, 0f, 0f };
        float* fade = stackalloc[] { 0f, 0f, 0f, 0.5f };
        Module1.SetParticleDirection(particle, direction);
        Module1.SetParticleSpeed(particle, 4f);
        Module1.SetParticlePosition(particle, position);
        Module1.SetParticleColorFade(particle, fade);
        Memory.SetText((std.basic_string*)((byte*)particle + 72), "a texture name of some length");
        // Over 0.25: x = -1 + 1·4·0.25 = 0, alpha = 1 - 0.5·0.25 = 0.875, and life = 1 - 0.25 =
        // 0.75.
        Module1.UpdateParticle(particle, 0.25f);
        float* at = Module1.GetParticlePosition(particle);
        Assert.Equal(new[] { 0f, 0f, 0f }, new[] { at[0], at[1], at[2] });
        Assert.Equal(0.875f, Module1.GetParticleColor(particle)[3]);
        Assert.Equal(0.75f, Module1.GetParticleLife(particle));
        // A square of side 0.5 around the centre of the window.
        Action draw = () => { Gl.Identity(); Module1.glClear(16640u); Module1.RenderParticle(particle); };
        // The colour (1, 0, 1, 1) as bytes is 255, 0, 255, 255. x = 100 lies outside the square.
        Assert.Equal(new byte[] { 255, 0, 255, 255 }, Gl.Draw(draw, 160, 120));
        Assert.Equal(Black, Gl.Draw(draw, 100, 120));
        Module1.DestroyParticle(particle);
        // Destroying the particle empties the texture name at byte 72.
        Assert.Equal("", Memory.Text((std.basic_string*)((byte*)particle + 72)));
    }

    [Fact]
    public void ColoursAreClampedAfterFadingButLifeIsNot()
    {
        CParticle* particle = Particle(0.1f, 1f, 0.1f);
        float* fade = stackalloc[] { 0.8f, -5f, 0f, 0f };
        Module1.SetParticleColorFade(particle, fade);
        Module1.SetParticleAlphaFade(particle, 5f);
        // Fades are multiplied by the step, subtracted, then clamped to 0..1: red 0.1 - 0.2 gives
        // 0, green 0 + 1.25 gives 1, blue stays 1, and alpha 1 - 1.25 gives 0. Life is not
        // clamped, so 0.1 - 0.25 = -0.15 stays negative. The alpha fade of 5 replaces the 0 in the
        // fade array.
        Module1.UpdateParticle(particle, 0.25f);
        float* colour = Module1.GetParticleColor(particle);
        Assert.Equal(new[] { 0f, 1f, 1f, 0f }, new[] { colour[0], colour[1], colour[2], colour[3] });
        Assert.Equal(-0.15f, Module1.GetParticleLife(particle), 6);
    }

    [Fact]
    public void TexturedParticleTurnsByYawAndPitch()
    {
        CParticle* particle = Particle(1f, 0.25f, 1f);
        // The third argument is the pitch and the fourth is the yaw, as the facing, yawed and
        // pitched actions show.
        Action facing = () => { Gl.Identity(); Module1.glClear(16640u); Module1.RenderParticle(particle, 0u, 0f, 0f); };
        Action yawed = () => { Gl.Identity(); Module1.glClear(16640u); Module1.RenderParticle(particle, 0u, 0f, 90f); };
        Action pitched = () => { Gl.Identity(); Module1.glClear(16640u); Module1.RenderParticle(particle, 0u, 60f, 0f); };
        Assert.Equal(new byte[] { 255, 0, 255, 255 }, Gl.Draw(facing, 160, 120));
        // Turned edge-on, the quad covers no pixel; tilted by 60 degrees it is half as high.
        Assert.Equal(Black, Gl.Draw(yawed, 165, 120));
        Assert.Equal(Black, Gl.Draw(pitched, 160, 100));
        Assert.Equal(new byte[] { 255, 0, 255, 255 }, Gl.Draw(pitched, 160, 110));
    }

    [Fact]
    public void DepthOrderIsStrictOnTheViewDepth()
    {
        CParticle* near = Particle(1, 1, 1), far = Particle(1, 1, 1);
        float* a = stackalloc[] { 9f, 9f, -5f };
        float* b = stackalloc[] { 0f, 0f, -1f };
        Module1.SetParticleViewPosition(near, b);
        Module1.SetParticleViewPosition(far, a);
        // Only the z of the view position counts: -5 is less than -1 whatever x and y are.
        Assert.True(Module1.ParticleDepthLess(far, near));
        Assert.False(Module1.ParticleDepthLess(near, far));
        // The order is strict, so a particle is never less than itself.
        Assert.False(Module1.ParticleDepthLess(near, near));
    }

    [Fact]
    public void EngineStateAndDepthComparisons()
    {
        ParticleEngine* first = Memory.Zeroed<ParticleEngine>(), second = Memory.Zeroed<ParticleEngine>();
        float* deep = stackalloc[] { 0f, 0f, -8f };
        float* shallow = stackalloc[] { 0f, 0f, -2f };
        float* colour = stackalloc[] { 1f, 0.5f, 0.25f, 1f };
        Module1.SetEngineViewPosition(first, deep);
        Module1.SetEngineViewPosition(second, shallow);
        // Position and colour sit apart from the view position.
        Module1.SetEnginePosition(first, shallow);
        Module1.SetEngineColor(first, colour);
        Assert.Equal(-8f, Module1.GetEngineViewPosition(first)[2]);
        Assert.Equal(0.25f, Module1.GetEngineColor(first)[2]);
        Assert.Equal(-2f, Module1.GetEnginePosition(first)[2]);
        // A zeroed engine reads a timer of 0.
        Assert.Equal(0f, Module1.GetEngineTimer(first));
        // -8 is less than -2. EngineIsFartherThan gives the same answer as EngineDepthGreater
        // here.
        Assert.True(Module1.EngineDepthLess(first, second));
        Assert.True(Module1.EngineDepthGreater(second, first));
        Assert.True(Module1.EngineIsFartherThan(second, first));
        // Both comparisons are strict, so an engine is neither less nor greater than itself.
        Assert.False(Module1.EngineDepthLess(first, first) || Module1.EngineDepthGreater(first, first));
    }
}

public unsafe class ParticleListTests
{
    /// <summary>
    /// The pointer to the head node is stored at byte 16 of the list.
    /// </summary>
    static std.ParticleListNod._Node* Head(std.ParticleList* list) => *(std.ParticleListNod._Node**)((byte*)list + 16);

    /// <summary>An empty list: its base, and a head node linked to itself.</summary>
    static std.ParticleList* NewList()
    {
        std.ParticleList* list = Memory.Zeroed<std.ParticleList>();
        // The fields filled here are the base at byte 0, the node allocator at 4, the pointer
        // allocator at 8, the value allocator at 12, the head at 16 and the size at 20.
        Module1.InitParticleListBase((std.ParticleListContainerBase*)list, null);
        std.ParticleListNod._Node* head = Module1.AllocateListNodes((std.ParticleListNodeAllocator*)((byte*)list + 4), 1);
        Module1.ConstructListNodePtr((std.ParticleListNodePtrAllocator*)((byte*)list + 8), Module1.ListNextOf(head), &head);
        // The head's next and prev both point back to the head, which is the empty list.
        Module1.ConstructListNodePtr((std.ParticleListNodePtrAllocator*)((byte*)list + 8), Module1.ListPrevOf(head), &head);
        *(std.ParticleListNod._Node**)((byte*)list + 16) = head;
        return list;
    }

    static std.ParticleListNod._Node* PushBack(std.ParticleList* list, float life, string name)
    {
        CParticle* particle = Memory.Zeroed<CParticle>();
        Module1.SetParticleLife(particle, life);
        Memory.SetText((std.basic_string*)((byte*)particle + 72), name);
        // The new node goes between the last node and the head, so it becomes the back of the
        // list.
        std.ParticleListNod._Node* head = Head(list), node = Module1.AllocateListNodes((std.ParticleListNodeAllocator*)((byte*)list + 4), 1), last = *Module1.ListPrevOf(head);
        Module1.ConstructListNodePtr((std.ParticleListNodePtrAllocator*)((byte*)list + 8), Module1.ListNextOf(node), &head);
        Module1.ConstructListNodePtr((std.ParticleListNodePtrAllocator*)((byte*)list + 8), Module1.ListPrevOf(node), &last);
        Module1.ConstructParticle((std.ParticleAllocator*)((byte*)list + 12), Module1.ListValueOf(node), particle);
        *Module1.ListNextOf(last) = node;
        *Module1.ListPrevOf(head) = node;
        (*(int*)((byte*)list + 20))++;
        // The node holds its own copy of the particle, so the temporary can be destroyed and
        // freed. The later text reads come from the copies.
        Module1.DestroyParticle(particle);
        Module1.free(particle);
        return node;
    }

    [Fact]
    public void IteratorsWalkTheListAndClearingFreesIt()
    {
        std.ParticleList* list = NewList();
        PushBack(list, 1, "the first particle's texture");
        std.ParticleListNod._Node* second = PushBack(list, 2, "second");
        PushBack(list, 3, "the third particle's texture");
        std.ParticleList.iterator it, end, back;
        Module1.InitListIterator(&it, *Module1.ListNextOf(Head(list)), list);
        Module1.InitListIterator(&end, Head(list), list);
        var lives = new System.Collections.Generic.List<float>();
        // Walks from the head's next node up to the head itself, which serves as end.
        for (; Module1.ListConstIteratorNotEqual((std.ParticleList.const_iterator*)&it, (std.ParticleList.const_iterator*)&end); Module1.IncrementListIterator(&it))
            lives.Add(Module1.GetParticleLife(Module1.ListIteratorValue(&it)));
        Assert.Equal(new[] { 1f, 2f, 3f }, lives);
        Module1.InitListIterator(&back, &end);
        // Two steps back from end go from end to the third node, then to the second.
        Module1.DecrementListIterator(Module1.DecrementListIterator(&back));
        Assert.Equal("second", Memory.Text((std.basic_string*)((byte*)Module1.ListIteratorValue(&back) + 72)));
        Assert.Equal("the third particle's texture", Memory.Text((std.basic_string*)((byte*)Module1.ListValueOf(*Module1.ListPrevOf(Head(list))) + 72)));
        std.ParticleListCheckedIterator check, last;
        Module1.InitCheckedIterator(&check, (std.ParticleListCheckedIterator*)&end);
        Module1.InitCheckedIterator(&last);
        Module1.AssignCheckedIterator(&last, (std.ParticleListCheckedIterator*)&back);
        Module1.DecrementCheckedIterator(&check);
        // One step back from end reaches the third node, not the second held by back. A second
        // step reaches it.
        Assert.True(Module1.CheckedIteratorNotEqual(&check, &last));
        Module1.DecrementCheckedIterator(&check);
        Assert.True(Module1.CheckedIteratorEqual(&check, &last));

        // Clearing orphans the iterators at the nodes but not the one at the end.
        Module1.ClearParticleList(list);
        // The size at byte 20 is 0, and the head links to itself again.
        Assert.Equal(0, *(int*)((byte*)list + 20));
        Assert.True(*Module1.ListNextOf(Head(list)) == Head(list) && *Module1.ListPrevOf(Head(list)) == Head(list));
        Assert.True(Memory.Owner(&back) == null && Memory.Owner(&check) == null);
        Assert.True(Memory.Owner(&end) == (std._Container_base_secure*)list);
        Module1.TidyParticleList(list);
        // Tidying frees the head, so the pointer at byte 16 becomes null.
        Assert.True(Head(list) == null);
        Module1.DestroyParticleList((std.ParticleListVal*)list);
        // Only destroying the list detaches the end iterator.
        Assert.True(Memory.Owner(&end) == null);
    }

    [Fact]
    public void IteratorsOfDifferentListsDoNotCompare()
    {
        std.ParticleList* one = NewList(), other = NewList();
        std.ParticleList.iterator* a = Memory.Zeroed<std.ParticleList.iterator>(), b = Memory.Zeroed<std.ParticleList.iterator>(), loose = Memory.Zeroed<std.ParticleList.iterator>();
        Module1.InitListIterator(a, Head(one), one);
        Module1.InitListIterator(b, Head(other), other);
        Module1.InitListIterator(loose);
        // Comparing an iterator from another list, or one made without a list, throws
        // InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => Module1.ListConstIteratorEqual((std.ParticleList.const_iterator*)a, (std.ParticleList.const_iterator*)b));
        Assert.Throws<InvalidOperationException>(() => Module1.ListConstIteratorEqual((std.ParticleList.const_iterator*)loose, (std.ParticleList.const_iterator*)loose));
        // Destroying an iterator takes it out of its list's iterators.
        Module1.DestroyListIterator(a);
        // a was the only iterator registered with one, so the list's first word, which held it, is
        // null again.
        Assert.True(Memory.Owner(a) == null && *(void**)one == null);
        Module1.TidyParticleList(one);
        Module1.TidyParticleList(other);
    }
}
