/*
 * Adds the CarX cockpit camera to the CarX/Camera menu, unchanged.
 */
using UnityEngine;
using CarX;

[AddComponentMenu("CarX/Camera/CockpitCamera")]
public class CARXCockpitCamera : CockpitCamera
{
}
