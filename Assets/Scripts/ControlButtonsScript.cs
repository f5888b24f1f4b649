using UnityEngine;

[System.Serializable]
public partial class ControlButtonsScript : MonoBehaviour
{
    public float upDownSpeed;
    public GameObject car;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Looks up "Car" on every press, so the button still works after a scene reload replaces the
    /// car.
    /// </summary>
    public virtual void downButton()
    {
        upDownSpeed = ((float)(3));
        car = GameObject.Find("Car");
        // Scaling by Time.deltaTime makes speed 3 units per second; at 60 fps one frame moves
        // 0.05.
        car.transform.Translate(Vector3.down * ((float)(upDownSpeed)) * Time.deltaTime);
        if(!(car.transform.position.y >= -0.8f))
        {
            var transformPositionY0 = car.transform.position;
            transformPositionY0.y = -0.8f;
            car.transform.position = transformPositionY0;
        }
    }

    public virtual void upButton()
    {
        upDownSpeed = ((float)(3));
        car = GameObject.Find("Car");
        // Translate works in the car's local space, so rotation changes the direction.
        car.transform.Translate(Vector3.up * ((float)(upDownSpeed)) * Time.deltaTime);
        if(!(car.transform.position.y <= -0.45f))
        {
            var transformPositionY1 = car.transform.position;
            transformPositionY1.y = -0.45f;
            car.transform.position = transformPositionY1;
        }
    }

    public virtual void Main()
    {
    }
}
