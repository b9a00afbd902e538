/*
 * Runs the fourth brick level: it takes the score from Level3, launches the ball on a tap or
 * click, and loads scene 5 once no DestroyBrick4 object is left. Start hides the renderers of five
 * objects, the magnet coin among them. GameOver plays the fail clip, saves highscore1 and
 * highscore13, clears the magnet flag, takes a life and resets ball and paddle, returning to the
 * menu at 0 lives.
 */
using System;
using UnityEngine;

[Serializable]
public class Level4 : MonoBehaviour
{
	public GameObject ball;

	public GameObject life_coin;

	public GameObject paddle;

	public GameObject large_pa;

	public GameObject life_coin1;

	public GameObject double_ball;

	public GameObject mag_coin;

	public TextMesh life;

	public TextMesh ScoreText;

	private bool ball_check;

	private int time1;

	[NonSerialized]
	public static int score;

	[NonSerialized]
	public static int score1;

	[NonSerialized]
	public static int life_count = 3;

	[NonSerialized]
	public static bool lvl4_check;

	private Ray ray;

	private RaycastHit rayCastHit;

	[NonSerialized]
	public static bool ballstart;

	public AudioClip fail;

	public virtual void Start()
	{
		PlayerPrefs.SetInt("Level", 4);
		life_coin.renderer.enabled = false;
		large_pa.renderer.enabled = false;
		life_coin1.renderer.enabled = false;
		double_ball.renderer.enabled = false;
		mag_coin.renderer.enabled = false;
		lvl4_check = true;
		ballstart = true;
		// The start clip plays only if Level3's flag is still set; that flag is then cleared so
		// LifeBonus no longer raises Level3's lives.
		if (Level3.lvl3_check)
		{
			audio.Play();
		}
		life_count = 3;
		score = Level3.score;
		Level3.lvl3_check = false;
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
					// Launch speed stays 6: (2,6,0) scaled by 6/6.32 is about (1.90, 5.69, 0); a
					// click uses (2,5,0), about (2.23, 5.57, 0).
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
		if (FindObjectOfType(typeof(DestroyBrick4)) == null)
		{
			Application.LoadLevel(5);
		}
	}

	public virtual void Awake()
	{
		// Refreshes the text every 0.05 s.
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
		if (score1 > PlayerPrefs.GetInt("highscore13"))
		{
			PlayerPrefs.SetInt("highscore13", score1);
		}
		// Resets the flag that Magnet.OnCollisionEnter sets, so each life starts with it false.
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
		// ballstart is static here, so setting it true re-arms the launch for the reset ball.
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
