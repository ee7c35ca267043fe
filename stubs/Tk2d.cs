// Stand-in for 2D Toolkit, the UI plugin (not served by NuGet): a button, a progress bar, a
// scrollbar and a text mesh, with no renderer. The host presses buttons and drags scrollbars.
using UnityEngine;

public class tk2dButton : MonoBehaviour {
	public delegate void ButtonHandler(tk2dButton source);

	public event ButtonHandler ButtonDownEvent;
	public GameObject targetObject;
	public string messageName = "";

	// A press fires ButtonDownEvent, then sends messageName to targetObject.
	public void Press() {
		if (ButtonDownEvent != null)
			ButtonDownEvent(this);
		if (targetObject != null && messageName != "")
			targetObject.SendMessage(messageName);
	}
}

public class tk2dUIProgressBar : MonoBehaviour {
	public float Value;
}

public class tk2dUIScrollbar : MonoBehaviour {
	public float Value;
}

public class tk2dTextMesh : MonoBehaviour {
	public string text = "";
}
