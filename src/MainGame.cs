/*
 * Runs a simpler ball scene: tapping or clicking the object named Ball pushes it up and right by
 * changing its velocity directly, and a ball falling below y = -5 costs a life. Score and lives
 * are static and shown 20 times a second; at 0 lives the menu loads.
 */
using System;
using UnityEngine;

[Serializable]
public class MainGame : MonoBehaviour
{
	public TextMesh ScoreText;

	public TextMesh time;

	public TextMesh life;

	[NonSerialized]
	public static int score;

	public int time1;

	[NonSerialized]
	public static int life_count = 3;

	public GameObject coin;

	public GameObject ballCoin;

	public GameObject magCoin;

	public GameObject ball;

	public GameObject paddle;

	private bool ball_check;

	private Ray ray;

	private RaycastHit rayCastHit;

	public virtual void Start()
	{
		// Only the renderers are turned off, so the three coin objects start hidden while their
		// colliders stay.
		coin.renderer.enabled = false;
		ballCoin.renderer.enabled = false;
		magCoin.renderer.enabled = false;
	}

	public virtual void Update()
	{
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began)
			{
				ray = Camera.main.ScreenPointToRay(touch.position);
				if (Physics.Raycast(ray, out rayCastHit) && (rayCastHit.transform.gameObject.name == "Ball"))
				{
					// VelocityChange ignores mass, so each new touch on the ball adds exactly
					// (2,3,0) to its velocity.
					ball.rigidbody.AddForce(2f, 3f, 0f, ForceMode.VelocityChange);
				}
			}
		}
		// GetMouseButtonDown is true only in the frame the button goes down, so each press over the
		// ball adds (1,2) once.
		if (Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out rayCastHit) && (rayCastHit.transform.gameObject.name == "Ball"))
			{
				ball.rigidbody.AddForce(1f, 2f, 0f, ForceMode.VelocityChange);
			}
		}
		// This scene's ball has no ball script, so the lost ball is checked here.
		if (ball.transform.position.y < -5)
		{
			// GameOver moves the ball back to y = -3.13, above -5, so one fall costs only one
			// life.
			GameOver();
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

	/// <summary>
	/// There is no launch state here; the reset only stops the ball and puts it and the paddle at
	/// this scene's start points.
	/// </summary>
	public virtual void GameOver()
	{
		if (score > PlayerPrefs.GetInt("highscore1"))
		{
			PlayerPrefs.SetInt("highscore1", score);
		}
		life_count--;
		Debug.Log("Life: " + life_count);
		Vector3 ballPosition = ball.transform.position;
		ballPosition.x = -0.02464899f;
		ballPosition.y = -3.133498f;
		ball.transform.position = ballPosition;
		Vector3 paddlePosition = paddle.transform.position;
		paddlePosition.x = 0.02847147f;
		paddlePosition.y = -3.428942f;
		paddle.transform.position = paddlePosition;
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
