using System.Text;

/// <summary>
/// Test data in the program's own layouts, on the C runtime's heap.
/// </summary>
static unsafe class Memory
{
    public static T* Zeroed<T>() where T : unmanaged
    {
        return Filled<T>(0);
    }

    public static T* Filled<T>(int value) where T : unmanaged
    {
        void* block = Module1.malloc((uint)sizeof(T));
        Module1.memset(block, value, (uint)sizeof(T));
        return (T*)block;
    }

    /// <summary>
    /// Writes text into a zeroed std.basic_string: in its buffer up to 15 characters, else in a block.
    /// </summary>
    public static void SetText(std.basic_string* text, string value)
    {
        byte[] bytes = Encoding.ASCII.GetBytes(value + "\0");
        byte* characters = (byte*)text + 4;
        if (value.Length > 15)
            *(byte**)characters = characters = (byte*)Module1.malloc((uint)bytes.Length);
        for (int i = 0; i < bytes.Length; i++)
            characters[i] = bytes[i];
        *(int*)((byte*)text + 20) = value.Length;
        *(int*)((byte*)text + 24) = value.Length > 15 ? value.Length : 15;
    }

    public static string Text(std.basic_string* text)
    {
        byte* characters = *(int*)((byte*)text + 24) > 15 ? *(byte**)((byte*)text + 4) : (byte*)text + 4;
        return new string((sbyte*)characters, 0, *(int*)((byte*)text + 20));
    }

    public static std._Container_base_secure* Owner(void* iterator)
    {
        return *(std._Container_base_secure**)iterator;
    }
}
