/*
 * Tests run serially because they share Module1 statics, and pointers must be four bytes.
 */
using System;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RuntimeTests
{
    [Fact]
    public void TheProcessHasFourBytePointers()
    {
        Assert.Equal(4, IntPtr.Size);
    }
}
