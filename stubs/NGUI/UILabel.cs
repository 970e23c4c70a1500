// Stands in for NGUI's label, which cannot be had here: only the text the scripts set.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}
