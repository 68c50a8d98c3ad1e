using UnityEngine;

/// <summary>
/// The game's main behaviour: it runs the self-checks on waking and then gives the game a fresh world.
/// </summary>
public class PiperMain : MonoBehaviour
{
	public static PiperMain p;
	public Game game;

	void Awake()
	{
		p = this;
		game = new();
		Tests.testsMain();
		game.world = new();
	}
}
