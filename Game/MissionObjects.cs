using UnityEngine;

/// <summary>
/// The gun's ammo counts: rounds in the clip and spare clips.
/// </summary>
[System.Serializable]
public class GunScript : MonoBehaviour
{
	public int ammoLeft;
	public int clips;
}

[System.Serializable]
public class PlayerHealth : MonoBehaviour
{
	public float health = 100;
}

[System.Serializable]
public class level_INIT : MonoBehaviour
{
	public bool radio_mission_complete;
}

/// <summary>
/// The mission's countdown, in seconds; it counts down while above zero. A negative time means the
/// mission has no timer.
/// </summary>
[System.Serializable]
public class timer : MonoBehaviour
{
	public float time_remaining = -1;

	public void Update()
	{
		if (time_remaining > 0)
		{
			time_remaining -= Time.deltaTime;
			if (time_remaining < 0)
				time_remaining = 0;
		}
	}
}

/// <summary>
/// The mission's counters, read by the mission-end screen.
/// </summary>
[System.Serializable]
public class Zombie_Count : MonoBehaviour
{
	public int level_kills;
	public int level_headshots;
	public int level_boss_kills;
	public int level_money_earned;
	public int level_xp;
	public int level_meleekills;
}

/// <summary>
/// The player's boosts, as fractions (0.5 adds half).
/// </summary>
[System.Serializable]
public class player_setup : MonoBehaviour
{
	public float moneyboost_percent;
	public float xp_boost_percent;
}
