using System;

/// <summary>
/// A link that carries flow, from its upstream point to its downstream one.
/// </summary>
public struct DirectedConnection : IEquatable<DirectedConnection>
{
	public ConnectionPointHandle from;
	public ConnectionPointHandle to;

	public DirectedConnection(World world, ConnectionPointHandle from, ConnectionPointHandle to)
	{
		this.from = from;
		this.to = to;
	}

	public bool Equals(DirectedConnection other) => from.Equals(other.from) && to.Equals(other.to);
	public override bool Equals(object obj) => obj is DirectedConnection other && Equals(other);
	public override int GetHashCode() => HashCode.Combine(from, to);
}
