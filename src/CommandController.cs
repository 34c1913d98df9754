/*
 * Turns a one-finger swipe into a string of direction digits and checks it against the command
 * required for the next move that WazaController reports. OnCommand picks the next move, sets its
 * label and opens input. While input is open, Update shows that move's mark material and reads
 * touches; otherwise the mark is hidden. When a touch ends, AnalyzeDirection groups the segment
 * directions into runs, and AnalyzeCommand joins the runs into digits and calls CompareCommand. A
 * match marks success, raises the combo, scores the move and closes input until the next
 * OnCommand.
 */
using UnityEngine;
using System.Collections;

public class CommandController : MonoBehaviour
{
	/// <summary>
	/// Unity serializes these public fields, so each can be assigned in the inspector; ShowCommand
	/// puts the one for the next move on the WazaCommand renderer, and the _F and _B value of a
	/// move share one material.
	/// </summary>
	public Material Skoumal_Mark;
	public Material Weiler_Mark;
	public Material Steineman_Mark;
	public Material Ono_Mark;
	public Material Voronin_Mark;
	public Material Endo_Mark;
	public Material Stalder_Mark;
	public Material Zou_Li_Min_Mark;
	public Material Markelov_Mark;
	public Material Deltchev_Mark;
	public Material Koste_Mark;
	public Material Carballo_Mark;
	public Material Jaeger_Mark;
	public Material Gienger_Mark;
	public Material Hop_Turn_Mark;
	public Material Tkatchev_Mark;
	public Material Piatti_Mark;
	public Material Balabanov_Mark;
	public Material Xiao_Mark;
	public Material Yamawaki_Mark;
	public Material Kovacs_Mark;
	public Material Layout_Tkatchev_Mark;
	public Material Rybalko_Mark;
	public Material Gaylord_1_Mark;
	public Material Quintero_Mark;
	public Material Xiao_Ruizhi_Mark;
	public Material Gaylord_2_Mark;
	public Material Layout_Kovacs_Mark;
	public Material Deff_Mark;
	public Material Kulesza_Mark;
	public Material Adler_Mark;
	public Material Walstrom_Mark;
	public Material Moznik_Mark;
	public Material Winkler_Mark;
	public Material Pegan_Mark;
	public Material Suarez_Mark;
	public Material Lioukine_Mark;
	public Material Kolman_Mark;
	public Material Pineda_Mark;
	public Material Shaham_Mark;
	public Material Cassina_Mark;
	public Material Alaska_Mark;
	public Material Kumamon_Mark;
	public Material Wadami_Mark;
	public Material YalalaHoo_Mark;
	public Material Taisho_Mark;
	
	/// <summary>
	/// Both are looked up by object name in Start, so they stay null until Start has run; the input
	/// and display methods below depend on them.
	/// </summary>
	WazaController wazaController;
	Renderer commandRenderer;
	
	/// <summary>
	/// Gates Update: OnCommand sets it, and OffCommand or a successful match clears it; while
	/// false, touches are not read and the mark is hidden.
	/// </summary>
	bool enableInput = false;
	
	/// <summary>
	/// Directions are single digits laid out like a numeric keypad: 8 is up, 2 down, 4 left, 6
	/// right, and the diagonals sit in the corners. Each code is one character, so a command string
	/// holds one character per direction run and can be matched character by character.
	/// </summary>
	private const string DOWN_LEFT = "1";
	private const string DOWN = "2";
	private const string DOWN_RIGHT = "3";
	private const string LEFT = "4";
	private const string RIGHT = "6";
	private const string UP_LEFT = "7";
	private const string UP = "8";
	private const string UP_RIGHT = "9";
	
	/// <summary>
	/// Holds the digits built from the last analyzed swipe; AnalyzeCommand overwrites it each time.
	/// </summary>
	string command;
		
