/*
 * Builds a level from GlobalValues.current_level and handles pausing. Start looks the level up in
 * a switch to get asteroid and point counts and the player's hit points. It copies the counts into
 * GlobalValues, where player_script and health_script read them for the result screens, fills the
 * GUI labels, removes the on-screen controls after level 1 and then spawns the objects. Update
 * watches Escape to freeze time, show the pause screen and request ads.
 */
using UnityEngine;

public class load_level : MonoBehaviour 
{
	public GameObject asteroid_prefab;
	public GameObject point_prefab;
	public GameObject game_help_prefab;
	public GameObject level_paused_prefab;
	private int i=0;
	private int j=0;
	/// <summary>
	/// Set only by the switch in Start; for a level number with no case it stays 0 and no asteroids
	/// are spawned.
	/// </summary>
	private int asteroid_count;
	/// <summary>
	/// Same rule as asteroid_count: 0 for a level with no case, so no points spawn.
	/// </summary>
	private int point_count;

	/// <summary>
	/// The parameter hides the field of the same name. Each call adds that many new instances, so 0
	/// or a negative count spawns nothing.
	/// </summary>
	private void create_asteroids(int asteroid_count)
	{
		for(int i=0;i<asteroid_count;i++)
		{
			// Spawns off to the right (x 13 to 20); outofbounds then wraps each one to the view's left edge.
			Instantiate(asteroid_prefab, new Vector3(Random.Range(13.0f,20f), Random.Range(-4f, 4f), 0.0f), Quaternion.identity);
		}

	}

	/// <summary>
	/// Uses the same random area as create_asteroids, so points and asteroids are mixed together
	/// off the right of the view.
	/// </summary>
	private void create_points(int point_count)
	{
		for(int i=0;i<point_count;i++)
		{
			Instantiate(point_prefab, new Vector3(Random.Range(13.0f,20f), Random.Range(-4f, 4f), 0.0f), Quaternion.identity);
		}
		
	}
	
