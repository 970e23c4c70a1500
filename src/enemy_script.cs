using UnityEngine;

/// <summary>
/// A marker component: the player recognizes sharks by its presence.
/// </summary>
public class enemy_script : MonoBehaviour
{
}
