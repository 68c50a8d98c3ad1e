/*
 * Self-checking tests for the node graph, the prop slab allocator and the Bit helpers, run in a
 * fixed order by testsMain. Each graph test installs a fresh world as the game's world and adds
 * nodes whose connection points are Output, Input or IntermediateConnection. It then connects
 * them, calls NodeLogic.updateIfNeeded and asserts the computed satisfied, consuming,
 * currentItemType and distanceFromProducer values. All tests share one allocator context that
 * testsMain creates first. A failed check throws, so the final log line appears only when every
 * check has passed.
 */
using System;
using System.Linq;
using UnityEngine;
using static SUtil;
using static Climate;
using Object = UnityEngine.Object;

#pragma warning disable CS0162 // condition always false

public static class Tests
{
	/// <summary>
	/// Created only in testsMain, before any test runs; every addNode, props.allocate, setupProp
	/// and PropAllocator.allocate call below passes this same context.
	/// </summary>
	static AllocatorContext allocator;

	/// <summary>
	/// Unlike Debug.Assert this throws in every build, so the first failing check ends testsMain
	/// with an exception and the success message is never logged.
	/// </summary>
	public static void assert(bool b)
	{
		if (!b)
			throw new Exception("assert failed");
	}

	/// <summary>
	/// A node with a single Output point needs nothing upstream: after one update both the node and
	/// its point report satisfied, and the point carries its static Spark type as currentItemType.
	/// </summary>
	public static unsafe void testOneOutput()
	{
		var world = PiperMain.p.game.world = new();
		// The list holds one description per connection point; its order is the index
		// getConnectionPoint uses later, and world.get turns the returned handle into a node
		// pointer.
		var a = world.get(NodeLogic.addNode(world, new() {new()
		{
			connectionType = ConnectionPointType.Output,
			staticItemType = FluidPrototypeId.Spark,
		}}, allocator));
		NodeLogic.updateIfNeeded(world);
		assert(a->satisfied);
		assert(world.get(a->getConnectionPoint(0))->satisfied);
		assert(world.get(a->getConnectionPoint(0))->currentItemType == FluidPrototypeId.Spark);
	}

