/*
 * Sequences animated moves (waza): it tracks the current, previous and queued move, keeps the
 * current move's movie clip playing, and switches moves when a clip raises its Change or Stop
 * event. Awake fills Hashtables keyed by Waza with clips, rank and landing data, start and end
 * body states, and name-card sizes and offsets. GetNext picks a follow-up whose start state equals
 * the current move's end state. Ordinary moves are chosen by a weighted random rank that rises
 * with elapsed time and level; landings are chosen by combo range. Callers queue the result
 * through SetNext and SetSuccess, and Stop totals the bonuses when a landing clip ends.
 */
using UnityEngine;
using System.Collections;

public class WazaController : MonoBehaviour
{
	public GameObject DisplayName;
	public GameObject DisplayBG;
	
	//== BG ==
	public Material Skoumal_Name;
	/// <summary>
	/// Each move has a pair of materials set in the Inspector. ShowName puts the _BG material on
	/// the WazaBackground object and the _Name material on the WazaName object for the move that is
	/// now current.
	/// </summary>
	public Material Skoumal_BG;
	
	public Material Weiler_Name;
	public Material Weiler_BG;

	public Material Steineman_Name;
	public Material Steineman_BG;
	
	public Material Ono_Name;
	public Material Ono_BG;
	
	public Material Voronin_Name;
	public Material Voronin_BG;
	
	public Material Straumann_Name;
	public Material Straumann_BG;
	
	public Material Endo_Name;
	public Material Endo_BG;
	
	public Material Stalder_Name;
	public Material Stalder_BG;
	
	public Material Zou_Li_Min_Name;
	public Material Zou_Li_Min_BG;
	
	public Material Markelov_Name;
	public Material Markelov_BG;
	
	public Material Deltchev_Name;
	public Material Deltchev_BG;
	
	public Material Koste_Name;
	public Material Koste_BG;
	
	public Material Carballo_Name;
	public Material Carballo_BG;
	
	public Material Jaeger_Name;
	public Material Jaeger_BG;
	
	public Material Gienger_Name;
	public Material Gienger_BG;
	
	public Material Hop_Turn_Name;
	public Material Hop_Turn_BG;
	
	public Material Tkatchev_Name;
	public Material Tkatchev_BG;
	
	public Material Piatti_Name;
	public Material Piatti_BG;
	
	public Material Double_Layout_Name;
	public Material Double_Layout_BG;
	
	public Material Tsukahara_Name;
	public Material Tsukahara_BG;
	
	public Material Layout_Tsukahara_Name;
	public Material Layout_Tsukahara_BG;
	
	public Material Hayden_Name;
	public Material Hayden_BG;
	
	public Material Balabanov_Name;
	public Material Balabanov_BG;
	
	public Material Xiao_Name;
	public Material Xiao_BG;
	
	public Material Yamawaki_Name;
	public Material Yamawaki_BG;
	
	public Material Kovacs_Name;
	public Material Kovacs_BG;
	
	public Material Layout_Tkatchev_Name;
	public Material Layout_Tkatchev_BG;
	
	public Material Rybalko_Name;
	public Material Rybalko_BG;
	
	public Material Gaylord_1_Name;
	public Material Gaylord_1_BG;
	
	public Material Quintero_Name;
	public Material Quintero_BG;
	
	public Material Xiao_Ruizhi_Name;
	public Material Xiao_Ruizhi_BG;
	
	public Material Gaylord_2_Name;
	public Material Gaylord_2_BG;
	
	public Material Layout_Kovacs_Name;
	public Material Layout_Kovacs_BG;
	
	public Material Deff_Name;
	public Material Deff_BG;
	
	public Material Hoffmann_Name;
	public Material Hoffmann_BG;
	
	public Material Andrianov_Name;
	public Material Andrianov_BG;
	
	public Material Watanabe_Name;
	public Material Watanabe_BG;
	
	public Material Kulesza_Name;
	public Material Kulesza_BG;
	
	public Material Adler_Name;
	public Material Adler_BG;
	
	public Material Walstrom_Name;
	public Material Walstrom_BG;
	
	public Material Moznik_Name;
	public Material Moznik_BG;
	
	public Material Winkler_Name;
	public Material Winkler_BG;
	
	public Material Pogorolev_Name;
	public Material Pogorolev_BG;
	
	public Material Pegan_Name;
	public Material Pegan_BG;
	
	public Material Fardan_Name;
	public Material Fardan_BG;
	
	public Material Suarez_Name;
	public Material Suarez_BG;
	
	public Material Lioukine_Name;
	public Material Lioukine_BG;
	
	public Material Kolman_Name;
	public Material Kolman_BG;
	
	public Material Fedorchenko_Name;
	public Material Fedorchenko_BG;
	
	public Material Belle_Name;
	public Material Belle_BG;
	
	public Material Rumbutis_Name;
	public Material Rumbutis_BG;
	
	public Material Pineda_Name;
	public Material Pineda_BG;
	
	public Material Shaham_Name;
	public Material Shaham_BG;
	
	public Material Cassina_Name;
	public Material Cassina_BG;
	
	public Material Kaiten10_Name;
	public Material Kaiten10_BG;
	
	public Material Alaska_Name;
	public Material Alaska_BG;
	
	public Material Kumamon_Name;
	public Material Kumamon_BG;
	
	public Material Wadami_Name;
	public Material Wadami_BG;
	
	public Material YalalaHoo_Name;
	public Material YalalaHoo_BG;
	
	public Material Taisho_Name;
	public Material Taisho_BG;
	
	//================================
	// Private
	//================================
	private Waza beforeWaza = Waza.Start;
	/// <summary>
	/// Start means no move has played yet, and None means a landing has finished. Play skips both
	/// values, while Pause, Off and ShowName skip only Start.
	/// </summary>
	private Waza currentWaza = Waza.Start;
	/// <summary>
	/// This is the move Change switches to when success holds. Idle_Front_F is the default, and
	/// Change advances to it even without success, so the opening move from Start needs no
	/// successful input.
	/// </summary>
	private Waza nextWaza = Waza.Idle_Front_F;
	/// <summary>
	/// Change uses this landing when success is false, then sets it to None. A second unsuccessful
	/// Change therefore does nothing until SetNext supplies a new landing.
	/// </summary>
	private Waza nextLanding = Waza.Bad_End_1_Front_F;
	/// <summary>
	/// Set only through SetSuccess. Change reads it after FinalCommandCheck to choose between
	/// nextWaza and nextLanding.
	/// </summary>
	private bool success = false;
	
	/// <summary>
	/// Stop uses this as a key into levelRatio, so it has to be 1 to 20 by then. Initialize
	/// replaces this default with the user's level. GetNext also reads it to unlock time bands 6 to
	/// 9.
	/// </summary>
	private int level = 20;
	/// <summary>
	/// Only SetCombo changes it here. ShowCombo displays it, GetNext matches landing ranges against
	/// it, and Stop turns it into a bonus and a voice choice.
	/// </summary>
	private int combo = 0;
	private float score = 0;
	private float exp = 0;
	/// <summary>
	/// Seconds since the last Initialize, added to every frame in Update. GetNext turns it into a
	/// row of wazaRank, so later picks in a run lean toward higher ranks.
	/// </summary>
	private float time = 0;

	/// <summary>
	/// These three tables are filled in Awake. expTable and levelRatio use int levels 1 to 20 as
	/// keys, and scoreTable uses Rank. The values are stored as boxed floats, so readers cast them
	/// back with (float).
	/// </summary>
	private Hashtable expTable = new Hashtable();
	private Hashtable scoreTable = new Hashtable();
	private Hashtable levelRatio = new Hashtable();
	
	/// <summary>
	/// This is 0.005 of the score per combo point, applied in Stop. A combo of 40 gives 40 × 0.005
	/// = 0.2, a bonus of 20% of the score, and a combo of 200 gives a bonus equal to the whole
	/// score.
	/// </summary>
	private float comboRatio = 500f / 100000f;
	
	/// <summary>
	/// All six tables are keyed by Waza and filled once in Awake. A Hashtable returns null for a
	/// missing key and the 'as' casts pass that on. Any move reached on a code path must therefore
	/// exist in each table that path reads.
	/// </summary>
	private Hashtable wazaMovieClip = new Hashtable();
	private Hashtable wazaData = new Hashtable();
	private Hashtable wazaRank = new Hashtable();
	/// <summary>
	/// Holds each move's start and end body state. GetNext links two moves only when the first
	/// one's end state equals the second one's start state.
	/// </summary>
	private Hashtable wazaConnection = new Hashtable();
	/// <summary>
	/// ShowWazaName reads these two tables for currentWaza: the size becomes the local scale of the
	/// name quad, and the position is where the quad rests once it has slid in.
	/// </summary>
	private Hashtable wazaNameSize = new Hashtable();
	private Hashtable wazaNamePosition = new Hashtable();
	
	/// <summary>
	/// One screen of the layout, 640 wide and 768 high. UI pieces are parked one screen away before
	/// they slide in, so an offset of exactly this size keeps them just out of view.
	/// </summary>
	private Size sizeBG = new Size(640, 768);
	
	private CommandController commandController;
	
	/// <summary>
	/// Awake captures these home positions before it moves the pieces off-screen. ShowCombo and
	/// Stop then slide the pieces back to them.
	/// </summary>
	private Vector3 comboNamePosition;
	private Vector3 comboNumberPosition;
	private Vector3 toResultPosition;
	
	/// <summary>
	/// Initialize looks this up by name and clears it. Change later writes the landing move's name
	/// into it.
	/// </summary>
	private UILabel wazaLabel;
	/// <summary>
	/// UpdateScoreLabel looks this up the first time it runs and reuses it after that.
	/// </summary>
	private GUIText scoreNumber;

	//================================
	// Enum
	//================================
	private enum Position
	{
		/// <summary>
		/// Position, Rotation and Direction together describe one end of a Connection. None in all
		/// three marks the state before Start and after every landing, and no ordinary move starts
		/// with it.
		/// </summary>
		None,
		Left,
		Right,
	}
	
	private enum Rotation
	{
		None,
		Forward,
		Backward,
	}
	
	private enum Direction
	{
		None,
		Front,
		Back,
	}

	/// <summary>
	/// Grades that scoreTable maps to points: A is 100, rising to G at 500, then K at 1000 and S at
	/// 10000. None scores 0 and is given to Start, the idle moves and the bad ends.
	/// </summary>
	private enum Rank
	{
		None,
		A,
		B,
		C,
		D,
		E,
		F,
		G,
		K,
		S
	}

	/// <summary>
	/// The side a UI piece enters from in ShowWazaBackground and ShowWazaName. UP starts it 768
	/// units along +y, LEFT starts it 640 units along -x, and so on, and the piece later leaves
	/// toward that same side.
	/// </summary>
	private enum DIRECTION
	{
		UP,
		DOWN,
		RIGHT,
		LEFT
	}

	//================================

	public void SetNext(Waza waza, Waza landing)
	{
		// Queues the pair that the next Change uses: waza when success holds, landing otherwise.
		// Neither value is checked against the connection table here, so the caller usually passes
		// values that GetNext returned.
		nextWaza = waza;
		nextLanding = landing;
	}
	
	public void SetSuccess(bool success)
	{
		// Read only in Change, after FinalCommandCheck has run.
		this.success = success;
	}

	public void Initialize()
	{
		// Resets the per-run state so the routine starts over. beforeWaza becomes None instead of
		// Start, so GetNext's check against repeating the previous move excludes no real move on
		// the first pick.
		beforeWaza = Waza.None;
		currentWaza = Waza.Start;
		nextWaza = Waza.Idle_Front_F;
		nextLanding = Waza.Bad_End_1_Front_F;
		success = false;
		
		// The user's level replaces the previous value, and Stop later needs it to be a levelRatio
		// key from 1 to 20.
		level = CurrentUser.Instance.GetLevel();
		score = 0;
		combo = 0;
		// Resetting time drops GetNext back to band 0, so the first ordinary picks of a run come
		// from ranks A and B only.
		time = 0;
		// GameObject.Find runs on every Initialize, so an object named WazaLabel has to exist in
		// the scene. The label stays empty until a landing writes its name.
		wazaLabel = GameObject.Find("WazaLabel").GetComponent<UILabel>();
		wazaLabel.text = string.Empty;
		UpdateScoreLabel();

		// Switches every registered clip off so nothing from a previous run stays on screen. Play
		// starts the current clip again on a later Update once currentWaza is neither Start nor
		// None.
		foreach (Waza key in wazaMovieClip.Keys)
		{
			HBMovieClip hbMovieClip = wazaMovieClip[key] as HBMovieClip;
			hbMovieClip.Off();
		}
	}
	
	/// <summary>
	/// Returns the display name from wazaData: an empty string for Start, the idle moves and the
	/// bad ends. For a move with no entry it logs and returns null, which Change passes on to
	/// PlayerPrefs and the label.
	/// </summary>
	public string GetName(Waza waza)
	{
		WazaData data = wazaData[waza] as WazaData;
		
		if (data == null)
		{
			Debug.LogError(" waza was not found : " + waza);
			return null;
		}
		else
		{
			return data.name;
		}
	}
	
	public void SetLevel(int level)
	{
		this.level = level;
	}
	
	public int GetLevel()
	{
		return this.level;
	}
	
	public void SetCombo(int combo)
	{
		this.combo = combo;
	}
	
	public int GetCombo()
	{
		return combo;
	}