	void Start () 
	{
		Debug.Log (GlobalValues.current_level);

		// Each case sets the counts and the player's hit points. Level 1 gives 3 asteroids, 2
		// points and 3/3 hp; level 6 gives 11, 6 and 4/4; level 16 gives 40, 18 and 10/10. A level
		// with no case keeps the earlier GlobalValues counts.
		switch (GlobalValues.current_level){	
		case 1:
			asteroid_count = 3;
			point_count = 2;
			// points_left starts equal to points_count. player_script subtracts one per point
			// collected and ends the level at 0. health_script reports points_count - points_left
			// as the pearls collected.
			GlobalValues.points_count = point_count;
			GlobalValues.points_left = point_count;
			GlobalValues.asteroids_count = asteroid_count;
			
			// The stored flag defaults to 0, so the help scene loads until something stores 1
			// under that key.
			if (PlayerPrefs.GetInt("is_help_shown",0) != 1){
				Application.LoadLevel("game_help");
			}
			// current_hp and total_hp are set equal, so the scale current/total that
			// health_script.Damage gives the health bar starts at 1.
			GameObject.Find("player").GetComponent<health_script>().current_hp = 3;
			GameObject.Find("player").GetComponent<health_script>().total_hp = 3;
			break;				
		case 2:
			asteroid_count = 4;
			point_count = 3;
			GlobalValues.points_count = point_count;
			GlobalValues.points_left = point_count;
			GlobalValues.asteroids_count = asteroid_count;
			GameObject.Find("player").GetComponent<health_script>().current_hp = 3;
			GameObject.Find("player").GetComponent<health_script>().total_hp = 3;
			break;		
		case 3:
			asteroid_count = 6;
			point_count = 4;
			GlobalValues.points_count = point_count;
			GlobalValues.points_left = point_count;
			GlobalValues.asteroids_count = asteroid_count;
			GameObject.Find("player").GetComponent<health_script>().current_hp = 3;
			GameObject.Find("player").GetComponent<health_script>().total_hp = 3;
			break;			
		case 4:
			asteroid_count = 8;
			point_count = 5;
			GlobalValues.points_count = point_count;
			GlobalValues.points_left = point_count;
			GlobalValues.asteroids_count = asteroid_count;
			GameObject.Find("player").GetComponent<health_script>().current_hp = 3;
			GameObject.Find("player").GetComponent<health_script>().total_hp = 3;
			break;		
		case 5:
			asteroid_count = 10;
			point_count = 5;
			GlobalValues.points_count = point_count;
			GlobalValues.points_left = point_count;
			GlobalValues.asteroids_count = asteroid_count;
			GameObject.Find("player").GetComponent<health_script>().current_hp = 3;
			GameObject.Find("player").GetComponent<health_script>().total_hp = 3;
			break;		
		case 6:
			asteroid_count = 11;
			point_count = 6;
			GlobalValues.points_count = point_count;
			GlobalValues.points_left = point_count;
			GlobalValues.asteroids_count = asteroid_count;
			GameObject.Find("player").GetComponent<health_script>().current_hp = 4;
			GameObject.Find("player").GetComponent<health_script>().total_hp = 4;
			break;		
		case 7:
			asteroid_count = 13;
			point_count = 7;
			GlobalValues.points_count = point_count;
			GlobalValues.points_left = point_count;
			GlobalValues.asteroids_count = asteroid_count;
			GameObject.Find("player").GetComponent<health_script>().current_hp = 4;
			GameObject.Find("player").GetComponent<health_script>().total_hp = 4;
			break;		
		case 8:
			asteroid_count = 15;
			point_count = 8;
			GlobalValues.points_count = point_count;
			GlobalValues.points_left = point_count;
			GlobalValues.asteroids_count = asteroid_count;
			GameObject.Find("player").GetComponent<health_script>().current_hp = 4;
			GameObject.Find("player").GetComponent<health_script>().total_hp = 4;
			break;		
		case 9:
			asteroid_count = 17;
			point_count = 8;
			GlobalValues.points_count = point_count;
			GlobalValues.points_left = point_count;
			GlobalValues.asteroids_count = asteroid_count;
			GameObject.Find("player").GetComponent<health_script>().current_hp = 4;
			GameObject.Find("player").GetComponent<health_script>().total_hp = 4;
			break;		
		case 10:
			asteroid_count = 18;
			point_count = 9;
			GlobalValues.points_count = point_count;
			GlobalValues.points_left = point_count;
			GlobalValues.asteroids_count = asteroid_count;
			GameObject.Find("player").GetComponent<health_script>().current_hp = 5;
			GameObject.Find("player").GetComponent<health_script>().total_hp = 5;
			break;		
		case 11:
			asteroid_count = 20;
			point_count = 10;
			GlobalValues.points_count = point_count;
			GlobalValues.points_left = point_count;
			GlobalValues.asteroids_count = asteroid_count;
			GameObject.Find("player").GetComponent<health_script>().current_hp = 5;
			GameObject.Find("player").GetComponent<health_script>().total_hp = 5;
			break;		
		case 12:
			asteroid_count = 22;
			point_count = 11;
			GlobalValues.points_count = point_count;
			GlobalValues.points_left = point_count;
			GlobalValues.asteroids_count = asteroid_count;
			GameObject.Find("player").GetComponent<health_script>().current_hp = 5;
			GameObject.Find("player").GetComponent<health_script>().total_hp = 5;
			break;		
		case 13:
			asteroid_count = 24;
			point_count = 12;
			GlobalValues.points_count = point_count;
			GlobalValues.points_left = point_count;
			GlobalValues.asteroids_count = asteroid_count;
			GameObject.Find("player").GetComponent<health_script>().current_hp = 6;
			GameObject.Find("player").GetComponent<health_script>().total_hp = 6;
			break;		
		case 14:
			asteroid_count = 26;
			point_count = 13;
			GlobalValues.points_count = point_count;
			GlobalValues.points_left = point_count;
			GlobalValues.asteroids_count = asteroid_count;
			GameObject.Find("player").GetComponent<health_script>().current_hp = 6;
			GameObject.Find("player").GetComponent<health_script>().total_hp = 6;
			break;		
		case 15:
			asteroid_count = 28;
			point_count = 14;
			GlobalValues.points_count = point_count;
			GlobalValues.points_left = point_count;
			GlobalValues.asteroids_count = asteroid_count;
			GameObject.Find("player").GetComponent<health_script>().current_hp = 6;
			GameObject.Find("player").GetComponent<health_script>().total_hp = 6;
			break;		
		case 16:
			asteroid_count = 40;
			point_count = 18;
			GlobalValues.points_count = point_count;
			GlobalValues.points_left = point_count;
			GlobalValues.asteroids_count = asteroid_count;
			GameObject.Find("player").GetComponent<health_script>().current_hp = 10;
			GameObject.Find("player").GetComponent<health_script>().total_hp = 10;
			break;
		}
		
		GameObject.Find("gui_level").GetComponent<UILabel>().text = "Level " + GlobalValues.current_level.ToString();
		
		// Shows the level's full point count. player_script later replaces it with points_left.
		GameObject.Find("gui_points").GetComponent<UILabel>().text = GlobalValues.points_count.ToString();
		// Shows the starting asteroid total. player_script rewrites it after each hit from the
		// remaining tagged asteroids.
		GameObject.Find("gui_asteroids").GetComponent<UILabel>().text = GlobalValues.asteroids_count.ToString();
		GameObject.Find("gui_health").GetComponent<UILabel>().text = GameObject.Find("player").GetComponent<health_script>().current_hp.ToString() + " / " + GameObject.Find("player").GetComponent<health_script>().total_hp.ToString();
		
		
		// The joysticks and help object stay only on level 1.
		if (GlobalValues.current_level != 1)
		{
			Destroy(GameObject.Find("joystick1"));
			Destroy(GameObject.Find("joystick2"));
			Destroy(GameObject.Find("help"));
		}
		// Spawning comes after the switch because it uses the counts set there. The result screens
		// subtract the asteroids still tagged from GlobalValues.asteroids_count, which holds the
		// same number.
		create_asteroids(asteroid_count);
		create_points(point_count);
	}

	void Update () 
	{
		// On Android Unity reports the back button as Escape, so it pauses the game too.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// A timeScale of 0 stops physics and time-scaled movement. This method never sets
			// timeScale back.
			Time.timeScale = 0;
			
			Instantiate(level_paused_prefab, new Vector3(20.0f, 0.0f, 0.0f), Quaternion.identity);

			// The interstitial is shown only on odd levels, and only if it has finished loading.
			if (GlobalValues.current_level % 2 == 1 && GlobalValues.banner_inter.IsLoaded()){
				GlobalValues.banner_inter.Show();
			}	

			GameObject.Find("game_controller").GetComponent<call_interstitial_ads>().call_interstitial();
		}
	}
}
