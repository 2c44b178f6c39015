/*
 * Declares a serializable MonoBehaviour component that has no fields or behavior.
 */
using UnityEngine;

[System.Serializable]
public class followMouse : MonoBehaviour
{
}
