/// <summary>
/// On click, replaces the child Label's text with the localized loading string, then loads the
/// war_map scene.
/// </summary>
[System.Serializable]
public class mission_end_nextbuttonReplay : UnityEngine.MonoBehaviour
{
	public UILabel label_text;
	
	public virtual void Awake()
	{
		label_text = this.transform.Find("Label").GetComponent<UILabel>();
	}
	
	public virtual void OnClick()
	{
		label_text.text = Language.Get("LOAD_SCREEN_LOADING");
		UnityEngine.Application.LoadLevel("war_map");
	}
	
	public virtual void Main()
	{
	}
}
