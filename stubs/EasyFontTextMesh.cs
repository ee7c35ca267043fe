// Stand-in for the EasyFontTextMesh text plugin (not served by NuGet): holds its text, no renderer.
using UnityEngine;

public class EasyFontTextMesh : MonoBehaviour {
	public string Text = "";
}
