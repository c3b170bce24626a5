/*
 * Grows a loading bar from a narrow start to full size when it starts.
 */
using System;
using UE = UnityEngine;

[System.Serializable]
public class loadbar_scale : UE.MonoBehaviour
{
	public virtual void Start()
	{
		UE.Vector3 tempVector = this.transform.localScale;
		tempVector.x = 5;
		this.transform.localScale = tempVector;
		// Tweens every axis linearly over five seconds, so y and z also move to 30 and 1.
		iTween.ScaleTo(this.gameObject, iTween.Hash("scale", new UE.Vector3(400f, 30f, 1f), "time", 5, "easetype", iTween.EaseType.linear));
	}
	
	public virtual void Main()
	{
	}
}
