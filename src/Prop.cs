/// <summary>
/// A placed object of the game; its nodes are made by PropLogic.setupProp for its prototype.
/// </summary>
public unsafe struct Prop
{
	public SlabHeader slabHeader;
	public PropPrototypeId prototypeId;
	public NodeHandle* nodes;

	public NodeHandle getNode(int index) => nodes[index];
}

/// <summary>
/// A slab's place in its PropAllocator: index counts from 1, generation grows each time it is freed.
/// </summary>
public struct SlabHeader
{
	public bool allocated;
	public int index;
	public int generation;
}

public struct PropHandle
{
	public int index;
	public int generation;
}

public enum PropPrototypeId
{
	BigPipeSplitter,
}
