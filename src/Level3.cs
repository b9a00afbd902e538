/*
 * Runs the third brick level: it takes the score from Level2, launches the ball on a tap or click,
 * and loads scene 4 once no DestroyBrick3 object is left. Here ballstart is static, so code
 * outside this class can read or set the launch state. GameOver plays the fail clip, saves
 * highscore1 and highscore12, takes a life, reactivates and resets ball and paddle, and returns to
 * the menu at 0 lives.
 */
using System;
using UnityEngine;

[Serializable]
public class Level3 : MonoBehaviour
{
	public GameObject ball;

	public GameObject life_coin;

	public GameObject paddle;

	public GameObject large_pa;

	public GameObject life_coin1;

	public GameObject double_ball;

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
	public static bool lvl3_check;

	[NonSerialized]
	public static bool ballstart;

	private Ray ray;

	private RaycastHit rayCastHit;

	public AudioClip fail;

	public virtual void Start()
	{
		PlayerPrefs.SetInt("Level", 3);
		life_coin.renderer.enabled = false;
		large_pa.renderer.enabled = false;
		life_coin1.renderer.enabled = false;
		double_ball.renderer.enabled = false;
		ball.rigidbody.velocity = Vector3.zero;
		ball.rigidbody.angularVelocity = Vector3.zero;
		lvl3_check = true;
		ballstart = true;
		// Plays the start clip only when Level2's flag is still set, then clears it so LifeBonus
		// stops raising Level2's lives.
		if (Level2.lvl2_check)
		{
			audio.Play();
		}
		life_count = 3;
		score = Level2.score;
		Level2.lvl2_check = false;
	}

	public virtual void Update()
	{
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began)
			{
				ray = Camera.main.ScreenPointToRay(touch.position);
				// Normalizing then scaling gives a fixed launch of about (1.90, 5.69, 0) at speed
				// 6.
				if (Physics.Raycast(ray, out rayCastHit) && ((rayCastHit.transform.gameObject.name == "Board") || (rayCastHit.transform.gameObject.name == "Ball")) && ballstart)
				{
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
		if (FindObjectOfType(typeof(DestroyBrick3)) == null)
		{
			Application.LoadLevel(4);
		}
	}

	public virtual void Awake()
	{
		// Text refresh every 0.05 s, 20 times a second.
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
		ballstart = true;
		audio.clip = fail;
		audio.Play();
		if (score > PlayerPrefs.GetInt("highscore1"))
		{
			PlayerPrefs.SetInt("highscore1", score);
		}
		if (score1 > PlayerPrefs.GetInt("highscore12"))
		{
			PlayerPrefs.SetInt("highscore12", score1);
		}
		life_count--;
		// The main ball is reactivated before it is moved, so a deactivated ball comes back for
		// the next launch.
		ball.SetActive(true);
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
