using UnityEngine;
using System.Collections;

/// <summary>
/// On "Main Camera". Only the camera shake of goals and punches.
/// </summary>
public class FPSDisplay : MonoBehaviour
{
    public void ShakeCam()
    {
        StartCoroutine(shake());
    }

    // Moves the camera by a small offset for 0.05 s, then undoes exactly that offset.
    IEnumerator shake()
    {
        Vector3 offset = new Vector3(0.1f, 0.1f, 0);
        transform.position = transform.position + offset;
        yield return new WaitForSeconds(0.05f);
        transform.position = transform.position - offset;
    }
}