	/*--------------------------------------
	 * 技件成功コマンド登録
	*--------------------------------------*/
	private string Skoumal_Command   = DOWN;
	/// <summary>
	/// A single-digit command is met by any swipe whose runs contain that digit, because
	/// CompareCommand checks for the required digits in order rather than for an exact string.
	/// </summary>
	private string Weiler_Command    = DOWN_LEFT;
	private string Steineman_Command = DOWN_RIGHT;
	private string Ono_Command       = RIGHT;
	private string Voronin_Command   = LEFT;
	private string Endo_Command      = UP_RIGHT;
	private string Stalder_Command   = UP_LEFT;
	/// <summary>
	/// Multi-step commands are concatenated codes, so LEFT + RIGHT is "46": a leftward run followed
	/// later by a rightward run.
	/// </summary>
	private string Zou_Li_Min_Command = 
		LEFT + RIGHT;		/*4 6*/
	private string Markelov_Command = 
		UP + RIGHT;			/*8 6*/
	private string Deltchev_Command  = 
		LEFT + UP;			/*4 8*/
	private string Koste_Command     = 
		DOWN + LEFT;		/*2 4*/
	private string Carballo_Command  = 
		DOWN + RIGHT;		/*2 6*/
	private string Jaeger_Command    = 
		DOWN + UP;			/*2 8*/
	private string Gienger_Command   = 
		UP + LEFT;			/*8 4*/
	private string Hop_Turn_Command  = 
		UP + DOWN;			/*8 2*/
	private string Tkatchev_Command  = 
		DOWN + UP_RIGHT;	/*2 9*/
	private string Piatti_Command    = 
		LEFT + UP_RIGHT;	/*4 9*/
	
	private string Balabanov_Command = 
		RIGHT + LEFT + UP_RIGHT;		/*6 4 9*/
	private string Yamawaki_Command = 
		UP + DOWN + UP_RIGHT;			/*8 2 9*/
	private string Kovacs_Command = 
		UP + DOWN + UP_LEFT;			/*8 2 7*/
	private string Layout_Tkatchev_Command = 
		UP_LEFT + DOWN + UP;			/*7 2 8*/
	private string Rybalko_Command = 
		LEFT + RIGHT + UP_LEFT;			/*4 6 7*/
	
	private string Gaylord_1_Command = 
		UP + RIGHT + DOWN_LEFT;			/*8 6 1*/
	private string Quintero_Command = 
		UP_RIGHT + DOWN + UP;			/*9 2 8*/
	private string Xiao_Ruizhi_Command = 
		UP_RIGHT + DOWN + UP_RIGHT;		/*9 2 9*/
	private string Gaylord_2_Command = 
		RIGHT + DOWN_LEFT + UP;			/*6 1 8*/		
	private string Layout_Kovacs_Command = 
		DOWN_RIGHT + RIGHT + DOWN_LEFT;	/*3 6 1*/
	private string Deff_Command = 
		LEFT + RIGHT + UP;				/*4 6 8*/
	
	private string Kulesza_Command = 
		UP + RIGHT + LEFT;				/*8 6 4*/
	private string Adler_Command = 
		LEFT + UP + RIGHT;				/*4 8 6*/
	private string Walstrom_Command = 
		LEFT + RIGHT + LEFT;			/*4 6 4*/		
	private string Moznik_Command = 
		UP + LEFT + DOWN;				/*8 4 2*/
	private string Winkler_Command = 
		DOWN_LEFT + RIGHT + DOWN_LEFT;	/*1 6 1*/
	private string Pegan_Command = 
		UP + DOWN + RIGHT;				/*8 2 6*/
	
	/// <summary>
	/// Repeated digits such as those in "9191" need separate runs, which a zigzag gives because
	/// AnalyzeDirection starts a new run whenever the direction changes.
	/// </summary>
	private string Suarez_Command = 
		DOWN + UP_LEFT + RIGHT + DOWN_LEFT;			/*2 7 6 1*/
	private string Lioukine_Command = 
		UP + DOWN_RIGHT + LEFT + RIGHT;				/*8 3 4 6*/	
	private string Kolman_Command = 
		UP_RIGHT + DOWN_LEFT + UP_RIGHT + DOWN_LEFT;	/*9 1 9 1*/
	private string Pineda_Command = 
		LEFT + UP + RIGHT + DOWN;					/*4 8 6 2*/
	private string Shaham_Command = 
		RIGHT + DOWN + LEFT + UP_RIGHT;				/*6 2 4 9*/
	private string Cassina_Command = 
		DOWN_LEFT + RIGHT + DOWN_LEFT + UP;			/*1 6 1 8*/
	private string Alaska_Command = 
		DOWN_LEFT + RIGHT + UP_LEFT + RIGHT;		/*1 6 7 6*/
	
