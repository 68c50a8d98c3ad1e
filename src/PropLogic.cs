using System.Collections.Generic;

/// <summary>
/// Makes the nodes that a prop's prototype needs.
/// </summary>
public static unsafe class PropLogic
{
	public static void setupProp(World world, Prop* prop, AllocatorContext allocator)
	{
		allocator ??= AllocatorContext.defaultContext;
		switch (prop->prototypeId)
		{
			case PropPrototypeId.BigPipeSplitter:
				// Node 0 is the big connection; node 1 a pipe of the small port outside (0) and the
				// three lanes that ride the big connection (1 to 3).
				prop->nodes = allocator.allocate<NodeHandle>(2);
				prop->nodes[0] = NodeLogic.addNode(world, new() { new() { connectionType = ConnectionPointType.IntermediateConnection } }, allocator);
				var pipe = new List<ConnectionPoint>();
				for (var i = 0; i < 4; i++)
					pipe.Add(new() { connectionType = ConnectionPointType.IntermediateConnection });
				prop->nodes[1] = NodeLogic.addNode(world, pipe, allocator);
				// Connecting the big connection connects the lanes too, 1 to 1, 2 to 2 and 3 to 3.
				var link = world.get(prop->nodes[0])->getConnectionPoint(0);
				for (var i = 1; i < 4; i++)
				{
					var lane = world.get(prop->nodes[1])->getConnectionPoint(i);
					world.get(link)->linkedNext = lane;
					link = lane;
				}
				break;
		}
	}
}
