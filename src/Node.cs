/// <summary>
/// A machine or pipe in the graph: its connection points and whether it is satisfied.
/// </summary>
public unsafe struct Node
{
	public bool satisfied;
	public int pointCount;
	public ConnectionPoint* points;

	public ConnectionPointHandle getConnectionPoint(int index) => new() { p = points + index };
}

public unsafe struct NodeHandle
{
	public Node* p;
}
