/*
 * Sets screen, frame-rate and touch options and starts loading the footer banner ad, then moves
 * straight on to the title scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PreTitleSceneManager : MonoBehaviour
{
    void Start ()
    {
        Screen.fullScreen = false;
        Application.targetFrameRate = 60;
        Input.multiTouchEnabled = false;

        //フッタバナー表示処理
        AdMobManager.Instance.LoadBanner(true);

        //タイトルシーンへ
        SceneManager.LoadScene("TitleScene");
    }
}
