// Stand-in for the PlayerPrefsX script: int arrays kept in memory under their keys.
using System.Collections.Generic;

public class PlayerPrefsX
{
	public static Dictionary<string, int[]> intArrays = new Dictionary<string, int[]>();
	public static void SetIntArray(string key, int[] value) { intArrays[key] = value; }
}
