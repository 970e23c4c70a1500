/*
 * Gives the body a random constant velocity. Start picks a speed and direction, and FixedUpdate
 * writes their per-axis product to the rigidbody on each physics step.
 */
using UnityEngine;

public class random_move : MonoBehaviour 
{
	private Vector2 speed;
	private Vector2 direction;
	private Vector2 movement;

	// Use this for initialization
	void Start () 
	{
		// The int overload excludes the maximum, so each speed axis is 1, 2 or 3.
		speed = new Vector2(Random.Range(1,4),Random.Range(1,4));
		direction = new Vector2(Random.Range(-1.0f,1.0f), Random.Range(-1.0f,1.0f));
		Debug.Log ("speed:" + speed);
		Debug.Log ("direction" + direction);
	}
	
	// Update is called once per frame
	void Update () 
	{
		movement = new Vector2 (speed.x * direction.x, speed.y * direction.y);
	}

	void FixedUpdate()
	{
		rigidbody2D.velocity = movement;
	}
}
