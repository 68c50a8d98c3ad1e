/*
 * Checks the flow update and the prop slab pool. The first test feeds a producer through a
 * converter into a consumer. The other two check the pool's generation handles and its fixed chunk
 * addresses.
 */
using Xunit;

public unsafe class GraphTests
{
	[Fact]
	public void aFedInputFeedsItsNodesOutputOnward()
	{
		var world = new World();
		var producer = world.get(NodeLogic.addNode(world, new() { new() { connectionType = ConnectionPointType.Output, staticItemType = FluidPrototypeId.Spark } }, null));
		var converter = world.get(NodeLogic.addNode(world, new()
		{
			new() { connectionType = ConnectionPointType.Input, staticItemType = FluidPrototypeId.Spark },
			new() { connectionType = ConnectionPointType.Output, staticItemType = FluidPrototypeId.Exo },
		}, null));
		var consumer = world.get(NodeLogic.addNode(world, new() { new() { connectionType = ConnectionPointType.Input, staticItemType = FluidPrototypeId.Exo } }, null));
		// With no producer linked yet, the converter's input stays unsatisfied, so nothing reaches
		// the consumer.
		NodeLogic.connect(world, converter->getConnectionPoint(1), consumer->getConnectionPoint(0));
		NodeLogic.updateIfNeeded(world);
		Assert.False(consumer->satisfied);
		// connect marks the world dirty, so this update works the flows out again.
		NodeLogic.connect(world, producer->getConnectionPoint(0), converter->getConnectionPoint(0));
		NodeLogic.updateIfNeeded(world);
		Assert.True(converter->satisfied);
		// The count restarts at 0 because produce sets each output's distance to 0. It is not the
		// input's distance plus one.
		Assert.Equal(0, converter->getConnectionPoint(1).p->distanceFromProducer);
		Assert.Equal(FluidPrototypeId.Exo, consumer->getConnectionPoint(0).p->currentItemType);
		Assert.True(consumer->satisfied);
	}

	[Fact]
	public void aFreedHandleGetsNullOnceItsSlabIsHandedOutAgain()
	{
		var pool = new PropAllocator();
		// This takes slab index 1, generation 0. free raises the generation to 1, and the next
		// allocate takes the same lowest free slab with generation 1, so the old handle no longer
		// matches.
		var old = pool.allocate(null);
		var slab = pool.get(old);
		pool.free(old);
		var renewed = pool.allocate(null);
		Assert.True(pool.tryGet(old) == null);
		Assert.True(pool.tryGet(renewed) == slab);
	}

	[Fact]
	public void theSlabPoolGrowsWithoutMovingItsSlabs()
	{
		var pool = new PropAllocator();
		var allocator = new AllocatorContext();
		// After the constructor's grow, size is 16. Sixteen allocations fill the first chunk, and
		// the seventeenth adds a second chunk whose first slab has index 17.
		var size = pool.slabs.size;
		var first = pool.get(pool.allocate(allocator));
		for (var i = 1; i < size; i++)
			pool.allocate(allocator);
		var grown = pool.get(pool.allocate(allocator));
		Assert.True(pool.slabs.get(0) == first);
		Assert.True(grown == pool.slabs.get(size));
		Assert.Equal(size + 1, grown->slabHeader.index);
	}
}
