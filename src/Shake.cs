using System.Collections;
using UnityEngine;

public class Shake : MonoBehaviour {
    #region Variables
    [Tooltip("Camera Shake Duration")]  // Describes how long should the camera shake
    public float CS_duration = 1f;

    [Tooltip("Camera Shake times")]  // Describes how many times should the camera shake
    public int CS_shakeTimes = 6;

    [Tooltip("Camera Shake Intensity")]
    public float CS_minIntensity = 0.5f;
    public float CS_maxIntensity = 1f;
    #endregion Variables

    /// <summary>
    /// With the defaults, each step waits 1 / 6 ≈ 0.167 s. With zero shakes the wait is Infinity
    /// and the loop never runs.
    /// </summary>
    public void StartShake ( ) {
        var waitTime = CS_duration / CS_shakeTimes;
        StartCoroutine ( shakeStep ( waitTime ) );
    }

    IEnumerator shakeStep ( float waitTime ) {
        Vector3 shakeOffset = Vector3.zero;
        for ( int i = 0; i < CS_shakeTimes; i++ ) {
            // Randomize a sign
            int sign1 = Random.Range ( 0, 2 ) * 2 - 1;
            int sign2 = Random.Range ( 0, 2 ) * 2 - 1;
            Vector3 shakeVector = new Vector3 ( Random.Range ( CS_minIntensity, CS_maxIntensity ), Random.Range ( CS_minIntensity, CS_maxIntensity ), 0 );

            // Each step takes back the last step's offset, so the camera shakes around its own
            // position and is back there when the shake ends.
            transform.position -= shakeOffset;
            shakeOffset = new Vector3 ( shakeVector.x * sign1, shakeVector.y * sign2, 0 );
            transform.position += shakeOffset;
            yield return new WaitForSeconds ( waitTime );
        }
        transform.position -= shakeOffset;
    }
}
