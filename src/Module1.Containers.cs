using System;

internal partial class Module1
{
    /// <summary>
    /// A container starts with no iterators. Its first 4 bytes hold the first iterator that points
    /// into it; each iterator holds its container at 0 and the container's next iterator at 4.
    /// </summary>
    internal static unsafe void ijl(std._Container_base_secure* self)
    {
        *(std._Iterator_base**) self = null;
    }

    /// <summary>
    /// Every iterator of the container forgets it, so none points at it afterwards.
    /// </summary>
    internal static unsafe void ijm(std._Container_base_secure* self)
    {
        for (std._Iterator_base* iterator = *(std._Iterator_base**) self; iterator != null; iterator = *(std._Iterator_base**) ((byte*) iterator + 4))
        {
            *(std._Container_base_secure**) iterator = null;
        }
        *(std._Iterator_base**) self = null;
    }

    internal static unsafe void coc(std._Iterator_base* self)
    {
        *(std._Container_base_secure**) self = null;
        *(std._Iterator_base**) ((byte*) self + 4) = null;
    }

    /// <summary>
    /// The copy starts with no container, then takes the container of other.
    /// </summary>
    internal static unsafe void coc(std._Iterator_base* self, std._Iterator_base* other)
    {
        coc(self);
        cod(self, other);
    }

    internal static unsafe void cod(std._Iterator_base* self, std._Iterator_base* other)
    {
        if (*(std._Container_base_secure**) self != *(std._Container_base_secure**) other)
        {
            cra(self);
            AdoptContainer(self, *(std._Container_base_secure**) other);
        }
    }

