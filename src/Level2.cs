/*
 * Runs the second brick level: it picks up the score from Level1, launches the ball on a tap or
 * click as level 1 does, and loads scene 3 once no DestroyBrick2 object is left. GameOver plays
 * the fail clip, saves highscore1 and highscore11, takes a life and resets ball and paddle, going
 * to the menu at 0 lives.
 */
using System;
using UnityEngine;

[Serializable]
public class Level2 : MonoBehaviour
{
	public GameObject ball;

	public GameObject life_coin;

	public GameObject paddle;

	public GameObject large_pa;

	public GameObject life_coin1;

	public TextMesh life;

	public TextMesh ScoreText;

	public AudioClip fail;

	public bool ballstart;

	private bool ball_check;

	private int time1;

	[NonSerialized]
	public static int score;

	[NonSerialized]
	public static int score1;

	[NonSerialized]
	public static int life_count = 3;

	[NonSerialized]
	public static bool lvl2_check;

	private Ray ray;

	private RaycastHit rayCastHit;

	public virtual void Start()
	{
		PlayerPrefs.SetInt("Level", 2);
		life_coin.renderer.enabled = false;
		large_pa.renderer.enabled = false;
		life_coin1.renderer.enabled = false;
		// Zeroing both velocities keeps the ball still until the first launch.
		ball.rigidbody.velocity = Vector3.zero;
		ball.rigidbody.angularVelocity = Vector3.zero;
		lvl2_check = true;
		ballstart = true;
		// The clip plays only when Level1's flag is still set; clearing that flag below keeps a
		// life bonus from also raising Level1's lives.
		if (Level1.lvl1_check)
		{
			audio.Play();
		}
		life_count = 3;
		score = Level1.score;
		Level1.lvl1_check = false;
	}

	public virtual void Update()
	{
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began)
			{
				ray = Camera.main.ScreenPointToRay(touch.position);
				if (Physics.Raycast(ray, out rayCastHit) && ((rayCastHit.transform.gameObject.name == "Board") || (rayCastHit.transform.gameObject.name == "Ball")) && ballstart)
				{
					// Same launch as level 1: speed 6 along (2,6) for a touch, about (1.90, 5.69,
					// 0), and along (2,5) for a click.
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
				ball.rigidbody.velocity = new Vector3(2f, 5f, 0f);
				ball.rigidbody.velocity = 6f * ball.rigidbody.velocity.normalized;
				ballstart = false;
			}
		}
		// Once no brick of this level is left, the next level loads.
		if (FindObjectOfType(typeof(DestroyBrick2)) == null)
		{
			Application.LoadLevel(3);
		}
	}

	public virtual void Awake()
	{
		// Refreshes the score and life text every 0.05 s.
		InvokeRepeating("UpdateScore", 0.05f, 0.05f);
	}

	public virtual void UpdateScore()
	{
		time1++;
		ScoreText.text = "Score: " + score;
		life.text = "Life: " + life_count;
	}

	public virtual void GameOver()
	{
		// The fail clip replaces the source's start clip for every later play.
		audio.clip = fail;
		audio.Play();
		if (score > PlayerPrefs.GetInt("highscore1"))
		{
			PlayerPrefs.SetInt("highscore1", score);
		}
		// score1 is compared with its own key, highscore11, apart from the main score.
		if (score1 > PlayerPrefs.GetInt("highscore11"))
		{
			PlayerPrefs.SetInt("highscore11", score1);
		}
		life_count--;
		Debug.Log("Life: " + life_count);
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
			life_count = 3;
			Application.LoadLevel("Menu");
		}
	}

	public virtual void Main()
	{
	}
}
