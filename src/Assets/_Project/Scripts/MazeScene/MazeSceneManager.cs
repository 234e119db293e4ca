/*
 * Runs a dungeon floor as a small state machine driven from SubUpdate. ENTER_FLOOR builds the
 * floor and fades the black screen out, PLAY accepts input, and GO_NEXT_FLOOR fades to black, then
 * advances the floor number, saves, and returns to ENTER_FLOOR. Input handlers ignore taps and
 * keys in any state other than PLAY. The scene also handles the back key and a share action that
 * captures a screenshot showing the play time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.IO;
using System.Collections;
using System.Collections.Generic;

public class MazeSceneManager : BaseSceneManager
{
    public RoomManager ROOM_MANAGER; // ルームマネージャ
    public CameraStand CAMERA_STAND; // カメラスタンド
    public PopupWindow POPUP_WINDOW; //ポップアップウィンドウ
    public CmdWindow CMD_WINDOW; //コマンドウィンドウ
    public CmdSimpleConfirm CMD_SIMPLE_CONFIRM; // 簡易確認コマンド
    public DebugPanel DEBUG_PANEL; //デバッグパネル
    public Image IMG_BLACK_SCREEN; // 画像：黒い画面
    public Text TXT_PLAY_TIME; //テキスト：プレー時間

    private enum STATE
    {
        ZERO,
        ENTER_FLOOR, // フロア突入
        PLAY, // プレー中
        GO_NEXT_FLOOR // 次のフロアへ
    };

    private STATE mState; // ステート
    /// <summary>
    /// Seconds left in the current fade, counted down to 0 by UpdateState.
    /// </summary>
    private float mStateCount; // ステートカウンタ

    protected override void SubStart()
    {
        base.SubStart();

        DEBUG_PANEL.gameObject.SetActive(false);

        CMD_WINDOW.OpenCmdMenu();

        //ルームマネージャの初期化
        ROOM_MANAGER.InitRoomManager();

        ChangeState(STATE.ENTER_FLOOR);
    }

    protected override void SubUpdateBySec()
    {
        base.SubUpdateBySec();
    }

    protected override void SubUpdate(float deltaTime)
    {
        base.SubUpdate(deltaTime);

        ROOM_MANAGER.UpdateRoom(deltaTime);

        CAMERA_STAND.UpdateCameraStand(deltaTime);

        UpdateState(deltaTime);
    }

    /// <summary>
    /// エスケープキーによるシーン切替を抑制
    /// </summary>
    protected override void SubBackKeyAction()
    {
        base.SubBackKeyAction();
        // Back is ignored while a popup is open, and it opens the go-to-title confirmation only
        // when no command window is already open.
        if (POPUP_WINDOW.IsOpen())
        {
            return;
        }
        if (!CMD_WINDOW.IsCmdWindowOpen())
        {
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
            CMD_WINDOW.OpenSimpleConfirm(CmdSimpleConfirm.TYPE.GO_TITLE);
        }
    }

    public void DoInput(DirectionId.ID dir)
    {
        if (mState != STATE.PLAY)
        {
            return;
        }

        // The DOWN key goes to the simple confirm first; when that confirm accepts the key, the
        // room does not also get it.
        if (dir == DirectionId.ID.DOWN
            && CMD_WINDOW.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_SIMPLE_CONFIRM)
            && CMD_SIMPLE_CONFIRM.TapDownKey())
        {
            // 簡易確認ウィンドウが開いているとき、下キー入力でそのまま決定
            return;
        }


        ROOM_MANAGER.InputKey(dir);
    }

    public void DoPreTap()
    {
        if (mState != STATE.PLAY)
        {
            return;
        }

        ROOM_MANAGER.InputPreTap();
    }

    public void GoNextFloor()
    {
        ChangeState(STATE.GO_NEXT_FLOOR);
    }

    public void TapTweetButton()
    {
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
        StartCoroutine(Tweet());
    }

    private IEnumerator Tweet()
    {
        bool eng = Global.Instance.IsEnglish();

        //文字の差し替え
        int playTime = Global.Instance.GetSystemSD().mPlayTime;
        string format = (eng) ? "ＰＬＡＹ ＴＩＭＥ　{0}：{1}" : "プレー時間　{0}時間{1}分";
        // The play time is in seconds; for example 3725 shows as 1 hour and 2 minutes.
        TXT_PLAY_TIME.text = string.Format(format, StringConverter.Num2FullwidthStr(playTime / 3600), StringConverter.Num2FullwidthStr((playTime / 60) % 60));
        // Waits one frame so the play-time text is drawn before the screenshot is taken.
        yield return null;

        //スクリーンショットを撮る
        string fileName = "vr_ss.png";
        string filePath = Application.persistentDataPath + "/" + fileName;

        Application.CaptureScreenshot(fileName);

        //保存されるまで待つ
        for (int i = 0; i < 30; i++)
        {
            // The file is polled once per frame for up to 30 frames, but only from the fifth frame
            // on; the share then goes ahead with the path whether or not the file was found.
            if (i >= 5)
            {
                if (File.Exists(filePath))
                {
                    break;
                }
            }
            yield return null;
        }

        //テキストを差し替えて、ツイート
        string tweetFormat = (eng) ? " {0} " : " {0} ";
        string tweetText = string.Format(tweetFormat, (eng)? "#VoxelRogue" : "#ボクセルローグ");
        SocialConnector.SocialConnector.Share(tweetText, "https://voxelrogue.example/", filePath);

        //文字を差し戻す
        TXT_PLAY_TIME.text = string.Empty;
    }

    //デバッグ用
    public void DoWarpFloor5()
    {
        if (Global.Instance.IsDebug())
        {
            // Adds 4 here, and GoNextFloor adds 1 more after its fade, so the jump is five floors.
            Global.Instance.GetPlayerSD().mDungeonFloorNum += 4;
            GoNextFloor();
        }
    }

    //デバッグ用
    public void GetDebugMoney()
    {
        if (Global.Instance.IsDebug())
        {
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_COIN);
            Global.Instance.GetPlayerSD().AddMoney(100);
        }
    }
    
    //---------ステートメソッド---------
    private void ChangeState(STATE state)
    {
        mState = state;
        // Counter is cleared by default; only the two fade states set a 0.5 second duration.
        mStateCount = 0.0f;

        switch (state)
        {
            case STATE.ENTER_FLOOR:
                mStateCount = 0.5f;
                ImageUtil.SetColorA(IMG_BLACK_SCREEN, 1.0f);
                // The floor is built at once under a fully black screen, so the rebuild is hidden
                // until the fade-out in UpdateState.
                EnterFloor(Global.Instance.GetPlayerSD().mDungeonFloorNum);
                break;
            case STATE.GO_NEXT_FLOOR:
                mStateCount = 0.5f;
                ImageUtil.SetColorA(IMG_BLACK_SCREEN, 0.0f);
                AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_STAIRS);
                break;
        }
    }

    private void UpdateState(float deltaTime)
    {
        // Clamps the counter at 0 so the alpha values below stay between 0 and 1.
        if (mStateCount > 0.0f)
        {
            mStateCount -= deltaTime;
            if (mStateCount <= 0.0f)
            {
                mStateCount = 0.0f;
            }
        }

        switch (mState)
        {
            case STATE.ENTER_FLOOR:
                // Alpha falls from 1 to 0 over 0.5 seconds; at 0.25 seconds left it is 0.5.
                ImageUtil.SetColorA(IMG_BLACK_SCREEN, mStateCount / 0.5f);
                if (mStateCount <= 0.0f)
                {
                    ChangeState(STATE.PLAY);
                }
                break;
            case STATE.GO_NEXT_FLOOR:
                ImageUtil.SetColorA(IMG_BLACK_SCREEN, 1.0f - mStateCount / 0.5f);
                if (mStateCount <= 0.0f)
                {
                    // The floor number is raised and saved only after the fade to black ends;
                    // ChangeState(ENTER_FLOOR) then builds the new floor from it.
                    Global.Instance.GetPlayerSD().mDungeonFloorNum++;
                    ROOM_MANAGER.FloorMoveProcess();
                    Global.Instance.SavePlayerSD();
                    ChangeState(STATE.ENTER_FLOOR);
                }
                break;
        }
    }

    //フロアに入る時の処理
    private void EnterFloor(int floorNum)
    {
        ROOM_MANAGER.InitRoom(floorNum);

        //カメラのプレイヤー調整
        CAMERA_STAND.AdjustPlayer();
    }
}
