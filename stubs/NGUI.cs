// Stand-in for NGUI, the menu library: its label, its image button's four sprite names and its
// Localization, which reads "key = value" lines from the language file Resources/English.txt.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UIImageButton : MonoBehaviour
{
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;
}

public class Localization
{
	private static Localization mInstance;
	private readonly Dictionary<string, string> values = new Dictionary<string, string>();

	public static Localization instance
	{
		get
		{
			if (mInstance == null)
			{
				mInstance = new Localization();
				foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "English.txt")))
				{
					string[] keyAndValue = line.Split('=', 2, StringSplitOptions.TrimEntries);
					if (keyAndValue.Length == 2)
					{
						mInstance.values[keyAndValue[0]] = keyAndValue[1];
					}
				}
			}
			return mInstance;
		}
	}

	/// <summary>The localized text, or the key itself when the language file has none.</summary>
	public string Get(string key)
	{
		string value;
		return values.TryGetValue(key, out value) ? value : key;
	}
}
