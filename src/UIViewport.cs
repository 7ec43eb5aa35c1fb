using UnityEngine;

/// <summary>
/// Attaching this script to a camera lets it take the same viewport information as the specified source camera,
/// with the ability to use a transform to specify corners explicitly.
/// </summary>

[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour
{
	/// <summary>
	/// Viewport and size are copied from this camera each frame, but only when both anchors are
	/// set.
	/// </summary>
	public Camera sourceCamera;		// Primary camera viewport to match
	public Transform topLeft;		// Optional: Top-left anchor used for calculating the viewport
	public Transform bottomRight;	// Optional: Bottom-right anchor used for calculating the viewport
	public float fullSize = 1f;		// Camera's size when the viewport is at its full size

	Camera mCam;

	/// <summary>
	/// Cache the camera and the source cameras.
	/// </summary>

	void Start ()
	{
		// Falls back to the main camera when no source camera is assigned.
		mCam = camera;

		if (sourceCamera == null)
			sourceCamera = Camera.main;
	}

	/// <summary>
	/// Update the camera's viewport rectangle and size.
	/// </summary>

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 topLeftPos = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 bottomRightPos = sourceCamera.WorldToScreenPoint(bottomRight.position);
			// Screen y grows upward, so the rect starts at the bottom-right anchor's y. Height is
			// the top-left y minus that y.
			Rect rect = new Rect(topLeftPos.x / Screen.width, bottomRightPos.y / Screen.height,
				(bottomRightPos.x - topLeftPos.x) / Screen.width, (topLeftPos.y - bottomRightPos.y) / Screen.height);

			// With fullSize 1 and a rect half the screen tall, orthographicSize becomes 0.5.
			float size = fullSize * rect.height;

			// Writes only when the value changed.
			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