	private string Kumamon_Command = 
		UP + RIGHT + UP + RIGHT;					/*8 6 8 6*/
	private string Wadami_Command = 
		UP + RIGHT + DOWN_LEFT + RIGHT;				/*8 6 1 6*/
	private string YalalaHoo_Command = 
		DOWN + LEFT + DOWN + LEFT;					/*2 4 2 4*/
	private string Taisho_Command = 
		UP + DOWN_RIGHT + UP + DOWN_RIGHT;			/*8 3 8 3*/
	
	/*--------------------------------------
	 * タッチ位置保存リスト
	*--------------------------------------*/
	private ArrayList touchPositions = new ArrayList();
	
	/*--------------------------------------
	 * タッチ方向保存リスト
	*--------------------------------------*/
	private ArrayList touchDirections = new ArrayList();
	
	/*--------------------------------------
	 * タッチ方向保存
	*--------------------------------------*/
	private class TouchDirection
	{
		 /// <summary>
		 /// One run of consecutive segments with the same direction: direction holds the digit
		 /// code, and count is the number of segments merged into the run.
		 /// </summary>
		 public string direction;
		 public int count;
	};
	
	/// <summary>
	/// GameObject.Find returns only active objects with exactly these names; if either is missing,
	/// Find returns null and the GetComponent call throws.
	/// </summary>
	void Start()
	{
		wazaController = GameObject.Find("WazaController").GetComponent<WazaController>();
		commandRenderer = GameObject.Find("WazaCommand").GetComponent<Renderer>();
	}
	
	/*--------------------------------------
	 * 毎フレーム実行
	*--------------------------------------*/
	void Update()
	{
		// ShowCommand runs every frame while input is open, so the mark tracks the current next
		// move; once input closes, the mark disappears on the next frame.
		if (enableInput)
		{
			ShowCommand();
			InputCommand();
		}
		else
		{
			HideCommand();
		}
	}
	
	/*--------------------------------------
	 * 操作入力
	*--------------------------------------*/
	void InputCommand()
	{
		GetTouch();
	}
	
	/*--------------------------------------
	 * タッチ位置取得
	*--------------------------------------*/
	void GetTouch()
	{
		// Only frames with exactly one touch are read, so while a second finger is down the first
		// touch's Ended can be missed. Positions are in screen pixels with y growing upward, which
		// GetDirection relies on for up and down.
		if (Input.touchCount == 1)
		{
			Touch t = Input.GetTouch(0);
				
			switch(t.phase)
			{
			/* The touch phase的值，用于识别手指触到屏幕的时候（TouchBegan）的状态值 */
			case TouchPhase.Began: 
				// A new touch discards points left over from an earlier gesture, so each swipe is
				// analyzed on its own.
				touchPositions.Clear();
				touchPositions.Add(t.position);
				break;
			/* The touch phase的值，用于识别手指在屏幕上拖动时（TouchMoved）的状态值 */
			case TouchPhase.Moved: 
				// A point is kept only when it lies at least 5 pixels from the last kept point. A
				// 12-pixel move adds a point and a 3-pixel move does not, but a slow drag still
				// adds one once it has gone 5 pixels past the last kept point. The count check
				// skips moves of a touch whose Began was never recorded.
				if (touchPositions.Count > 0
					&& Vector2.Distance((Vector2)touchPositions[touchPositions.Count-1], t.position) >= 5.0f)
				{
					touchPositions.Add(t.position);
				}
				break;
			// Canceled is handled like Ended. The final position is added even when it is under 5
			// pixels from the last kept point, so a short last segment still gets a direction.
			case TouchPhase.Canceled:
				case TouchPhase.Ended:
				touchPositions.Add(t.position);
				AnalyzeDirection();
				AnalyzeCommand();
				break;
			}
		}
	}
	
