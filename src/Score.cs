/*
 * Holds five integer counters behind plain get/set properties that store any value unchecked. It
 * keeps its object alive across scene loads so that later scenes can read the same counts.
 */
using UnityEngine;

public class Score : MonoBehaviour {
    private int totalScore = 0;
    private int comboBonus = 0;
    private int levelBonus = 0;
    private int exp = 0;
    private int combo = 0;

    // Use this for initialization
    void Start () {
        // Start runs just before this object's first frame, so a scene load that happens earlier
        // still destroys the object.
        DontDestroyOnLoad(this);
    }
	
    // Update is called once per frame
    void Update () {
	
    }

    public int TotalScore {
        get { return totalScore; }
        set { totalScore = value; }
    }

    public int ComboBonus {
        get { return comboBonus; }
        set { comboBonus = value; }
    }

    public int LevelBonus {
        get { return levelBonus; }
        set { levelBonus = value; }
    }

    public int Exp {
        get { return exp; }
        set { exp = value; }
    }

    public int Combo {
        get { return combo; }
        set { combo = value; }
    }
}
