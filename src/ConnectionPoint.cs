using System;

public enum ConnectionPointType
{
	Input,
	Output,
	IntermediateConnection,
}

/// <summary>
/// One point of a node, linked to at most one other point; NodeLogic.updateIfNeeded sets what it carries.
/// </summary>
public unsafe struct ConnectionPoint
{
	public ConnectionPointType connectionType;
	public FluidPrototypeId staticItemType;
	public FluidPrototypeId currentItemType;
	public bool satisfied;
	public bool consuming;
	public int distanceFromProducer;
	public ConnectionPointHandle connectedTo;
	/// <summary>
	/// The point whose link follows this one's: connect and disconnect carry on along it.
	/// </summary>
	public ConnectionPointHandle linkedNext;
	/// <summary>
	/// The point that fed this one in the last update, across its link or through its pipe.
	/// </summary>
	public ConnectionPointHandle fedFrom;
	public Node* node;
}

public unsafe struct ConnectionPointHandle : IEquatable<ConnectionPointHandle>
{
	public ConnectionPoint* p;

	public bool Equals(ConnectionPointHandle other) => p == other.p;
	public override bool Equals(object obj) => obj is ConnectionPointHandle other && Equals(other);
	public override int GetHashCode() => ((IntPtr)p).GetHashCode();
}
