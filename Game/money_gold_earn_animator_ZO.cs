/// <summary>
/// A coroutine, started with StartCoroutine, that enables the color flash tween, plays the
/// background animation, starts the sound unless it is already playing, and disables the tween
/// after one second.
/// </summary>
[System.Serializable]
public class money_gold_earn_animator_ZO : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject money_background;
	
	public TweenColor colorflash;
	
	public virtual System.Collections.IEnumerator PlayChaChing()
	{
		colorflash.enabled = true;
		money_background.animation.Play();
		if (audio.isPlaying == false)
		{
			audio.Play();
		}
		yield return new UnityEngine.WaitForSeconds(1);
		colorflash.enabled = false;
	}
	
	public virtual void Main()
	{
	}
}
