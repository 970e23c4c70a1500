using UnityEngine;

/// <summary>
/// A marker component: the player recognizes pearls by its presence.
/// </summary>
public class point_script : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
