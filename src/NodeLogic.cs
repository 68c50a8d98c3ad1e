using System.Collections.Generic;

/// <summary>
/// Adds nodes, links their points and works out which points are fed, from where and for whom.
/// </summary>
public static unsafe class NodeLogic
{
	public static NodeHandle addNode(World world, List<ConnectionPoint> points, AllocatorContext allocator)
	{
		allocator ??= AllocatorContext.defaultContext;
		var node = allocator.allocate<Node>();
		node->pointCount = points.Count;
		node->points = allocator.allocate<ConnectionPoint>(points.Count);
		for (var i = 0; i < points.Count; i++)
		{
			node->points[i] = points[i];
			node->points[i].node = node;
		}
		world.nodes.Add(new() { p = node });
		world.dirty = true;
		return new() { p = node };
	}

	/// <summary>
	/// Links a to b, then each point that follows a's link to the one that follows b's.
	/// </summary>
	public static void connect(World world, ConnectionPointHandle a, ConnectionPointHandle b)
	{
		for (ConnectionPoint* p = world.get(a), q = world.get(b); p != null && q != null; p = p->linkedNext.p, q = q->linkedNext.p)
		{
			p->connectedTo = new() { p = q };
			q->connectedTo = new() { p = p };
		}
		world.dirty = true;
	}

	/// <summary>
	/// Cuts the point's link and the links of the points that follow it.
	/// </summary>
	public static void disconnect(World world, ConnectionPointHandle handle)
	{
		for (var p = world.get(handle); p != null; p = p->linkedNext.p)
		{
			var other = world.tryGet(p->connectedTo);
			if (other != null)
				other->connectedTo = default;
			p->connectedTo = default;
		}
		world.dirty = true;
	}

	/// <summary>
	/// Works the flows out again from the producers, if a node or link changed since the last update.
	/// </summary>
	public static void updateIfNeeded(World world)
	{
		if (!world.dirty)
			return;
		world.dirty = false;
		world.directedConnections.Clear();
		var fed = new Queue<ConnectionPointHandle>();
		foreach (var handle in world.nodes)
		{
			var node = handle.p;
			node->satisfied = false;
			var hasInput = false;
			var hasOutput = false;
			for (var i = 0; i < node->pointCount; i++)
			{
				var point = node->points + i;
				point->satisfied = false;
				point->consuming = false;
				point->currentItemType = FluidPrototypeId.None;
				point->distanceFromProducer = -1;
				point->fedFrom = default;
				hasInput |= point->connectionType == ConnectionPointType.Input;
				hasOutput |= point->connectionType == ConnectionPointType.Output;
			}
			// A node with no inputs produces; a pipe (intermediate points only) waits to be fed.
			if (!hasInput && hasOutput)
				produce(node, fed);
		}
		while (fed.Count > 0)
		{
			var from = fed.Dequeue();
			var to = from.p->connectedTo;
			var point = to.p;
			if (point == null || point->distanceFromProducer >= 0 || point->connectionType == ConnectionPointType.Output)
				continue;
			world.directedConnections.Add(new(world, from, to));
			point->distanceFromProducer = from.p->distanceFromProducer + 1;
			point->currentItemType = from.p->currentItemType;
			point->fedFrom = from;
			var node = point->node;
			if (point->connectionType == ConnectionPointType.Input)
			{
				point->satisfied = point->currentItemType == point->staticItemType;
				if (point->satisfied && inputsSatisfied(node))
					produce(node, fed);
				continue;
			}
			// A pipe carries whatever arrives out of all its other points.
			point->satisfied = true;
			node->satisfied = inputsSatisfied(node);
			for (var i = 0; i < node->pointCount; i++)
			{
				var other = node->points + i;
				if (other->connectionType != ConnectionPointType.IntermediateConnection || other->distanceFromProducer >= 0)
					continue;
				other->satisfied = true;
				other->currentItemType = point->currentItemType;
				other->distanceFromProducer = point->distanceFromProducer + 1;
				other->fedFrom = to;
				fed.Enqueue(new() { p = other });
			}
		}
		// A satisfied input consumes, and so does every point that fed it, back to the output.
		foreach (var handle in world.nodes)
			for (var i = 0; i < handle.p->pointCount; i++)
			{
				var point = handle.p->points + i;
				if (point->connectionType == ConnectionPointType.Input && point->satisfied)
					for (var p = point; p != null && !p->consuming; p = p->fedFrom.p)
						p->consuming = true;
			}
	}

	static bool inputsSatisfied(Node* node)
	{
		for (var i = 0; i < node->pointCount; i++)
			if (node->points[i].connectionType == ConnectionPointType.Input && !node->points[i].satisfied)
				return false;
		return true;
	}

	/// <summary>
	/// Satisfies the node and sends each output's own item type out of it.
	/// </summary>
	static void produce(Node* node, Queue<ConnectionPointHandle> fed)
	{
		node->satisfied = true;
		for (var i = 0; i < node->pointCount; i++)
		{
			var point = node->points + i;
			if (point->connectionType != ConnectionPointType.Output)
				continue;
			point->satisfied = true;
			point->currentItemType = point->staticItemType;
			point->distanceFromProducer = 0;
			fed.Enqueue(new() { p = point });
		}
	}
}