	/*--------------------------------------
	 * 2点の座標（2D）の間の角度（方向）割り出し
	*--------------------------------------*/
	string GetDirection(Vector2 start, Vector2 end)
	{
		// Sorts the segment into one of eight codes by angle: within 20 degrees of horizontal it
		// is left or right, within 20 degrees of vertical it is up or down, and anything in
		// between is a diagonal.
		float dy = end.y - start.y;
		float dx = end.x - start.x;
		// A segment of no length, as when a tap starts and ends on one point, has no direction.
		if (dx == 0 && dy == 0)
		{
			return null;
		}
	
		// Atan of the slope covers only -90 to 90 degrees, so the signs of dx and dy below choose
		// the side; when dx is 0 the slope is infinite and Atan gives ±90, the vertical band. For
		// dx = 10, dy = 10 the angle is 45 and both signs are positive, giving "9"; for dx = -10,
		// dy = 3 the angle is about -16.7, giving "4".
		float rad = Mathf.Atan(dy/dx);
		float deg = rad * 180 / Mathf.PI;
		
		//　右か左か
		if ( -20 <= deg && deg <= 20 )
		{
			if ( dx >= 0 )
			{
				return RIGHT;
			}
			else
			{
				return LEFT;
			}
		}
		// 上げか下げか
		else if ( deg >= 70 || deg <= -70 )
		{
			if ( dy >= 0 )
			{
				return UP;
			}
			else
			{
				return DOWN;
			}
		}
		else
		{
			// ４象限で確認
			if ( dx >= 0 && dy >= 0 )       // x≧0かつy≧0
			{
				return UP_RIGHT;
			}
			else if ( dx <= 0 && dy >= 0 )  // x≦0かつy≧0
			{
				return UP_LEFT;
				
			}
			else if ( dx <= 0 && dy <= 0 )  // x≦0かつy≦0
			{
				return DOWN_LEFT;
			}
			else if ( dx >= 0 && dy <= 0 )  // x≧0かつy≦0
			{
				return DOWN_RIGHT;
			}
		}
		
		// Reached only when neither sign test matches, as when dx and dy come out NaN.
		return null;
	}

	/*--------------------------------------
	 * 座標の方向解析
	*--------------------------------------*/
	void AnalyzeDirection()
	{
		// Run-length groups the directions of the segments between consecutive stored points.
		// Segments coded 2, 2, 9, 9, 9 become a run of 2 with count 2 and a run of 9 with count 3,
		// which AnalyzeCommand reads as "29". A segment with no direction does not end a run, so
		// 2, none, 2 gives one run of 2 with count 2.
		string beforeDirection = null;
		TouchDirection dirInfo = null;
		
		touchDirections.Clear();
		
		for (int i = 0; i < touchPositions.Count - 1; i++)
		{
			string direction = GetDirection((Vector2)touchPositions[i], 
				(Vector2)touchPositions[i+1]);
			// A segment without a direction adds nothing to the command.
			if (direction == null)
			{
				continue;
			}
			
			if (direction != beforeDirection)
			{
				if (dirInfo != null)
				{
					touchDirections.Add(dirInfo);
				}
				dirInfo = new TouchDirection();
				dirInfo.direction = direction;
				dirInfo.count = 1;
				beforeDirection = direction;
			}
			else
			{
				dirInfo.count++;
			}
		}
		
		// The run still open when the loop ends is added here, because otherwise runs are added
		// only when the next one starts.
		if (dirInfo != null)
			touchDirections.Add(dirInfo);
	}
	
	/*--------------------------------------
	 * コマンド解析
	*--------------------------------------*/
	void AnalyzeCommand()
	{
		ArrayList newDirections = new ArrayList();
		
		for (int i = 0; i < touchDirections.Count; i++)
		{
			TouchDirection direction = touchDirections[i] as TouchDirection;
			newDirections.Add(direction);
		}
		
		command = string.Empty;
		for (int i = 0; i < newDirections.Count; i++)
		{
			TouchDirection direction = newDirections[i] as TouchDirection;
			command += direction.direction;
		}
		// The swipe's digits go first and the next move's required digits second.
		if (CompareCommand(command, GetCurrentCommand()))
		{
			// On a match, input closes, so further swipes are ignored until OnCommand opens it
			// again. On a miss nothing changes, and the player can keep swiping while input stays
			// open.
			wazaController.SetSuccess(true);
			int combo = wazaController.GetCombo() + 1;
			wazaController.SetCombo(combo);
			
			HideCommand();
			
			enableInput = false;
			
			wazaController.CountScore(wazaController.GetNextWaza());
			
			ComboResult.Instance.ShowSuccess();
		}
		
		// Points are cleared whether or not the swipe matched, so a FinalCommandCheck right after
		// this finds nothing to analyze.
		touchPositions.Clear();
	}

