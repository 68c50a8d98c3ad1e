using System;
using System.Collections.Generic;
using static SUtil;

/// <summary>
/// A pool of Prop slabs: allocate takes the lowest free one and grows the pool when none is free.
/// </summary>
public unsafe class PropAllocator
{
	public readonly PropSlabs slabs = new();

	public PropAllocator()
	{
		slabs.grow(AllocatorContext.defaultContext);
	}

	public PropHandle allocate(AllocatorContext allocator)
	{
		var i = 0;
		while (i < slabs.size && slabs.get(i)->slabHeader.allocated)
			i++;
		if (i == slabs.size)
			slabs.grow(allocator ?? AllocatorContext.defaultContext);
		var slab = slabs.get(i);
		slab->slabHeader.allocated = true;
		return new() { index = slab->slabHeader.index, generation = slab->slabHeader.generation };
	}

	public void free(PropHandle handle)
	{
		var slab = get(handle);
		slab->slabHeader.allocated = false;
		slab->slabHeader.generation++;
	}

	public Prop* get(PropHandle handle)
	{
		var slab = tryGet(handle);
		ReleaseAssert(slab != null);
		return slab;
	}

	/// <summary>
	/// Null once the handle's slab was freed, even after the slab is handed out again.
	/// </summary>
	public Prop* tryGet(PropHandle handle)
	{
		if (handle.index == 0)
			return null;
		var slab = slabs.get(handle.index - 1);
		return slab->slabHeader.allocated && slab->slabHeader.generation == handle.generation ? slab : null;
	}
}

/// <summary>
/// Prop slabs in chunks that never move once made, so pointers to slabs stay valid as the pool grows.
/// </summary>
public unsafe class PropSlabs
{
	const int chunkSize = 16;
	readonly List<IntPtr> chunks = new();
	public int size;

	public Prop* get(int index) => (Prop*)chunks[index / chunkSize] + index % chunkSize;

	public void grow(AllocatorContext allocator)
	{
		var chunk = allocator.allocate<Prop>(chunkSize);
		chunks.Add((IntPtr)chunk);
		for (var i = 0; i < chunkSize; i++)
			chunk[i].slabHeader.index = ++size;
	}
}
