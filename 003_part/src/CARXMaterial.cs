/*
 * Adds the CarX Material to the CarX/Basic menu with no added behaviour.
 */
using UnityEngine;
using CarX;

[AddComponentMenu("CarX/Basic/Material")]
public class CARXMaterial : CarX.Material
{
}
