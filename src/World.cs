using System.Collections.Generic;
using static SUtil;

/// <summary>
/// The nodes, links and props of one game, and the flows last worked out over them.
/// </summary>
public unsafe class World
{
	public readonly List<NodeHandle> nodes = new();
	public readonly HashSet<DirectedConnection> directedConnections = new();
	public readonly PropAllocator props = new();
	/// <summary>
	/// Set when a node or link changes; NodeLogic.updateIfNeeded clears it.
	/// </summary>
	public bool dirty;

	public Node* get(NodeHandle handle)
	{
		ReleaseAssert(handle.p != null);
		return handle.p;
	}

	public ConnectionPoint* get(ConnectionPointHandle handle)
	{
		ReleaseAssert(handle.p != null);
		return handle.p;
	}

	public ConnectionPoint* tryGet(ConnectionPointHandle handle) => handle.p;

	public Prop* get(PropHandle handle) => props.get(handle);
}