	/// <summary>
	/// Builds the list of moves reachable from waza, then picks one: a landing by combo range, or
	/// an ordinary move by a random rank from the current time band. waza must have a
	/// wazaConnection entry. The result is not queued here; callers hand it to SetNext. It returns
	/// Waza.None, with a log, when nothing connects.
	/// </summary>
	public Waza GetNext(Waza waza, bool isLanding)
	{
		Connection connection = wazaConnection[waza] as Connection;
		ArrayList list = new ArrayList();
		
		// Hashtable key order is unspecified, so the order of the list, and with it which landing
		// wins where ranges overlap (both Fedorchenko and Kaiten10 include 300), is not fixed.
		foreach (Waza key in wazaConnection.Keys)
		{
			Connection c = wazaConnection[key] as Connection;
			
			// Idle moves are never candidates, whatever their state. They are reached only by
			// queueing them directly, as the Idle_Front_F default is.
			if (c.waza == Waza.Idle_Back_B || c.waza == Waza.Idle_Back_F || c.waza == Waza.Idle_Front_B || c.waza == Waza.Idle_Front_F)
			{
				continue;
			}

			// The candidate qualifies when this move's end Position, Rotation and Direction all
			// equal the candidate's start. For example, Deltchev_F ends Right/Backward/Front, so
			// Tsukahara_B and Andrianov_B qualify but Tsukahara_F, which starts on the Left, does
			// not.
			if (connection.IsConnectable(c))
			{
				WazaData wazaData = this.wazaData[c.waza] as WazaData;

				if (isLanding)
				{
					if (wazaData.isLanding)
					{
						list.Add(c.waza);
					}
				}
				else
				{
					// An ordinary pick never repeats the current move, even when that move's end
					// state matches its own start. Skoumal_F, for instance, starts and ends
					// Left/Forward/Front.
					if (c.waza != waza)
					{
						if (!wazaData.isLanding)
						{
							list.Add(c.waza);
						}
					}
					else
					{
					}
				}
			}
		}
		
		// No reachable move of the requested kind exists. The caller gets Waza.None and must deal
		// with it.
		if (list.Count == 0)
		{
			Debug.LogError("not found connection waza : " + waza + (isLanding ? " landing" : " normal"));
			return Waza.None;
		}
		
		// First pass: take the first landing in the list whose range holds the exact combo. Only
		// if none does are the wider searches below tried.
		if (isLanding)
		{
			foreach (Waza nextWaza in list)
			{
				WazaData data = this.wazaData[nextWaza] as WazaData;
				
				// A comboMax of -1 means the range has no upper bound. Kaiten10's (300, -1)
				// accepts any combo of 300 or more, and the next check cannot match it because
				// combo is never at most -1.
				if(combo >= data.comboMin && data.comboMax == -1)
				{
					return data.waza;
				}
				
				if (combo >= data.comboMin && combo <= data.comboMax)
				{
					return data.waza;
				}
			}
			
			// With no exact match, the combo is raised in steps of 10 up to 290, taking the first
			// landing whose range holds the raised value. After Deltchev_F with combo 60, no
			// reachable range holds 60, 70, 80 or 90 (those landings start on the Left), and 100
			// falls in Andrianov_B's 91 to 110.
			for (int c = combo; c < 300; c+=10)
			{
				foreach (Waza nextWaza in list)
				{
					WazaData data = this.wazaData[nextWaza] as WazaData;
					
					if(c >= data.comboMin && data.comboMax == -1)
					{
						return data.waza;
					}
					
					if (c >= data.comboMin && c <= data.comboMax)
					{
						return data.waza;
					}
				}
			}
			
			// Only if raising the combo finds nothing does the search step down by 10 while the
			// value stays above zero. A higher landing is therefore preferred to a lower one.
			for (int c = combo; c > 0; c-=10)
			{
				foreach (Waza nextWaza in list)
				{
					WazaData data = this.wazaData[nextWaza] as WazaData;
					
					if(c >= data.comboMin && data.comboMax == -1)
					{
						return data.waza;
					}
					
					if (c >= data.comboMin && c <= data.comboMax)
					{
						return data.waza;
					}
				}
			}
			
			// Reached only when no reachable landing range holds any tried value.
			return Waza.None;
		}
		else
		{	
			// Turns elapsed time into a row of wazaRank. Each step needs the one before it, so
			// time alone climbs to band 5 (over 15, 20, 25, 30 and 40 seconds), and bands 6 to 9
			// also need level 5, 10, 15 and 20. At 65 seconds and level 3 the band stays at 5; at
			// 95 seconds and level 20 it reaches 9.
			int rank = 0;
			if (time > 15 && rank == 0) rank = 1;
			if (time > 20 && rank == 1) rank = 2;
			if (time > 25 && rank == 2) rank = 3;
			if (time > 30 && rank == 3) rank = 4;
			if (time > 40 && rank == 4) rank = 5;
			if (time > 60 && rank == 5 && level >= 5) rank = 6;
			if (time > 70 && rank == 6 && level >= 10) rank = 7;
			if (time > 80 && rank == 7 && level >= 15) rank = 8;
			if (time > 90 && rank == 8 && level >= 20) rank = 9;

			ArrayList rankList = new ArrayList();
			
			// Draws up to 1001 ranks from the row. A draw succeeds when some candidate has that
			// rank and is not beforeWaza, so the pick avoids both the current and the previous
			// move. After 1001 misses the band drops by one and the draws start again on the lower
			// row.
			while (true)
			{
				WazaRank wazaRank = this.wazaRank[rank] as WazaRank;
				
				for (int loop = 0; loop <= 1000; loop++)
				{
					// Ranks are weighted by how often they repeat in a row. Row 0 (A, B, B) gives
					// A one draw in three, and row 8 lists 17 entries with K once.
					Rank r = wazaRank.GetRandomRank();
					rankList.Clear();
					
					foreach (Waza nextWaza in list)
					{
						WazaData data = this.wazaData[nextWaza] as WazaData;
						
						if (data.rank == r && beforeWaza != data.waza)
						{
							rankList.Add(data.waza);
						}
					}
					
					if (rankList.Count > 0)
					{
						break;
					}
					
					// The band drops only after the last of the 1001 draws, and the inner loop
					// then ends by its own condition. The outer loop then retries with the lower
					// row.
					if (loop == 1000)
					{
						Debug.Log("could not find connectable waza : " + waza + (isLanding ? " landing" : " normal"));
						rank--;
					}
				}
				
				if (rankList.Count > 0)
				{
					break;
				}
			}

			// Picks uniformly among the candidates of the chosen rank. Unity's int Random.Range
			// excludes its upper bound, so the index stays within 0 to Count - 1.
			return (Waza)rankList[Random.Range(0, rankList.Count)];
		}
	}
	
	public Waza GetCurrentWaza()
	{
		return currentWaza;
	}
	
	public Waza GetNextWaza()
	{
		return nextWaza;
	}

	/// <summary>
	/// Returns the points for the move's rank from scoreTable, for example 200 for a C move. The
	/// move must have a wazaData entry, because data is dereferenced without a check.
	/// </summary>
	public float GetScore(Waza waza)
	{
		WazaData data = wazaData[waza] as WazaData;
		return (float)scoreTable[data.rank];
	}
	
	/// <summary>
	/// Adds to the running base score only. Level and combo bonuses are worked out from this total
	/// in Stop.
	/// </summary>
	public void AddScore(float score)
	{
		this.score += score;
	}
	
	/// <summary>
	/// Adds a tenth of the running score to exp on each call, so a score of 4200 adds 420. Calling
	/// it twice adds twice.
	/// </summary>
	public void AddExp()
	{
		exp += score / 10;
	}

	//================================
	
