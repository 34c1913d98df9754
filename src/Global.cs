/*
 * Holds a static debug flag, false by default, readable without any instance.
 */
using UnityEngine;

public class Global : MonoBehaviour {

	public static bool isDebug = false;
}