	/*--------------------------------------
	 * コマンドの比較
	*--------------------------------------*/
	bool CompareCommand(string targetCommand, string currentCommand)
	{
		// Returns true when the required digits appear in the swipe in the same order, with other
		// digits allowed between them; an empty swipe never matches.
		if (targetCommand.Length == 0)
		{
			return false;
		}
		
		// Each required digit is searched for in what remains of the swipe after the previous hit.
		// Required "829" against "8429": '8' at 0 leaves "429", '2' at 1 leaves "9", and '9' is
		// found, so true. Against "892": '8' leaves "92", '2' leaves "", and '9' is not found, so
		// false.
		for (int i = 0; i < currentCommand.Length; i++)
		{
			int index = targetCommand.IndexOf(currentCommand[i]);
			if (index >= 0)
			{
				targetCommand = targetCommand.Substring(index + 1);
			}
			else
			{
				return false;
			}
		}
		
		return true;
	}
	
	/*--------------------------------------
	 * 現在のコマンド取得
	*--------------------------------------*/
	string GetCurrentCommand()
	{
		// The _F and _B value of each move map to the same command; cases with no assignment, and
		// values with no case, leave the result null.
		string command = null;
		switch(wazaController.GetNextWaza())
		{
		case Waza.Skoumal_F:
		case Waza.Skoumal_B:
			command = Skoumal_Command;
			break;
		case Waza.Weiler_F:
		case Waza.Weiler_B:
			command = Weiler_Command;
			break;
		case Waza.Steineman_F:
		case Waza.Steineman_B:
			command = Steineman_Command;
			break;
		case Waza.Ono_F:		
		case Waza.Ono_B:		
			command = Ono_Command;
			break;
		case Waza.Voronin_F:		
		case Waza.Voronin_B:		
			command = Voronin_Command;
			break;
		case Waza.Straumann_F:
		case Waza.Straumann_B:
		
			break;
		case Waza.Endo_F:
		case Waza.Endo_B:
			command = Endo_Command;
			break;
		case Waza.Stalder_F:
		case Waza.Stalder_B:
			command = Stalder_Command;
			break;
		case Waza.Zou_Li_Min_F:
		case Waza.Zou_Li_Min_B:
			command = Zou_Li_Min_Command;
			break;
		case Waza.Markelov_F:
		case Waza.Markelov_B:
			command = Markelov_Command;
			break;
		case Waza.Deltchev_F:
		case Waza.Deltchev_B:
			command = Deltchev_Command;
			break;
		case Waza.Koste_F:
		case Waza.Koste_B:
			command = Koste_Command;
			break;
		case Waza.Carballo_F:
		case Waza.Carballo_B:
			command = Carballo_Command;
			break;
		case Waza.Jaeger_F:
		case Waza.Jaeger_B:
			command = Jaeger_Command;
			break;
		case Waza.Gienger_F:
		case Waza.Gienger_B:
			command = Gienger_Command;
			break;
		case Waza.Hop_Turn_F:
		case Waza.Hop_Turn_B:
			command = Hop_Turn_Command;
			break;
		case Waza.Tkatchev_F:
		case Waza.Tkatchev_B:
			command = Tkatchev_Command;
			break;
		case Waza.Piatti_F:
		case Waza.Piatti_B:
			command = Piatti_Command;
			break;
		case Waza.Double_Layout_F:
		case Waza.Double_Layout_B:
			
			break;
		case Waza.Tsukahara_F:
		case Waza.Tsukahara_B:
			
			break;
		case Waza.Layout_Tsukahara_F:
		case Waza.Layout_Tsukahara_B:
				
			break;
		case Waza.Hayden_F:
		case Waza.Hayden_B:
			
			break;
		case Waza.Balabanov_F:
		case Waza.Balabanov_B:
			command = Balabanov_Command;
			break;
		case Waza.Yamawaki_F:
		case Waza.Yamawaki_B:
			command = Yamawaki_Command;
			break;
		case Waza.Kovacs_F:
		case Waza.Kovacs_B:
			command = Kovacs_Command;
			break;
		case Waza.Layout_Tkatchev_F:
		case Waza.Layout_Tkatchev_B:
			command = Layout_Tkatchev_Command;		
			break;
		case Waza.Rybalko_F:
		case Waza.Rybalko_B:
			command = Rybalko_Command;
			break;
		case Waza.Gaylord_1_F:
		case Waza.Gaylord_1_B:
			command = Gaylord_1_Command;
			break;
		case Waza.Quintero_F:
		case Waza.Quintero_B:
			command = Quintero_Command;
			break;
		case Waza.Xiao_Ruizhi_F:
		case Waza.Xiao_Ruizhi_B:
			command = Xiao_Ruizhi_Command;			
			break;
		case Waza.Gaylord_2_F:
		case Waza.Gaylord_2_B:
			command = Gaylord_2_Command;
			break;
		case Waza.Layout_Kovacs_F:
		case Waza.Layout_Kovacs_B:
			command = Layout_Kovacs_Command;		
			break;
		case Waza.Deff_F:
		case Waza.Deff_B:
			command = Deff_Command;		
			break;
		case Waza.Hoffmann_F:
		case Waza.Hoffmann_B:
			
			break;
		case Waza.Andrianov_F:
		case Waza.Andrianov_B:
			
			break;
		case Waza.Watanabe_F:
		case Waza.Watanabe_B:
			
			break;
		case Waza.Kulesza_F:
		case Waza.Kulesza_B:
			command = Kulesza_Command;
			break;
		case Waza.Adler_F:
		case Waza.Adler_B:
			command = Adler_Command;
			break;
		case Waza.Walstrom_F:
		case Waza.Walstrom_B:
			command = Walstrom_Command;
			break;
		case Waza.Moznik_F:
		case Waza.Moznik_B:
			command = Moznik_Command;
			break;
		case Waza.Winkler_F:
		case Waza.Winkler_B:
			command = Winkler_Command;
			break;
		case Waza.Pogorolev_F:
		case Waza.Pogorolev_B:
			
			break;
		case Waza.Pegan_F:
		case Waza.Pegan_B:
			command = Pegan_Command;
			break;
		case Waza.Fardan_F:
		case Waza.Fardan_B:
			
			break;
		case Waza.Suarez_F:
		case Waza.Suarez_B:
			command = Suarez_Command;				
			break;
		case Waza.Lioukine_F:
		case Waza.Lioukine_B:
			command = Lioukine_Command;				
			break;
		case Waza.Kolman_F:
		case Waza.Kolman_B:
			command = Kolman_Command;				
			break;
		case Waza.Fedorchenko_F:
		case Waza.Fedorchenko_B:
			
			break;
		case Waza.Belle_F:
		case Waza.Belle_B:
			
			break;
		case Waza.Rumbutis_F:
		case Waza.Rumbutis_B:
			
			break;
		case Waza.Pineda_F:
		case Waza.Pineda_B:
			command = Pineda_Command;				
			break;
		case Waza.Shaham_F:
		case Waza.Shaham_B:
			command = Shaham_Command;				
			break;
		case Waza.Cassina_F:
		case Waza.Cassina_B:
			command = Cassina_Command;				
			break;
		case Waza.Kaiten10_F:
		case Waza.Kaiten10_B:
			
			break;
		case Waza.Alaska_F:
		case Waza.Alaska_B:
			command = Alaska_Command;				
			break;
		case Waza.Kumamon_F:
		case Waza.Kumamon_B:
			command = Kumamon_Command;				
			break;
		case Waza.Wadami_F:
		case Waza.Wadami_B:
			command = Wadami_Command;				
			break;
		case Waza.YalalaHoo_F:
		case Waza.YalalaHoo_B:
			command = YalalaHoo_Command;				
			break;
		case Waza.Taisho_F:
		case Waza.Taisho_B:
			command = Taisho_Command;				
			break;
		}
		
		return command;
	}
	
