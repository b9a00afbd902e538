// The scenes that the scripts ask for, built as a scene file would hold them: objects with their
// places, sizes and components, and the scripts' public fields wired by name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Every scene builder starts with Begin and ends with Wire, so a script's fields are filled only
/// after all objects and aliases of that scene exist.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Maps each name and alias to its object for Wire. Begin makes a new map per scene, so names
	/// from an earlier scene never reach the new scripts. A later Make with the same name
	/// overwrites the entry.
	/// </summary>
	private static Dictionary<string, UnityEngine.Object> named;

	/// <summary>
	/// The order of registration sets the scene indices: Menu 0, Pongstyle11-9-14 1, Level2 to
	/// Level5 2 to 5, MainGame 6. So Host.Start("1") builds Level(1).
	/// </summary>
	public static void Register()
	{
		Engine.AddScene("Menu", Menu);
		Engine.AddScene("Pongstyle11-9-14", () => Level(1));
		for (int n = 2; n <= 5; n++)
		{
			// The copy gives each lambda its own value. A C# for variable is shared, so capturing
			// n would build level 6 for every entry.
			int level = n;
			Engine.AddScene("Level" + level, () => Level(level));
		}
		Engine.AddScene("MainGame", MainGame);
	}

	/// <summary>Button at screen (240, 400), the PlayClick object at (240, 280).</summary>
	private static void Menu()
	{
		Begin();
		Make("Menu", 0, 0, 0, 0, typeof(MenuScript));
		Make("Button", 0, 0, 2, 0.6f);
		Make("Play", 0, -1.5f, 2, 0.6f, typeof(PlayClick));
		// These labels have zero size and so no collider, which lets clicks pass through them.
		Make("Highscr", 0, 2, 0, 0, typeof(TextMesh));
		Make("yourscr", 0, 1.5f, 0, 0, typeof(TextMesh));
		Wire();
	}

	/// <summary>Level n (1 to 5). The Board lies behind everything, and screen (240, 300) hits it alone;
	/// pauseB is at screen (448, 784).</summary>
	private static void Level(int n)
	{
		Begin();
		// With z 1, the Board's front face lies at 0.9, behind the -0.1 front of the other boxes.
		// Raycast keeps the nearest front, so a click over a brick hits the brick.
		Make("Board", 0, 0, 6, 10).transform.position = new Vector3(0, 0, 1);
		Paddle(-3.741987f);
		// Script names follow n; for example, level 3 gets BallLevel3 and DestroyCoins3. A name
		// with no compiled type gives null, and Make then throws.
		GameObject ball = Ball(-3.475757f, Script(n == 1 ? "Ball" : "BallLevel" + n), Script("DestroyCoins" + n));
		if (n == 5)
		{
			ball.AddComponent(typeof(DestroyCoins));
		}
		Make("Level" + n, 0, 0, 0, 0, Script("Level" + n), typeof(AudioSource));
		// The clip is no GameObject, so only a field named fail can take it. Wire never looks for
		// scripts on it.
		named["fail"] = new AudioClip("fail");
		Make("ScoreText", -2, 4.7f, 0, 0, typeof(TextMesh));
		Make("life", 1, 4.7f, 0, 0, typeof(TextMesh));
		Make("pauseB", 2.6f, 4.8f, 0.6f, 0.3f, typeof(pause));
		string[] coins = { "life_coin", "large_pa", "life_coin1", "double_ball", "mag_coin", "slow_coin" };
		Type[] pickups = { typeof(LifeBonus), typeof(CoinCollision), typeof(LifeBonus), typeof(MoreBalls), typeof(Magnet), typeof(SlowBall) };
		// Level 1 makes only life_coin, and level n makes n+1 coins. For example, level 3 makes
		// life_coin, large_pa, life_coin1 and double_ball at x -2.5 to 0.5. pickups[i] goes with
		// coins[i].
		for (int i = 0; i < (n == 1 ? 1 : n + 1); i++)
		{
			Coin(coins[i], -2.5f + i, 1, pickups[i]);
		}
		// An alias is only made when its coin exists; for example, level 2 gets larg_coin but no
		// double_ball aliases.
		Alias("larg_coin", "large_pa");
		Alias("ball_double", "double_ball");
		Alias("ballCoin", "double_ball");
		Alias("mag_ball", "mag_coin");
		Alias("magCoin", "mag_coin");
		// The template leaves the scene but stays in named, so Wire can put it into a field named
		// part_sy.
		Engine.Template(Make("part_sy", 0, 0, 0.2f, 0.2f, typeof(Renderer)));
		for (int i = 0; i < (n == 1 ? 25 : 6); i++)
		{
			// Column i % 5, row i / 5. For example, brick7 (i 6) lands at (-1.2, 3.5). Level 1
			// gets five rows, and the others get six bricks.
			Make("brick" + (i + 1), -2.4f + i % 5 * 1.2f, 4 - i / 5 * 0.5f, 1, 0.3f, Script("DestroyBrick" + n), typeof(AudioSource));
		}
		for (int i = 1; i <= (n == 1 ? 2 : 1); i++)
		{
			Make("strong" + i, -3.6f + i * 1.2f, 1.5f, 1, 0.3f, typeof(StrongDestroy), typeof(StrongBrickLife), typeof(AudioSource));
		}
		if (n >= 2)
		{
			// The coin is set before Wire, which only fills null fields, so this value stays.
			Make("brick11a", -1.2f, 1.5f, 1, 0.3f, typeof(Brick11)).GetComponent<Brick11>().coin = (GameObject)named["large_pa"];
			Make("brick11b", 0, 1.5f, 1, 0.3f, typeof(Brick11)).GetComponent<Brick11>().coin = (GameObject)named["life_coin1"];
		}
		if (n >= 3)
		{
			Make("brick10", 1.2f, 1.5f, 1, 0.3f, typeof(Brick10));
			foreach (string extra in new[] { "ballone", "balltwo" })
			{
				// The extra balls start at the ball's place. Out of the scene, they appear only as
				// ballone(Clone) and balltwo(Clone).
				GameObject template = Engine.Template(Make(extra, -0.02464899f, -3.475757f, 0.2f, 0.2f, typeof(Rigidbody), Script("BallLevel" + n)));
				if (n == 3)
				{
					template.AddComponent(typeof(DestroyBallPre));
				}
			}
		}
		if (n >= 4)
		{
			Make("brickMagnet", 2.4f, 1.5f, 1, 0.3f, typeof(BrickMagnet));
		}
		if (n == 5)
		{
			Make("brickSlow", -2.4f, 1, 1, 0.3f, typeof(BrickSlow));
		}
		Wire();
	}

	/// <summary>Loaded only when named on the command line. The Ball is at screen (238, 149).</summary>
	private static void MainGame()
	{
		Begin();
		Paddle(-3.428942f);
		Ball(-3.133498f);
		Make("MainGame", 0, 0, 0, 0, typeof(MainGame));
		Make("ScoreText", -2, 4.7f, 0, 0, typeof(TextMesh));
		Make("time", 0, 4.7f, 0, 0, typeof(TextMesh));
		Make("life", 2, 4.7f, 0, 0, typeof(TextMesh));
		Coin("coin", -2, 1, null);
		Coin("ballCoin", 0, 1, null);
		Coin("magCoin", 2, 1, null);
		Make("Bricks", 0, 3, 0, 0);
		Make("StrongBricks", 0, 2, 0, 0);
		Make("10", 0, 4, 0, 0);
		for (int i = 1; i <= 5; i++)
		{
			Make("brick" + i, -3.6f + i * 1.2f, 3, 1, 0.3f, typeof(DestroyBrick));
		}
		Make("brick11", -2, 1.5f, 1, 0.3f, typeof(Brick11));
		Make("brick10", 0, 1.5f, 1, 0.3f, typeof(Brick10));
		Make("brickMagnet", 2, 1.5f, 1, 0.3f, typeof(BrickMagnet));
		Make("blastBrick", -1, 2.5f, 1, 0.3f, typeof(BlastBrick));
		Make("brick12", 0.2f, 2.5f, 1, 0.3f);
		Engine.Template(Make("blast", 0, 0, 0.5f, 0.5f, typeof(Renderer)));
		Make("Bottom", 0, -4.9f, 6, 0.1f, typeof(Bottom));
		Make("Wall", 2.95f, 0, 0.1f, 10, typeof(CillderTriger));
		Wire();
	}

	private static void Begin()
	{
		named = new Dictionary<string, UnityEngine.Object>();
		// ScreenPointToRay keeps the camera's z, so rays start at -10, in front of every box.
		GameObject camera = Make("Main Camera", 0, 0, 0, 0, typeof(Camera));
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
	}

	private static void Paddle(float y)
	{
		GameObject paddle = Make("PaddleParent", 0.02847147f, y, 0.55897492f, 0.1f, typeof(MoveSlidr), typeof(BallSpeed));
		// Both names hold the paddle, so a field spelled either way is wired.
		named["paddle"] = named["paadle"] = paddle;
	}

	private static GameObject Ball(float y, params Type[] scripts)
	{
		GameObject ball = Make("Ball", -0.02464899f, y, 0.2f, 0.2f, scripts.Prepend(typeof(Rigidbody)).ToArray());
		ball.tag = "Ball";
		named["ball"] = ball;
		return ball;
	}

	/// <summary>A coin waits in the scene, hidden and without gravity, until its brick releases it.</summary>
	private static void Coin(string name, float x, float y, Type pickup)
	{
		GameObject coin = Make(name, x, y, 0.2f, 0.2f, typeof(Rigidbody), typeof(Renderer));
		if (pickup != null)
		{
			coin.AddComponent(pickup);
		}
		coin.renderer.enabled = false;
		coin.rigidbody.useGravity = false;
	}

	/// <summary>An object at (x, y) with the given components; one with a size also has a collider.</summary>
	private static GameObject Make(string name, float x, float y, float width, float height, params Type[] components)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, 0);
		// A depth of 0.2 puts the front face of an object at z 0 at -0.1, which Raycast measures.
		g.transform.localScale = new Vector3(width, height, 0.2f);
		// Only width decides the collider; zero width with some height gets none.
		if (width > 0)
		{
			g.AddComponent(typeof(Collider));
		}
		foreach (Type type in components)
		{
			g.AddComponent(type);
		}
		named[name] = g;
		return g;
	}

	private static void Alias(string alias, string name)
	{
		if (named.TryGetValue(name, out UnityEngine.Object o))
		{
			named[alias] = o;
		}
	}

	/// <summary>
	/// Looks the class up in the scripts' assembly by its full name.
	/// </summary>
	private static Type Script(string name) => typeof(Level1).Assembly.GetType(name);

	/// <summary>Fills each script's empty public field from the object of the field's name, or, for a
	/// field that holds a script, from the scene's first such script.</summary>
	private static void Wire()
	{
		// Distinct stops an object listed under several aliases from being wired twice. Templates
		// are included because named keeps them.
		foreach (MonoBehaviour script in named.Values.OfType<GameObject>().Distinct().SelectMany(g => g.GetComponents<MonoBehaviour>()))
		{
			// A value-type field is never null, so it is never filled.
			foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.GetValue(script) == null))
			{
				named.TryGetValue(f.Name, out UnityEngine.Object value);
				// A Component-typed field gets that component of the named object. For example, a
				// field ball of type Rigidbody would get the Ball's Rigidbody.
				if (value is GameObject g && typeof(Component).IsAssignableFrom(f.FieldType))
				{
					value = g.GetComponent(f.FieldType);
				}
				if (value == null && f.FieldType.IsSubclassOf(typeof(MonoBehaviour)))
				{
					// FindObjectOfType only searches active scene objects, so scripts on templates
					// never serve as this fallback.
					value = UnityEngine.Object.FindObjectOfType(f.FieldType);
				}
				// A null value or one of the wrong type fails this test, so the field stays null.
				if (f.FieldType.IsInstanceOfType(value))
				{
					f.SetValue(script, value);
				}
			}
		}
	}
}
