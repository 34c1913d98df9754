// Stand-in for uniSWF (namespaces pumpkin.*), which plays Flash clips in Unity. The art is not
// here: each SWF file is a plain-text placeholder in SWF/ that gives every symbol its number of
// frames and its frame labels. Clips advance a frame at a time while they are on a Stage or in a
// MovieClipBehaviour's clip, run the scripts added for each label they enter and loop at the end.
using System;
using System.Collections.Generic;
using System.IO;
using pumpkin.display;
using pumpkin.events;
using UnityEngine;

namespace pumpkin.events
{
	public class CEvent
	{
		public string type;
		public object currentTarget;

		public CEvent(string type)
		{
			this.type = type;
		}
	}

	public class MouseEvent : CEvent
	{
		public const string CLICK = "click";

		public MouseEvent(string type) : base(type)
		{
		}
	}

	public delegate void EventCallback(CEvent e);

	public class EventDispatcher
	{
		private readonly Dictionary<string, List<EventCallback>> listeners = new Dictionary<string, List<EventCallback>>();

		public void addEventListener(string type, EventCallback listener)
		{
			if (!listeners.ContainsKey(type))
			{
				listeners[type] = new List<EventCallback>();
			}
			listeners[type].Add(listener);
		}

		public void dispatchEvent(CEvent e)
		{
			List<EventCallback> found;
			e.currentTarget = this;
			if (listeners.TryGetValue(e.type, out found))
			{
				foreach (EventCallback listener in found.ToArray())
				{
					listener(e);
				}
			}
		}
	}
}

namespace pumpkin.swf
{
	public class MovieClipPlayer
	{
		public delegate void FrameCallback(CEvent e);
	}
}

namespace pumpkin.text
{
	/// <summary>uniSWF's text namespace: HBMovieClip imports it and calls nothing in it.</summary>
	public class TextField
	{
	}
}

namespace pumpkin.display
{
	public class DisplayObjectContainer : EventDispatcher
	{
		private readonly List<DisplayObjectContainer> children = new List<DisplayObjectContainer>();

		public bool visible = true;

		public void addChild(DisplayObjectContainer child)
		{
			children.Add(child);
		}

		public DisplayObjectContainer getChildAt(int index)
		{
			return children[index];
		}

		/// <summary>One frame of play for everything inside.</summary>
		internal virtual void Advance()
		{
			foreach (DisplayObjectContainer child in children.ToArray())
			{
				child.Advance();
			}
		}
	}

	public class Stage : DisplayObjectContainer
	{
	}

	public class MovieClip : DisplayObjectContainer
	{
		private static readonly Dictionary<string, string[]> swfFiles = new Dictionary<string, string[]>();

		private readonly int totalFrames;
		private readonly Dictionary<string, int> labels = new Dictionary<string, int>();
		private readonly Dictionary<string, List<pumpkin.swf.MovieClipPlayer.FrameCallback>> scripts = new Dictionary<string, List<pumpkin.swf.MovieClipPlayer.FrameCallback>>();
		private bool playing = true;

		/// <summary>An empty clip, to hold others.</summary>
		public MovieClip()
		{
		}

		/// <summary>
		/// Loads a symbol, "SWF/File.swf:Symbol", from the placeholder "SWF/File.swf.txt", whose lines
		/// read "Symbol, Symbol: frames; frame label; frame label".
		/// </summary>
		public MovieClip(string symbolPath)
		{
			string[] parts = symbolPath.Split(':');
			string[] lines;
			if (!swfFiles.TryGetValue(parts[0], out lines))
			{
				lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, parts[0] + ".txt"));
				swfFiles[parts[0]] = lines;
			}
			foreach (string line in lines)
			{
				string[] symbolAndTimeline = line.Split(':');
				if (line.StartsWith("#") || symbolAndTimeline.Length != 2
					|| Array.IndexOf(symbolAndTimeline[0].Split(',', StringSplitOptions.TrimEntries), parts[1]) < 0)
				{
					continue;
				}
				string[] timeline = symbolAndTimeline[1].Split(';');
				totalFrames = int.Parse(timeline[0]);
				for (int i = 1; i < timeline.Length; i++)
				{
					string[] frameAndLabel = timeline[i].Trim().Split(' ', 2);
					labels[frameAndLabel[1]] = int.Parse(frameAndLabel[0]);
				}
				return;
			}
			throw new ArgumentException("symbol not found: " + symbolPath);
		}

		public bool isPlaying
		{
			get { return playing; }
		}

		/// <summary>0 until the clip has entered its first frame.</summary>
		public int currentFrame { get; private set; }

		/// <summary>The label of the current frame, or of the last labelled frame before it.</summary>
		public string currentLabel
		{
			get
			{
				string found = null;
				foreach (KeyValuePair<string, int> label in labels)
				{
					if (label.Value <= currentFrame && (found == null || label.Value > labels[found]))
					{
						found = label.Key;
					}
				}
				return found;
			}
		}

		public void addFrameScript(string label, pumpkin.swf.MovieClipPlayer.FrameCallback callback)
		{
			if (!scripts.ContainsKey(label))
			{
				scripts[label] = new List<pumpkin.swf.MovieClipPlayer.FrameCallback>();
			}
			scripts[label].Add(callback);
		}

		public void gotoAndPlay(string label)
		{
			playing = true;
			Enter(labels[label]);
		}

		public void gotoAndStop(string label)
		{
			playing = false;
			Enter(labels[label]);
		}

		public void stop()
		{
			playing = false;
		}

		/// <summary>The placeholder clips hold no clips of their own, so this stops the clip alone.</summary>
		public void stopAll()
		{
			stop();
		}

		internal override void Advance()
		{
			if (playing && totalFrames > 0)
			{
				Enter(currentFrame % totalFrames + 1);
			}
			base.Advance();
		}

		private void Enter(int frame)
		{
			currentFrame = frame;
			foreach (KeyValuePair<string, int> label in labels)
			{
				List<pumpkin.swf.MovieClipPlayer.FrameCallback> found;
				if (label.Value == frame && scripts.TryGetValue(label.Key, out found))
				{
					foreach (pumpkin.swf.MovieClipPlayer.FrameCallback script in found.ToArray())
					{
						script(new CEvent("frame") { currentTarget = this });
					}
				}
			}
		}
	}
}

/// <summary>Plays its clip, and what is added to it, at fps frames a second of frame time.</summary>
public class MovieClipBehaviour : MonoBehaviour
{
	public float fps = 30;
	public MovieClip movieClip = new MovieClip();
	private float elapsed;

	void Update()
	{
		elapsed = SwfClock.Advance(movieClip, fps, elapsed);
	}
}

/// <summary>Plays the clips on its stage, drawn over the camera; found through instance.</summary>
public class MovieClipOverlayCameraBehaviour : MonoBehaviour
{
	public static MovieClipOverlayCameraBehaviour instance;
	public float fps = 30;
	public Stage stage = new Stage();
	private float elapsed;

	void Awake()
	{
		instance = this;
	}

	void Update()
	{
		elapsed = SwfClock.Advance(stage, fps, elapsed);
	}
}

internal static class SwfClock
{
	/// <summary>Plays as many frames as the frame time allows; returns the time left over.</summary>
	internal static float Advance(DisplayObjectContainer root, float fps, float elapsed)
	{
		elapsed += Time.deltaTime;
		while (elapsed >= 1 / fps - 0.0001f)
		{
			elapsed -= 1 / fps;
			root.Advance();
		}
		return elapsed;
	}
}
