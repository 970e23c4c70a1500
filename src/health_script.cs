using UnityEngine;

/// <summary>
/// Tracks hit points for the player and enemies; when hit points reach zero the object is destroyed,
/// and for the player the level-failed screen is built.
/// </summary>
public class health_script : MonoBehaviour 
{
	public GameObject level_failed_prefab;
	private float health_bar_scale;
	private float health_bar_width;
	public float total_hp = 5.0f;
	public float current_hp = 5.0f;
	public bool isEnemy = true;

	void Start ()
	{
		health_bar_width = transform.FindChild("health_bar").localScale.x;
	}

	public void Damage(float damageCount)
	{
		current_hp -= damageCount;
		// The label always shows the player's values, even when this component sits on an enemy,
		// so hitting an enemy also refreshes the player's readout.
		GameObject.Find("gui_health").GetComponent<UILabel>().text = GameObject.Find("player").GetComponent<health_script>().current_hp.ToString() + " / " + GameObject.Find("player").GetComponent<health_script>().total_hp.ToString();

		GameObject cloned_healthbar = transform.FindChild("health_bar").gameObject;
		health_bar_scale = current_hp/total_hp;
		// Scales the width the bar had at the start by the fraction of hit points left.
		cloned_healthbar.transform.localScale = new Vector3(health_bar_width*health_bar_scale, cloned_healthbar.transform.localScale.y, 1.0f);

		// An enemy is only destroyed; the ads and the level-failed screen are for the player.
		if (current_hp <= 0 && isEnemy)
		{
			Destroy(gameObject);
		}
		else if (current_hp <= 0)
		{
			if (GlobalValues.show_admob){

				// Even levels show the loaded interstitial here; odd levels show it further down,
				// after the results screen is built.
				if (GlobalValues.current_level % 2 == 0 && GlobalValues.banner_inter.IsLoaded()){
					GlobalValues.banner_inter.Show();
				}	

				if (!GlobalValues.banner_inter.IsLoaded())
				{
					GameObject.Find("admob_controller").GetComponent<GoogleMobileAdsDemoScript>().call_interstitial();
				}
			}
			Destroy(gameObject);
			Instantiate(level_failed_prefab, new Vector3(20f, 0f, 0.0f), Quaternion.identity);


			GameObject.Find("PointResultLabel").gameObject.GetComponent<UILabel>().text = (GlobalValues.points_count - GlobalValues.points_left).ToString() +" Pearls Collected";
			// The +1 counts the collided shark, which is still tagged in the scene because Destroy
			// only takes effect at the end of the frame.
			GameObject.Find("AsteroidResultLabel").gameObject.GetComponent<UILabel>().text = (GlobalValues.asteroids_count-GameObject.FindGameObjectsWithTag("asteroid").Length+1).ToString() + " Sharks Attacked";
			Debug.Log ("asteroid count after hit:"+GlobalValues.asteroids_count);

			// Replay restarts the same level.
			GameObject.Find("Control - Replay Button").gameObject.GetComponent<ButtonState>().current_level = GlobalValues.current_level;
		
			if (GlobalValues.current_level % 2 == 1 && GlobalValues.banner_inter.IsLoaded()){
				GlobalValues.banner_inter.Show();
			}	
		}
	}

	void OnTriggerEnter2D(Collider2D otherCollider)
	{
	}
}