	/// <summary>
	/// An Input stays unsatisfied on its own and becomes satisfied only after it is connected to a
	/// matching Spark Output and the world is updated again.
	/// </summary>
	public static unsafe void testOneInputOneOutput()
	{
		var world = PiperMain.p.game.world = new();
		var a = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.Output,
				staticItemType = FluidPrototypeId.Spark,
			},
		}, allocator));
		// Node pointers taken here are read again after later addNode, connect and update calls,
		// so these checks rely on those calls leaving existing nodes in place.
		var b = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.Input,
				staticItemType = FluidPrototypeId.Spark,
			},
		}, allocator));
		NodeLogic.updateIfNeeded(world);
		assert(!b->satisfied);
		assert(!world.get(b->getConnectionPoint(0))->satisfied);
		// Every connect or disconnect in these tests is followed by updateIfNeeded before any
		// state is checked.
		NodeLogic.connect(world, a->getConnectionPoint(0), b->getConnectionPoint(0));
		NodeLogic.updateIfNeeded(world);
		assert(b->satisfied);
		assert(world.get(b->getConnectionPoint(0))->satisfied);
	}

	/// <summary>
	/// An IntermediateConnection node has no type of its own. Once one of its points is fed by a
	/// Spark Output, both of its points report satisfied, even though its second point leads
	/// nowhere yet. Linking that second point to a Spark Input then satisfies the consumer node c.
	/// </summary>
	public static unsafe void testIntermediate()
	{
		var world = PiperMain.p.game.world = new();
		var a = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.Output,
				staticItemType = FluidPrototypeId.Spark,
			},
		}, allocator));
		var b = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.IntermediateConnection,
			},
			new()
			{
				connectionType = ConnectionPointType.IntermediateConnection,
			},
		}, allocator));
		var c = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.Input,
				staticItemType = FluidPrototypeId.Spark,
			},
		}, allocator));
		NodeLogic.connect(world, a->getConnectionPoint(0), b->getConnectionPoint(0));
		NodeLogic.updateIfNeeded(world);
		assert(b->satisfied);
		assert(world.get(b->getConnectionPoint(0))->satisfied);
		assert(world.get(b->getConnectionPoint(1))->satisfied);
		assert(!c->satisfied);
		assert(!world.get(c->getConnectionPoint(0))->satisfied);
		NodeLogic.connect(world, b->getConnectionPoint(1), c->getConnectionPoint(0));
		NodeLogic.updateIfNeeded(world);
		assert(b->satisfied);
		assert(world.get(b->getConnectionPoint(0))->satisfied);
		assert(world.get(b->getConnectionPoint(1))->satisfied);
		assert(c->satisfied);
		assert(world.get(c->getConnectionPoint(0))->satisfied);
	}

	/// <summary>
	/// The same chain as testIntermediate, but the producer makes Exo. Both intermediate points
	/// take Exo as their currentItemType and stay satisfied. The Spark-only consumer stays
	/// unsatisfied even after it is connected, so the mismatched type does not satisfy it.
	/// </summary>
	public static unsafe void testIntermediateWrongType()
	{
		var world = PiperMain.p.game.world = new();
		var a = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.Output,
				staticItemType = FluidPrototypeId.Exo,
			},
		}, allocator));
		var b = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.IntermediateConnection,
			},
			new()
			{
				connectionType = ConnectionPointType.IntermediateConnection,
			},
		}, allocator));
		var c = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.Input,
				staticItemType = FluidPrototypeId.Spark,
			},
		}, allocator));
		NodeLogic.connect(world, a->getConnectionPoint(0), b->getConnectionPoint(0));
		NodeLogic.updateIfNeeded(world);
		assert(b->satisfied);
		assert(world.get(b->getConnectionPoint(0))->satisfied);
		assert(world.get(b->getConnectionPoint(0))->currentItemType == FluidPrototypeId.Exo);
		assert(world.get(b->getConnectionPoint(1))->satisfied);
		assert(world.get(b->getConnectionPoint(1))->currentItemType == FluidPrototypeId.Exo);
		assert(!c->satisfied);
		assert(!world.get(c->getConnectionPoint(0))->satisfied);
		NodeLogic.connect(world, b->getConnectionPoint(1), c->getConnectionPoint(0));
		NodeLogic.updateIfNeeded(world);
		assert(b->satisfied);
		assert(world.get(b->getConnectionPoint(0))->satisfied);
		assert(world.get(b->getConnectionPoint(0))->currentItemType == FluidPrototypeId.Exo);
		assert(world.get(b->getConnectionPoint(1))->satisfied);
		assert(world.get(b->getConnectionPoint(1))->currentItemType == FluidPrototypeId.Exo);
		assert(!c->satisfied);
		assert(!world.get(c->getConnectionPoint(0))->satisfied);
	}

	/// <summary>
	/// A node with two Inputs is satisfied only when both are fed. After the Spark link alone,
	/// point 0 is satisfied while point 1 and the node are not. The Exo link completes it.
	/// </summary>
	public static unsafe void testMakeASandwich()
	{
		var world = PiperMain.p.game.world = new();
		var sparkProducer = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.Output,
				staticItemType = FluidPrototypeId.Spark,
			},
		}, allocator));
		var exoProducer = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.Output,
				staticItemType = FluidPrototypeId.Exo,
			},
		}, allocator));
		var assembly = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.Input,
				staticItemType = FluidPrototypeId.Spark,
			},
			new()
			{
				connectionType = ConnectionPointType.Input,
				staticItemType = FluidPrototypeId.Exo,
			},
		}, allocator));
		NodeLogic.connect(world, sparkProducer->getConnectionPoint(0), assembly->getConnectionPoint(0));
		NodeLogic.updateIfNeeded(world);
		assert(!assembly->satisfied);
		assert(world.get(assembly->getConnectionPoint(0))->satisfied);
		assert(!world.get(assembly->getConnectionPoint(1))->satisfied);
		NodeLogic.connect(world, exoProducer->getConnectionPoint(0), assembly->getConnectionPoint(1));
		NodeLogic.updateIfNeeded(world);
		assert(assembly->satisfied);
		assert(world.get(assembly->getConnectionPoint(0))->satisfied);
		assert(world.get(assembly->getConnectionPoint(1))->satisfied);
	}

	/// <summary>
	/// The connect calls pass the consumer end first and the producer end last, yet the update
	/// orients the flow from the producer. distanceFromProducer counts points along the chain:
	/// producer 0, middle point 0 is 1, middle point 1 is 2, and consumer 3. directedConnections
	/// must hold exactly two entries, each ordered producer-side first.
	/// </summary>
	public static unsafe void testConnectionDirection()
	{
		var world = PiperMain.p.game.world = new();
		var producer1 = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.Output,
				staticItemType = FluidPrototypeId.Spark,
			},
		}, allocator));
		var consumer = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.Input,
				staticItemType = FluidPrototypeId.Spark,
			},
		}, allocator));
		var middle = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.IntermediateConnection,
			},
			new()
			{
				connectionType = ConnectionPointType.IntermediateConnection,
			},
		}, allocator));
		NodeLogic.connect(world, consumer->getConnectionPoint(0), middle->getConnectionPoint(1));
		NodeLogic.connect(world, middle->getConnectionPoint(0), producer1->getConnectionPoint(0));
		NodeLogic.updateIfNeeded(world);
		assert(world.get(producer1->getConnectionPoint(0))->distanceFromProducer == 0);
		assert(world.get(middle->getConnectionPoint(0))->distanceFromProducer == 1);
		assert(world.get(middle->getConnectionPoint(1))->distanceFromProducer == 2);
		assert(world.get(consumer->getConnectionPoint(0))->distanceFromProducer == 3);
		assert(world.directedConnections.Count == 2);
		assert(world.directedConnections.Contains(new(world, producer1->getConnectionPoint(0), middle->getConnectionPoint(0))));
		assert(world.directedConnections.Contains(new(world, middle->getConnectionPoint(1), consumer->getConnectionPoint(0))));
	}

	/// <summary>
	/// Intermediates linked only to each other have no source, so every point keeps
	/// distanceFromProducer -1. Adding n3 does not change that, even though it has an Aether
	/// Output. The test expects n3's own Output at -1 too, while n3's Spark Input has no supplier.
	/// </summary>
	public static unsafe void testUnsatisfiedIntermediates()
	{
		var world = PiperMain.p.game.world = new();
		var n1 = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.IntermediateConnection,
			},
			new()
			{
				connectionType = ConnectionPointType.IntermediateConnection,
			},
		}, allocator));
		var n2 = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.IntermediateConnection,
			},
			new()
			{
				connectionType = ConnectionPointType.IntermediateConnection,
			},
		}, allocator));
		NodeLogic.connect(world, n1->getConnectionPoint(1), n2->getConnectionPoint(0));
		NodeLogic.updateIfNeeded(world);
		assert(n1->getConnectionPoint(0).p->distanceFromProducer == -1);
		assert(n1->getConnectionPoint(1).p->distanceFromProducer == -1);
		assert(n2->getConnectionPoint(0).p->distanceFromProducer == -1);
		assert(n2->getConnectionPoint(1).p->distanceFromProducer == -1);

		var n3 = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.Input,
				staticItemType = FluidPrototypeId.Spark,
			},
			new()
			{
				connectionType = ConnectionPointType.Output,
				staticItemType = FluidPrototypeId.Aether,
			},
		}, allocator));
		NodeLogic.connect(world, n1->getConnectionPoint(0), n3->getConnectionPoint(1));
		NodeLogic.updateIfNeeded(world);
		assert(n1->getConnectionPoint(0).p->distanceFromProducer == -1);
		assert(n1->getConnectionPoint(1).p->distanceFromProducer == -1);
		assert(n2->getConnectionPoint(0).p->distanceFromProducer == -1);
		assert(n2->getConnectionPoint(1).p->distanceFromProducer == -1);
		assert(n3->getConnectionPoint(0).p->distanceFromProducer == -1);
		assert(n3->getConnectionPoint(1).p->distanceFromProducer == -1);
	}

	/// <summary>
	/// Along producer, middle1, middle2, every point is satisfied while no consumer is attached,
	/// but none is consuming. Linking the Spark consumer turns consuming on for every point from
	/// the producer through to the consumer.
	/// </summary>
	public static unsafe void testIsConsuming()
	{
		var world = PiperMain.p.game.world = new();
		var producer1 = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.Output,
				staticItemType = FluidPrototypeId.Spark,
			},
		}, allocator));
		var middle1 = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.IntermediateConnection,
			},
			new()
			{
				connectionType = ConnectionPointType.IntermediateConnection,
			},
		}, allocator));
		var middle2 = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.IntermediateConnection,
			},
			new()
			{
				connectionType = ConnectionPointType.IntermediateConnection,
			},
		}, allocator));
		var consumer = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.Input,
				staticItemType = FluidPrototypeId.Spark,
			},
		}, allocator));
		NodeLogic.connect(world, producer1->getConnectionPoint(0), middle1->getConnectionPoint(0));
		NodeLogic.connect(world, middle1->getConnectionPoint(1), middle2->getConnectionPoint(0));
		NodeLogic.updateIfNeeded(world);
		assert(world.get(producer1->getConnectionPoint(0))->satisfied);
		assert(!world.get(producer1->getConnectionPoint(0))->consuming);
		assert(world.get(middle1->getConnectionPoint(0))->satisfied);
		assert(!world.get(middle1->getConnectionPoint(0))->consuming);
		assert(world.get(middle1->getConnectionPoint(1))->satisfied);
		assert(!world.get(middle1->getConnectionPoint(1))->consuming);
		assert(world.get(middle2->getConnectionPoint(0))->satisfied);
		assert(!world.get(middle2->getConnectionPoint(0))->consuming);
		assert(world.get(middle2->getConnectionPoint(1))->satisfied);
		assert(!world.get(middle2->getConnectionPoint(1))->consuming);
		assert(!world.get(consumer->getConnectionPoint(0))->satisfied);
		assert(!world.get(consumer->getConnectionPoint(0))->consuming);
		NodeLogic.connect(world, middle2->getConnectionPoint(1), consumer->getConnectionPoint(0));
		NodeLogic.updateIfNeeded(world);
		assert(world.get(producer1->getConnectionPoint(0))->satisfied);
		assert(world.get(producer1->getConnectionPoint(0))->consuming);
		assert(world.get(middle1->getConnectionPoint(0))->satisfied);
		assert(world.get(middle1->getConnectionPoint(0))->consuming);
		assert(world.get(middle1->getConnectionPoint(1))->satisfied);
		assert(world.get(middle1->getConnectionPoint(1))->consuming);
		assert(world.get(middle2->getConnectionPoint(0))->satisfied);
		assert(world.get(middle2->getConnectionPoint(0))->consuming);
		assert(world.get(middle2->getConnectionPoint(1))->satisfied);
		assert(world.get(middle2->getConnectionPoint(1))->consuming);
		assert(world.get(consumer->getConnectionPoint(0))->satisfied);
		assert(world.get(consumer->getConnectionPoint(0))->consuming);
		// Disconnecting middle2's first point cuts the chain between middle1 and middle2. The
		// upstream points stay satisfied but stop consuming, and middle2 and the consumer lose
		// both flags.
		NodeLogic.disconnect(world, middle2->getConnectionPoint(0));
		NodeLogic.updateIfNeeded(world);
		assert(world.get(producer1->getConnectionPoint(0))->satisfied);
		assert(!world.get(producer1->getConnectionPoint(0))->consuming);
		assert(world.get(middle1->getConnectionPoint(0))->satisfied);
		assert(!world.get(middle1->getConnectionPoint(0))->consuming);
		assert(world.get(middle1->getConnectionPoint(1))->satisfied);
		assert(!world.get(middle1->getConnectionPoint(1))->consuming);
		assert(!world.get(middle2->getConnectionPoint(0))->satisfied);
		assert(!world.get(middle2->getConnectionPoint(0))->consuming);
		assert(!world.get(middle2->getConnectionPoint(1))->satisfied);
		assert(!world.get(middle2->getConnectionPoint(1))->consuming);
		assert(!world.get(consumer->getConnectionPoint(0))->satisfied);
		assert(!world.get(consumer->getConnectionPoint(0))->consuming);
	}

	/// <summary>
	/// Two BigPipeSplitter props are built. The producer feeds node 1 of the first prop and the
	/// consumer hangs off node 1 of the second. Node 1's point 1 is unlinked until the props' node
	/// 0 points are joined; the update then pairs node 1 points 1 and 3 across the two props. The
	/// consumer receives Spark only while that join exists.
	/// </summary>
	public static unsafe void testBigPipeSplitter()
	{
		var world = PiperMain.p.game.world = new();

		// Allocates a prop slot in the world's prop pool, sets its prototype and lets
		// PropLogic.setupProp create its nodes. Node 0 and a node 1 with at least four connection
		// points are read from the result below.
		PropHandle createBigPipeSplitter()
		{
			var handle = world.props.allocate(allocator);
			var prop = world.get(handle);
			prop->prototypeId = PropPrototypeId.BigPipeSplitter;
			PropLogic.setupProp(world, prop, allocator);
			return handle;
		}

		var inputProp = createBigPipeSplitter();
		var outputProp = createBigPipeSplitter();
		var node1 = world.get(inputProp)->getNode(1);
		var node2 = world.get(outputProp)->getNode(1);
		var producer1 = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.Output,
				staticItemType = FluidPrototypeId.Spark,
			},
		}, allocator));
		var consumer1 = world.get(NodeLogic.addNode(world, new()
		{
			new()
			{
				connectionType = ConnectionPointType.Input,
				staticItemType = FluidPrototypeId.Spark,
			},
		}, allocator));
		NodeLogic.connect(world, producer1->getConnectionPoint(0), world.get(node1)->getConnectionPoint(0));
		NodeLogic.connect(world, consumer1->getConnectionPoint(0), world.get(node2)->getConnectionPoint(0));
		NodeLogic.updateIfNeeded(world);
		assert(!consumer1->satisfied);
		assert(world.tryGet(world.get(world.get(node1)->getConnectionPoint(1))->connectedTo) == null);
		var inputNodeFirstConnection = world.get(world.get(inputProp)->getNode(0))->getConnectionPoint(0);
		var outputNodeFirstConnection = world.get(world.get(outputProp)->getNode(0))->getConnectionPoint(0);
		// Only node 0's first points are connected directly. The links between node 1's points 1
		// and 3 that the checks below expect come from the following update.
		NodeLogic.connect(world, inputNodeFirstConnection, outputNodeFirstConnection);
		NodeLogic.updateIfNeeded(world);
		var inputNodeSecondConnection = world.get(node1)->getConnectionPoint(1);
		var outputNodeSecondConnection = world.get(node2)->getConnectionPoint(1);
		var inputNodeFourthConnection = world.get(node1)->getConnectionPoint(3);
		var outputNodeFourthConnection = world.get(node2)->getConnectionPoint(3);
		assert(world.get(inputNodeSecondConnection)->connectedTo.Equals(outputNodeSecondConnection));
		assert(world.get(inputNodeFourthConnection)->connectedTo.Equals(outputNodeFourthConnection));
		assert(consumer1->satisfied);
		assert(world.get(consumer1->getConnectionPoint(0))->currentItemType == FluidPrototypeId.Spark);
		// Removing that single link makes the next update drop the derived node 1 links on both
		// sides and leave the consumer unsatisfied.
		NodeLogic.disconnect(world, inputNodeFirstConnection);
		NodeLogic.updateIfNeeded(world);
		assert(world.tryGet(world.get(inputNodeSecondConnection)->connectedTo) == null);
		assert(world.tryGet(world.get(outputNodeSecondConnection)->connectedTo) == null);
		assert(!consumer1->satisfied);
	}

	/// <summary>
	/// A new PropAllocator must start with at least two unallocated slabs. The first allocation
	/// returns slab 0 with header index 1, and the second returns slab 1 with index 2.
	/// </summary>
	public static unsafe void testSlabAllocator()
	{
		var pool = new PropAllocator();
		assert(pool.slabs.size >= 2);
		var first = pool.slabs.get(0);
		assert(!first->slabHeader.allocated);
		var second = pool.slabs.get(1);
		assert(!second->slabHeader.allocated);
		var allocationIndex1 = pool.allocate(allocator);
		var allocated1 = pool.get(allocationIndex1);
		assert(allocated1 == first);
		assert(first->slabHeader.allocated);
		assert(first->slabHeader.index == 1);
		var allocationIndex2 = pool.allocate(allocator);
		var allocated2 = pool.get(allocationIndex2);
		assert(allocated2 == second);
		assert(second->slabHeader.allocated);
		assert(second->slabHeader.index == 2);
		// After both frees, tryGet on the old handles yields null and both headers read
		// unallocated. Allocating again hands back slab 0 then slab 1 with the same indices 1 and
		// 2.
		pool.free(allocationIndex1);
		pool.free(allocationIndex2);
		assert(pool.tryGet(allocationIndex1) == null);
		assert(pool.tryGet(allocationIndex2) == null);
		assert(!first->slabHeader.allocated);
		assert(!second->slabHeader.allocated);
		var allocationIndex3 = pool.allocate(allocator);
		var allocated3 = pool.get(allocationIndex3);
		assert(allocated3 == first);
		assert(first->slabHeader.allocated);
		assert(first->slabHeader.index == 1);
		var allocationIndex4 = pool.allocate(allocator);
		var allocated4 = pool.get(allocationIndex4);
		assert(allocated4 == second);
		assert(second->slabHeader.allocated);
		assert(second->slabHeader.index == 2);
	}

	/// <summary>
	/// Sets one bit at a time, checks that it is the only set bit among all 32 positions, including
	/// position 31, then clears it so the next pass starts from zero.
	/// </summary>
	public static void testBit32()
	{
		var a = 0;
		for (var i = 0; i < 32; i++)
		{
			Bit.set(ref a, i, true);
			for (var j = 0; j < 32; j++)
			{
				if (i == j)
					assert(Bit.get(a, j));
				else
					assert(!Bit.get(a, j));
			}
			Bit.set(ref a, i, false);
		}
	}

	/// <summary>
	/// The same single-bit walk over the eight positions of a byte, using the byte overloads of
	/// Bit.set and Bit.get.
	/// </summary>
	public static void testBit8()
	{
		byte a = 0;
		for (var i = 0; i < 8; i++)
		{
			Bit.set(ref a, i, true);
			for (var j = 0; j < 8; j++)
			{
				if (i == j)
					assert(Bit.get(a, j));
				else
					assert(!Bit.get(a, j));
			}
			Bit.set(ref a, i, false);
		}
	}

	/// <summary>
	/// The allocator must be created here first, since every test uses it. The tests then run in a
	/// fixed order and each installs its own world, so no test depends on the state another leaves
	/// behind.
	/// </summary>
	public static void testsMain()
	{
		allocator = new();
		testBit32();
		testBit8();
		testOneOutput();
		testOneInputOneOutput();
		testIntermediate();
		testIntermediateWrongType();
		testMakeASandwich();
		testUnsatisfiedIntermediates();
		testConnectionDirection();
		testIsConsuming();
		testBigPipeSplitter();
		testSlabAllocator();
		// Clears the last test's world so it does not stay installed as the game's world.
		PiperMain.p.game.world = null;
		Debug.Log("all tests passed successfully!");
	}
}