	protected void Awake()
	{
		// On Android both clip players are set to 21 frames per second. Other systems keep
		// whatever fps the components already had.
		if (SystemInfo.operatingSystem.Contains("Android"))
		{
			GameObject.Find("WazaMovieClip").GetComponent<MovieClipBehaviour>().fps = 21;
			GameObject.Find("BGMovieClip").GetComponent<MovieClipBehaviour>().fps = 21;
		}
		else if (SystemInfo.operatingSystem.Contains("iPhone"))
		{
		}
		else
		{
		}
		// Looked up by name once. A CommandController object must exist in the scene at Awake,
		// because Change calls it on every move switch.
		commandController = GameObject.Find("CommandController").GetComponent<CommandController>();
		
		// The home positions are read before the lines below move the pieces. Those lines shift
		// ComboName and ToResult one screen width to the left and ComboNumber one screen width to
		// the right, so all three start hidden.
		comboNamePosition = GameObject.Find("ComboName").transform.position;
		comboNumberPosition = GameObject.Find("ComboNumber").transform.position;
		toResultPosition = GameObject.Find("ToResult").transform.localPosition;
		
		GameObject.Find("ComboName").transform.localPosition = new Vector3(comboNamePosition.x - sizeBG.width, comboNamePosition.y, 0);
		GameObject.Find("ComboNumber").transform.localPosition = new Vector3(comboNumberPosition.x + sizeBG.width, comboNumberPosition.y, 0);
		GameObject.Find("ToResult").transform.localPosition = new Vector3(toResultPosition.x - sizeBG.width, toResultPosition.y, 0);
		
		// Points per rank, read through GetScore. None is 0, so Start, the idle moves and both
		// bad-end landings add nothing when scored.
		scoreTable[Rank.None] = 0f;
		scoreTable[Rank.A] = 100f;
		scoreTable[Rank.B] = 150f;
		scoreTable[Rank.C] = 200f;
		scoreTable[Rank.D] = 250f;
		scoreTable[Rank.E] = 300f;
		scoreTable[Rank.F] = 400f;
		scoreTable[Rank.G] = 500f;
		scoreTable[Rank.K] = 1000f;
		scoreTable[Rank.S] = 10000f;
		
		// Per-level values for keys 1 to 20, rising from 100 at level 1 to 1,000,000 at level 20.
		expTable[1] = 100f;
		expTable[2] = 300f;
		expTable[3] = 500f;
		expTable[4] = 1000f;
		expTable[5] = 3000f;
		expTable[6] = 5000f;
		expTable[7] = 10000f;
		expTable[8] = 30000f;
		expTable[9] = 50000f;
		expTable[10] = 80000f;
		expTable[11] = 100000f;
		expTable[12] = 200000f;
		expTable[13] = 300000f;
		expTable[14] = 400000f;
		expTable[15] = 500000f;
		expTable[16] = 600000f;
		expTable[17] = 700000f;
		expTable[18] = 800000f;
		expTable[19] = 900000f;
		expTable[20] = 1000000f;

		// The fraction of the base score that Stop adds as a level bonus. It is 0 at level 1, 0.1
		// at level 2, then rises by 0.05 per level to 1.0 at level 20, where the bonus equals the
		// base score.
		levelRatio[1] = 0f;
		levelRatio[2] = 0.1f;
		levelRatio[3] = 0.15f;
		levelRatio[4] = 0.2f;
		levelRatio[5] = 0.25f;
		levelRatio[6] = 0.3f;
		levelRatio[7] = 0.35f;
		levelRatio[8] = 0.4f;
		levelRatio[9] = 0.45f;
		levelRatio[10] = 0.5f;
		levelRatio[11] = 0.55f;
		levelRatio[12] = 0.6f;
		levelRatio[13] = 0.65f;
		levelRatio[14] = 0.7f;
		levelRatio[15] = 0.75f;
		levelRatio[16] = 0.8f;
		levelRatio[17] = 0.85f;
		levelRatio[18] = 0.9f;
		levelRatio[19] = 0.95f;
		levelRatio[20] = 1.0f;
		
		// Each clip gets ShowName and one of two handlers. Every entry marked as a landing in
		// wazaData gets Stop, and every other entry gets Change. The event of a landing clip
		// therefore ends the routine, while the event of any other clip moves on to the next move.
		wazaMovieClip[Waza.Start] = new HBMovieClip(Waza.Start, Change, ShowName);
		wazaMovieClip[Waza.Adler_B] = new HBMovieClip(Waza.Adler_B, Change, ShowName);
		wazaMovieClip[Waza.Alaska_B] = new HBMovieClip(Waza.Alaska_B, Change, ShowName);
		wazaMovieClip[Waza.Andrianov_B] = new HBMovieClip(Waza.Andrianov_B, Stop, ShowName);
		wazaMovieClip[Waza.Andrianov_F] = new HBMovieClip(Waza.Andrianov_F, Stop, ShowName);
		wazaMovieClip[Waza.Bad_End_1_Back_B] = new HBMovieClip(Waza.Bad_End_1_Back_B, Stop, ShowName);
		wazaMovieClip[Waza.Bad_End_1_Back_F] = new HBMovieClip(Waza.Bad_End_1_Back_F, Stop, ShowName);
		wazaMovieClip[Waza.Bad_End_1_Front_B] = new HBMovieClip(Waza.Bad_End_1_Front_B, Stop, ShowName);
		wazaMovieClip[Waza.Bad_End_1_Front_F] = new HBMovieClip(Waza.Bad_End_1_Front_F, Stop, ShowName);
		wazaMovieClip[Waza.Bad_End_2_Back_B] = new HBMovieClip(Waza.Bad_End_2_Back_B, Stop, ShowName);
		wazaMovieClip[Waza.Bad_End_2_Back_F] = new HBMovieClip(Waza.Bad_End_2_Back_F, Stop, ShowName);
		wazaMovieClip[Waza.Bad_End_2_Front_B] = new HBMovieClip(Waza.Bad_End_2_Front_B, Stop, ShowName);
		wazaMovieClip[Waza.Bad_End_2_Front_F] = new HBMovieClip(Waza.Bad_End_2_Front_F, Stop, ShowName);
		wazaMovieClip[Waza.Balabanov_B] = new HBMovieClip(Waza.Balabanov_B, Change, ShowName);
		wazaMovieClip[Waza.Balabanov_F] = new HBMovieClip(Waza.Balabanov_F, Change, ShowName);
		wazaMovieClip[Waza.Belle_B] = new HBMovieClip(Waza.Belle_B, Stop, ShowName);
		wazaMovieClip[Waza.Belle_F] = new HBMovieClip(Waza.Belle_F, Stop, ShowName);
		wazaMovieClip[Waza.Carballo_B] = new HBMovieClip(Waza.Carballo_B, Change, ShowName);
		wazaMovieClip[Waza.Cassina_F] = new HBMovieClip(Waza.Cassina_F, Change, ShowName);
		wazaMovieClip[Waza.Deff_F] = new HBMovieClip(Waza.Deff_F, Change, ShowName);
		wazaMovieClip[Waza.Deltchev_F] = new HBMovieClip(Waza.Deltchev_F, Change, ShowName);
		wazaMovieClip[Waza.Double_Layout_B] = new HBMovieClip(Waza.Double_Layout_B, Stop, ShowName);
		wazaMovieClip[Waza.Double_Layout_F] = new HBMovieClip(Waza.Double_Layout_F, Stop, ShowName);
		wazaMovieClip[Waza.Endo_B] = new HBMovieClip(Waza.Endo_B, Change, ShowName);
		wazaMovieClip[Waza.Fardan_B] = new HBMovieClip(Waza.Fardan_B, Stop, ShowName);
		wazaMovieClip[Waza.Fardan_F] = new HBMovieClip(Waza.Fardan_F, Stop, ShowName);
		wazaMovieClip[Waza.Fedorchenko_B] = new HBMovieClip(Waza.Fedorchenko_B, Stop, ShowName);
		wazaMovieClip[Waza.Fedorchenko_F] = new HBMovieClip(Waza.Fedorchenko_F, Stop, ShowName);
		wazaMovieClip[Waza.Gaylord_1_F] = new HBMovieClip(Waza.Gaylord_1_F, Change, ShowName);
		wazaMovieClip[Waza.Gaylord_2_F] = new HBMovieClip(Waza.Gaylord_2_F, Change, ShowName);
		wazaMovieClip[Waza.Gienger_F] = new HBMovieClip(Waza.Gienger_F, Change, ShowName);
		wazaMovieClip[Waza.Hayden_F] = new HBMovieClip(Waza.Hayden_F, Stop, ShowName);
		wazaMovieClip[Waza.Hoffmann_F] = new HBMovieClip(Waza.Hoffmann_F, Stop, ShowName);
		wazaMovieClip[Waza.Hop_Turn_F] = new HBMovieClip(Waza.Hop_Turn_F, Change, ShowName);
		wazaMovieClip[Waza.Idle_Back_F] = new HBMovieClip(Waza.Idle_Back_F, Change, ShowName);
		wazaMovieClip[Waza.Idle_Front_F] = new HBMovieClip(Waza.Idle_Front_F, Change, ShowName);
		wazaMovieClip[Waza.Idle_Front_B] = new HBMovieClip(Waza.Idle_Front_B, Change, ShowName);
		wazaMovieClip[Waza.Jaeger_F] = new HBMovieClip(Waza.Jaeger_F, Change, ShowName);
		wazaMovieClip[Waza.Kaiten10_B] = new HBMovieClip(Waza.Kaiten10_B, Stop, ShowName);
		wazaMovieClip[Waza.Kaiten10_F] = new HBMovieClip(Waza.Kaiten10_F, Stop, ShowName);
		wazaMovieClip[Waza.Kolman_F] = new HBMovieClip(Waza.Kolman_F, Change, ShowName);
		wazaMovieClip[Waza.Koste_F] = new HBMovieClip(Waza.Koste_F, Change, ShowName);
		wazaMovieClip[Waza.Kovacs_F] = new HBMovieClip(Waza.Kovacs_F, Change, ShowName);
		wazaMovieClip[Waza.Kumamon_F] = new HBMovieClip(Waza.Kumamon_F, Change, ShowName);
		wazaMovieClip[Waza.Layout_Kovacs_F] = new HBMovieClip(Waza.Layout_Kovacs_F, Change, ShowName);
		wazaMovieClip[Waza.Layout_Tkatchev_F] = new HBMovieClip(Waza.Layout_Tkatchev_F, Change, ShowName);
		wazaMovieClip[Waza.Layout_Tsukahara_F] = new HBMovieClip(Waza.Layout_Tsukahara_F, Stop, ShowName);
		wazaMovieClip[Waza.Lioukine_F] = new HBMovieClip(Waza.Lioukine_F, Change, ShowName);
		wazaMovieClip[Waza.Markelov_F] = new HBMovieClip(Waza.Markelov_F, Change, ShowName);
		wazaMovieClip[Waza.Moznik_F] = new HBMovieClip(Waza.Moznik_F, Change, ShowName);
		wazaMovieClip[Waza.Ono_F] = new HBMovieClip(Waza.Ono_F, Change, ShowName);
		wazaMovieClip[Waza.Pegan_F] = new HBMovieClip(Waza.Pegan_F, Change, ShowName);
		wazaMovieClip[Waza.Piatti_F] = new HBMovieClip(Waza.Piatti_F, Change, ShowName);
		wazaMovieClip[Waza.Pineda_F] = new HBMovieClip(Waza.Pineda_F, Change, ShowName);
		wazaMovieClip[Waza.Quintero_B] = new HBMovieClip(Waza.Quintero_B, Change, ShowName);
		wazaMovieClip[Waza.Rumbutis_B] = new HBMovieClip(Waza.Rumbutis_B, Stop, ShowName);
		wazaMovieClip[Waza.Rumbutis_F] = new HBMovieClip(Waza.Rumbutis_F, Stop, ShowName);
		wazaMovieClip[Waza.Rybalko_F] = new HBMovieClip(Waza.Rybalko_F, Change, ShowName);
		wazaMovieClip[Waza.Shaham_F] = new HBMovieClip(Waza.Shaham_F, Change, ShowName);
		wazaMovieClip[Waza.Skoumal_F] = new HBMovieClip(Waza.Skoumal_F, Change, ShowName);
		wazaMovieClip[Waza.Stalder_F] = new HBMovieClip(Waza.Stalder_F, Change, ShowName);
		wazaMovieClip[Waza.Steineman_F] = new HBMovieClip(Waza.Steineman_F, Change, ShowName);
		wazaMovieClip[Waza.Suarez_F] = new HBMovieClip(Waza.Suarez_F, Change, ShowName);
		wazaMovieClip[Waza.Taisho_F] = new HBMovieClip(Waza.Taisho_F, Change, ShowName);
		wazaMovieClip[Waza.Tkatchev_B] = new HBMovieClip(Waza.Tkatchev_B, Change, ShowName);
		wazaMovieClip[Waza.Tkatchev_F] = new HBMovieClip(Waza.Tkatchev_F, Change, ShowName);
		wazaMovieClip[Waza.Tsukahara_B] = new HBMovieClip(Waza.Tsukahara_B, Stop, ShowName);
		wazaMovieClip[Waza.Tsukahara_F] = new HBMovieClip(Waza.Tsukahara_F, Stop, ShowName);
		wazaMovieClip[Waza.Voronin_F] = new HBMovieClip(Waza.Voronin_F, Change, ShowName);
		wazaMovieClip[Waza.Wadami_F] = new HBMovieClip(Waza.Wadami_F, Change, ShowName);
		wazaMovieClip[Waza.Walstrom_B] = new HBMovieClip(Waza.Walstrom_B, Change, ShowName);
		wazaMovieClip[Waza.Walstrom_F] = new HBMovieClip(Waza.Walstrom_F, Change, ShowName);
		wazaMovieClip[Waza.Watanabe_B] = new HBMovieClip(Waza.Watanabe_B, Stop, ShowName);
		wazaMovieClip[Waza.Watanabe_F] = new HBMovieClip(Waza.Watanabe_F, Stop, ShowName);
		wazaMovieClip[Waza.Weiler_B] = new HBMovieClip(Waza.Weiler_B, Change, ShowName);
		wazaMovieClip[Waza.Winkler_F] = new HBMovieClip(Waza.Winkler_F, Change, ShowName);
		wazaMovieClip[Waza.Xiao_Ruizhi_F] = new HBMovieClip(Waza.Xiao_Ruizhi_F, Change, ShowName);
		wazaMovieClip[Waza.YalalaHoo_F] = new HBMovieClip(Waza.YalalaHoo_F, Change, ShowName);
		wazaMovieClip[Waza.Yamawaki_F] = new HBMovieClip(Waza.Yamawaki_F, Change, ShowName);
		wazaMovieClip[Waza.Zou_Li_Min_B] = new HBMovieClip(Waza.Zou_Li_Min_B, Change, ShowName);

		// The arguments are move, rank, display name, landing flag and, for landings, the combo
		// range GetNext matches. Non-landings keep the default range of 0 to 0, which only the
		// landing search reads. Together the landing ranges cover 0 to 300 and beyond, but 51 to
		// 90 and 111 to 130 have only _F landings, so other start states fall back to GetNext's
		// step search.
		wazaData[Waza.Start] = new WazaData(Waza.Start, Rank.None, string.Empty, false);
		wazaData[Waza.Adler_B] = new WazaData(Waza.Adler_B, Rank.E, "Adler with a full twist", false);
		wazaData[Waza.Alaska_B] = new WazaData(Waza.Alaska_B, Rank.K, "Mojaa", false);
		wazaData[Waza.Andrianov_B] = new WazaData(Waza.Andrianov_B, Rank.E, "Andrianov", true, 91, 110);
		wazaData[Waza.Andrianov_F] = new WazaData(Waza.Andrianov_F, Rank.E, "Andrianov", true, 91, 110);
		wazaData[Waza.Bad_End_1_Back_B] = new WazaData(Waza.Bad_End_1_Back_B, Rank.None, string.Empty, true, 0, 10);
		wazaData[Waza.Bad_End_1_Back_F] = new WazaData(Waza.Bad_End_1_Back_F, Rank.None, string.Empty, true, 0, 10);
		wazaData[Waza.Bad_End_1_Front_B] = new WazaData(Waza.Bad_End_1_Front_B, Rank.None, string.Empty, true, 0, 10);
		wazaData[Waza.Bad_End_1_Front_F] = new WazaData(Waza.Bad_End_1_Front_F, Rank.None, string.Empty, true, 0, 10);
		wazaData[Waza.Bad_End_2_Back_B] = new WazaData(Waza.Bad_End_2_Back_B, Rank.None, string.Empty, true, 11, 20);
		wazaData[Waza.Bad_End_2_Back_F] = new WazaData(Waza.Bad_End_2_Back_F, Rank.None, string.Empty, true, 11, 20);
		wazaData[Waza.Bad_End_2_Front_B] = new WazaData(Waza.Bad_End_2_Front_B, Rank.None, string.Empty, true, 11, 20);
		wazaData[Waza.Bad_End_2_Front_F] = new WazaData(Waza.Bad_End_2_Front_F, Rank.None, string.Empty, true, 11, 20);
		wazaData[Waza.Balabanov_B] = new WazaData(Waza.Balabanov_B, Rank.D, "Balabanov", false);
		wazaData[Waza.Balabanov_F] = new WazaData(Waza.Balabanov_F, Rank.D, "Balabanov", false);
		wazaData[Waza.Belle_B] = new WazaData(Waza.Belle_B, Rank.F, "Belle", true, 201, 250);
		wazaData[Waza.Belle_F] = new WazaData(Waza.Belle_F, Rank.F, "Belle", true, 201, 250);
		wazaData[Waza.Carballo_B] = new WazaData(Waza.Carballo_B, Rank.C, "Carballo", false);
		wazaData[Waza.Cassina_F] = new WazaData(Waza.Cassina_F, Rank.G, "Cassina", false);
		wazaData[Waza.Deff_F] = new WazaData(Waza.Deff_F, Rank.E, "Deff", false);
		wazaData[Waza.Deltchev_F] = new WazaData(Waza.Deltchev_F, Rank.C, "Deltchev", false);
		wazaData[Waza.Double_Layout_B] = new WazaData(Waza.Double_Layout_B, Rank.C, "Double Layout", true, 21, 40);
		wazaData[Waza.Double_Layout_F] = new WazaData(Waza.Double_Layout_F, Rank.C, "Double Layout", true, 21, 40);
		wazaData[Waza.Endo_B] = new WazaData(Waza.Endo_B, Rank.B, "Endo", false);
		wazaData[Waza.Fardan_B] = new WazaData(Waza.Fardan_B, Rank.E, "Fardan", true, 131, 150);
		wazaData[Waza.Fardan_F] = new WazaData(Waza.Fardan_F, Rank.E, "Fardan", true, 131, 150);
		wazaData[Waza.Fedorchenko_B] = new WazaData(Waza.Fedorchenko_B, Rank.F, "Fedorchenko", true, 251, 300);
		wazaData[Waza.Fedorchenko_F] = new WazaData(Waza.Fedorchenko_F, Rank.F, "Fedorchenko", true, 251, 300);
		wazaData[Waza.Gaylord_1_F] = new WazaData(Waza.Gaylord_1_F, Rank.D, "Gaylord", false);
		wazaData[Waza.Gaylord_2_F] = new WazaData(Waza.Gaylord_2_F, Rank.E, "Gaylord II", false);
		wazaData[Waza.Gienger_F] = new WazaData(Waza.Gienger_F, Rank.C, "Gienger", false);
		wazaData[Waza.Hayden_F] = new WazaData(Waza.Hayden_F, Rank.D, "Hayden", true, 71, 90);
		wazaData[Waza.Hoffmann_F] = new WazaData(Waza.Hoffmann_F, Rank.E, "Hoffmann", true , 111, 130);
		wazaData[Waza.Hop_Turn_F] = new WazaData(Waza.Hop_Turn_F, Rank.C, "Hop Turn", false);
		wazaData[Waza.Idle_Back_F] = new WazaData(Waza.Idle_Back_F, Rank.None, string.Empty, false);
		wazaData[Waza.Idle_Front_F] = new WazaData(Waza.Idle_Front_F, Rank.None, string.Empty, false);
		wazaData[Waza.Idle_Front_B] = new WazaData(Waza.Idle_Front_B, Rank.None, string.Empty, false);
		wazaData[Waza.Jaeger_F] = new WazaData(Waza.Jaeger_F, Rank.C, "Jaeger", false);
		wazaData[Waza.Kaiten10_B] = new WazaData(Waza.Kaiten10_B, Rank.S, "Ema", true, 300, -1);
		wazaData[Waza.Kaiten10_F] = new WazaData(Waza.Kaiten10_F, Rank.S, "Ema", true, 300, -1);
		wazaData[Waza.Kolman_F] = new WazaData(Waza.Kolman_F, Rank.F, "Kolman", false);
		wazaData[Waza.Koste_F] = new WazaData(Waza.Koste_F, Rank.C, "Koste", false);
		wazaData[Waza.Kovacs_F] = new WazaData(Waza.Kovacs_F, Rank.D, "Kovacs", false);
		wazaData[Waza.Kumamon_F] = new WazaData(Waza.Kumamon_F, Rank.K, "I love Kumamoto", false);
		wazaData[Waza.Layout_Kovacs_F] = new WazaData(Waza.Layout_Kovacs_F, Rank.E, "Layout Kovacs", false);
		wazaData[Waza.Layout_Tkatchev_F] = new WazaData(Waza.Layout_Tkatchev_F, Rank.D, "Layout Tkatchev", false);
		wazaData[Waza.Layout_Tsukahara_F] = new WazaData(Waza.Layout_Tsukahara_F, Rank.D, "Layout Tsukahara", true, 51, 70);
		wazaData[Waza.Lioukine_F] = new WazaData(Waza.Lioukine_F, Rank.F, "Lioukine", false);
		wazaData[Waza.Markelov_F] = new WazaData(Waza.Markelov_F, Rank.C, "Markelov", false);
		wazaData[Waza.Moznik_F] = new WazaData(Waza.Moznik_F, Rank.E, "Moznik", false);
		wazaData[Waza.Ono_F] = new WazaData(Waza.Ono_F, Rank.C, "Ono", false);
		wazaData[Waza.Pegan_F] = new WazaData(Waza.Pegan_F, Rank.E, "Pegan", false);
		wazaData[Waza.Piatti_F] = new WazaData(Waza.Piatti_F, Rank.C, "Piatti", false);
		wazaData[Waza.Pineda_F] = new WazaData(Waza.Pineda_F, Rank.G, "Pineda", false);
		wazaData[Waza.Quintero_B] = new WazaData(Waza.Quintero_B, Rank.D, "Quintero", false);
		wazaData[Waza.Rumbutis_B] = new WazaData(Waza.Rumbutis_B, Rank.F, "Rumbutis", true, 171, 200);
		wazaData[Waza.Rumbutis_F] = new WazaData(Waza.Rumbutis_F, Rank.F, "Rumbutis", true, 171, 200);
		wazaData[Waza.Rybalko_F] = new WazaData(Waza.Rybalko_F, Rank.D, "Rybalko", false);
		wazaData[Waza.Shaham_F] = new WazaData(Waza.Shaham_F, Rank.G, "Shaham", false);
		wazaData[Waza.Skoumal_F] = new WazaData(Waza.Skoumal_F, Rank.A, "Skoumal", false);
		wazaData[Waza.Stalder_F] = new WazaData(Waza.Stalder_F, Rank.B, "Stalder", false);
		wazaData[Waza.Steineman_F] = new WazaData(Waza.Steineman_F, Rank.B, "Steineman", false);
		wazaData[Waza.Suarez_F] = new WazaData(Waza.Suarez_F, Rank.F, "Suarez", false);
		wazaData[Waza.Taisho_F] = new WazaData(Waza.Taisho_F, Rank.S, "Taisho", false);
		wazaData[Waza.Tkatchev_B] = new WazaData(Waza.Tkatchev_B, Rank.C, "Tkatchev", false);
		wazaData[Waza.Tkatchev_F] = new WazaData(Waza.Tkatchev_F, Rank.C, "Tkatchev", false);
		wazaData[Waza.Tsukahara_B] = new WazaData(Waza.Tsukahara_B, Rank.C, "Tsukahara", true, 41, 50);
		wazaData[Waza.Tsukahara_F] = new WazaData(Waza.Tsukahara_F, Rank.C, "Tsukahara", true, 41, 50);
		wazaData[Waza.Voronin_F] = new WazaData(Waza.Voronin_F, Rank.B, "Voronin", false);
		wazaData[Waza.Wadami_F] = new WazaData(Waza.Wadami_F, Rank.K, "Wadaaaah!", false);
		wazaData[Waza.Walstrom_B] = new WazaData(Waza.Walstrom_B, Rank.E, "Walstrom", false);
		wazaData[Waza.Walstrom_F] = new WazaData(Waza.Walstrom_F, Rank.E, "Walstrom", false);
		wazaData[Waza.Watanabe_B] = new WazaData(Waza.Watanabe_B, Rank.E, "Watanabe", true, 151, 170);
		wazaData[Waza.Watanabe_F] = new WazaData(Waza.Watanabe_F, Rank.E, "Watanabe", true, 151, 170);
		wazaData[Waza.Weiler_B] = new WazaData(Waza.Weiler_B, Rank.B, "Weiler", false);
		wazaData[Waza.Winkler_F] = new WazaData(Waza.Winkler_F, Rank.E, "Winkler", false);
		wazaData[Waza.Xiao_Ruizhi_F] = new WazaData(Waza.Xiao_Ruizhi_F, Rank.D, "Xiao Ruizhi", false);
		wazaData[Waza.YalalaHoo_F] = new WazaData(Waza.YalalaHoo_F, Rank.K, "YaLaLa Hoo-!!!", false);
		wazaData[Waza.Yamawaki_F] = new WazaData(Waza.Yamawaki_F, Rank.D, "Yamawaki", false);
		wazaData[Waza.Zou_Li_Min_B] = new WazaData(Waza.Zou_Li_Min_B, Rank.C, "Zou Li Min", false);

		// The row index is the time band from GetNext. Rows 0 to 2 hold only A to C. Higher rows
		// drop A and add D to G, row 8 adds one K, and row 9 adds K and a single S among many
		// entries.
		wazaRank[0] = new WazaRank(Rank.A, Rank.B, Rank.B);
		wazaRank[1] = new WazaRank(Rank.A, Rank.B, Rank.B, Rank.C, Rank.C);
		wazaRank[2] = new WazaRank(Rank.A, Rank.B, Rank.B, Rank.B, Rank.C, Rank.C, Rank.C);
		wazaRank[3] = new WazaRank(Rank.B, Rank.B, Rank.B, Rank.C, Rank.C, Rank.C, Rank.D, Rank.D, Rank.D);
		wazaRank[4] = new WazaRank(Rank.B, Rank.B, Rank.C, Rank.C, Rank.D, Rank.D, Rank.D, Rank.E, Rank.E, Rank.E);
		wazaRank[5] = new WazaRank(Rank.B, Rank.C, Rank.D, Rank.D, Rank.D, Rank.E, Rank.E, Rank.E );
		wazaRank[6] = new WazaRank(Rank.B, Rank.C, Rank.D, Rank.D, Rank.D, Rank.E, Rank.E, Rank.E, Rank.F, Rank.F, Rank.F);
		wazaRank[7] = new WazaRank(Rank.D, Rank.D, Rank.D, Rank.E, Rank.E, Rank.E, Rank.F, Rank.F, Rank.F, Rank.G, Rank.G, Rank.G);
		wazaRank[8] = new WazaRank(Rank.D, Rank.D, Rank.D, Rank.D, Rank.E, Rank.E, Rank.E, Rank.E, Rank.F, Rank.F, Rank.F, Rank.F, Rank.G, Rank.G, Rank.G, Rank.G, Rank.K);
		wazaRank[9] = new WazaRank(Rank.D, Rank.D, Rank.D, Rank.D, Rank.D, Rank.D, Rank.D, Rank.D, Rank.D, Rank.D, Rank.D, Rank.D, Rank.D, Rank.D, Rank.D, Rank.D, Rank.D, Rank.D, Rank.D, Rank.D, 
										  Rank.E, Rank.E, Rank.E, Rank.E, Rank.E, Rank.E, Rank.E ,Rank.E, Rank.E, Rank.E, Rank.E, Rank.E, Rank.E, Rank.E, Rank.E, Rank.E, Rank.E, Rank.E, Rank.E, Rank.E, 
										  Rank.F, Rank.F, Rank.F, Rank.F, Rank.F, Rank.F, Rank.F, Rank.F, Rank.F, Rank.F, Rank.F, Rank.F, Rank.F, Rank.F, Rank.F, Rank.F, Rank.F, Rank.F, Rank.F, Rank.F,
		                                  Rank.G, Rank.G, Rank.G, Rank.G, Rank.G, Rank.G, Rank.G, Rank.G, Rank.G, Rank.G, Rank.G, Rank.G, Rank.G, Rank.G, Rank.G, Rank.G, Rank.G, Rank.G, Rank.G, Rank.G, 
		                                  Rank.K, Rank.K, Rank.K, Rank.K, Rank.S);
		
		// Each entry lists the start Position, Rotation and Direction, then the end state. Every
		// landing ends in None for all three. Start begins in None and ends Left/Forward/Front,
		// which is also Idle_Front_F's start state.
		wazaConnection[Waza.Start] = new Connection(Waza.Start, Position.None, Rotation.None, Direction.None, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Adler_B] = new Connection(Waza.Adler_B, Position.Right, Rotation.Backward, Direction.Back, Position.Right, Rotation.Backward, Direction.Back);
		wazaConnection[Waza.Alaska_B] = new Connection(Waza.Alaska_B, Position.Left, Rotation.Forward, Direction.Back, Position.Left, Rotation.Forward, Direction.Back);
		wazaConnection[Waza.Andrianov_B] = new Connection(Waza.Andrianov_B, Position.Right, Rotation.Backward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Andrianov_F] = new Connection(Waza.Andrianov_F, Position.Left, Rotation.Forward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Bad_End_1_Back_B] = new Connection(Waza.Bad_End_1_Back_B, Position.Right, Rotation.Backward, Direction.Back, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Bad_End_1_Back_F] = new Connection(Waza.Bad_End_1_Back_F, Position.Left, Rotation.Forward, Direction.Back, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Bad_End_1_Front_B] = new Connection(Waza.Bad_End_1_Front_B, Position.Right, Rotation.Backward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Bad_End_1_Front_F] = new Connection(Waza.Bad_End_1_Front_F, Position.Left, Rotation.Forward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Bad_End_2_Back_B] = new Connection(Waza.Bad_End_2_Back_B, Position.Right, Rotation.Backward, Direction.Back, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Bad_End_2_Back_F] = new Connection(Waza.Bad_End_2_Back_F, Position.Left, Rotation.Forward, Direction.Back, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Bad_End_2_Front_B] = new Connection(Waza.Bad_End_2_Front_B, Position.Right, Rotation.Backward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Bad_End_2_Front_F] = new Connection(Waza.Bad_End_2_Front_F, Position.Left, Rotation.Forward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Balabanov_B] = new Connection(Waza.Balabanov_B, Position.Right, Rotation.Backward, Direction.Back, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Balabanov_F] = new Connection(Waza.Balabanov_F, Position.Left, Rotation.Forward, Direction.Back, Position.Right, Rotation.Backward, Direction.Front);
		wazaConnection[Waza.Belle_B] = new Connection(Waza.Belle_B, Position.Right, Rotation.Backward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Belle_F] = new Connection(Waza.Belle_F, Position.Left, Rotation.Forward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Carballo_B] = new Connection(Waza.Carballo_B, Position.Right, Rotation.Backward, Direction.Back, Position.Right, Rotation.Backward, Direction.Front);
		wazaConnection[Waza.Cassina_F] = new Connection(Waza.Cassina_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Deff_F] = new Connection(Waza.Deff_F, Position.Right, Rotation.Backward, Direction.Front, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Deltchev_F] = new Connection(Waza.Deltchev_F, Position.Left, Rotation.Forward, Direction.Front, Position.Right, Rotation.Backward, Direction.Front);
		wazaConnection[Waza.Double_Layout_B] = new Connection(Waza.Double_Layout_B, Position.Right, Rotation.Backward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Double_Layout_F] = new Connection(Waza.Double_Layout_F, Position.Left, Rotation.Forward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Endo_B] = new Connection(Waza.Endo_B, Position.Right, Rotation.Backward, Direction.Back, Position.Right, Rotation.Backward, Direction.Back);
		wazaConnection[Waza.Fardan_B] = new Connection(Waza.Fardan_B, Position.Right, Rotation.Backward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Fardan_F] = new Connection(Waza.Fardan_F, Position.Left, Rotation.Forward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Fedorchenko_B] = new Connection(Waza.Fedorchenko_B, Position.Right, Rotation.Backward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Fedorchenko_F] = new Connection(Waza.Fedorchenko_F, Position.Left, Rotation.Forward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Gaylord_1_F] = new Connection(Waza.Gaylord_1_F, Position.Left, Rotation.Forward, Direction.Back, Position.Left, Rotation.Forward, Direction.Back);
		wazaConnection[Waza.Gaylord_2_F] = new Connection(Waza.Gaylord_2_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Back);
		wazaConnection[Waza.Gienger_F] = new Connection(Waza.Gienger_F, Position.Right, Rotation.Backward, Direction.Front, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Hayden_F] = new Connection(Waza.Hayden_F, Position.Left, Rotation.Forward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Hoffmann_F] = new Connection(Waza.Hoffmann_F, Position.Left, Rotation.Forward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Hop_Turn_F] = new Connection(Waza.Hop_Turn_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Idle_Back_F] = new Connection(Waza.Idle_Back_F, Position.Left, Rotation.Forward, Direction.Back, Position.Left, Rotation.Forward, Direction.Back);
		wazaConnection[Waza.Idle_Front_F] = new Connection(Waza.Idle_Front_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Idle_Front_B] = new Connection(Waza.Idle_Front_B, Position.Right, Rotation.Backward, Direction.Back, Position.Right, Rotation.Backward, Direction.Back);
		wazaConnection[Waza.Jaeger_F] = new Connection(Waza.Jaeger_F, Position.Left, Rotation.Forward, Direction.Back, Position.Right, Rotation.Backward, Direction.Front);
		wazaConnection[Waza.Kaiten10_B] = new Connection(Waza.Kaiten10_B, Position.Right, Rotation.Backward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Kaiten10_F] = new Connection(Waza.Kaiten10_F, Position.Left, Rotation.Forward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Kolman_F] = new Connection(Waza.Kolman_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Koste_F] = new Connection(Waza.Koste_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Kovacs_F] = new Connection(Waza.Kovacs_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Kumamon_F] = new Connection(Waza.Kumamon_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Layout_Kovacs_F] = new Connection(Waza.Layout_Kovacs_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Layout_Tkatchev_F] = new Connection(Waza.Layout_Tkatchev_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Layout_Tsukahara_F] = new Connection(Waza.Layout_Tsukahara_F, Position.Left, Rotation.Forward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Lioukine_F] = new Connection(Waza.Lioukine_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Markelov_F] = new Connection(Waza.Markelov_F, Position.Left, Rotation.Forward, Direction.Back, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Moznik_F] = new Connection(Waza.Moznik_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Back);
		wazaConnection[Waza.Ono_F] = new Connection(Waza.Ono_F, Position.Left, Rotation.Forward, Direction.Front, Position.Right, Rotation.Backward, Direction.Front);
		wazaConnection[Waza.Pegan_F] = new Connection(Waza.Pegan_F, Position.Left, Rotation.Forward, Direction.Back, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Piatti_F] = new Connection(Waza.Piatti_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Pineda_F] = new Connection(Waza.Pineda_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Quintero_B] = new Connection(Waza.Quintero_B, Position.Right, Rotation.Backward, Direction.Back, Position.Right, Rotation.Backward, Direction.Back);
		wazaConnection[Waza.Rumbutis_B] = new Connection(Waza.Rumbutis_B, Position.Right, Rotation.Backward, Direction.Back, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Rumbutis_F] = new Connection(Waza.Rumbutis_F, Position.Left, Rotation.Forward, Direction.Back, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Rybalko_F] = new Connection(Waza.Rybalko_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Back);
		wazaConnection[Waza.Shaham_F] = new Connection(Waza.Shaham_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Skoumal_F] = new Connection(Waza.Skoumal_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Stalder_F] = new Connection(Waza.Stalder_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Steineman_F] = new Connection(Waza.Steineman_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Suarez_F] = new Connection(Waza.Suarez_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Taisho_F] = new Connection(Waza.Taisho_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Tkatchev_B] = new Connection(Waza.Tkatchev_B, Position.Right, Rotation.Backward, Direction.Front, Position.Right, Rotation.Backward, Direction.Front);
		wazaConnection[Waza.Tkatchev_F] = new Connection(Waza.Tkatchev_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Tsukahara_B] = new Connection(Waza.Tsukahara_B, Position.Right, Rotation.Backward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Tsukahara_F] = new Connection(Waza.Tsukahara_F, Position.Left, Rotation.Forward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Voronin_F] = new Connection(Waza.Voronin_F, Position.Left, Rotation.Forward, Direction.Back, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Wadami_F] = new Connection(Waza.Wadami_F, Position.Left, Rotation.Forward, Direction.Back, Position.Left, Rotation.Forward, Direction.Back);
		wazaConnection[Waza.Walstrom_B] = new Connection(Waza.Walstrom_B, Position.Right, Rotation.Backward, Direction.Back, Position.Right, Rotation.Backward, Direction.Front);
		wazaConnection[Waza.Walstrom_F] = new Connection(Waza.Walstrom_F, Position.Left, Rotation.Forward, Direction.Back, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Watanabe_B] = new Connection(Waza.Watanabe_B, Position.Right, Rotation.Backward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Watanabe_F] = new Connection(Waza.Watanabe_F, Position.Left, Rotation.Forward, Direction.Front, Position.None, Rotation.None, Direction.None);
		wazaConnection[Waza.Weiler_B] = new Connection(Waza.Weiler_B, Position.Right, Rotation.Backward, Direction.Back, Position.Right, Rotation.Backward, Direction.Back);
		wazaConnection[Waza.Winkler_F] = new Connection(Waza.Winkler_F, Position.Left, Rotation.Forward, Direction.Back, Position.Right, Rotation.Backward, Direction.Front);
		wazaConnection[Waza.Xiao_Ruizhi_F] = new Connection(Waza.Xiao_Ruizhi_F, Position.Left, Rotation.Forward, Direction.Front, Position.Right, Rotation.Backward, Direction.Back);
		wazaConnection[Waza.YalalaHoo_F] = new Connection(Waza.YalalaHoo_F, Position.Left, Rotation.Forward, Direction.Front, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Yamawaki_F] = new Connection(Waza.Yamawaki_F, Position.Left, Rotation.Forward, Direction.Back, Position.Left, Rotation.Forward, Direction.Front);
		wazaConnection[Waza.Zou_Li_Min_B] = new Connection(Waza.Zou_Li_Min_B, Position.Right, Rotation.Backward, Direction.Back, Position.Right, Rotation.Backward, Direction.Back);

		// The width and height of each name image, applied as the local scale of the WazaName
		// quad. The 0 by 0 entries belong to moves that have no name card in ShowName.
		wazaNameSize[Waza.Start] = new Size(0,0);
		wazaNameSize[Waza.Adler_B] = new Size(418, 385);
		wazaNameSize[Waza.Alaska_B] = new Size(458, 99);
		wazaNameSize[Waza.Andrianov_B] = new Size(457, 413);
		wazaNameSize[Waza.Andrianov_F] = new Size(457, 413);
		wazaNameSize[Waza.Bad_End_1_Back_B] = new Size(0,0);
		wazaNameSize[Waza.Bad_End_1_Back_F] = new Size(0,0);
		wazaNameSize[Waza.Bad_End_1_Front_B] = new Size(0,0);
		wazaNameSize[Waza.Bad_End_1_Front_F] = new Size(0,0);
		wazaNameSize[Waza.Bad_End_2_Back_B] = new Size(0,0);
		wazaNameSize[Waza.Bad_End_2_Back_F] = new Size(0,0);
		wazaNameSize[Waza.Bad_End_2_Front_B] = new Size(0,0);
		wazaNameSize[Waza.Bad_End_2_Front_F] = new Size(0,0);
		wazaNameSize[Waza.Balabanov_B] = new Size(640, 768);
		wazaNameSize[Waza.Balabanov_F] = new Size(640, 768);
		wazaNameSize[Waza.Belle_B] = new Size(536, 125);
		wazaNameSize[Waza.Belle_F] = new Size(536, 125);
		wazaNameSize[Waza.Carballo_B] = new Size(246, 138);
		wazaNameSize[Waza.Cassina_F] = new Size(481, 56);
		wazaNameSize[Waza.Deff_F] = new Size(138, 440);
		wazaNameSize[Waza.Deltchev_F] = new Size(537, 324);
		wazaNameSize[Waza.Double_Layout_B] = new Size(574, 304);
		wazaNameSize[Waza.Double_Layout_F] = new Size(574, 304);
		wazaNameSize[Waza.Endo_B] = new Size(359, 104);
		wazaNameSize[Waza.Fardan_B] = new Size(641, 140);
		wazaNameSize[Waza.Fardan_F] = new Size(641, 140);
		wazaNameSize[Waza.Fedorchenko_B] = new Size(169, 380);
		wazaNameSize[Waza.Fedorchenko_F] = new Size(169, 380);
		wazaNameSize[Waza.Gaylord_1_F] = new Size(587, 274);
		wazaNameSize[Waza.Gaylord_2_F] = new Size(103, 636);
		wazaNameSize[Waza.Gienger_F] = new Size(735, 146);
		wazaNameSize[Waza.Hayden_F] = new Size(347, 281);
		wazaNameSize[Waza.Hoffmann_F] = new Size(490, 76);
		wazaNameSize[Waza.Hop_Turn_F] = new Size(644, 114);
		wazaNameSize[Waza.Idle_Back_F] = new Size(0,0);
		wazaNameSize[Waza.Idle_Front_F] = new Size(0,0);
		wazaNameSize[Waza.Idle_Front_B] = new Size(0,0);
		wazaNameSize[Waza.Jaeger_F] = new Size(497, 440);
		wazaNameSize[Waza.Kaiten10_B] = new Size(171, 458);
		wazaNameSize[Waza.Kaiten10_F] = new Size(171, 458);
		wazaNameSize[Waza.Kolman_F] = new Size(562, 111);
		wazaNameSize[Waza.Koste_F] = new Size(127, 425);
		wazaNameSize[Waza.Kovacs_F] = new Size(562, 111);
		wazaNameSize[Waza.Kumamon_F] = new Size(342, 278);
		wazaNameSize[Waza.Layout_Kovacs_F] = new Size(647, 229);
		wazaNameSize[Waza.Layout_Tkatchev_F] = new Size(594, 180);
		wazaNameSize[Waza.Layout_Tsukahara_F] = new Size(427, 274);
		wazaNameSize[Waza.Lioukine_F] = new Size(473, 52);
		wazaNameSize[Waza.Markelov_F] = new Size(231, 662);
		wazaNameSize[Waza.Moznik_F] = new Size(641, 133);
		wazaNameSize[Waza.Ono_F] = new Size(299, 104);
		wazaNameSize[Waza.Pegan_F] = new Size(117, 466);
		wazaNameSize[Waza.Piatti_F] = new Size(646, 146);
		wazaNameSize[Waza.Pineda_F] = new Size(503, 581);
		wazaNameSize[Waza.Quintero_B] = new Size(439, 328);
		wazaNameSize[Waza.Rumbutis_B] = new Size(116, 632);
		wazaNameSize[Waza.Rumbutis_F] = new Size(116, 632);
		wazaNameSize[Waza.Rybalko_F] = new Size(557, 469);
		wazaNameSize[Waza.Shaham_F] = new Size(472, 58);
		wazaNameSize[Waza.Skoumal_F] = new Size(588, 103);
		wazaNameSize[Waza.Stalder_F] = new Size(289, 200);
		wazaNameSize[Waza.Steineman_F] = new Size(462, 200);
		wazaNameSize[Waza.Suarez_F] = new Size(574, 99);
		wazaNameSize[Waza.Taisho_F] = new Size(600, 143);
		wazaNameSize[Waza.Tkatchev_B] = new Size(641, 53);
		wazaNameSize[Waza.Tkatchev_F] = new Size(641, 53);
		wazaNameSize[Waza.Tsukahara_B] = new Size(104, 689);
		wazaNameSize[Waza.Tsukahara_F] = new Size(104, 689);
		wazaNameSize[Waza.Voronin_F] = new Size(590, 104);
		wazaNameSize[Waza.Wadami_F] = new Size(622, 198);
		wazaNameSize[Waza.Walstrom_B] = new Size(438, 225);
		wazaNameSize[Waza.Walstrom_F] = new Size(438, 225);
		wazaNameSize[Waza.Watanabe_B] = new Size(478, 334);
		wazaNameSize[Waza.Watanabe_F] = new Size(478, 334);
		wazaNameSize[Waza.Weiler_B] = new Size(449, 100);
		wazaNameSize[Waza.Winkler_F] = new Size(124, 705);
		wazaNameSize[Waza.Xiao_Ruizhi_F] = new Size(641, 196);
		wazaNameSize[Waza.YalalaHoo_F] = new Size(601, 192);
		wazaNameSize[Waza.Yamawaki_F] = new Size(560, 534);
		wazaNameSize[Waza.Zou_Li_Min_B] = new Size(641, 370);
		
		// The resting offset of each name quad, in the same units as sizeBG. ShowWazaName casts
		// these to Vector2, and the entries stored as Size belong to the bad ends and idle moves,
		// which have no case in ShowName.
		wazaNamePosition[Waza.Start] = new Vector2(0, 0);
		wazaNamePosition[Waza.Adler_B] = new Vector2(-98, -195);
		wazaNamePosition[Waza.Alaska_B] = new Vector2(0, 140);
		wazaNamePosition[Waza.Andrianov_B] = new Vector2(-98, 154);
		wazaNamePosition[Waza.Andrianov_F] = new Vector2(-98, 154);
		wazaNamePosition[Waza.Bad_End_1_Back_B] = new Size(0,0);
		wazaNamePosition[Waza.Bad_End_1_Back_F] = new Size(0,0);
		wazaNamePosition[Waza.Bad_End_1_Front_B] = new Size(0,0);
		wazaNamePosition[Waza.Bad_End_1_Front_F] = new Size(0,0);
		wazaNamePosition[Waza.Bad_End_2_Back_B] = new Size(0,0);
		wazaNamePosition[Waza.Bad_End_2_Back_F] = new Size(0,0);
		wazaNamePosition[Waza.Bad_End_2_Front_B] = new Size(0,0);
		wazaNamePosition[Waza.Bad_End_2_Front_F] = new Size(0,0);
		wazaNamePosition[Waza.Balabanov_B] = new Vector2(16, 0);
		wazaNamePosition[Waza.Balabanov_F] = new Vector2(16, 0);
		wazaNamePosition[Waza.Belle_B] = new Vector2(3, 125);
		wazaNamePosition[Waza.Belle_F] = new Vector2(3, 125);
		wazaNamePosition[Waza.Carballo_B] = new Vector2(0, 180);
		wazaNamePosition[Waza.Cassina_F] = new Vector2(0, 10);
		wazaNamePosition[Waza.Deff_F] = new Vector2(-219, 87);
		wazaNamePosition[Waza.Deltchev_F] = new Vector2(60, -240);
		wazaNamePosition[Waza.Double_Layout_B] = new Vector2(0, 30);
		wazaNamePosition[Waza.Double_Layout_F] = new Vector2(0, 30);
		wazaNamePosition[Waza.Endo_B] = new Vector2(0, 180);
		wazaNamePosition[Waza.Fardan_B] = new Vector2(0, 230);
		wazaNamePosition[Waza.Fardan_F] = new Vector2(0, 230);
		wazaNamePosition[Waza.Fedorchenko_B] = new Vector2(-197, -182);
		wazaNamePosition[Waza.Fedorchenko_F] = new Vector2(-197, -182);
		wazaNamePosition[Waza.Gaylord_1_F] = new Vector2(0, 117);
		wazaNamePosition[Waza.Gaylord_2_F] = new Vector2(-238, -23);
		wazaNamePosition[Waza.Gienger_F] = new Vector2(-3,-315);
		wazaNamePosition[Waza.Hayden_F] = new Vector2(-107, 125);
		wazaNamePosition[Waza.Hoffmann_F] = new Vector2(-41,263);
		wazaNamePosition[Waza.Hop_Turn_F] = new Vector2(0,209);
		wazaNamePosition[Waza.Idle_Back_F] = new Size(0,0);
		wazaNamePosition[Waza.Idle_Front_F] = new Size(0,0);
		wazaNamePosition[Waza.Idle_Front_B] = new Size(0,0);
		wazaNamePosition[Waza.Jaeger_F] = new Vector2(0, 61);
		wazaNamePosition[Waza.Kaiten10_B] = new Vector2(200, -142);
		wazaNamePosition[Waza.Kaiten10_F] = new Vector2(200, -142);
		wazaNamePosition[Waza.Kolman_F] = new Vector2(0, 208);
		wazaNamePosition[Waza.Koste_F] = new Vector2(226, -174);
		wazaNamePosition[Waza.Kovacs_F] = new Vector2(0, -329);
		wazaNamePosition[Waza.Kumamon_F] = new Vector2(0, 100);
		wazaNamePosition[Waza.Layout_Kovacs_F] = new Vector2(5, -272);
		wazaNamePosition[Waza.Layout_Tkatchev_F] = new Vector2(0, 100);
		wazaNamePosition[Waza.Layout_Tsukahara_F] = new Vector2(0, 124);
		wazaNamePosition[Waza.Lioukine_F] = new Vector2(0,34);
		wazaNamePosition[Waza.Markelov_F] = new Vector2(-193, -58);
		wazaNamePosition[Waza.Moznik_F] = new Vector2(0, -320);
		wazaNamePosition[Waza.Ono_F] = new Vector2(0, 180);
		wazaNamePosition[Waza.Pegan_F] = new Vector2(-233, -130);
		wazaNamePosition[Waza.Piatti_F] = new Vector2(0, -313);
		wazaNamePosition[Waza.Pineda_F] = new Vector2(50, 66);
		wazaNamePosition[Waza.Quintero_B] = new Vector2(0,0);
		wazaNamePosition[Waza.Rumbutis_B] = new Vector2(-235, -57);
		wazaNamePosition[Waza.Rumbutis_F] = new Vector2(-235, -57);
		wazaNamePosition[Waza.Rybalko_F] = new Vector2(38, -157);
		wazaNamePosition[Waza.Shaham_F] = new Vector2(38, 0);
		wazaNamePosition[Waza.Skoumal_F] = new Vector2(0, 180);
		wazaNamePosition[Waza.Stalder_F] = new Vector2(0, 180);
		wazaNamePosition[Waza.Steineman_F] = new Vector2(0, 180);
		wazaNamePosition[Waza.Suarez_F] = new Vector2(0, 130);
		wazaNamePosition[Waza.Taisho_F] = new Vector2(0, 180);
		wazaNamePosition[Waza.Tkatchev_B] = new Vector2(0, 180);
		wazaNamePosition[Waza.Tkatchev_F] = new Vector2(0, 180);
		wazaNamePosition[Waza.Tsukahara_B] = new Vector2(-244, -54);
		wazaNamePosition[Waza.Tsukahara_F] = new Vector2(-244, -54);
		wazaNamePosition[Waza.Voronin_F] = new Vector2(0, 180);
		wazaNamePosition[Waza.Wadami_F] = new Vector2(0, 127);
		wazaNamePosition[Waza.Walstrom_B] = new Vector2(-70, 180);
		wazaNamePosition[Waza.Walstrom_F] = new Vector2(-70, 180);
		wazaNamePosition[Waza.Watanabe_B] = new Vector2(-70, -24);
		wazaNamePosition[Waza.Watanabe_F] = new Vector2(-70, -24);
		wazaNamePosition[Waza.Weiler_B] = new Vector2(0, 180);
		wazaNamePosition[Waza.Winkler_F] = new Vector2(-249, -44);
		wazaNamePosition[Waza.Xiao_Ruizhi_F] = new Vector2(-10, 90);
		wazaNamePosition[Waza.YalalaHoo_F] = new Vector2(0, 128);
		wazaNamePosition[Waza.Yamawaki_F] = new Vector2(-57, -44);
		wazaNamePosition[Waza.Zou_Li_Min_B] = new Vector2(0,-202);
	}
	
