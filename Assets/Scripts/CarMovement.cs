/*
 * Each physics step moves the car right at a speed that grows with the score held by another
 * object's RockLooperScript, while W and S move it vertically.
 */
using UnityEngine;

public class CarMovement : MonoBehaviour 
{
	public float forwardSpeed = 1f;
	private Vector3 velocity = Vector3.zero;
	public Vector3 gravity;
	private int upDownSpeed = 3;
	private bool goingDown;
	private bool goingUp;
	private int score;
	public GameObject scoreCounter;



	// Use this for initialization
	void Start () 
	{

		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKey(KeyCode.W))
		{
				transform.Translate(Vector3.up * upDownSpeed * Time.deltaTime);
				
				
		}
		if (Input.GetKey(KeyCode.S))
		{
				transform.Translate(Vector3.down * upDownSpeed * Time.deltaTime);

				

		}
		// After the key movement, y is clamped to the range -0.8 to -0.45.
		if(transform.position.y > -0.45)
		{
			var pos = transform.position;
			pos.y = -0.45f;
			transform.position = pos;
		}
		if(transform.position.y < -0.8)
		{
			var pos = transform.position;
			pos.y = -0.8f;
			transform.position = pos;
		}


		RockLooperScript script = scoreCounter.GetComponent<RockLooperScript>();
		score = script.score;
		// Speed rises by 0.05 per point: a score of 20 gives 2, and any score from 100 up gives
		// the cap of 6.
		forwardSpeed = 1f + (0.05f*score);
		if(forwardSpeed > 6f)
		{
			forwardSpeed = 6f;
		}
	}

	void FixedUpdate()
	{
		velocity.x = forwardSpeed;

		// Inside FixedUpdate, Time.deltaTime gives the fixed step length.
		transform.position += velocity * Time.deltaTime;
	}

	
}
