/*
 * Drives the menu: Start resets every level's score, score1 and lives, Awake shows the saved
 * highscore1, a held click on the object named Button starts the game scene, and Escape reloads
 * scene 0.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuScript : MonoBehaviour
{
	private Ray ray;

	private RaycastHit rayCastHit;

	public TextMesh Highscr;

	public TextMesh yourscr;

	public MainGame maingame;

	private int count;

	public virtual void Start()
	{
		Level1.score = 0;
		Level2.score = 0;
		Level2.score1 = 0;
		Level3.score = 0;
		Level3.score1 = 0;
		Level4.score = 0;
		Level4.score1 = 0;
		Level5.score = 0;
		Level5.score1 = 0;
		Level1.life_count = 3;
		Level2.life_count = 3;
		Level3.life_count = 3;
		Level4.life_count = 3;
		Level5.life_count = 3;
	}

	public virtual void Awake()
	{
		// Awake runs before Start, so the high score shows from the first frame.
		Highscr.text = "HighScore: " + PlayerPrefs.GetInt("highscore1");
	}

	public virtual void Update()
	{
		if (Input.GetMouseButton(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out rayCastHit) && rayCastHit.transform.name == "Button")
			{
				// Zeroes DestroyBrick.count1 before the game scene loads.
				DestroyBrick.count1 = 0;
				Application.LoadLevel("Pongstyle11-9-14");
			}
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			count++;
			Application.LoadLevel(0);
		}
	}

	public virtual void Main()
	{
	}
}