	// Use this for initialization
	void Start ()
	{
		// Awake has already filled every table by the time Start runs, so Initialize can turn off
		// all registered clips and read the score label.
		Initialize();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Play restarts the current clip whenever it is not playing. Time is added afterwards, so
		// GetNext sees the total up to the previous frame.
		Play();
		time += Time.deltaTime;
	}
	
	private HBMovieClip GetCurrentHBMovieClip()
	{
		// Logs and returns null for a move that has no clip. Callers dereference the result
		// directly, so the current move must always be registered.
		if (!wazaMovieClip.ContainsKey(currentWaza))
		{
			Debug.LogError("waza(" + currentWaza + ") was not found error.");
			return null;
		}
		
		return wazaMovieClip[currentWaza] as HBMovieClip;
	}
	
	/// <summary>
	/// Does nothing while currentWaza is Start, or None once a landing has ended the routine. Any
	/// other value must have a wazaMovieClip entry.
	/// </summary>
	private void Play()
	{
		if (currentWaza != Waza.Start && currentWaza != Waza.None)
		{
			HBMovieClip hbMovieClip = GetCurrentHBMovieClip();
			
			// Checking IsPlaying first means Play is called only on a clip that has stopped, not
			// on every frame while the clip is running.
			if (hbMovieClip.IsPlaying() == false)
			{
				hbMovieClip.Play();
			}
		}
	}
	