	void ShowCommand()
	{
		commandRenderer.enabled = true;
		
		// For cases with no assignment, the renderer stays enabled with whatever material it last
		// had.
		switch(wazaController.GetNextWaza())
		{
		case Waza.Skoumal_F:
		case Waza.Skoumal_B:
			commandRenderer.material = Skoumal_Mark;
			break;
		case Waza.Weiler_F:
		case Waza.Weiler_B:
			commandRenderer.material = Weiler_Mark;
			break;
		case Waza.Steineman_F:
		case Waza.Steineman_B:
			commandRenderer.material = Steineman_Mark;
			break;
		case Waza.Ono_F:		
		case Waza.Ono_B:		
			commandRenderer.material = Ono_Mark;
			break;
		case Waza.Voronin_F:		
		case Waza.Voronin_B:		
			commandRenderer.material = Voronin_Mark;
			break;
		case Waza.Straumann_F:
		case Waza.Straumann_B:
		
			break;
		case Waza.Endo_F:
		case Waza.Endo_B:
			commandRenderer.material = Endo_Mark;
			break;
		case Waza.Stalder_F:
		case Waza.Stalder_B:
			commandRenderer.material = Stalder_Mark;
			break;
		case Waza.Zou_Li_Min_F:
		case Waza.Zou_Li_Min_B:
			commandRenderer.material = Zou_Li_Min_Mark;
			break;
		case Waza.Markelov_F:
		case Waza.Markelov_B:
			commandRenderer.material = Markelov_Mark;
			break;
		case Waza.Deltchev_F:
		case Waza.Deltchev_B:
			commandRenderer.material = Deltchev_Mark;
			break;
		case Waza.Koste_F:
		case Waza.Koste_B:
			commandRenderer.material = Koste_Mark;
			break;
		case Waza.Carballo_F:
		case Waza.Carballo_B:
			commandRenderer.material = Carballo_Mark;
			break;
		case Waza.Jaeger_F:
		case Waza.Jaeger_B:
			commandRenderer.material = Jaeger_Mark;
			break;
		case Waza.Gienger_F:
		case Waza.Gienger_B:
			commandRenderer.material = Gienger_Mark;
			break;
		case Waza.Hop_Turn_F:
		case Waza.Hop_Turn_B:
			commandRenderer.material = Hop_Turn_Mark;
			break;
		case Waza.Tkatchev_F:
		case Waza.Tkatchev_B:
			commandRenderer.material = Tkatchev_Mark;
			break;
		case Waza.Piatti_F:
		case Waza.Piatti_B:
			commandRenderer.material = Piatti_Mark;
			break;
		case Waza.Double_Layout_F:
		case Waza.Double_Layout_B:
			
			break;
		case Waza.Tsukahara_F:
		case Waza.Tsukahara_B:
			
			break;
		case Waza.Layout_Tsukahara_F:
		case Waza.Layout_Tsukahara_B:
				
			break;
		case Waza.Hayden_F:
		case Waza.Hayden_B:
			
			break;
		case Waza.Balabanov_F:
		case Waza.Balabanov_B:
			commandRenderer.material = Balabanov_Mark;
			break;
		case Waza.Yamawaki_F:
		case Waza.Yamawaki_B:
			commandRenderer.material = Yamawaki_Mark;
			break;
		case Waza.Kovacs_F:
		case Waza.Kovacs_B:
			commandRenderer.material = Kovacs_Mark;
			break;
		case Waza.Layout_Tkatchev_F:
		case Waza.Layout_Tkatchev_B:
			commandRenderer.material = Layout_Tkatchev_Mark;		
			break;
		case Waza.Rybalko_F:
		case Waza.Rybalko_B:
			commandRenderer.material = Rybalko_Mark;
			break;
		case Waza.Gaylord_1_F:
		case Waza.Gaylord_1_B:
			commandRenderer.material = Gaylord_1_Mark;
			break;
		case Waza.Quintero_F:
		case Waza.Quintero_B:
			commandRenderer.material = Quintero_Mark;
			break;
		case Waza.Xiao_Ruizhi_F:
		case Waza.Xiao_Ruizhi_B:
			commandRenderer.material = Xiao_Ruizhi_Mark;			
			break;
		case Waza.Gaylord_2_F:
		case Waza.Gaylord_2_B:
			commandRenderer.material = Gaylord_2_Mark;
			break;
		case Waza.Layout_Kovacs_F:
		case Waza.Layout_Kovacs_B:
			commandRenderer.material = Layout_Kovacs_Mark;		
			break;
		case Waza.Deff_F:
		case Waza.Deff_B:
			commandRenderer.material = Deff_Mark;		
			break;
		case Waza.Hoffmann_F:
		case Waza.Hoffmann_B:
			
			break;
		case Waza.Andrianov_F:
		case Waza.Andrianov_B:
			
			break;
		case Waza.Watanabe_F:
		case Waza.Watanabe_B:
			
			break;
		case Waza.Kulesza_F:
		case Waza.Kulesza_B:
			commandRenderer.material = Kulesza_Mark;
			break;
		case Waza.Adler_F:
		case Waza.Adler_B:
			commandRenderer.material = Adler_Mark;
			break;
		case Waza.Walstrom_F:
		case Waza.Walstrom_B:
			commandRenderer.material = Walstrom_Mark;
			break;
		case Waza.Moznik_F:
		case Waza.Moznik_B:
			commandRenderer.material = Moznik_Mark;
			break;
		case Waza.Winkler_F:
		case Waza.Winkler_B:
			commandRenderer.material = Winkler_Mark;
			break;
		case Waza.Pogorolev_F:
		case Waza.Pogorolev_B:
			
			break;
		case Waza.Pegan_F:
		case Waza.Pegan_B:
			commandRenderer.material = Pegan_Mark;
			break;
		case Waza.Fardan_F:
		case Waza.Fardan_B:
			
			break;
		case Waza.Suarez_F:
		case Waza.Suarez_B:
			commandRenderer.material = Suarez_Mark;				
			break;
		case Waza.Lioukine_F:
		case Waza.Lioukine_B:
			commandRenderer.material = Lioukine_Mark;				
			break;
		case Waza.Kolman_F:
		case Waza.Kolman_B:
			commandRenderer.material = Kolman_Mark;				
			break;
		case Waza.Fedorchenko_F:
		case Waza.Fedorchenko_B:
			
			break;
		case Waza.Belle_F:
		case Waza.Belle_B:
			
			break;
		case Waza.Rumbutis_F:
		case Waza.Rumbutis_B:
			
			break;
		case Waza.Pineda_F:
		case Waza.Pineda_B:
			commandRenderer.material = Pineda_Mark;				
			break;
		case Waza.Shaham_F:
		case Waza.Shaham_B:
			commandRenderer.material = Shaham_Mark;				
			break;
		case Waza.Cassina_F:
		case Waza.Cassina_B:
			commandRenderer.material = Cassina_Mark;				
			break;
		case Waza.Kaiten10_F:
		case Waza.Kaiten10_B:
			
			break;
		case Waza.Alaska_F:
		case Waza.Alaska_B:
			commandRenderer.material = Alaska_Mark;				
			break;
		case Waza.Kumamon_F:
		case Waza.Kumamon_B:
			commandRenderer.material = Kumamon_Mark;				
			break;
		case Waza.Wadami_F:
		case Waza.Wadami_B:
			commandRenderer.material = Wadami_Mark;				
			break;
		case Waza.YalalaHoo_F:
		case Waza.YalalaHoo_B:
			commandRenderer.material = YalalaHoo_Mark;				
			break;
		case Waza.Taisho_F:
		case Waza.Taisho_B:
			commandRenderer.material = Taisho_Mark;				
			break;
		}
	}
	
