/*
 * Adds the CarX follow camera to the CarX/Camera menu, unchanged.
 */
using UnityEngine;
using CarX;

[AddComponentMenu("CarX/Camera/FollowCamera")]
public class CARXFollowCamera : FollowCamera
{
}