	/// <summary>
	/// Pauses the current move's clip for outside callers. Only Start is skipped here.
	/// </summary>
	public void Pause()
	{
		if (currentWaza != Waza.Start)
		{
			HBMovieClip hbMovieClip = GetCurrentHBMovieClip();
			hbMovieClip.Pause();
		}
	}

	/// <summary>
	/// Used by Change to switch off the clip that just raised its event, before the next move's
	/// clip is played.
	/// </summary>
	private void Off()
	{
		if (currentWaza != Waza.Start)
		{
			HBMovieClip hbMovieClip = GetCurrentHBMovieClip();
			hbMovieClip.Off();
		}
	}
	
	//--------------------------------
	// Event
	//--------------------------------
	private void Change(pumpkin.events.CEvent e)
	{
		// The finished clip is switched off before currentWaza changes, because Off acts on
		// whatever move is current.
		Off();
		// This runs before success, nextWaza and nextLanding are read. The branch below follows
		// whatever those fields hold once this call returns.
		commandController.FinalCommandCheck();
		
		// Advance when the input succeeded, or when the default Idle_Front_F is still queued.
		// nextWaza is not cleared after advancing, so SetNext has to queue a new move before the
		// next Change, or the same move plays again.
		if (success == true || nextWaza == Waza.Idle_Front_F)
		{
			if (nextWaza != Waza.None)
			{
				// The outgoing move is kept in beforeWaza so that GetNext's next ordinary pick
				// avoids it as well as the current move.
				beforeWaza = currentWaza;
				currentWaza = nextWaza;
				Play();
			}
			else
			{
				Debug.LogError("next waza error : " + currentWaza);
			}
		}
		else if (nextLanding != Waza.None)
		{
			beforeWaza = currentWaza;

			// Saves the name of the move that ended without success, read before currentWaza is
			// overwritten. GetName logs and yields null for an unregistered move.
			PlayerPrefs.SetString("LastWaza", GetName(currentWaza));
			
			currentWaza = nextLanding;
			// Clearing the landing here means a later unsuccessful Change falls through to the
			// empty branch, so the routine lands only once.
			nextLanding = Waza.None;
			wazaLabel.text = GetName(currentWaza);
			
			// The landing is scored by its rank, such as 250 for a D landing. A bad end adds
			// nothing because its rank is None.
			CountScore(currentWaza);
			ComboResult.Instance.ShowMiss();
			Play();
		}
		else
		{
		}
	}
	
