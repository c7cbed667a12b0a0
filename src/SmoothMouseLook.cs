/*
 * Pans the menu camera sideways within a fixed x band and keeps it aimed at Look_At every frame.
 * Update first calls retouching, which tracks one finger inside the touch area and sets isTouch
 * and the sign of scroleFactor from the drag direction. While a finger is down, moveX advances in
 * that direction; with no finger it keeps drifting and bounces back at the band edges. The camera
 * is then placed at its starting position minus MoveX_new and turned toward Look_At.
 */
using UnityEngine;
using UnityEngine.UI;

public class SmoothMouseLook : MonoBehaviour
{ 
    /// <summary>
    /// Set in OnEnable, so the most recently enabled instance is the one other code reaches.
    /// </summary>
    public static SmoothMouseLook instance;
	public float sensitivity=4f;
	public float sensitivityAmt=4f;
	public float minimumX=-360f;
	public float maximumX=360f;
	public float minimumY=-85f;
	public float maximumY=85f;
	
	//Interpolation (camera smooth)
	public float smoothSpeed=0.35f;

	
	//camera rotation
	[HideInInspector]
	public float rotationX;
	[HideInInspector]
	public float rotationY;
    [HideInInspector]
	public float inputY;

	private Quaternion originalRotation;
    private Vector3 originalPosition;
	
	private Transform myTransform;

    private float scroleFactor = 0.1f;
	
	//Recoil
	[HideInInspector]
	public float recoilX;
	[HideInInspector]
	public float recoilY;

    private float moveX = 0;
    private float moveY = 0;
    private float MoveY_new = 0;
    private float MoveX_new = 0;

    private bool left = false;
	private bool right = false;
    public Transform Look_At;
    /// <summary>
    /// Touch area: starts 22% up the screen, spans the full width, and is 0.55 of the screen width
    /// tall; it is sized once, from the screen size at Start.
    /// </summary>
    private Rect recTpos;
    /// <summary>
    /// -1 means no finger is being tracked.
    /// </summary>
    private float touchFingerId = -1;
    private Vector2 touchBoundray;
    private Vector2 lastTouch;
    private Vector3 myPos;

    private bool isTouch;
    public bool hideCursor;

    void OnEnable()
    {
        instance = this;
    }
    void Start()
    {
        // Make the rigid body not change rotation
        if (GetComponent<Rigidbody>())
            GetComponent<Rigidbody>().freezeRotation = true;

        myTransform = transform;
        originalRotation = myTransform.localRotation;
        originalPosition = myTransform.localPosition;
        sensitivityAmt = sensitivity;
        recTpos = new Rect(0f, Screen.height * 0.22f, Screen.width * 1f, Screen.width * 0.55f);
    }

    void Update()
    {
       // Nothing moves while the game is paused or the frame delta is zero.
       if (Time.timeScale > 0f && Time.smoothDeltaTime > 0f)
        { 
            retouching();

            if (isTouch)
            {
                // While touching, moveX grows by scroleFactor * 30 * deltaTime, for example 0.1 *
                // 30 * 0.02 = 0.06 per frame. Outside 282..308, scroleFactor is zeroed so the pan
                // stops, and MoveX_new keeps its last in-band value.
                moveX += scroleFactor * 3 * Time.deltaTime * 10;
                moveX = Mathf.Clamp(moveX, -10.2f, 15f);
                if (originalPosition.x + moveX > 282 && originalPosition.x + moveX < 308)
                    MoveX_new = moveX;
                else
                    scroleFactor = 0;
            }
            else
            {
                // With no touch, the drift is scroleFactor * 22.5 * deltaTime. Past an edge the
                // direction flips when it points the same way as moveX, and a stopped pan restarts
                // at 0.1.
                moveX += scroleFactor * 1.5f * Time.deltaTime * 15;
                if (originalPosition.x + moveX > 282 && originalPosition.x + moveX < 308)
                    MoveX_new = moveX;
                else if (scroleFactor > 0 && moveX > 0)
                    scroleFactor = -scroleFactor;
                else if (scroleFactor < 0 && moveX < 0)
                    scroleFactor = -scroleFactor;
                else if (scroleFactor == 0)
                    scroleFactor += 0.1f;
            }
            // The offset is subtracted, so a positive moveX moves the camera toward -x.
            myTransform.position = originalPosition + new Vector3(-MoveX_new, -MoveY_new, 0);
            transform.LookAt(Look_At);
        }
    }

    //Used to wrap angles between min and max
    public static float ClampAngle(float angle, float min, float max)
    { 
		// After % the angle already lies within -360..360, so only the final clamp changes it; for
		// example 400 becomes 40, then clamps to 40 within -85..85.
		angle = angle % 360;
		if ((angle >= -360F) && (angle <= 360F)) {
			if (angle < -360F) {
				angle += 360F;
			}
			if (angle > 360F) {
				angle -= 360F;
			}
		}
		return Mathf.Clamp (angle, min, max);

		
    }

    /// <summary>
    /// Only touches inside recTpos can start tracking or move the pan, but an end or cancel of the
    /// tracked finger is accepted anywhere, so tracking is always released.
    /// </summary>
    private void retouching()
    {
        foreach (Touch t in Input.touches)
        {
            if (recTpos.Contains(t.position))
            {
                if (t.phase == TouchPhase.Began)
                {
                    // Any new touch in the area sets isTouch, even when another finger is already
                    // being tracked.
                    isTouch = true;
                    if (touchFingerId == -1)
                    {
                        // getting the first touch on the right side of the screen
                        lastTouch = t.position;
                        touchFingerId = t.fingerId;
                    }
                }

                else if (touchFingerId == t.fingerId && t.phase == TouchPhase.Moved)
                {
                    Vector2 currTouch = t.position;
                    Vector2 deltaTouch = (currTouch - lastTouch);
                    // Mathf.Sign gives 1 for zero, so a drag with no horizontal change counts as
                    // rightward (+0.1).
                    scroleFactor = Mathf.Sign(currTouch.x - lastTouch.x) / 10;
                    lastTouch = currTouch;
                    // moveX eases toward this frame's x delta instead of adding to it.
                    moveX = Mathf.Lerp(moveX, deltaTouch.x, Time.deltaTime * 1.5f);
                }
            }
            if (touchFingerId == t.fingerId)
            {
                
                if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
                {
                     
                    lastTouch = Vector3.zero;
                    touchFingerId = -1;
                    isTouch = false;
                }
                
            }
            
        }
    }
		

}
