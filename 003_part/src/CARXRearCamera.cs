/*
 * Adds the CarX rear camera to the CarX/Camera menu, unchanged.
 */
using UnityEngine;
using CarX;

[AddComponentMenu("CarX/Camera/RearCamera")]
public class CARXRearCamera : RearCamera
{
}
