/// <summary>
/// The fluids that points carry; None carries nothing.
/// </summary>
public enum FluidPrototypeId
{
	None,
	Spark,
	Exo,
	Aether,
}
