using System.Runtime.InteropServices;
using UnityEngine;

using System.Xml.Serialization;

public class YouMiManager : MonoBehaviour
{

#if UNITY_IPHONE
	[DllImport("__Internal")]
	private static extern void _logInYM(string id);
	[DllImport ("__Internal")]
    private static extern void _queryYMPoints();

#else
	private static void _logInYM(string id)
	{
	}
	private static void _queryYMPoints()
	{
	}
#endif

	
	public static void logInYM (string id)
	{
		_logInYM (id);
	}
	
	public static void queryYMPoints ()
	{

		_queryYMPoints ();
	}
}
