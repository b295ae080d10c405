/*
 * Adds the CarX Car to the CarX/Basic menu with no added behaviour.
 */
using UnityEngine;
using CarX;

[AddComponentMenu("CarX/Basic/Car")]
public class CARXCar : Car
{
}
