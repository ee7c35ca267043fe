// Stand-in for the AudioController sound plugin (not served by NuGet); there is no audio device
// here. It keeps which sounds play, every Play and Stop in order, and each category's volume, for
// the host to show.
using System.Collections.Generic;

public static class AudioController {
	public static readonly SortedSet<string> playing = new SortedSet<string>();
	public static readonly List<string> calls = new List<string>();
	public static readonly SortedDictionary<string, float> volumes = new SortedDictionary<string, float>();

	public static void Play(string name) {
		calls.Add("Play " + name);
		playing.Add(name);
	}

	public static void Stop(string name) {
		calls.Add("Stop " + name);
		playing.Remove(name);
	}

	public static void SetCategoryVolume(string category, float volume) {
		volumes[category] = volume;
	}

	public static float GetCategoryVolume(string category) {
		float volume;
		return volumes.TryGetValue(category, out volume) ? volume : 1;
	}

	internal static void Reset() {
		playing.Clear();
		calls.Clear();
		volumes.Clear();
	}
}
