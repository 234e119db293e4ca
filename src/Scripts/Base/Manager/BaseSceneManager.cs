/*
 * Base MonoBehaviour for scene controllers. It handles Unity's Awake, Start, Update and pause
 * callbacks and forwards them to virtual Sub* hooks that subclasses override. It also counts play
 * time once per second and sets audio volumes from saved settings after SubStart. It triggers the
 * back-key hook on the frame Escape goes down and saves system data when the app pauses.
 */
using UnityEngine;

public class BaseSceneManager : MonoBehaviour
{
    private float mTimeMeter = 0f;          // 一秒タイマー
    private bool mEscapeKeyFlg = false;     // エスケープキー連続押下チェック用

    void Awake()
    {
        SubAwake();
    }

    // Use this for initialization
    void Start()
    {
        mTimeMeter = 0f;
        mEscapeKeyFlg = false;

        SubStart();
        // Runs the per-second hook once right away, so subclasses get it at start rather than a
        // second later.
        SubUpdateBySec();

        // Saved volumes are multiplied by 0.1, so a stored 5 becomes an AudioSource volume of 0.5.
        AudioManager.Instance.SetSeVolume(Global.Instance.GetSystemSD().mSeVolume * 0.1f);
        AudioManager.Instance.SetBgmVolume(Global.Instance.GetSystemSD().mBgmVolume * 0.1f);
    }

    // Update is called once per frame
    void Update()
    {
        // 一秒タイマーを進める
        mTimeMeter += Time.deltaTime;
        if (mTimeMeter >= 1.0f)
        {
            SubUpdateBySec();
            // Reset to zero rather than reduced by one, so any overshoot past the second is
            // dropped.
            mTimeMeter = 0f;

            Global.Instance.GetSystemSD().mPlayTime++;
            if (Global.Instance.GetSystemSD().mPlayTime > 999999999)
            {
                Global.Instance.GetSystemSD().mPlayTime = 999999999;
            }
        }

        SubUpdate(Time.deltaTime);

        // キー入力
        var keyFlg = Input.GetKey(KeyCode.Escape);
        // Fires only on the frame the key goes from up to down; holding Escape does not repeat the
        // action.
        if (mEscapeKeyFlg == false && keyFlg == true)
        {
            SubBackKeyAction();
        }
        mEscapeKeyFlg = keyFlg;
    }

    // ポーズ時の挙動
    protected virtual void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            SubOnPauseAction();
            Global.Instance.SaveSystemSD();
        }
        else
        {
            SubOnResumeAction();
        }
    }

    /// <summary>
    /// 初期化時の動作
    /// </summary>
    protected virtual void SubAwake()
    {
    }

    /// <summary>
    /// 初期化時の動作
    /// </summary>
    protected virtual void SubStart()
    {
    }

    /// <summary>
    /// 毎フレーム更新時の動作
    /// </summary>
    protected virtual void SubUpdate(float deltaTime)
    {
    }

    /// <summary>
    /// 一秒毎に行う動作
    /// </summary>
    protected virtual void SubUpdateBySec()
    {
    }

    /// <summary>
    /// アプリケーションポーズ時の挙動
    /// </summary>
    protected virtual void SubOnPauseAction()
    {
    }

    /// <summary>
    /// アプリケーションレジューム時の挙動
    /// </summary>
    protected virtual void SubOnResumeAction()
    {
    }

    /// <summary>
    /// 端末のバックキーが押下された時の挙動
    /// </summary>
    protected virtual void SubBackKeyAction()
    {
    }
}
