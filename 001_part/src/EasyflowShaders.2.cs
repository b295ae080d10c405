using UnityEngine;
using UnityEditor;

internal partial class EasyflowShaders
{
}
