using System.Collections;
using UnityEngine;

public class MoveCamera : MonoBehaviour
{
    [SerializeField]
    private float speed = 1f;  // Movement speed

    private Vector3 endPosition;

    // Call this method to initiate the camera movement
    public void Move(Transform target)
    {
        endPosition = target.position;
        StartCoroutine(MoveCoroutine());
    }

    private IEnumerator MoveCoroutine()
    {
        Vector3 startPosition = transform.position;
        float startTime = Time.time;
        float journeyLength = Vector3.Distance(startPosition, endPosition);
        // Example: 10 units at speed 2 gives a 5 second move.
        float journeyTime = journeyLength / speed;

        // A target at the start position gives zero time, so the loop is skipped and the distance
        // division never runs.
        while (Time.time - startTime < journeyTime)
        {
            // Elapsed time times speed over distance rises from 0 toward 1.
            float fractionOfJourney = (Time.time - startTime) * speed / journeyLength;
            transform.position = Vector3.Lerp(startPosition, endPosition, fractionOfJourney);
            yield return null; // Wait for the next frame
        }

        transform.position = endPosition; // Ensure the camera reaches the end position exactly

        // Notify the SequenceManager that the camera movement is complete
        SequenceManager.Instance.NextSequenceStep();
    }
}
