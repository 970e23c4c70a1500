/*
 * Handles the player's collisions with enemies and points. An enemy hit costs the enemy all its
 * hit points and costs the player one. Each point collected lowers GlobalValues.points_left. When
 * points_left reaches 0, the code saves progress, builds the level-complete screen and sets up the
 * next and replay buttons.
 */
using UnityEngine;

public class player_script : MonoBehaviour
{
	public GameObject level_success_prefab;

	void OnCollisionEnter2D(Collision2D collision)
	{
		Debug.Log (collision.gameObject.name);
		enemy_script enemy = collision.gameObject.GetComponent<enemy_script>();
		if (enemy != null)
		{
			health_script enemy_health = enemy.GetComponent<health_script>();
			if (enemy_health != null)
			{
				// Damaging by current_hp brings the enemy's hit points to exactly 0, which
				// triggers the zero-hp branch of health_script.Damage.
				enemy_health.Damage(enemy_health.current_hp);
			}	
			Destroy(collision.gameObject);

			health_script health = GetComponent<health_script>();
			if (health != null)
			{
				// This can bring the player to 0 hp, which makes health_script build the
				// level-failed screen.
				health.Damage(1.0f);
			}	

			// Destroy takes effect only at the end of the frame, so the asteroid just hit is still
			// counted by the tag search; subtracting 1 makes up for it.
			GameObject.Find("gui_asteroids").GetComponent<UILabel>().text = (GameObject.FindGameObjectsWithTag("asteroid").Length-1).ToString();

		}

		point_script point = collision.gameObject.GetComponent<point_script>();
		
		if (point != null)
		{
			Destroy(collision.gameObject);

			GlobalValues.points_left -= 1;
			GameObject.Find("gui_points").GetComponent<UILabel>().text = GlobalValues.points_left.ToString();


			if (GlobalValues.points_left <= 0){



				Debug.Log ("current_level: " + GlobalValues.current_level);
				// Progress only grows. If 5 is stored, finishing level 3 leaves it at 5, and
				// finishing level 5 stores 6.
				if (GlobalValues.current_level >= PlayerPrefs.GetInt("current_level",1)){
					PlayerPrefs.SetInt("current_level", GlobalValues.current_level + 1);
				}
				Debug.Log ("next_level: " + PlayerPrefs.GetInt("current_level",1));

				GameObject cloned_level_success = (GameObject)Instantiate(level_success_prefab, new Vector3(20f, 0f, 0.0f), Quaternion.identity);
				GameObject.Find("LevelLabel").gameObject.GetComponent<UILabel>().text = "Level " + GlobalValues.current_level + " Complete";
				GameObject.Find("PointResultLabel").gameObject.GetComponent<UILabel>().text = GlobalValues.points_count + " Pearls Collected";
				Debug.Log ("asteroid count after hit:"+GlobalValues.asteroids_count);
				// No asteroid is destroyed in this collision, so no 1 is subtracted here.
				GameObject.Find("AsteroidResultLabel").gameObject.GetComponent<UILabel>().text = (GlobalValues.asteroids_count-GameObject.FindGameObjectsWithTag("asteroid").Length).ToString() + " Sharks Attacked";
				GameObject.Find("Control - Next Button").gameObject.GetComponent<ButtonState>().current_level = GlobalValues.current_level + 1;
				GameObject.Find("Control - Replay Button").gameObject.GetComponent<ButtonState>().current_level = GlobalValues.current_level;

				Debug.Log ("level_success name:" + cloned_level_success.name);

				if (GlobalValues.current_level % 2 == 1 && GlobalValues.banner_inter.IsLoaded()){
					GlobalValues.banner_inter.Show();
				}	
				
			}
			Debug.Log ("diamond hit");
		}
		
	}
}
