/*
 * Plays a digit-and-comma number string onto the attached UILabel as a counting animation.
 * StartAnim blanks the label and fills a buffer of the same length with spaces. The AnimNumber
 * coroutine then settles the characters from right to left, rewriting the label after each step.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(UILabel))]
public class UILabelNumberAnim : MonoBehaviour {
    public delegate void OnAnimCompleteDelegate();

    private UILabel _uiLabel = null;
    private char[] _charArray;
    private char[] _charArrayEnd;
    public OnAnimCompleteDelegate OnAnimComplete;

    /// <summary>
    /// Seconds per step; WaitForSeconds resumes no sooner than the next frame, so each step lasts
    /// at least one frame.
    /// </summary>
    private float SpeedAnim = 0.005f;

    // Use this for initialization
    void Awake () {
        _uiLabel = GetComponent<UILabel>();
        _uiLabel.text = string.Empty;
    }
	
    public void StartAnim(string stringToAnim) {
        _uiLabel.text = string.Empty;
        _charArray = stringToAnim.ToCharArray();
        _charArrayEnd = new char[_charArray.Length];


        for (int i = 0; i < _charArrayEnd.Length; i++) {
            _charArrayEnd[i] = ' ';
        }

        StartCoroutine("AnimNumber");
    }

    IEnumerator AnimNumber() {
        for (int i = _charArray.Length - 1; i >= 0; i--) {
            if (_charArray[i] != ',') {
                // Any character other than a digit or a comma makes int.Parse throw, which ends
                // the coroutine before OnAnimComplete is called.
                int endNumber = int.Parse(_charArray[i].ToString());

                // Counts from 0 up to the target digit, so "1,20" shows "   0", "  00", "  10", "
                // 20", " ,20", "0,20", "1,20".
                for (int j = 0; j <= endNumber; j++) {
                    _charArrayEnd[i] = j.ToString().ToCharArray()[0];
                    _uiLabel.text = CharArrayToString(_charArrayEnd);
                    yield return new WaitForSeconds(SpeedAnim);
                }
            }
            else {
                _charArrayEnd[i] = _charArray[i];
                _uiLabel.text = CharArrayToString(_charArrayEnd);
                yield return new WaitForSeconds(SpeedAnim);
            }
        }

        // OnAnimComplete must be assigned by this point; with empty input the loop is skipped and
        // this runs at once, inside StartAnim.
        OnAnimComplete();
    }

    string CharArrayToString(char[] charArray) {
        string str = string.Empty;
        for(int i = 0; i < charArray.Length; i++) {
            str += charArray[i].ToString();
        }

        return str;
    }
}
