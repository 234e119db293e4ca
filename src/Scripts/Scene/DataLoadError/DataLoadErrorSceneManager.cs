/*
 * Shows a load-failure message and exit button label in English or Japanese when the scene starts.
 * The exit button quits through Application.Quit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DataLoadErrorSceneManager : BaseSceneManager
{
    public Text TXT_MESSAGE;
    public Text TXT_BUTTON_LABEL;

    // Use this for initialization
    protected override void SubStart()
    {
        base.SubStart();
        if (Global.Instance.IsEnglish())
        {
            TXT_MESSAGE.text = "Data load error.\r\nPlease restart game.";
            TXT_BUTTON_LABEL.text = "Exit";
        }
        else
        {
            TXT_MESSAGE.text = "データのロードに失敗しました\r\nアプリの再起動をお試しくださいm(_ _)m";
            TXT_BUTTON_LABEL.text = "終了する";
        }
    }

    public void TapExit()
    {
        // Application.Quit has no effect in the Unity editor.
        Application.Quit();
    }
}
