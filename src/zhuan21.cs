using UnityEngine;

public class zhuan21 : MonoBehaviour {
	// Use this for initialization
	void Start () {
        // Turns to 180° in one second and back, forever. It ignores timeScale, so it keeps
        // spinning after canves freezes time.
        Holoville.HOTween.HOTween.To(transform, 1f, new Holoville.HOTween.TweenParms().Prop("rotation", new Vector3(0, 0, 180)).UpdateType(Holoville.HOTween.UpdateType.TimeScaleIndependentUpdate).Loops(-1, Holoville.HOTween.LoopType.YoyoInverse).Ease(Holoville.HOTween.EaseType.Linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
