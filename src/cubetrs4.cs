/*
 * Sets up a one-second tween that scales Cubetran4 to 10 on each axis and runs regardless of
 * Time.timeScale, so it plays even while the game is paused.
 */
using UnityEngine;
using Holoville.HOTween;

public class cubetrs4 : MonoBehaviour {
	
	public Transform Cubetran4;
	// Use this for initialization
	void Start () {
		
		Sequence mysequence4= new Sequence(new SequenceParms()
		                                   .Loops(-1,LoopType.Yoyo));
		
		
		
		
		HOTween.To(Cubetran4,1,new TweenParms()
		           .Prop("localScale",new Vector3(10,10,10))
		           .UpdateType(UpdateType.TimeScaleIndependentUpdate));
	}
}
