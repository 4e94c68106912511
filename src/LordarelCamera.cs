/*
 * Orbits the camera around a target transform. Init records the starting distance and rotation,
 * creating a target in front of the camera if none is assigned. Each LateUpdate then turns a
 * two-finger pinch into a desired distance, a one-finger drag into orbit angles, and a right-mouse
 * drag into a pan offset. The distance is clamped and eased, and the camera is placed back along
 * its rotation from the target, minus the offset. Finally it is spun around the target's vertical
 * axis, and the rotation field carries that spin into the next frame's placement.
 */
using UnityEngine;

public class LordarelCamera : MonoBehaviour
{
    #region Variables
    public Transform target;

    public float distance = 5.0f;
    public float maxDistance = 20;
    public float minDistance = .6f;
    public float xSpeed = 5f;
    public float ySpeed = 5f;

    public int yMinLimit = -80;
    public int yMaxLimit = 80;

    public float zoomRate = 10f;

    public float panSpeed = 0.3f;
    public float zoomDampening = 5.0f;

    private float xDeg = 0f;
    private float yDeg = 0f;
    private float currentDistance = 0f;
    private float desiredDistance = 0f;
    private Vector3 position;
    private Quaternion rotation;
    private Quaternion currentRotation;
    private Quaternion desiredRotation;
    private Vector3 FirstPosition;
    private Vector3 SecondPosition;
    private Vector3 delta;
    private Vector3 lastOffset;
    private Vector3 targetOffset;
    #endregion
    void Start()
    {
        Init();
    }

    void OnEnable()
    {
        Init();
    }

    public void Init()
    {
        #region Configuration

        // Init runs from both OnEnable and Start, so the first activation calls it twice; this
        // check keeps the second call from spawning another pivot object.
        if (!target)
        {
            GameObject go = new GameObject("Cam Target");
            go.transform.position = transform.position + (transform.forward * distance);
            target = go.transform;
        }

        // The inspector distance only positions a newly created target; after that it is replaced
        // by the measured gap.
        distance = Vector3.Distance(transform.position, target.position);
        currentDistance = distance;
        desiredDistance = distance;

        //be sure to grab the current rotations as starting points.
        position = transform.position;
        rotation = transform.rotation;
        currentRotation = transform.rotation;
        desiredRotation = transform.rotation;

        // Vector3.Angle is unsigned and lies in 0..180, so both starting angles are non-negative
        // even when the camera is turned left or tilted down.
        xDeg = Vector3.Angle(Vector3.right, transform.right);
        yDeg = Vector3.Angle(Vector3.up, transform.up);
        #endregion
    }

    /*
     * Camera logic on LateUpdate to only update after all character movement logic has been handled.
     */
    void LateUpdate()
    {
        #region mobile

        if (Input.touchCount == 2)
        {
            Touch touch = Input.GetTouch(0);
            Touch touch2 = Input.GetTouch(1);

            // Subtracting deltaPosition gives each finger's position on the previous frame.
            Vector2 t1 = touch.position - touch.deltaPosition;
            Vector2 t2 = touch2.position - touch2.deltaPosition;

            float deltaMag = (t1 - t2).magnitude;
            float Mag = (touch.position - touch2.position).magnitude;

            // df is positive when the fingers close, which increases the distance and zooms out;
            // for example, a gap of 300 pixels shrinking to 250 gives df 50, scaled by the current
            // distance so zoom speed grows as the camera gets farther away.
            float df = deltaMag - Mag;

            desiredDistance += df * Time.deltaTime * zoomRate * 0.0025f * Mathf.Abs(desiredDistance);
        }
        #endregion

        //Code to be used for finger swipe mouse Rotation of camera
        #region LordaRelTest

        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                Vector2 Delta = Input.GetTouch(0).deltaPosition;

                // Pixels become degrees: a 100-pixel horizontal drag with xSpeed 5 adds
                // 100*5*0.002 = 1 degree.
                xDeg += Delta.x * xSpeed * 0.002f;
                yDeg -= Delta.y * ySpeed * 0.002f;

                //////////OrbitAngle

                //Clamp the vertical axis for the orbit
                yDeg = ClampAngle(yDeg, yMinLimit, yMaxLimit);

                // set camera rotation 
                desiredRotation = Quaternion.Euler(yDeg, xDeg, 0);
                currentRotation = transform.rotation;

                // This moves only a Time.deltaTime*zoomDampening fraction of the way each frame,
                // starting from the transform's actual rotation, so the orbit lags behind the
                // finger.
                rotation = Quaternion.Lerp(currentRotation, desiredRotation, Time.deltaTime * zoomDampening);
                transform.rotation = rotation;
            }
        }

        #endregion
        #region MousePan

        // On the press frame the cursor start and the current offset are saved, so the drag is
        // measured from the press and adds to the earlier pan instead of replacing it.
        if (Input.GetMouseButtonDown(1))
        {
            FirstPosition = Input.mousePosition;
            lastOffset = targetOffset;
        }

        if (Input.GetMouseButton(1))
        {
            SecondPosition = Input.mousePosition;

            delta = SecondPosition - FirstPosition;

            // Dragging 100 pixels right moves the offset 0.3 units along the camera's right axis;
            // it is subtracted below, so the view shifts the other way.
            targetOffset = lastOffset + transform.right * delta.x * 0.003f + transform.up * delta.y * 0.003f;
        }
        #endregion

        #region Zoom

        //set camera distance
        desiredDistance = Mathf.Clamp(desiredDistance, minDistance, maxDistance);
        // Clamping the target before easing means currentDistance approaches but never overshoots
        // the 0.6..20 range.
        currentDistance = Mathf.Lerp(currentDistance, desiredDistance, Time.deltaTime * zoomDampening);

        /////////Position the camera behind the target
        position = target.position - (rotation * Vector3.forward * currentDistance);
        position = position - targetOffset;
        transform.position = position;

        #endregion
        // Spins 10 degrees per second around world up through the target; saving the result lets
        // the next placement keep the spin rather than snap back.
        transform.RotateAround(target.position, Vector3.up, 10 * Time.deltaTime);
        rotation = transform.rotation;
    }

    /// <summary>
    /// The angle is wrapped by at most one turn before clamping; with the ±80 limits, 100 becomes
    /// 80 and -400 becomes -40.
    /// </summary>
    private static float ClampAngle(float angle, float min, float max)
    {
        if (angle < -360)
            angle += 360;
        if (angle > 360)
            angle -= 360;
        return Mathf.Clamp(angle, min, max);
    }
}
