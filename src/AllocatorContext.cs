using System.Runtime.InteropServices;

/// <summary>
/// Hands out zeroed unmanaged memory that never moves, so pointers into it stay valid.
/// </summary>
public unsafe class AllocatorContext
{
	/// <summary>
	/// Serves callers that pass no context.
	/// </summary>
	public static readonly AllocatorContext defaultContext = new();

	public T* allocate<T>(int count = 1) where T : unmanaged => (T*)NativeMemory.AllocZeroed((nuint)(sizeof(T) * count));
}
