using UnityEngine;

/// <summary>
/// A Next or Replay button on the results screens: a click loads the game scene at its level.
/// </summary>
public class ButtonState : MonoBehaviour
{
	public int current_level;

	void OnClick ()
	{
		GlobalValues.current_level = current_level;
		Application.LoadLevel("game");
	}
}
