/*
 * Moves the object named Car up or down while UI buttons are held, using the same speed and
 * vertical clamp as the keyboard controls in CarMovement. The button callbacks only set flags, and
 * Update applies the movement each frame.
 */
using UnityEngine;

public class ControlButtons : MonoBehaviour
{

	private GameObject car;
	private bool upButtonHeld;
	private bool downButtonHeld;
	
	int upDownSpeed = 3;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The car is looked up by name on every frame rather than being stored once.
		car = GameObject.Find("Car");
		if(upButtonHeld)
		{
			car.transform.Translate(Vector3.up * upDownSpeed * Time.deltaTime);
		}
		if(downButtonHeld)
		{
			car.transform.Translate(Vector3.down * upDownSpeed * Time.deltaTime);
		}
		if(car.transform.position.y > -0.45)
		{
			var pos = car.transform.position;
			pos.y = -0.45f;
			car.transform.position = pos;
		}
		if(car.transform.position.y < -0.8)
		{
			var pos = car.transform.position;
			pos.y = -0.8f;
			car.transform.position = pos;
		}
		
	}
	
	public void downButton()
	{
		downButtonHeld = true;
	}
	public void downButtonUnPressed()
	{
		downButtonHeld = false;
	}
	public void upButtonUnPressed()
	{
		upButtonHeld = false;
	}
	public void upButton()
	{
		upButtonHeld = true;
	}

}
