/*
 * Runs the first brick level: a tap or click on the object named Board or Ball launches the
 * resting ball, the score and life text refresh 20 times a second, and scene 2 loads at 290
 * points. Score, lives and lvl1_check are static, so LifeBonus and Level2 can read them across
 * scene loads. GameOver saves the high score, takes a life and resets ball and paddle, going to
 * the menu at 0 lives.
 */
using System;
using UnityEngine;

[Serializable]
public class Level1 : MonoBehaviour
{
	public GameObject ball;

	public GameObject life_coin;

	public GameObject paddle;

	public GameObject balltap;

	public TextMesh life;

	public TextMesh ScoreText;

	public int x = 2;

	public int y = 8;

	/// <summary>
	/// True while the ball waits for launch; a launch clears it and GameOver sets it again, so
	/// holding the button down launches only once.
	/// </summary>
	public bool ballstart;

	private bool ball_check;

	private int time1;

	[NonSerialized]
	public static int score;

	[NonSerialized]
	public static int life_count = 3;

	[NonSerialized]
	public static bool lvl1_check;

	private Vector3 currentvelocity;

	private Ray ray;

	private RaycastHit rayCastHit;

	public virtual void Start()
	{
		life_coin.renderer.enabled = false;
		score = 0;
		lvl1_check = true;
		ballstart = true;
		life_count = 3;
		currentvelocity = Vector3.zero;
		// Clearing Level5's flag stops a life bonus here from also raising Level5's lives.
		Level5.lvl5_check = false;
	}

	public virtual void Update()
	{
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began)
			{
				Debug.Log(string.Empty);
				ray = Camera.main.ScreenPointToRay(touch.position);
				if (Physics.Raycast(ray, out rayCastHit) && ((rayCastHit.transform.gameObject.name == "Board") || (rayCastHit.transform.gameObject.name == "Ball")) && ballstart)
				{
					// Normalizing then scaling fixes the speed at 6: (2,6,0) has length about
					// 6.32, so the ball leaves at about (1.90, 5.69, 0).
					ball.rigidbody.velocity = new Vector3(2f, 6f, 0f);
					ball.rigidbody.velocity = 6f * ball.rigidbody.velocity.normalized;
					ballstart = false;
				}
			}
		}
		if (Input.GetMouseButton(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out rayCastHit) && ((rayCastHit.transform.gameObject.name == "Board") || (rayCastHit.transform.gameObject.name == "Ball")) && ballstart)
			{
				// (2,5,0) has length about 5.39, giving about (2.23, 5.57, 0): the same speed 6 at
				// a slightly flatter angle than a touch launch.
				ball.rigidbody.velocity = new Vector3(2f, 5f, 0f);
				ball.rigidbody.velocity = 6f * ball.rigidbody.velocity.normalized;
				Debug.Log(currentvelocity);
				ballstart = false;
			}
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (score > PlayerPrefs.GetInt("highscore1"))
			{
				PlayerPrefs.SetInt("highscore1", score);
			}
			score = 0;
			life_count = 3;
			Application.LoadLevel(0);
		}
		// 290 is every brick of this level; a score that jumps past it moves on as well.
		if (score >= 290)
		{
			Application.LoadLevel(2);
			Level2.score = score;
			Level2.life_count = life_count;
		}
	}

	public virtual void Awake()
	{
		// UpdateScore runs every 0.05 s, so the text refreshes 20 times a second.
		InvokeRepeating("UpdateScore", 0.05f, 0.05f);
		life_coin.renderer.enabled = false;
		score = 0;
		lvl1_check = true;
	}

	public virtual void UpdateScore()
	{
		time1++;
		ScoreText.text = "Score: " + score;
		life.text = "Life: " + life_count;
	}

	public virtual void GameOver()
	{
		audio.Play();
		if (score > PlayerPrefs.GetInt("highscore1"))
		{
			PlayerPrefs.SetInt("highscore1", score);
		}
		// At 0 lives the score is wiped and lives are refilled to 3 before the menu loads.
		life_count--;
		Debug.Log("Life: " + life_count);
		// transform.position returns a copy, so the reset points go through copied Vector3s.
		Vector3 ballPosition = ball.transform.position;
		ballPosition.x = -0.02464899f;
		ballPosition.y = -3.475757f;
		ball.transform.position = ballPosition;
		Vector3 paddlePosition = paddle.transform.position;
		paddlePosition.x = 0.02847147f;
		paddlePosition.y = -3.741987f;
		paddle.transform.position = paddlePosition;
		ballstart = true;
		ball.rigidbody.velocity = Vector3.zero;
		ball.rigidbody.angularVelocity = Vector3.zero;
		if (life_count == 0)
		{
			score = 0;
			life_count = 3;
			Application.LoadLevel("Menu");
		}
	}

	public virtual void Main()
	{
	}
}