	/// <summary>
	/// Public so that outside code can score a move: it adds the rank points from GetScore and
	/// refreshes the label straight away.
	/// </summary>
	public void CountScore(Waza waza)
	{
		AddScore(GetScore(waza));
		UpdateScoreLabel();
	}
	
	/// <summary>
	/// Finds the ScoreNumber text once and keeps it. The cast to int truncates, so a score of
	/// 1234.9 shows as 1234.
	/// </summary>
	private void UpdateScoreLabel()
	{
		if (scoreNumber == null)
		{
			scoreNumber = GameObject.Find("ScoreNumber").GetComponent<GUIText>();
		}
		
		scoreNumber.text = ((int)score).ToString();
	}
	
	/// <summary>
	/// Handler given to every landing clip in Awake. It ends the routine: it stops the clip, works
	/// out the final totals, brings in the ToResult piece and plays a voice chosen by combo.
	/// </summary>
	private void Stop(pumpkin.events.CEvent e)
	{
		if (currentWaza != Waza.Start)
		{
			HBMovieClip hbMovieClip = GetCurrentHBMovieClip();
			hbMovieClip.Stop();

			// Setting None makes Play skip every later Update, so the stopped landing clip is not
			// restarted.
			currentWaza = Waza.None;
			
			Score scoreObject = GameObject.Find("Score").GetComponent<Score>();
			
			// With a score of 5000, level 10 and combo 40, the level bonus is 5000 × 0.5 = 2500
			// and the combo bonus is 5000 × 0.2 = 1000. Each bonus is truncated to an int before
			// it is stored.
			float levelBonus = score * (float)levelRatio[level];
			float comboBonus = score * (comboRatio * combo);
			
			scoreObject.ComboBonus = (int)comboBonus;
			scoreObject.LevelBonus = (int)levelBonus;
			// The total adds the truncated base score and both stored bonuses. In the same example
			// it is 5000 + 1000 + 2500 = 8500, and the Exp below is a tenth of that, 850.
			scoreObject.TotalScore = (int)score + scoreObject.ComboBonus + scoreObject.LevelBonus;
			scoreObject.Exp = scoreObject.TotalScore / 10;
			scoreObject.Combo = combo;
			
			GameObject toResult = GameObject.Find("ToResult");
			// Slides ToResult back from its Awake offset to its captured local x over 0.4 seconds.
			// islocal is set because the home value was read from localPosition.
			iTween.MoveTo(toResult, iTween.Hash("x", toResultPosition.x, "time", 0.4f, "islocal", true));
			// Grows the piece to 1.1 times its current scale and back, one second per leg. The
			// ping-pong loop never ends in this code.
			iTween.ScaleTo(toResult, iTween.Hash("x", toResult.transform.localScale.x * 1.1f, "y", toResult.transform.localScale.y * 1.1f,  "time", 1f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.easeOutCubic));

			// The voice is chosen by the highest threshold the combo reaches, from 300 down to 60.
			// Below 60 no voice plays.
			if (combo >= 300)
			{
				AudioManager.Instance.PlayVoice(67);
			}
			else if (combo >= 250)
			{
				AudioManager.Instance.PlayVoice(66);
			}
			else if (combo >= 200)
			{
				AudioManager.Instance.PlayVoice(65);
			}
			else if (combo >= 160)
			{
				AudioManager.Instance.PlayVoice(64);
			}
			else if (combo >= 120)
			{
				AudioManager.Instance.PlayVoice(63);
			}
			else if (combo >= 80)
			{
				AudioManager.Instance.PlayVoice(62);
			}
			else if (combo >= 60)
			{
				AudioManager.Instance.PlayVoice(61);
			}
		}
	}

	//--------------------------------
	// UI
	//--------------------------------

	void ShowWazaBackground(GameObject background, Material material, DIRECTION direction, float showTime)
	{
		// Moves the background one screen away on the chosen side at depth 5, slides it to 0 in
		// 0.4 seconds, then after showTime slides it back out the same way. showTime is counted
		// from this call, so with 0.8 it rests for 0.4 seconds and with 1.6 for 1.2.
		float depth = 5.0f;
		float slideTime = 0.4f;
		
		background.renderer.material = material;
		
		switch(direction) 
		{
		case DIRECTION.UP:
			background.transform.localPosition = new Vector3(0, sizeBG.height, depth);
			iTween.MoveTo(background, iTween.Hash("y", 0f, "time", slideTime));
			// MoveAdd is relative, so adding a full screen height after arriving at 0 returns the
			// piece exactly to where it started.
			iTween.MoveAdd(background, iTween.Hash("y", sizeBG.height, "time", slideTime, "delay", showTime));
			break;
		case DIRECTION.DOWN:
			background.transform.localPosition = new Vector3(0, -sizeBG.height, depth);
			iTween.MoveTo(background, iTween.Hash("y", 0f, "time", slideTime));			
			iTween.MoveAdd(background, iTween.Hash("y", -sizeBG.height, "time", slideTime, "delay", showTime));
			break;
		case DIRECTION.RIGHT:
			background.transform.localPosition = new Vector3(sizeBG.width, 0, depth);
			iTween.MoveTo(background, iTween.Hash("x", 0f, "time", slideTime));			
			iTween.MoveAdd(background, iTween.Hash("x", sizeBG.width, "time", slideTime, "delay", showTime));
			break;
		case DIRECTION.LEFT:
			background.transform.localPosition = new Vector3(-sizeBG.width, 0, depth);
			iTween.MoveTo(background, iTween.Hash("x", 0f, "time", slideTime));			
			iTween.MoveAdd(background, iTween.Hash("x", -sizeBG.width, "time", slideTime, "delay", showTime));
			break;
		}
	}
	
