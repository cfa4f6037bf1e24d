// Stand-in for the Unity engine, which is not rebuilt here: only UnityEngine.Application
// with the two paths that CriAtomAcfInfo reads, which the caller (the example, a test) sets.
namespace UnityEngine {
	public static class Application {
		/// <summary>
		/// Settable here, unlike Unity's read-only properties.
		/// </summary>
		public static string streamingAssetsPath = "";
		public static string persistentDataPath = "";
	}
}