	/// <summary>
	/// Only the renderer is disabled; its material is kept until ShowCommand replaces it.
	/// </summary>
	void HideCommand()
	{
		commandRenderer.enabled = false;
	}
	
	/// <summary>
	/// Analyzes a swipe still in progress as if it had ended, without adding the current touch
	/// position, and only when points have been stored since the last analysis; it does not check
	/// enableInput. If that touch ends later, GetTouch has only its final point, which gives no
	/// runs and cannot match.
	/// </summary>
	public void FinalCommandCheck()
	{
		if (touchPositions.Count > 0)
		{
			AnalyzeDirection();
			AnalyzeCommand();
		}
	}
	
	// コマンド開始
	public void OnCommand()
	{	
		// The success flag is cleared first, so it stays false unless AnalyzeCommand records a
		// match for this move.
		wazaController.SetSuccess(false);
		
		Waza currentWaza = wazaController.GetCurrentWaza();
		// GetNext is called with false and with true to get the two values passed to SetNext; the
		// label then shows the name of the first.
		Waza nextWaza = wazaController.GetNext(currentWaza, false);
		Waza nextNextWaza = wazaController.GetNext(currentWaza, true);	
		wazaController.SetNext(nextWaza, nextNextWaza);
		// The label is found by name on each call, so an active object named WazaLabel with a
		// UILabel must exist whenever input opens.
		UILabel ui_label = GameObject.Find("WazaLabel").GetComponent<UILabel>();
		ui_label.text = wazaController.GetName(nextWaza);
		
		enableInput = true;
	}
	
	// コマンド禁止
	public void OffCommand()
	{
		// Stored touch points are kept, so FinalCommandCheck can still analyze them after input
		// closes.
		enableInput = false;
	}
}
