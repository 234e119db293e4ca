/*
 * Runs the blacksmith interior. On start it plays the field BGM, builds the room, equips the
 * player from saved indices and spawns the owner mob. Each frame SubUpdate types the owner's
 * queued lines into a Text one character at a time. A tap either finishes the current line or
 * moves to the next one. SubUpdate also picks idle animations for the player and owner. Dialogue
 * is queued by SetOwnerSerif and AddOwnerSerif, and the exit button hands off to BlacksmithMenu.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BlacksmithSceneManager : BaseSceneManager
{
    private const float SERIF_INTERVAL = 0.05f;

    public BlacksmithMenu BLACKSMITH_MENU;
    public BuildingInterior BUILDING_INTERIOR;
    public Player PLAYER;
    public Mob OWNER;
    public Text TXT_ONNERS_SERIF;
    public Text TXT_GO_FIELD_LABEL;

    private float mSerifWaitCount = 0;
    private bool mTapSerifFlg = false;
    private int mVoiceCount = 0;
    private int mReturnCount = 0;
    /// <summary>
    /// Each entry is one page of dialogue. Index 0 is the page being typed, and characters are
    /// removed from it as they are shown.
    /// </summary>
    List<string> mOwnersSerifList = new List<string>();

    // Use this for initialization
    protected override void SubStart()
    {
        base.SubStart();

        bool eng = Global.Instance.IsEnglish();

        // フィールドのＢＧＭを再生
        AudioManager.Instance.PlayBgm(SoundId.ID.BGM_FIELD);

        // 室内を更新
        BUILDING_INTERIOR.InitBlacksmithInterior();

        // プレイヤーの装備品取得
        PLAYER.ChangeWeaponByCarryIndex(Global.Instance.GetPlayerSD().mCurrentWeaponIndex);
        PLAYER.ChangeArmorByCarryIndex(Global.Instance.GetPlayerSD().mCurrentArmorIndex);

        // マスターの生成
        OWNER.ChangeMob(MobId.ID.OWNER);

        // 外に出るボタンのテキストを変更する
        TXT_GO_FIELD_LABEL.text = eng ? "ＥＸＩＴ" : "外に出る";
    }

    // Update is called once per frame
    protected override void SubUpdate(float deltaTime)
    {
        base.SubUpdate(deltaTime);

        bool processingSerif = false;

        // セリフ処理============================================
        if (mSerifWaitCount > 0f && mOwnersSerifList.Count > 0)
        {
            // The countdown runs only while a wait is pending. So processingSerif, and with it the
            // owner's talk animation, is true only while a page is still being typed.
            processingSerif = true;
            mSerifWaitCount -= deltaTime;
            if (mSerifWaitCount <= 0f)
            {
                // セリフ文字列が残っている
                if (mOwnersSerifList[0].Length > 0)
                {
                    bool returnFlg = false;

                    // マスターセリフ消化    
                    if (mTapSerifFlg)
                    {
                        // A tap noticed at the next tick adds the rest of the page at once.
                        TXT_ONNERS_SERIF.text += mOwnersSerifList[0];
                        mOwnersSerifList[0] = string.Empty;
                        mTapSerifFlg = false;

                        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
                    }
                    // マスターセリフ一文字追加
                    else
                    {
                        var serifChar = mOwnersSerifList[0].Substring(0, 1);
                        if (serifChar == "\n")
                        { 
                            serifChar = "\r\n";
                            returnFlg = true;
                            mReturnCount++;
                        }
                        else
                        {
                            mReturnCount = 0;
                        }
                        TXT_ONNERS_SERIF.text += serifChar;
                        mOwnersSerifList[0] = mOwnersSerifList[0].Remove(0, 1);

                        // ボイスカウント減らす
                        mVoiceCount--;
                        // mVoiceCount starts at 0, so the voice plays on the first character and
                        // then on every second one (1st, 3rd, 5th and so on).
                        if (mVoiceCount <= 0)
                        {
                            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_KING_VOICE);
                            mVoiceCount = 2;
                        }
                    }
                    // Example: the first newline in a run waits 5 × 0.05 = 0.25 s and a second
                    // newline in a row waits 0.5 s. Any other character waits 0.05 s and resets
                    // the run.
                    mSerifWaitCount = SERIF_INTERVAL * (returnFlg ? 5 * mReturnCount : 1);
                }
                else
                {
                    // An empty page stops the countdown, and the page then waits for a tap to
                    // advance.
                    mSerifWaitCount = 0f;
                }
            }
        }
        // マスターセリフ消化完了ずみ
        else if (mTapSerifFlg == true)
        {
            processingSerif = false;

            // 次のセリフへ
            if (mOwnersSerifList.Count > 1)
            {
                // Reached only when another page is queued; on the last page the tap flag is
                // simply cleared below.
                mOwnersSerifList.RemoveAt(0);
                TXT_ONNERS_SERIF.text = string.Empty;
                mSerifWaitCount = SERIF_INTERVAL;
            }

            mTapSerifFlg = false;
        }
        // ======================================================

        // プレイヤーの行動開始
        PLAYER.UpdatePlayer(deltaTime);
        if (PLAYER.IsActioning() == false)
        {
            PLAYER.DoMoi(false);
        }

        // マスターの行動開始
        OWNER.UpdateMob(deltaTime);
        if (OWNER.IsActioning() == false)
        {
            // セリフを言う
            if (processingSerif)
            {
                OWNER.DoTalk(false);
            }
            // モグモグする
            else if (RandomManager.Instance.GetRand() <= 0.4f)
            {
                // Taken when GetRand() returns 0.4 or less; any higher roll falls through to
                // DoWait.
                OWNER.DoMoi(false);
            }
            // 待機する
            else
            {
                OWNER.DoWait(0.5f);
            }
        }
    }

    /// <summary>
    /// パネルをタップした時の挙動
    /// </summary>
    public void TapPanel()
    {
        // Only raises a flag. SubUpdate acts on it at the next typing tick, or right away if the
        // page is already complete.
        mTapSerifFlg = true;
    }

    /// <summary>
    /// 外に出るボタンをタップした時の挙動
    /// </summary>
    public void TapGoField()
    {
        BLACKSMITH_MENU.BtnExit();
    }

    /// <summary>
    /// マスターのセリフを初期化して、新しくセットしなおす
    /// </summary>
    /// <param name="str"></param>
    public void SetOwnerSerif(string str)
    {
        // Replaces all queued pages and starts typing again from an empty Text after one interval.
        mOwnersSerifList.Clear();
        mOwnersSerifList.Add(str);
        TXT_ONNERS_SERIF.text = string.Empty;
        mSerifWaitCount = SERIF_INTERVAL;
    }

    public void AddOwnerSerif(string str)
    {
        // Only queues a page, which is shown once taps move past the earlier pages. It does not
        // start the countdown by itself.
        mOwnersSerifList.Add(str);
    }
}
