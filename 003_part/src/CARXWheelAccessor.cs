/*
 * Concrete, menu-addable wheel accessor; it adds nothing to its base.
 */
using UnityEngine;

using CarX;

[AddComponentMenu("CarX/Basic/WheelAccessor")]

public class CARXWheelAccessor : CarX.WheelAccessor
{
}
