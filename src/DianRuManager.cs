using System.Runtime.InteropServices;
using UnityEngine;

using System.Xml.Serialization;

public class DianRuManager : MonoBehaviour
{

#if UNITY_IPHONE
	[DllImport("__Internal")]
	private static extern void _logInDR(string id);
	[DllImport ("__Internal")]
    private static extern void _queryDRPoints();

#else
	private static void _logInDR(string id)
	{
	}
	private static void _queryDRPoints()
	{
	}
#endif

	
	public static void logInDR (string id)
	{
		_logInDR (id);
	}
	
	public static void queryDRPoints ()
	{

		_queryDRPoints ();
	}
}
