/*
 * Moves the camera toward the player each physics step with smoothed damping on the chosen axes.
 * In one-direction mode only one axis moves, and only when the damped result goes further in the
 * set direction than the position saved at the end of the previous step, so the camera never backs
 * up. Per-axis velocity is kept between steps for SmoothDamp. reset returns the camera to its
 * start and clears the saved positions.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    [Tooltip("Should the Camera follow on x-axis only?")]
    public bool followX;
    [Tooltip("Should the Camera follow on y-axis only?")]
    public bool followY = true;
    [Tooltip("Set Smooth time")]
    public float smoothTimeX, smoothTimeY;
    [Tooltip("Should the camera follow on one direction only?")]
    public bool followOneDirection;
    [Tooltip("Set one direction only")]
    public FollowDirection followDirection;
    [Tooltip("Camera offset on one direction following")]
    public float aheadOffset;

    public Vector3 startPosition = new Vector3(0, 0, -10);

    public GameObject player; //Reference to the player

    /// <summary>
    /// Carries SmoothDamp's per-axis speed between steps; each axis passes its own component by
    /// reference.
    /// </summary>
    private Vector2 velocity;
    private float prevCamPosX;
    private float prevCamPosY;
    private float newPosX, newPosY;

    public enum FollowDirection { UP, DOWN, LEFT, RIGHT };
    // Use this for initialization
    void Start()
    {
        // The player is looked up by tag once here; every later step reads this object's position.
        player = GameObject.FindGameObjectWithTag("Player");
        transform.position = startPosition;
    }

    void FixedUpdate()
    {

        if (followOneDirection)
        {
            transform.position = GetOneDirectionFollowPosition();
        }
        else
        {
            if (followX)
            {
                newPosX = Mathf.SmoothDamp(transform.position.x, player.transform.position.x, ref velocity.x, smoothTimeX);
                transform.position = new Vector3(newPosX, transform.position.y, transform.position.z);
            }

            if (followY)
            {
                newPosY = Mathf.SmoothDamp(transform.position.y, player.transform.position.y, ref velocity.y, smoothTimeY);
                transform.position = new Vector3(transform.position.x, newPosY, transform.position.z);
            }
        }

        // Stored after every step, whichever mode ran, as the baseline the one-direction checks
        // compare against.
        prevCamPosX = transform.position.x;
        prevCamPosY = transform.position.y;
    }

    // Camera follows the player on one direction.
    private Vector3 GetOneDirectionFollowPosition()
    {
        float posX = transform.position.x;
        float posY = transform.position.y;

        if (followDirection == FollowDirection.UP)
        {
            // aheadOffset shifts the target, e.g. with the player at y 10 and offset 2 the camera
            // damps toward 12; the result is used only if it is above last step's y.
            newPosY = Mathf.SmoothDamp(transform.position.y, player.transform.position.y + aheadOffset, ref velocity.y, smoothTimeY);

            if (newPosY > prevCamPosY)
            {
                posY = newPosY;
            }
        }
        else if (followDirection == FollowDirection.DOWN)
        {
            newPosY = Mathf.SmoothDamp(transform.position.y, player.transform.position.y + aheadOffset, ref velocity.y, smoothTimeY);

            if (newPosY < prevCamPosY)
            {
                posY = newPosY;
            }
        }
        else if (followDirection == FollowDirection.LEFT)
        {
            newPosX = Mathf.SmoothDamp(transform.position.x, player.transform.position.x + aheadOffset, ref velocity.x, smoothTimeX);

            if (newPosX < prevCamPosX)
            {
                posX = newPosX;
            }
        }
        else if (followDirection == FollowDirection.RIGHT)
        {
            newPosX = Mathf.SmoothDamp(transform.position.x, player.transform.position.x + aheadOffset, ref velocity.x, smoothTimeX);

            if (newPosX > prevCamPosX)
            {
                posX = newPosX;
            }
        }
        return new Vector3(posX, posY, transform.position.z);
    }

    public void reset()
    {
        transform.position = startPosition;
        // With the saved positions zeroed, in UP mode the next step moves only if the damped y is
        // above 0.
        prevCamPosX = 0f;
        prevCamPosY = 0f;
        newPosX = 0f;
        newPosY = 0f;
    }
}
