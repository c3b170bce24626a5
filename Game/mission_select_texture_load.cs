/// <summary>
/// Drives the mission select preview. Start sets the level sprite from Stuff.location, tints three
/// skull sprites from Stuff.difficulty, then polls every 0.2 seconds after a 0.1 second delay. Each
/// poll redraws the sprite only when the location has changed, but reapplies the skull colors every
/// time, so a difficulty change shows within one poll.
/// </summary>
[System.Serializable]
public class mission_select_texture_load : UnityEngine.MonoBehaviour
{
	public UISprite level_sprite;
	
	public string last_location;
	
	public int last_difficulty;
	
	public UISprite skull1;
	
	public UISprite skull2;
	
	public UISprite skull3;
	
	public virtual void Start()
	{
        Evledex4Unity.Instance.plusLog("mission_select_texture_load.Start");
        Evledex4Unity.Instance.ShowFullScreenAd("10");
        Evledex4Unity.Instance.showFreeEquipIcon();
        string allequip="";
        // Logs equip slots 3 to 10, each paired with the slot 20 above it.
        for (int i = 3; i < 11; i++)
        {
            allequip = allequip+ "Stuff.equip["+i+"]= " + Stuff.equip[i] + " || Stuff.equip["+(i+20)+"]="+Stuff.equip[(20 + i)] + "\n";
        }
        Evledex4Unity.Instance.plusLog(allequip);
        last_location = Stuff.location;
		SelectScreen();
		last_difficulty = Stuff.difficulty;
		DifficultyMeter();
		InvokeRepeating("FreqInvoke", 0.1f, 0.2f);
	}
	
	public virtual void FreqInvoke()
	{
		if (last_location != Stuff.location)
		{
			last_location = Stuff.location;
			SelectScreen();
		}
		DifficultyMeter();
	}
	
	public virtual void SelectScreen()
	{
		// Maps seven known locations to sprite names; any other location leaves the current sprite
		// unchanged.
		if (Stuff.location != "level_sewer_A")
		{
			if (Stuff.location != "level_factory_B")
			{
				if (Stuff.location != "level_factory_C")
				{
					if (Stuff.location != "level_highway_A")
					{
						if (Stuff.location != "level_camp_A")
						{
							if (Stuff.location != "level_city_street_A")
							{
								if (Stuff.location == "level_lab_A")
								{
									level_sprite.spriteName = "lab";
								}
							}
							else
							{
								level_sprite.spriteName = "city";
							}
						}
						else
						{
							level_sprite.spriteName = "camp";
						}
					}
					else
					{
						level_sprite.spriteName = "highway";
					}
				}
				else
				{
					level_sprite.spriteName = "factoryC";
				}
			}
			else
			{
				level_sprite.spriteName = "factoryB";
			}
		}
		else
		{
			level_sprite.spriteName = "sewer";
		}
	}
	
	public virtual void DifficultyMeter()
	{
		// Difficulty 0 lights one white skull, 1 lights two in orange, and 2 lights all three in
		// red; unlit skulls are black at partial alpha. Any other value leaves the colors as they
		// were.
		if (Stuff.difficulty == 0)
		{
			skull1.color = new UnityEngine.Color32(255, 255, 255, 255);
			skull2.color = new UnityEngine.Color32(0, 0, 0, 150);
			skull3.color = new UnityEngine.Color32(0, 0, 0, 150);
		}
		else if (Stuff.difficulty == 1)
		{
			skull1.color = new UnityEngine.Color32(255, 129, 15, 255);
			skull2.color = new UnityEngine.Color32(255, 129, 15, 255);
			skull3.color = new UnityEngine.Color32(0, 0, 0, 150);
		}
		else if (Stuff.difficulty == 2)
		{
			skull1.color = new UnityEngine.Color32(255, 20, 20, 255);
			skull2.color = new UnityEngine.Color32(255, 20, 20, 255);
			skull3.color = new UnityEngine.Color32(255, 20, 20, 255);
		}
		// A BOSS mission shows three red skulls and forces Stuff.difficulty to 2. Because this
		// runs on every poll, it keeps resetting difficulty while the mission type stays BOSS.
		if (Stuff.mission_type == "BOSS")
		{
			skull1.color = new UnityEngine.Color32(255, 20, 20, 255);
			skull2.color = new UnityEngine.Color32(255, 20, 20, 255);
			skull3.color = new UnityEngine.Color32(255, 20, 20, 255);
			Stuff.difficulty = 2;
		}
	}
	
	public virtual void Main()
	{
	}
}
