/*
 * Each frame before culling, replaces the camera's near clip plane with a plane through plane's
 * position facing world down, so rendering is cut off at that plane.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityScript.Lang;

[Serializable]
public class ObliqueNear : MonoBehaviour
{
	public Transform plane;

	public virtual Matrix4x4 CalculateObliqueMatrix(Matrix4x4 projection, Vector4 clipPlane)
	{
		Vector4 corner = projection.inverse * new Vector4(Mathf.Sign(clipPlane.x), Mathf.Sign(clipPlane.y), 1f, 1f);
		Vector4 scaledPlane = clipPlane * (2f / Vector4.Dot(clipPlane, corner));
		// Indices 2, 6, 10 and 14 are the third row in Unity's column-major indexer; subtracting
		// the fourth row makes the scaled plane the near plane.
		projection[2] = scaledPlane.x - projection[3];
		projection[6] = scaledPlane.y - projection[7];
		projection[10] = scaledPlane.z - projection[11];
		projection[14] = scaledPlane.w - projection[15];
		return projection;
	}

	public virtual void OnPreCull()
	{
		Matrix4x4 projectionMatrix = GetComponent<Camera>().projectionMatrix;
		Matrix4x4 worldToCameraMatrix = GetComponent<Camera>().worldToCameraMatrix;
		Vector3 planePoint = worldToCameraMatrix.MultiplyPoint(plane.position);
		Vector3 planeNormal = worldToCameraMatrix.MultiplyVector(-Vector3.up);
		planeNormal.Normalize();
		Vector4 clipPlane = planeNormal;
		// Setting w to minus the dot of normal and point puts the camera-space plane through
		// plane.position.
		clipPlane.w = 0f - Vector3.Dot(planeNormal, planePoint);
		GetComponent<Camera>().projectionMatrix = CalculateObliqueMatrix(projectionMatrix, clipPlane);
	}

	public virtual void Main()
	{
	}
}
