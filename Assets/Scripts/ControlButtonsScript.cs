/*
 * Moves the scene object named Car up or down by one frame-scaled step at 3 units per second on
 * each handler call, then clamps its world height to between -0.8 and -0.45.
 */
using UnityEngine;

public class ControlButtonsScript : MonoBehaviour
{
    public float upDownSpeed;
    public GameObject car;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void downButton()
    {
        // At 60 fps one call moves 3 × 1/60 = 0.05 units.
        upDownSpeed = 3f;
        car = GameObject.Find("Car");
        car.transform.Translate(Vector3.down * upDownSpeed * Time.deltaTime);
        if(car.transform.position.y < -0.8f)
        {
            var pos = car.transform.position;
            pos.y = -0.8f;
            car.transform.position = pos;
        }
    }

    public virtual void upButton()
    {
        upDownSpeed = 3f;
        car = GameObject.Find("Car");
        car.transform.Translate(Vector3.up * upDownSpeed * Time.deltaTime);
        if(car.transform.position.y > -0.45f)
        {
            var pos = car.transform.position;
            pos.y = -0.45f;
            car.transform.position = pos;
        }
    }
}
