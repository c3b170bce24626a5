[System.Serializable]
public class money_gold_earn_animator : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject money_background;
	
	public int current_money;
	
	public int current_gold;
	
	public virtual void Start()
	{
		// Starting from the current totals means only later increases set off the flash and sound.
		current_money = Stuff.mg_player_array[10];
		current_gold = Stuff.mg_player_array[11];
	}
	
	public virtual void Update()
	{
		// Only a rise counts; a fall sets off nothing but lowers the stored total, so the next
		// earning is measured from what was left.
		if (Stuff.mg_player_array[10] > current_money)
		{
			current_money = Stuff.mg_player_array[10];
			money_background.animation.Play();
			PlaySound();
		}
		else current_money = Stuff.mg_player_array[10];
		if (Stuff.mg_player_array[11] > current_gold)
		{
			current_gold = Stuff.mg_player_array[11];
			money_background.animation.Play();
			PlaySound();
		}
		else current_gold = Stuff.mg_player_array[11];
	}
	
	public virtual void PlaySound()
	{
		// Skips a restart if the chime is still playing, so money and gold rising together give
		// one sound.
		if (audio.isPlaying == false)
		{
			audio.Play();
		}
	}
	
	public virtual void Main()
	{
	}
}
