/// <summary>
/// The state of one running game.
/// </summary>
public class Game
{
	public World world;
}
