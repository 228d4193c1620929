/*
 * Slides the object each frame along the x, y, z vector times speed, reversing direction whenever
 * it enters a trigger tagged Bounce.
 */
using UnityEngine;

public class MoveObject : MonoBehaviour
{
    public float x = 1;
    public float y;
    public float z;
    public float speed = 0.5f;
    private float dir = 1;

    void Update()
    {
        transform.Translate(new Vector3(x, y, z) * Time.deltaTime * dir * speed);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bounce")
        {
            dir *= -1;
        }
    }
}
