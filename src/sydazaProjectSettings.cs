/*
 * Holds default project settings as a Unity ScriptableObject: a list of scene paths, general app
 * keys, and platform keys whose request URLs are built from the general "domain" entry.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class sydazaProjectSettings : ScriptableObject
{
	public string[] scenes;

	public Hash keysAndValues;

	public Hash mbgaKeysAndValues;

	public sydazaProjectSettings()
	{
		// Scene paths are project-relative asset paths.
		scenes = new string[1]
		{
			"Assets/EntryScene.unity"
		};
		// The "domain" value here is the base that every URL entry in mbgaKeysAndValues starts
		// with.
		keysAndValues = new Hash
		{
			{
				"app_id",
				"highbar"
			},
			{
				"app_identifier",
				"com.sydaza.highbar"
			},
			{
				"app_version",
				"1.0.2"
			},
			{
				"domain",
				"http://203.0.113.10"
			}
		};
		// This must come after keysAndValues is assigned, because its URL entries read
		// keysAndValues["domain"], which would throw on a null Hash.
		mbgaKeysAndValues = new Hash
		{
			{
				"mbga_app_id",
				"YOUR_MBGA_APP_ID"
			},
			{
				"mbga_client_consumer_key",
				"sdk_app_id:YOUR_MBGA_APP_ID"
			},
			{
				"mbga_client_consumer_secret",
				"YOUR_MBGA_CONSUMER_SECRET"
			},
			{
				"mbga_rest_requestcredential_url",
				keysAndValues["domain"] + "/samplembgacredential"
			},
			{
				"mbga_rest_verify_url",
				keysAndValues["domain"] + "/samplembgaverify"
			},
			{
				"mbga_bank_transaction_url",
				keysAndValues["domain"] + "/samplembgatransaction"
			},
			{
				"mbga_bank_transaction_over_url",
				keysAndValues["domain"] + "/samplembgabuycompleted"
			}
		};
	}
}