	/// <summary>
	/// Like ShowWazaBackground, but the quad is sized and placed from the tables for currentWaza.
	/// The material passed in therefore has to belong to that same move.
	/// </summary>
	void ShowWazaName(GameObject name, Material material, DIRECTION direction, float showTime)
	{
		float depth = 5.0f;
		float slideTime = 0.4f;
		
		Size size = wazaNameSize[currentWaza] as Size;
		Vector2 position = (Vector2)wazaNamePosition[currentWaza];
		
		// Scales the unit quad to the image size in layout units, so Balabanov's 640 by 768 card
		// fills one whole screen.
		name.transform.localScale = new Vector3(size.width, size.height, 1);
		name.renderer.material = material;
		
		switch(direction) 
		{
		case DIRECTION.UP:
			name.transform.localPosition = new Vector3(position.x, position.y + sizeBG.height, depth);
			iTween.MoveTo(name, iTween.Hash("y", position.y, "time", slideTime));
			// The exit is relative and adds the resting offset plus one screen plus 50. With
			// position.y of 180, the quad travels 998 units upward from 180.
			iTween.MoveAdd(name, iTween.Hash("y", position.y + sizeBG.height + 50, "time", slideTime, "delay", showTime));
			break;
		case DIRECTION.DOWN:
			name.transform.localPosition = new Vector3(position.x, position.y - sizeBG.height, depth);
			iTween.MoveTo(name, iTween.Hash("y", position.y, "time", slideTime));			
			iTween.MoveAdd(name, iTween.Hash("y", position.y - sizeBG.height - 50, "time", slideTime, "delay", showTime));
			break;
		case DIRECTION.RIGHT:
			name.transform.localPosition = new Vector3(position.x + sizeBG.width, position.y, depth);
			iTween.MoveTo(name, iTween.Hash("x", position.x, "time", slideTime));			
			iTween.MoveAdd(name, iTween.Hash("x", position.x + sizeBG.width + 50, "time", slideTime, "delay", showTime));
			break;
		case DIRECTION.LEFT:
			name.transform.localPosition = new Vector3(position.x - sizeBG.width, position.y, depth);
			iTween.MoveTo(name, iTween.Hash("x", position.x, "time", slideTime));			
			iTween.MoveAdd(name, iTween.Hash("x", position.x - sizeBG.width - 50, "time", slideTime, "delay", showTime));
			break;
		}
	}

	void ShowWazaNameAngle(GameObject name, Material material, float showTime, Vector2 startPosition, Vector2 showPosition, Vector2 endPosition)
	{
	}

	/// <summary>
	/// Shows the current combo count. The name slides in from one screen to the left, and the
	/// number slides in from just 1 unit to the right of its home.
	/// </summary>
	void ShowCombo()
	{
		// showTime is how long the combo stays on screen.
		float depth = 1.0f;
		float slideTime = 0.8f;
		// The exit delay is counted from this call, so after the 0.8-second slide the pieces rest
		// for 0.6 seconds before leaving.
		float showTime = 1.4f;
		
		GameObject comboName = GameObject.Find("ComboName");
		GameObject comboNumber = GameObject.Find("ComboNumber");
		
		comboNumber.GetComponent<GUIText>().text = GetCombo().ToString();
		
		comboName.transform.localPosition = new Vector3(comboNamePosition.x - sizeBG.width, comboNamePosition.y, depth);
		iTween.MoveTo(comboName, iTween.Hash("x", comboNamePosition.x, "time", slideTime));
		// A relative move of comboNamePosition.x - 640, so the exit distance depends on the home x
		// as well as the screen width.
		iTween.MoveAdd(comboName, iTween.Hash("x", comboNamePosition.x - sizeBG.width, "time", slideTime, "delay", showTime));
		
		comboNumber.transform.localPosition = new Vector3(comboNumberPosition.x + 1, comboNumberPosition.y, depth);
		iTween.MoveTo(comboNumber, iTween.Hash("x", comboNumberPosition.x, "time", slideTime));
		iTween.MoveAdd(comboNumber, iTween.Hash("x", comboNumberPosition.x + 1 , "time", slideTime, "delay", showTime));
	}
	
