/*
 * Builds the orthographic camera's visible bounds from the screen aspect and the orthographic
 * size, and stores edge-inset positions in MainScript as a side effect.
 */
using UnityEngine;

public static class CameraExtensions 
{
	public static Bounds OrthographicBounds(this Camera camera)
	{
		float screenAspect = (float)Screen.width / (float)Screen.height;
		float cameraHeight = camera.orthographicSize * 2;
		Bounds bounds = new Bounds(
			camera.transform.position,
			new Vector3(cameraHeight * screenAspect, cameraHeight, 0));

		// Example: size 5 on a 16:9 screen gives extents.x of 8.89, so red is at 8.59 and blue at
		// -8.59.
		MainScript.redKaleXPos = bounds.extents.x - 0.3f;
		MainScript.blueKaleXPos = (bounds.extents.x - 0.3f) * -1.0f;
		MainScript.saverTopPos = bounds.extents.y + 8.0f;
		return bounds;
	}
}
