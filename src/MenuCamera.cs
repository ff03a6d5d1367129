/*
 * Orbits around the object named Set in response to mouse or touch drags. Update turns drag deltas
 * into xOffset and yOffset1, applies them as rotation around the target, and halves both every
 * frame so motion eases out. LateUpdate replaces xOffset with a small fixed drift whenever no drag
 * is active. Both methods stop while SwipeScript.canControl is true.
 */
using UnityEngine;

public class MenuCamera : MonoBehaviour {
    public float smooth = 0.03f;
    public float distance = 5.0f;
  
	[HideInInspector]
	public Transform target;
	private float yVelocity;
	private float time1;
	private float time2;
	private float yVelocity1;
	private float yVelocity2;
	private float xVelocity;
	private bool isTap;
	public float speed;
    public float yOffset;
	Vector3 initialPos = Vector3.zero;
	public float startCameraDis;
    public bool _rotateAround;
    public bool isSingleTouchEnabled;
	float xDiff,yDiff;
    float xOffset,yOffset1;
    float touchRightLimit, touchLeftLimit;
	float lastXDiff;
	
	float response = 2.0f;
	
	public Transform _tempTransform;

    public static MenuCamera mee;

	void Start()
	{
		target = GameObject.Find("Set").transform;
		
		mee = this;
		
		touchLeftLimit = 0;
        touchRightLimit = Screen.width;
        _rotateAround = true;
		iTween.CameraFadeAdd();
		iTween.CameraFadeFrom(0.5f, 1.0f);
	} 
    
    /// <summary>
    /// Places the camera 10 units above the target and startCameraDis behind it along world z. With
    /// angle 0, the rotation leaves the offset unchanged.
    /// </summary>
    public void SetCameraDistance()
    {
        float angle = 0.0f;
        Vector3 position = target.position;
        position += Quaternion.Euler(0, angle, 0) * new Vector3(0, 10, -startCameraDis);
        transform.position = position;
        // Always target the target
        transform.LookAt(target);
    }
	
	
	void MoveTheCamera()
	{
		
		xOffset-=180.0f;
	
	}
	
	void Update () 
    {   
		if(SwipeScript.canControl)
			return;
		
		Vector3 angles = transform.localEulerAngles;
		angles.x = Mathf.Clamp(angles.x, 0, 50);
		transform.localEulerAngles = angles;
		
		if(_rotateAround)
		{
		// Horizontal orbit turns _tempTransform, not this transform, at xOffset × 20 degrees per
		// second. For example, xOffset 10 gives 200 degrees per second.
		_tempTransform.transform.RotateAround(target.transform.position, Vector3.up, xOffset * 20 * Time.deltaTime);
		
		// A negative yOffset1 raises pitch only while pitch is under 20 degrees, and a positive
		// one lowers it only while pitch is above 5.
		if(yOffset1 < 0) 
		{
   			if(transform.localEulerAngles.x < 20) 
			{
				transform.RotateAround(target.transform.position, transform.right, -yOffset1 * 20 * Time.deltaTime);
			}
		}
		else if(yOffset1 > 0)
		{
			if(transform.localEulerAngles.x > 5)
			transform.RotateAround(target.transform.position, transform.right, -yOffset1 * 20 * Time.deltaTime);

		}
		
		if(Input.GetMouseButton(0))
        {
            // A drag starts only on the press frame and only when x lies strictly between 0 and
            // Screen.width. Leaving that band or releasing ends it.
            if(Input.mousePosition.x > touchLeftLimit && Input.mousePosition.x < touchRightLimit)
            {
                if(Input.GetMouseButtonDown(0))
                {
                    initialPos = Input.mousePosition;
                    isSingleTouchEnabled = true;
                }

                if(Input.GetMouseButtonUp(0) && isSingleTouchEnabled)
                    isSingleTouchEnabled = false;

            }
            else
                isSingleTouchEnabled = false;
        }
        else
		{
            isSingleTouchEnabled = false;	
		}
	}
		
			if(isSingleTouchEnabled)
			{
                // Deltas are measured from the previous frame's position, so the offsets follow
                // drag speed. A 10-pixel move gives xOffset 20, which is halved to 10 before the
                // next Update uses it.
                xDiff = Input.mousePosition.x - initialPos.x;
                if(xDiff != 0)
                {
                    lastXDiff = xDiff;
                }
                yDiff =  Input.mousePosition.y - initialPos.y;
                initialPos = Input.mousePosition;

                if(Mathf.Abs(xDiff) > 0.01f)
                {
                    xOffset = xDiff * response;
                }

                if(Mathf.Abs(yDiff) > 0.01f)
                {
                    yOffset1 = yDiff * response;
                }

                

                // Clamped to ±10 before halving, so vertical input is at most 5 in the next frame.
                yOffset1 = Mathf.Clamp(yOffset1, -10, 10 );
            }

        xOffset *=0.5f;
        yOffset1 *=0.5f;
		
		transform.LookAt(target); 
	}
	
	void LateUpdate()
	{
		if(SwipeScript.canControl)
			return;
		
        if(!isSingleTouchEnabled && _rotateAround)
        {
			// After release, xOffset becomes ±0.1 (0.05 × 2) in the direction of the last nonzero
			// horizontal drag. If there was never a drag (lastXDiff 0), the drift is negative.
			if(lastXDiff>0)
			{
				xDiff = 0.05f;
			}
			else
			{
				xDiff = -0.05f;
			}
            xOffset = xDiff * response;
        }
		
	}
}