	/// <summary>
	/// Handler given to every clip. Apart from Start, it always shows the combo, then sets the
	/// background, name card and voice index for the current move. Moves with no case (idles, bad
	/// ends) or an empty case show only the combo.
	/// </summary>
	private void ShowName(pumpkin.events.CEvent e)
	{
		if (currentWaza != Waza.Start)
		{
			GameObject wazaBG = GameObject.Find("WazaBackground");
			GameObject wazaName = GameObject.Find("WazaName");
			
			ShowCombo();
			
			switch (currentWaza)
			{
			case Waza.Skoumal_F:
			case Waza.Skoumal_B:
				// Typical case: the background enters from the right and the name from the left,
				// each holds for 0.8 seconds, and the voice index is passed to AudioManager
				// without further mapping here.
				ShowWazaBackground(wazaBG, Skoumal_BG, DIRECTION.RIGHT, 0.8f);
				ShowWazaName(wazaName, Skoumal_Name, DIRECTION.LEFT, 0.8f);
				AudioManager.Instance.PlayVoice(43);
				break;
			case Waza.Weiler_F:
			case Waza.Weiler_B:
				ShowWazaBackground(wazaBG, Weiler_BG, DIRECTION.RIGHT, 0.8f);
				ShowWazaName(wazaName, Weiler_Name, DIRECTION.LEFT, 0.8f);
				AudioManager.Instance.PlayVoice(55);
				break;
			case Waza.Steineman_F:
			case Waza.Steineman_B:
				ShowWazaBackground(wazaBG, Steineman_BG, DIRECTION.RIGHT, 0.8f);
				ShowWazaName(wazaName, Steineman_Name, DIRECTION.LEFT, 0.8f);
				AudioManager.Instance.PlayVoice(45);
				break;
			case Waza.Ono_F:
			case Waza.Ono_B:
				ShowWazaBackground(wazaBG, Ono_BG, DIRECTION.RIGHT, 0.8f);
				ShowWazaName(wazaName, Ono_Name, DIRECTION.LEFT, 0.8f);
				AudioManager.Instance.PlayVoice(32);
				break;
			case Waza.Voronin_F:
			case Waza.Voronin_B:
				ShowWazaBackground(wazaBG, Voronin_BG, DIRECTION.RIGHT, 0.8f);
				ShowWazaName(wazaName, Voronin_Name, DIRECTION.LEFT, 0.8f);
				AudioManager.Instance.PlayVoice(51);
				break;
			case Waza.Straumann_F:
			case Waza.Straumann_B:
				break;
			case Waza.Endo_F:
			case Waza.Endo_B:
				ShowWazaBackground(wazaBG, Endo_BG, DIRECTION.RIGHT, 0.8f);
				ShowWazaName(wazaName, Endo_Name, DIRECTION.LEFT, 0.8f);
				AudioManager.Instance.PlayVoice(10);
				break;
			case Waza.Stalder_F:
			case Waza.Stalder_B:
				ShowWazaBackground(wazaBG, Stalder_BG, DIRECTION.RIGHT, 0.8f);
				ShowWazaName(wazaName, Stalder_Name, DIRECTION.LEFT, 0.8f);
				AudioManager.Instance.PlayVoice(44);
				break;
			case Waza.Zou_Li_Min_F:
			case Waza.Zou_Li_Min_B:
				ShowWazaBackground(wazaBG, Zou_Li_Min_BG, DIRECTION.LEFT, 0.8f);
				ShowWazaName(wazaName, Zou_Li_Min_Name, DIRECTION.RIGHT, 0.8f);
				AudioManager.Instance.PlayVoice(60);
				break;
			case Waza.Markelov_F:
			case Waza.Markelov_B:
				ShowWazaBackground(wazaBG, Markelov_BG, DIRECTION.LEFT, 0.8f);
				ShowWazaName(wazaName, Markelov_Name, DIRECTION.RIGHT, 0.8f);
				AudioManager.Instance.PlayVoice(30);
				break;
			case Waza.Deltchev_F:
			case Waza.Deltchev_B:
				ShowWazaBackground(wazaBG, Deltchev_BG, DIRECTION.RIGHT, 0.8f);
				ShowWazaName(wazaName, Deltchev_Name, DIRECTION.LEFT, 0.8f);
				AudioManager.Instance.PlayVoice(7);
				break;
			case Waza.Koste_F:
			case Waza.Koste_B:
				ShowWazaBackground(wazaBG, Koste_BG, DIRECTION.DOWN, 0.8f);
				ShowWazaName(wazaName, Koste_Name, DIRECTION.UP, 0.8f);
				AudioManager.Instance.PlayVoice(23);
				break;
			case Waza.Carballo_F:
			case Waza.Carballo_B:
				ShowWazaBackground(wazaBG, Carballo_BG, DIRECTION.LEFT, 0.8f);
				ShowWazaName(wazaName, Carballo_Name, DIRECTION.RIGHT, 0.8f);
				AudioManager.Instance.PlayVoice(4);
				break;
			case Waza.Jaeger_F:
			case Waza.Jaeger_B:
				ShowWazaBackground(wazaBG, Jaeger_BG, DIRECTION.LEFT, 0.8f);
				ShowWazaName(wazaName, Jaeger_Name, DIRECTION.DOWN, 0.8f);
				AudioManager.Instance.PlayVoice(21);
				break;
			case Waza.Gienger_F:
			case Waza.Gienger_B:
				ShowWazaBackground(wazaBG, Gienger_BG, DIRECTION.DOWN, 0.8f);
				ShowWazaName(wazaName, Gienger_Name, DIRECTION.RIGHT, 0.8f);
				AudioManager.Instance.PlayVoice(15);
				break;
			case Waza.Hop_Turn_F:
			case Waza.Hop_Turn_B:
				ShowWazaBackground(wazaBG, Hop_Turn_BG, DIRECTION.LEFT, 0.8f);
				ShowWazaName(wazaName, Hop_Turn_Name, DIRECTION.RIGHT, 0.8f);
				AudioManager.Instance.PlayVoice(19);
				break;
			case Waza.Tkatchev_F:
			case Waza.Tkatchev_B:
				ShowWazaBackground(wazaBG, Tkatchev_BG, DIRECTION.DOWN, 0.8f);
				ShowWazaName(wazaName, Tkatchev_Name, DIRECTION.RIGHT, 0.8f);
				AudioManager.Instance.PlayVoice(48);
				break;
			case Waza.Piatti_F:
			case Waza.Piatti_B:
				ShowWazaBackground(wazaBG, Piatti_BG, DIRECTION.LEFT, 0.8f);
				ShowWazaName(wazaName, Piatti_Name, DIRECTION.RIGHT, 0.8f);
				AudioManager.Instance.PlayVoice(34);
				break;
			case Waza.Double_Layout_F:
			case Waza.Double_Layout_B:
				// The 1.6-second hold appears only in cases for landing moves. The Kaiten10
				// landing still uses 0.8.
				ShowWazaBackground(wazaBG, Double_Layout_BG, DIRECTION.RIGHT, 1.6f);
				ShowWazaName(wazaName, Double_Layout_Name, DIRECTION.LEFT, 1.6f);
				AudioManager.Instance.PlayVoice(8);
				break;
			case Waza.Tsukahara_F:
			case Waza.Tsukahara_B:
				ShowWazaBackground(wazaBG, Tsukahara_BG, DIRECTION.LEFT, 1.6f);
				ShowWazaName(wazaName, Tsukahara_Name, DIRECTION.UP, 1.6f);
				AudioManager.Instance.PlayVoice(50);
				break;
			case Waza.Layout_Tsukahara_F:
			case Waza.Layout_Tsukahara_B:
				ShowWazaBackground(wazaBG, Layout_Tsukahara_BG, DIRECTION.RIGHT, 1.6f);
				ShowWazaName(wazaName, Layout_Tsukahara_Name, DIRECTION.LEFT, 1.6f);
				AudioManager.Instance.PlayVoice(49);
				break;
			case Waza.Hayden_F:
			case Waza.Hayden_B:				
				ShowWazaBackground(wazaBG, Hayden_BG, DIRECTION.RIGHT, 1.6f);
				ShowWazaName(wazaName, Hayden_Name, DIRECTION.UP, 1.6f);
				AudioManager.Instance.PlayVoice(17);
				break;
			case Waza.Balabanov_F:
			case Waza.Balabanov_B:
				ShowWazaBackground(wazaBG, Balabanov_BG, DIRECTION.RIGHT, 0.8f);
				ShowWazaName(wazaName, Balabanov_Name, DIRECTION.LEFT, 0.8f);
				AudioManager.Instance.PlayVoice(2);
				break;
			case Waza.Xiao_F:
			case Waza.Xiao_B:
				break;
			case Waza.Yamawaki_F:
			case Waza.Yamawaki_B:
				ShowWazaBackground(wazaBG, Yamawaki_BG, DIRECTION.LEFT, 0.8f);
				ShowWazaName(wazaName, Yamawaki_Name, DIRECTION.UP, 0.8f);
				AudioManager.Instance.PlayVoice(59);
				break;
			case Waza.Kovacs_F:
			case Waza.Kovacs_B:
				ShowWazaBackground(wazaBG, Kovacs_BG, DIRECTION.LEFT, 0.8f);
				ShowWazaName(wazaName, Kovacs_Name, DIRECTION.RIGHT, 0.8f);
				AudioManager.Instance.PlayVoice(24);
				break;
			case Waza.Layout_Tkatchev_F:
			case Waza.Layout_Tkatchev_B:
				ShowWazaBackground(wazaBG, Layout_Tkatchev_BG, DIRECTION.RIGHT, 0.8f);
				ShowWazaName(wazaName, Layout_Tkatchev_Name, DIRECTION.LEFT, 0.8f);
				AudioManager.Instance.PlayVoice(28);
				break;
			case Waza.Rybalko_F:
			case Waza.Rybalko_B:
				ShowWazaBackground(wazaBG, Rybalko_BG, DIRECTION.UP, 0.8f);
				ShowWazaName(wazaName, Rybalko_Name, DIRECTION.DOWN, 0.8f);
				AudioManager.Instance.PlayVoice(40);
				break;
			case Waza.Gaylord_1_F:
			case Waza.Gaylord_1_B:
				ShowWazaBackground(wazaBG, Gaylord_1_BG, DIRECTION.RIGHT, 0.8f);
				ShowWazaName(wazaName, Gaylord_1_Name, DIRECTION.LEFT, 0.8f);
				AudioManager.Instance.PlayVoice(13);
				break;
			case Waza.Quintero_F:
			case Waza.Quintero_B:
				ShowWazaBackground(wazaBG, Quintero_BG, DIRECTION.DOWN, 0.8f);
				ShowWazaName(wazaName, Quintero_Name, DIRECTION.UP, 0.8f);
				AudioManager.Instance.PlayVoice(37);
				break;
			case Waza.Xiao_Ruizhi_F:
			case Waza.Xiao_Ruizhi_B:
				ShowWazaBackground(wazaBG, Xiao_Ruizhi_BG, DIRECTION.DOWN, 0.8f);
				ShowWazaName(wazaName, Xiao_Ruizhi_Name, DIRECTION.LEFT, 0.8f);
				AudioManager.Instance.PlayVoice(57);
				break;
			case Waza.Gaylord_2_F:
			case Waza.Gaylord_2_B:
				ShowWazaBackground(wazaBG, Gaylord_2_BG, DIRECTION.RIGHT, 0.8f);
				ShowWazaName(wazaName, Gaylord_2_Name, DIRECTION.DOWN, 0.8f);
				AudioManager.Instance.PlayVoice(14);
				break;
			case Waza.Layout_Kovacs_F:
			case Waza.Layout_Kovacs_B:
				ShowWazaBackground(wazaBG, Layout_Kovacs_BG, DIRECTION.DOWN, 0.8f);
				ShowWazaName(wazaName, Layout_Kovacs_Name, DIRECTION.LEFT, 0.8f);
				AudioManager.Instance.PlayVoice(27);
				break;
			case Waza.Deff_F:
			case Waza.Deff_B:
				ShowWazaBackground(wazaBG, Deff_BG, DIRECTION.UP, 0.8f);
				ShowWazaName(wazaName, Deff_Name, DIRECTION.DOWN, 0.8f);
				AudioManager.Instance.PlayVoice(6);
				break;
			case Waza.Hoffmann_F:
			case Waza.Hoffmann_B:
				ShowWazaBackground(wazaBG, Hoffmann_BG, DIRECTION.LEFT, 1.6f);
				ShowWazaName(wazaName, Hoffmann_Name, DIRECTION.RIGHT, 1.6f);
				AudioManager.Instance.PlayVoice(18);
				break;
			case Waza.Andrianov_F:
			case Waza.Andrianov_B:
				ShowWazaBackground(wazaBG, Andrianov_BG, DIRECTION.RIGHT, 1.6f);
				ShowWazaName(wazaName, Andrianov_Name, DIRECTION.LEFT, 1.6f);
				AudioManager.Instance.PlayVoice(1);
				break;
			case Waza.Watanabe_F:
			case Waza.Watanabe_B:
				ShowWazaBackground(wazaBG, Watanabe_BG, DIRECTION.RIGHT, 1.6f);
				ShowWazaName(wazaName, Watanabe_Name, DIRECTION.LEFT, 1.6f);
				AudioManager.Instance.PlayVoice(54);
				break;
			case Waza.Kulesza_F:
			case Waza.Kulesza_B:
				ShowWazaBackground(wazaBG, Kulesza_BG, DIRECTION.LEFT, 0.8f);
				ShowWazaName(wazaName, Kulesza_Name, DIRECTION.RIGHT, 0.8f);
				AudioManager.Instance.PlayVoice(26);
				break;
			case Waza.Adler_F:
			case Waza.Adler_B:
				ShowWazaBackground(wazaBG, Adler_BG, DIRECTION.RIGHT, 0.8f);
				ShowWazaName(wazaName, Adler_Name, DIRECTION.LEFT, 0.8f);
				AudioManager.Instance.PlayVoice(0);
				break;
			case Waza.Walstrom_F:
			case Waza.Walstrom_B:
				ShowWazaBackground(wazaBG, Walstrom_BG, DIRECTION.DOWN, 0.8f);
				ShowWazaName(wazaName, Walstrom_Name, DIRECTION.LEFT, 0.8f);
				AudioManager.Instance.PlayVoice(53);
				break;
			case Waza.Moznik_F:
			case Waza.Moznik_B:
				ShowWazaBackground(wazaBG, Moznik_BG, DIRECTION.RIGHT, 0.8f);
				ShowWazaName(wazaName, Moznik_Name, DIRECTION.LEFT, 0.8f);
				AudioManager.Instance.PlayVoice(31);
				break;
			case Waza.Winkler_F:
			case Waza.Winkler_B:
				ShowWazaBackground(wazaBG, Winkler_BG, DIRECTION.DOWN, 0.8f);
				ShowWazaName(wazaName, Winkler_Name, DIRECTION.UP, 0.8f);
				AudioManager.Instance.PlayVoice(56);
				break;
			case Waza.Pogorolev_F:
			case Waza.Pogorolev_B:
				break;
			case Waza.Pegan_F:
			case Waza.Pegan_B:
				ShowWazaBackground(wazaBG, Pegan_BG, DIRECTION.DOWN, 0.8f);
				ShowWazaName(wazaName, Pegan_Name, DIRECTION.DOWN, 0.8f);
				AudioManager.Instance.PlayVoice(33);
				break;
			case Waza.Fardan_F:
			case Waza.Fardan_B:
				ShowWazaBackground(wazaBG, Fardan_BG, DIRECTION.UP, 1.6f);
				ShowWazaName(wazaName, Fardan_Name, DIRECTION.RIGHT, 1.6f);
				AudioManager.Instance.PlayVoice(11);
				break;
			case Waza.Suarez_F:
			case Waza.Suarez_B:
				ShowWazaBackground(wazaBG, Suarez_BG, DIRECTION.RIGHT, 0.8f);
				ShowWazaName(wazaName, Suarez_Name, DIRECTION.LEFT, 0.8f);
				AudioManager.Instance.PlayVoice(46);
				break;
			case Waza.Lioukine_F:
			case Waza.Lioukine_B:
				ShowWazaBackground(wazaBG, Lioukine_BG, DIRECTION.RIGHT, 0.8f);
				ShowWazaName(wazaName, Lioukine_Name, DIRECTION.LEFT, 0.8f);
				AudioManager.Instance.PlayVoice(29);
				break;
			case Waza.Kolman_F:
			case Waza.Kolman_B:
				ShowWazaBackground(wazaBG, Kolman_BG, DIRECTION.LEFT, 0.8f);
				ShowWazaName(wazaName, Kolman_Name, DIRECTION.RIGHT, 0.8f);
				AudioManager.Instance.PlayVoice(22);
				break;
			case Waza.Fedorchenko_F:
			case Waza.Fedorchenko_B:
				ShowWazaBackground(wazaBG, Fedorchenko_BG, DIRECTION.UP, 1.6f);
				ShowWazaName(wazaName, Fedorchenko_Name, DIRECTION.DOWN, 1.6f);
				AudioManager.Instance.PlayVoice(12);
				break;
			case Waza.Belle_F:
			case Waza.Belle_B:
				ShowWazaBackground(wazaBG, Belle_BG, DIRECTION.LEFT, 1.6f);
				ShowWazaName(wazaName, Belle_Name, DIRECTION.RIGHT, 1.6f);
				AudioManager.Instance.PlayVoice(3);
				break;
			case Waza.Rumbutis_F:
			case Waza.Rumbutis_B:
				ShowWazaBackground(wazaBG, Rumbutis_BG, DIRECTION.LEFT, 1.6f);
				ShowWazaName(wazaName, Rumbutis_Name, DIRECTION.UP, 1.6f);
				AudioManager.Instance.PlayVoice(39);
				break;
			case Waza.Pineda_F:
			case Waza.Pineda_B:
				ShowWazaBackground(wazaBG, Pineda_BG, DIRECTION.LEFT, 0.8f);
				ShowWazaName(wazaName, Pineda_Name, DIRECTION.UP, 0.8f);
				AudioManager.Instance.PlayVoice(36);
				break;
			case Waza.Shaham_F:
			case Waza.Shaham_B:
				ShowWazaBackground(wazaBG, Shaham_BG, DIRECTION.RIGHT, 0.8f);
				ShowWazaName(wazaName, Shaham_Name, DIRECTION.LEFT, 0.8f);
				AudioManager.Instance.PlayVoice(42);
				break;
			case Waza.Cassina_F:
			case Waza.Cassina_B:
				ShowWazaBackground(wazaBG, Cassina_BG, DIRECTION.RIGHT, 0.8f);
				ShowWazaName(wazaName, Cassina_Name, DIRECTION.LEFT, 0.8f);
				AudioManager.Instance.PlayVoice(5);
				break;
			case Waza.Kaiten10_F:
			case Waza.Kaiten10_B:
				ShowWazaBackground(wazaBG, Kaiten10_BG, DIRECTION.DOWN, 0.8f);
				ShowWazaName(wazaName, Kaiten10_Name, DIRECTION.UP, 0.8f);
				AudioManager.Instance.PlayVoice(9);
				break;
			case Waza.Alaska_F:
			case Waza.Alaska_B:
				ShowWazaBackground(wazaBG, Alaska_BG, DIRECTION.UP, 0.8f);
				ShowWazaName(wazaName, Alaska_Name, DIRECTION.LEFT, 0.8f);
				AudioManager.Instance.PlayVoice(41);
				break;
			case Waza.Kumamon_F:
			case Waza.Kumamon_B:
				ShowWazaBackground(wazaBG, Kumamon_BG, DIRECTION.LEFT, 0.8f);
				ShowWazaName(wazaName, Kumamon_Name, DIRECTION.UP, 0.8f);
				AudioManager.Instance.PlayVoice(20);
				break;
			case Waza.Wadami_F:
			case Waza.Wadami_B:			
				ShowWazaBackground(wazaBG, Wadami_BG, DIRECTION.LEFT, 0.8f);
				ShowWazaName(wazaName, Wadami_Name, DIRECTION.RIGHT, 0.8f);
				AudioManager.Instance.PlayVoice(52);
				break;
			case Waza.YalalaHoo_F:
			case Waza.YalalaHoo_B:
				ShowWazaBackground(wazaBG, YalalaHoo_BG, DIRECTION.DOWN, 0.8f);
				ShowWazaName(wazaName, YalalaHoo_Name, DIRECTION.LEFT, 0.8f);		
				AudioManager.Instance.PlayVoice(58);
				break;
			case Waza.Taisho_F:
			case Waza.Taisho_B:
				ShowWazaBackground(wazaBG, Taisho_BG, DIRECTION.RIGHT, 0.8f);
				ShowWazaName(wazaName, Taisho_Name, DIRECTION.LEFT, 0.8f);
				AudioManager.Instance.PlayVoice(47);
				break;
			}
		}
	}

	/// <summary>
	/// Static facts about one move. isLanding separates the two kinds of pick in GetNext, and
	/// comboMin to comboMax is the inclusive combo window of a landing, where a comboMax of -1
	/// means no upper bound.
	/// </summary>
	private class WazaData
	{
		public const bool LANDING = true;
		public const bool NOT_LANDING = false;
		
		public Waza waza;
		public Rank rank;
		public string name;
		public bool isLanding;
		public int comboMin;
		public int comboMax;
		
		public WazaData(Waza waza, Rank rank, string name, bool isLanding, int comboMin = 0, int comboMax = 0)
		{
			this.waza = waza;
			this.rank = rank;
			this.name = name;
			this.isLanding = isLanding;
			this.comboMin = comboMin;
			this.comboMax = comboMax;
		}
	}
	
	/// <summary>
	/// A weighted bag of ranks: each repeat in the constructor arguments is one more chance in
	/// GetRandomRank.
	/// </summary>
	private class WazaRank
	{
		private ArrayList ranks = new ArrayList();
		
		public WazaRank(params Rank[] r)
		{
			for (int c = 0; c < r.Length; c++)
			{
				ranks.Add(r[c]);
			}
		}
		
		public Rank GetRandomRank()
		{
			// Unity's int Random.Range excludes its upper bound, so every stored rank can be drawn
			// and none is favoured beyond its repeats.
			return (Rank)ranks[Random.Range(0, ranks.Count)];
		}
	}

	/// <summary>
	/// A move's body state before and after it. GetNext chains moves by matching one move's end
	/// state to the next move's start state.
	/// </summary>
	private class Connection
	{
		public Waza waza;
		
		public Position startPosition;
		public Rotation startRotation;
		public Direction startDirection;
		
		public Position endPosition;
		public Rotation endRotation;
		public Direction endDirection;
		
		public Connection(Waza waza, Position startPosition, Rotation startRotation, Direction startDirection, Position endPosition, Rotation endRotation, Direction endDirection)
		{
			this.waza = waza;
			this.startPosition = startPosition;
			this.startRotation = startRotation;
			this.startDirection = startDirection;
			this.endPosition = endPosition;
			this.endRotation = endRotation;
			this.endDirection = endDirection;
		}
		
		/// <summary>
		/// Not symmetric: a.IsConnectable(b) compares a's end with b's start. Balabanov_F, which
		/// ends Right/Backward/Front, connects to Andrianov_B, but Andrianov_B, whose end state is
		/// None, does not connect to Balabanov_F.
		/// </summary>
		public bool IsConnectable(Connection target)
		{
			if (this.endPosition == target.startPosition &&
				this.endRotation == target.startRotation &&
				this.endDirection == target.startDirection )
			{
				return true;
			}
			
			return false;
		}
	}

	/// <summary>
	/// A plain width and height pair, used both for sizeBG and for the name-card sizes. Because it
	/// is a class, Hashtable lookups can use 'as Size' and get null for a missing key.
	/// </summary>
	private class Size
	{
		public float width;
		public float height;

		public Size(float width, float height)
		{
			this.width = width;
			this.height = height;
		}
	}
}
