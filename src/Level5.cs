/*
 * Runs the fifth brick level: it takes the score from Level4, launches the ball on a tap or click,
 * and shows score and lives 20 times a second. Update has no scene change, so within this class
 * only GameOver leaves the scene, loading the menu when lives reach 0. Start hides six objects'
 * renderers; GameOver plays the fail clip, saves highscore1, clears Magnet.col_check, takes a life
 * and resets ball and paddle.
 */
using System;
using UnityEngine;

[Serializable]
public class Level5 : MonoBehaviour
{
	public GameObject ball;

	public GameObject life_coin;

	public GameObject paddle;

	public GameObject large_pa;

	public GameObject life_coin1;

	public GameObject double_ball;

	public GameObject mag_coin;

	public GameObject slow_coin;

	public TextMesh life;

	public TextMesh ScoreText;

	private bool ball_check;

	private GameObject ball11;

	private int time1;

	[NonSerialized]
	public static int score;

	[NonSerialized]
	public static int score1;

	[NonSerialized]
	public static int life_count = 3;

	[NonSerialized]
	public static bool lvl5_check;

	private Ray ray;

	private RaycastHit rayCastHit;

	[NonSerialized]
	public static bool ballstart;

	public AudioClip fail;

	public virtual void Start()
	{
		PlayerPrefs.SetInt("Level", 5);
		life_coin.renderer.enabled = false;
		large_pa.renderer.enabled = false;
		life_coin1.renderer.enabled = false;
		double_ball.renderer.enabled = false;
		mag_coin.renderer.enabled = false;
		slow_coin.renderer.enabled = false;
		lvl5_check = true;
		ballstart = true;
		// lvl5_check was set true just above, so the start clip plays on every start of this
		// level.
		if (lvl5_check)
		{
			audio.Play();
		}
		life_count = 3;
		score = Level4.score;
		// Clearing Level4's flag keeps LifeBonus from also raising Level4's lives.
		Level4.lvl4_check = false;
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
					// Speed 6 along (2,6): about (1.90, 5.69, 0).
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
				// Speed 6 along (2,5): about (2.23, 5.57, 0), a little flatter than a touch.
				ball.rigidbody.velocity = new Vector3(2f, 5f, 0f);
				ball.rigidbody.velocity = 6f * ball.rigidbody.velocity.normalized;
				ballstart = false;
			}
		}
	}

	public virtual void Awake()
	{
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
		audio.clip = fail;
		audio.Play();
		if (score > PlayerPrefs.GetInt("highscore1"))
		{
			PlayerPrefs.SetInt("highscore1", score);
		}
		// Each life starts with the Magnet flag false again.
		Magnet.col_check = false;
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
		// Lives are refilled to 3 only when they reach exactly 0, just before the menu loads.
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