    /// <summary>
    /// The iterator leaves the list of its container's iterators.
    /// </summary>
    internal static unsafe void cra(std._Iterator_base* self)
    {
        std._Container_base_secure* container = *(std._Container_base_secure**) self;
        if (container != null)
        {
            std._Iterator_base** link = (std._Iterator_base**) container;
            while (*link != null && *link != self)
            {
                link = (std._Iterator_base**) ((byte*) *link + 4);
            }
            if (*link == self)
            {
                *link = *(std._Iterator_base**) ((byte*) self + 4);
            }
            *(std._Container_base_secure**) self = null;
        }
    }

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
        std._Iterator_base** link = (std._Iterator_base**) container;
        while (*link != null)
        {
            void* at = *(void**) ((byte*) *link + 8);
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
    internal static unsafe std.ac* ijt(std.ac* self, std.ac* other)
    {
        ijl((std._Container_base_secure*) self);
        uint size = *(uint*) ((byte*) other + 20);
        byte* source = *(uint*) ((byte*) other + 24) > 15u ? *(byte**) ((byte*) other + 4) : (byte*) other + 4;
        byte* characters = (byte*) self + 4;
        if (size > 15u)
        {
            characters = (byte*) malloc(size + 1u);
            *(byte**) ((byte*) self + 4) = characters;
        }
        memcpy(characters, source, size);
        characters[size] = 0;
        *(uint*) ((byte*) self + 20) = size;
        *(uint*) ((byte*) self + 24) = size > 15u ? size : 15u;
        return self;
    }

    internal static unsafe void iix(std.ac* self)
    {
        if (*(uint*) ((byte*) self + 24) > 15u)
        {
            free(*(void**) ((byte*) self + 4));
        }
        *(uint*) ((byte*) self + 24) = 15u;
        *(uint*) ((byte*) self + 20) = 0u;
        *((byte*) self + 4) = 0;
        ijm((std._Container_base_secure*) self);
    }

    internal static unsafe std.aau.const_iterator* gpe(std.aau.const_iterator* self, std.aau.const_iterator* other)
    {
        IteratorAssign((std.aaw*) self, (std.aaw*) other);
        *(std.aaz._Node**) ((byte*) self + 8) = *(std.aaz._Node**) ((byte*) other + 8);
        return self;
    }

    internal static unsafe std.aau.const_iterator* gpe(std.aau.const_iterator* self, std.aaz._Node* _Pnode, std.aau* _Plist)
    {
        InitTreeIterator((std.aaw*) self);
        AdoptContainer((std._Iterator_base*) self, (std._Container_base_secure*) _Plist);
        *(std.aaz._Node**) ((byte*) self + 8) = _Pnode;
        return self;
    }

    internal static unsafe std.abh* gqx(std.aau.const_iterator* self)
    {
        return ValueOf(IteratorNode(self));
    }

    internal static unsafe bool gqc(std.aau.const_iterator* self, std.aau.const_iterator* _Right)
    {
        return IteratorNode(self) == IteratorNode(_Right);
    }

    /// <summary>
    /// Steps to the in-order successor; from the largest node it reaches the head (end), where it
    /// stays.
    /// </summary>
    internal static unsafe void grm(std.aau.const_iterator* self)
    {
        std.aaz._Node* node = IteratorNode(self);
        if (*IsNil(node) != 0)
        {
        }
        else if (*IsNil(*RightOf(node)) == 0)
        {
            node = MinNode(*RightOf(node));
        }
        else
        {
            std.aaz._Node* parent;
            while (*IsNil(parent = *ParentOf(node)) == 0 && node == *RightOf(parent))
            {
                node = parent;
            }
            node = parent;
        }
        *(std.aaz._Node**) ((byte*) self + 8) = node;
    }

    /// <summary>
    /// Steps to the in-order predecessor; from the head (end) it reaches the largest node.
    /// </summary>
    internal static unsafe void grn(std.aau.const_iterator* self)
    {
        std.aaz._Node* node = IteratorNode(self);
        if (*IsNil(node) != 0)
        {
            node = *RightOf(node);
        }
        else if (*IsNil(*LeftOf(node)) == 0)
        {
            node = MaxNode(*LeftOf(node));
        }
        else
        {
            std.aaz._Node* parent;
            while (*IsNil(parent = *ParentOf(node)) == 0 && node == *LeftOf(parent))
            {
                node = parent;
            }
            node = parent;
        }
        *(std.aaz._Node**) ((byte*) self + 8) = node;
    }

    /// <summary>
    /// Buys the head node with null links, black and not yet flagged as nil.
    /// </summary>
    internal static unsafe std.aaz._Node* gri(std.aau* self)
    {
        std.aaz._Node* node = AllocateNodes((std.abk*) ((byte*) self + 8), 1u);
        std.aaz._Node* none = null;
        ConstructNodePtr((std.abl*) ((byte*) self + 12), LeftOf(node), &none);
        ConstructNodePtr((std.abl*) ((byte*) self + 12), ParentOf(node), &none);
        ConstructNodePtr((std.abl*) ((byte*) self + 12), RightOf(node), &none);
        *ColorOf(node) = 1;
        *IsNil(node) = 0;
        return node;
    }

    internal static unsafe void grs(std.aau* self, std.aau* container, nint _Pnode)
    {
        OrphanIterators((std._Container_base_secure*) container, *(void**) ((byte*) container + 20), (void*) _Pnode);
    }

    internal static unsafe std.aaz._Node* gsf(uint _Count, nint hint)
    {
        return (std.aaz._Node*) malloc(_Count * (uint) sizeof(std.aaz._Node));
    }

    /// <summary>
    /// The tree's destructor: the nodes go, then the head, then the bases.
    /// </summary>
    internal static unsafe void gpc(std.aau* self)
    {
        TidyTree(self);
        std.aaz._Node* head = *(std.aaz._Node**) ((byte*) self + 20);
        DestroyNodePtr((std.abl*) ((byte*) self + 12), LeftOf(head));
        DestroyNodePtr((std.abl*) ((byte*) self + 12), ParentOf(head));
        DestroyNodePtr((std.abl*) ((byte*) self + 12), RightOf(head));
        DeallocateNode((std.abk*) ((byte*) self + 8), head, 1u);
        *(std.aaz._Node**) ((byte*) self + 20) = null;
        ContainerDestruct((std.aav*) self);
    }

    internal static unsafe sbyte* gcx(std.zl._Node* _Pnode)
    {
        return (sbyte*) ((byte*) _Pnode + 73);
    }

    internal static unsafe std.zl._Node** gcy(std.zl._Node* _Pnode)
    {
        return (std.zl._Node**) _Pnode;
    }

    internal static unsafe std.zl._Node** gda(std.zl._Node* _Pnode)
    {
        return (std.zl._Node**) ((byte*) _Pnode + 8);
    }

    internal static unsafe sbyte* gdm(std.zn._Node* _Pnode)
    {
        return (sbyte*) ((byte*) _Pnode + 21);
    }

    internal static unsafe std.zn._Node** gdn(std.zn._Node* _Pnode)
    {
        return (std.zn._Node**) _Pnode;
    }

    internal static unsafe std.zn._Node** gdo(std.zn._Node* _Pnode)
    {
        return (std.zn._Node**) ((byte*) _Pnode + 4);
    }

    internal static unsafe std.zn._Node** gdp(std.zn._Node* _Pnode)
    {
        return (std.zn._Node**) ((byte*) _Pnode + 8);
    }

    internal static unsafe std.zb.const_iterator* ged(std.zb.const_iterator* self)
    {
        coc((std._Iterator_base*) self);
        *(std.zl._Node**) ((byte*) self + 8) = null;
        return self;
    }

    internal static unsafe std.zc.const_iterator* geg(std.zc.const_iterator* self)
    {
        coc((std._Iterator_base*) self);
        *(std.zn._Node**) ((byte*) self + 8) = null;
        return self;
    }

    internal static unsafe bool gcm(std.zb.const_iterator* self, std.zb.const_iterator* _Right)
    {
        return *(std.zl._Node**) ((byte*) self + 8) == *(std.zl._Node**) ((byte*) _Right + 8);
    }

    internal static unsafe bool gcq(std.zc.const_iterator* self, std.zc.const_iterator* _Right)
    {
        return *(std.zn._Node**) ((byte*) self + 8) == *(std.zn._Node**) ((byte*) _Right + 8);
    }

    internal static unsafe std.zl._Node* ggq(uint _Count, std.zl._Node* hint)
    {
        return (std.zl._Node*) malloc(_Count * (uint) sizeof(std.zl._Node));
    }

    internal static unsafe std.zn._Node* ggu(uint _Count, std.zn._Node* hint)
    {
        return (std.zn._Node*) malloc(_Count * (uint) sizeof(std.zn._Node));
    }

    internal static unsafe void gdk(std.aah* self, std.zl._Node* _Ptr, uint count)
    {
        delete((void*) _Ptr);
    }

    internal static unsafe void gdz(std.aaj* self, std.zn._Node* _Ptr, uint count)
    {
        delete((void*) _Ptr);
    }

    /// <summary>
    /// The zb tree's value: a std.ac key at 0 and a map&lt;short, T*&gt; at 32.
    /// </summary>
    internal static unsafe void gaq(std.zd* self)
    {
        ContainerDestruct((std.aat*) ((byte*) self + 32));
        iix((std.ac*) self);
    }

    internal static unsafe std.abm.abn* gus(std.abm.abn* self)
    {
        InitListBidIterator((std.abp*) self);
        *(std.abt._Node**) ((byte*) self + 8) = null;
        return self;
    }

    internal static unsafe std.abm.abn* gus(std.abm.abn* self, std.abm.abn* other)
    {
        InitListBidIterator((std.abp*) self, (std.abp*) other);
        *(std.abt._Node**) ((byte*) self + 8) = *(std.abt._Node**) ((byte*) other + 8);
        return self;
    }

    internal static unsafe std.abm.abn* gus(std.abm.abn* self, std.abt._Node* _Pnode, std.abm* _Plist)
    {
        InitListBidIterator((std.abp*) self);
        AdoptContainer((std._Iterator_base*) self, (std._Container_base_secure*) _Plist);
        *(std.abt._Node**) ((byte*) self + 8) = _Pnode;
        return self;
    }

    internal static unsafe CParticle* guz(std.abm.abn* self)
    {
        return ListValueOf(ListIteratorNode(self));
    }

    internal static unsafe void gvf(std.abm.abn* self)
    {
        *(std.abt._Node**) ((byte*) self + 8) = *ListNextOf(ListIteratorNode(self));
    }

    internal static unsafe void gvg(std.abm.abn* self)
    {
        *(std.abt._Node**) ((byte*) self + 8) = *ListPrevOf(ListIteratorNode(self));
    }

    internal static unsafe void gvi(std.abm.abn* self, std.abm.abn* _Right)
    {
        if (*(std._Container_base_secure**) self == null || *(std._Container_base_secure**) self != *(std._Container_base_secure**) _Right)
        {
            throw new InvalidOperationException("The list iterators do not belong to the same list.");
        }
    }

    /// <summary>
    /// Copy-constructs a particle in place; its string at 72 gets characters of its own.
    /// </summary>
    internal static unsafe void gvs(CParticle* self, CParticle* other)
    {
        memcpy(self, other, 72u);
        ijt((std.ac*) ((byte*) self + 72), (std.ac*) ((byte*) other + 72));
        memcpy((byte*) self + 104, (byte*) other + 104, 12u);
    }

    internal static unsafe std.abt._Node* gvt(uint _Count, nint hint)
    {
        return (std.abt._Node*) malloc(_Count * (uint) sizeof(std.abt._Node));
    }

    internal static unsafe bool gvy(std.abs* _Left, std.abs* _Right)
    {
        return ListConstIteratorEqual((std.abm.abn*) _Left, (std.abm.abn*) _Right);
    }

    internal static unsafe void hah(std.abm* self, std.abm* container, nint _Pnode)
    {
        OrphanIterators((std._Container_base_secure*) container, *(void**) ((byte*) container + 16), (void*) _Pnode);
    }

    internal static unsafe std.acg.const_iterator* hgr(std.acg.const_iterator* self)
    {
        hgu((std.ach*) self);
        *(std.acn._Node**) ((byte*) self + 8) = null;
        return self;
    }

    internal static unsafe std.acg.const_iterator* hgr(std.acg.const_iterator* self, std.acg.const_iterator* other)
    {
        hgu((std.ach*) self, (std.ach*) other);
        *(std.acn._Node**) ((byte*) self + 8) = *(std.acn._Node**) ((byte*) other + 8);
        return self;
    }

    internal static unsafe std.acg.const_iterator* hgr(std.acg.const_iterator* self, std.acn._Node* _Pnode, std.acg* _Plist)
    {
        hgu((std.ach*) self);
        AdoptContainer((std._Iterator_base*) self, (std._Container_base_secure*) _Plist);
        *(std.acn._Node**) ((byte*) self + 8) = _Pnode;
        return self;
    }

    internal static unsafe std.acj* hhn(std.acg.const_iterator* self)
    {
        return hhz(hhp(self));
    }

    internal static unsafe bool hho(std.acg.const_iterator* self, std.acg.const_iterator* _Right)
    {
        return hhp(self) == hhp(_Right);
    }

    /// <summary>
    /// Steps to the in-order successor, as grm does for the map with short keys.
    /// </summary>
    internal static unsafe void him(std.acg.const_iterator* self)
    {
        std.acn._Node* node = hhp(self);
        if (*hhv(node) != 0)
        {
        }
        else if (*hhv(*hhy(node)) == 0)
        {
            node = *hhy(node);
            while (*hhv(*hhw(node)) == 0)
            {
                node = *hhw(node);
            }
        }
        else
        {
            std.acn._Node* parent;
            while (*hhv(parent = *hhx(node)) == 0 && node == *hhy(parent))
            {
                node = parent;
            }
            node = parent;
        }
        *(std.acn._Node**) ((byte*) self + 8) = node;
    }

    internal static unsafe std.acn._Node** hiu(std.acg* self)
    {
        return hhx(*(std.acn._Node**) ((byte*) self + 20));
    }

    internal static unsafe std.acn._Node** hih(std.acg* self)
    {
        return hhy(*(std.acn._Node**) ((byte*) self + 20));
    }

    internal static unsafe std.ac* hij(std.acj* self)
    {
        return (std.ac*) self;
    }

    /// <summary>
    /// Frees _Rootnode and every real node below it as EraseSubtree does, releasing the key and the
    /// PhysXActor's string of each value.
    /// </summary>
    internal static unsafe void hiq(std.acg* self, std.acn._Node* _Rootnode)
    {
        std.acn._Node* node = _Rootnode;
        while (*hhv(node) == 0)
        {
            hiq(self, *hhy(node));
            node = *hhw(node);
            iix((std.ac*) ((byte*) hhz(_Rootnode) + 32));
            iix(hij(hhz(_Rootnode)));
            delete((void*) _Rootnode);
            _Rootnode = node;
        }
    }

    internal static unsafe void hiw(std.acg* self, std.acg* container, nint _Pnode)
    {
        OrphanIterators((std._Container_base_secure*) container, *(void**) ((byte*) container + 20), (void*) _Pnode);
    }

    /// <summary>
    /// The map's destructor: the nodes go, then the head, then the bases.
    /// </summary>
    internal static unsafe void hgh(std.acg* self)
    {
        hic(self);
        delete(*(void**) ((byte*) self + 20));
        *(std.acn._Node**) ((byte*) self + 20) = null;
        hgs((std.ack*) self);
    }

    /// <summary>
    /// Appends *x, growing the storage to twice the size plus one when it is full.
    /// </summary>
    internal static unsafe void hgc(cj* self, NxShapeDesc** x)
    {
        NxShapeDesc* value = *x;
        if (hgb(self) == hhs(self))
        {
            hgz(self, hgb(self) * 2u + 1u);
        }
        **(NxShapeDesc***) ((byte*) self + 4) = value;
        *(int*) ((byte*) self + 4) += 4;
    }

    internal static unsafe NxShapeDesc** hhu(cj* self, uint n)
    {
        return (NxShapeDesc**) hbk((NxAllocatorDefault*) ((byte*) self + 12), n * 4u, null, 0, null, default);
    }
}
