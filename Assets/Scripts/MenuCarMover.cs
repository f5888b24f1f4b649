using UnityEngine;

public class MenuCarMover : MonoBehaviour {
	
	public GameObject car;
	private Vector3 pos = new Vector3(-2.94f, -0.74f, 0f); 
	public float forwardSpeed = 5.0f;
	private Vector3 velocity = Vector3.zero;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// When the car passes x = 5, it wraps back to its start point and loops across the menu.
		if(car.transform.position.x >= 5) {
			car.transform.position = pos;
		}
	}
	
	void FixedUpdate()	{
		velocity.x = forwardSpeed;
		// Inside FixedUpdate, Time.deltaTime is the fixed step, so the car moves forwardSpeed
		// units per second.
		car.transform.position += velocity * Time.deltaTime;
	}
}
