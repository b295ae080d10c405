/*
 * Adds the CarX static camera to the CarX/Camera menu, unchanged.
 */
using UnityEngine;
using CarX;

[AddComponentMenu("CarX/Camera/StaticCamera")]
public class CARXStaticCamera : StaticCamera
{
}
