/*
 * Keeps the object inside the main camera's view. Each Update calls stayinbounds2, which wraps the
 * object from one edge to the opposite edge and then clamps it to the view.
 */
using UnityEngine;

public class outofbounds : MonoBehaviour 
{
	float min_x = -10f;
	float max_x = 10f;
	float min_y = -5f;
	float max_y = 5f;

	/// <summary>
	/// Clamps to a fixed box from -10 to 10 on x and from -5 to 5 on y. For example, y = 6 becomes
	/// 5.
	/// </summary>
	private void stayinbounds()
	{
		if(transform.position.x < min_x)
		{
			transform.position = new Vector3(min_x, transform.position.y, transform.position.z);
		}
		
		if(transform.position.x > max_x)
		{
			transform.position = new Vector3(max_x, transform.position.y, transform.position.z);
		}
		
		if(transform.position.y < min_y)
		{
			transform.position = new Vector3(transform.position.x,min_y,  transform.position.z);
		}
		
		if(transform.position.y > max_y)
		{
			transform.position = new Vector3(transform.position.x, max_y, transform.position.z);
		}
	}

	private void stayinbounds2()
	{
		// The z offset from the camera sets the depth used in ViewportToWorldPoint, so the borders
		// match the object's plane under a perspective camera.
		float distance = (transform.position - Camera.main.transform.position).z;
		float leftBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, distance)).x;
		float rightBorder = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, distance)).x;
		float bottomBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, distance)).y;
		float topBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, distance)).y;

		if(transform.position.x < leftBorder)
		{

			// An object leaving on the left reappears on the right. The right-edge test below then
			// fails, because it is not greater than rightBorder.
			transform.position = new Vector3(rightBorder, transform.position.y, transform.position.z);
		}
		
		if(transform.position.x > rightBorder)
		{
			
			transform.position = new Vector3(leftBorder, transform.position.y, transform.position.z);
		}

		// The vertical wrap works the same way: leaving past the top moves the object to the
		// bottom, and leaving past the bottom moves it to the top.
		if(transform.position.y > topBorder)
		{
			transform.position = new Vector3(transform.position.x, bottomBorder, transform.position.z);
		}
		
		if(transform.position.y < bottomBorder)
		{
			transform.position = new Vector3(transform.position.x, topBorder, transform.position.z);
		}

		// The final clamp keeps the object in view whatever the wraps did. For example, x = 9.5
		// with borders -9 and 9 becomes 9.
		transform.position = new Vector3(Mathf.Clamp(transform.position.x, leftBorder, rightBorder), Mathf.Clamp(transform.position.y, bottomBorder, topBorder), transform.position.z);
	}

	private void Update () 
	{
		stayinbounds2();
	}
}
