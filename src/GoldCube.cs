/*
 * A tappable gold cube. Each Bite not blocked by a running animation spends one use of the common
 * pick and one point of durability. A position tween plays while durability stays above zero, and
 * a scale tween plays when it runs out. After the scale tween, the cube applies its bonus if it
 * has one, destroys itself and notifies the bar.
 */
using UnityEngine;

public class GoldCube : MonoBehaviour {

	public GameObject biteAnimation; 
	public float biteAnimationTime;
	public float destroyAnimationTime;

	[HideInInspector]
	public int durability = 0;

	[HideInInspector]
	public int bonusId = 0;

	bool animationPlay = false;

	public bool Bite()
	{
		// While either tween plays, taps are ignored and no pick use is spent; with durability 2,
		// the first bite wobbles, the second returns true.
		if (animationPlay)
			return false;

		UserPickController.Get.BiteWithCommonPike();

		durability--;
		if (durability <= 0) 
		{
			playDestroyAnimation ();
			return true;
		} 
		else 
		{
			playBiteAnimation ();
		}

		return false;
	}

	private void playBiteAnimation()
	{
		animationPlay = true;
		TweenPosition[] tps = biteAnimation.GetComponents<TweenPosition>();
		for (int i = 0; i < tps.Length; ++i) 
		{
			tps[i].ResetToBeginning();
			tps[i].enabled = true;
		}

		this.Invoke ("animationBiteEnd", biteAnimationTime);
	}

	private void animationBiteEnd ()
	{
		TweenPosition[] tps = biteAnimation.GetComponents<TweenPosition>();
		for( int i = 0; i < tps.Length; ++i) 
		{
			tps[i].enabled = false;
		}
		animationPlay = false;
	}

	private void playDestroyAnimation()
	{
		animationPlay = true;
		TweenScale[] tps = biteAnimation.GetComponents<TweenScale>();
		for( int i = 0; i < tps.Length; ++i) 
		{
			tps[i].enabled = true;
		}
		
		this.Invoke ("animationDestroyEnd", destroyAnimationTime);
	}

	private void animationDestroyEnd ()
	{
		if (bonusId > 0) {
			BonusController.Get.ProcessBonus(bonusId).Apply (true);
		}
		Destroy (this.gameObject);
		UIGoldBar.Get.OnBarDestroy ();
	}
}
