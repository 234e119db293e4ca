/*
 * Runs the castle scene that the player returns to between dungeon runs. SubStart resets the saved
 * dungeon to none and saves, fills the name field, and queues the king's dialogue based on
 * ShareData.mGoCastleReason. It also refreshes status and upgrade prices, and reads the continue
 * dungeon from ShareData before clearing it. SubUpdate types the king's lines and animates the
 * player and king. Buttons buy HP or stamina upgrades priced by CalcHpStUpgradeCost, rename the
 * player, or leave for FieldScene or, after a death, MazeScene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CastleSceneManager : BaseSceneManager
{
    private const float SERIF_INTERVAL = 0.05f;

    public BuildingInterior BUILDING_INTERIOR;
    public Player PLAYER;
    public Mob KING;
    public InputField INPUT_FIELD_NAME;
    public Text TXT_KINGS_SERIF;
    public Text TXT_STATUS;
    public Button BTN_CONTINUE;
    public Button BTN_UPGRADE_HP;
    public Button BTN_UPGRADE_ST;
    public Button BTN_CENTER;

    // コンティニュー用の情報
    DungeonId.ID mContinueDungeon = DungeonId.ID.ZERO;
    /// <summary>
    /// Copied from ShareData in SubStart because the ShareData copies are cleared there. These
    /// fields are what TapContinue reads.
    /// </summary>
    int mContinueDungeonAddLevel = 0;

    private float mSerifWaitCount = 0;
    private bool mTapSerifFlg = false;
    private int mVoiceCount = 0;
    private int mReturnCount = 0;
    /// <summary>
    /// Dialogue pages for the king. Index 0 is being typed and shrinks as characters are shown.
    /// </summary>
    List<string> mKingsSerifList = new List<string>();

    // Use this for initialization
    protected override void SubStart()
    {
        base.SubStart();

        bool eng = Global.Instance.IsEnglish();

        // フィールドに行くことを選択せず、お城に戻ってきた場合はデータを初期化しておく。
        Global.Instance.GetPlayerSD().ChangeDungeonId(DungeonId.ID.ZERO, 0);
        // Saved at once, so the cleared dungeon id is stored even if the player never presses
        // continue.
        Global.Instance.SavePlayerSD();

        // フィールドのＢＧＭを再生
        AudioManager.Instance.PlayBgm(SoundId.ID.BGM_FIELD);

        // プレイヤーの名前をセット
        INPUT_FIELD_NAME.text = Global.Instance.GetSystemSD().mPlayerName;

        // 王様セリフ更新
        // なお同時にクリア画面などのデータもクリアされる
        UpdateKingsSerif();

        // ステータス更新
        UpdateStatus();

        // 強化価格更新
        UpdateUpgradeHpButtonLabel();
        UpdateUpgradeStButtonLabel();

        // 外に出るボタンのテキストを変更する
        (BTN_CENTER.GetComponentInChildren<Text>()).text = eng ? "ＥＸＩＴ" : "外に出る";                         

        // コンティニューデータ取得（フィールド初期化前にゲットしないとデータがクリアされる）
        // 情報が入っているときはコンティニューが選択できる
        mContinueDungeon = Global.Instance.GetShareData().mContinueDungeon;
        mContinueDungeonAddLevel = Global.Instance.GetShareData().mContinueDungeonAddLevel;
        // Continue is offered only after a death in a real dungeon. A ZERO or TUTORIAL id, or any
        // other return reason, hides the button.
        if (mContinueDungeon != DungeonId.ID.ZERO &&
            mContinueDungeon != DungeonId.ID.TUTORIAL &&
            Global.Instance.GetShareData().mGoCastleReason == ShareData.GO_CASTLE_REASON.DEATH)
        {
            // The label is set only when a child Text exists; the button is shown either way.
            Text textBtn = BTN_CONTINUE.GetComponentInChildren<Text>();
            if (textBtn != null)
            {
                textBtn.text = eng ? "ＣＯＮＴＩＮＵＥ " : "ダンジョンに再挑戦";
            }
            BTN_CONTINUE.gameObject.SetActive(true);
        }
        else
        {
            BTN_CONTINUE.gameObject.SetActive(false);
        }
        // 一応ヌルッとしておく
        Global.Instance.GetShareData().mContinueDungeon = DungeonId.ID.ZERO;
        // Once cleared, a later visit offers continue only if a new death stores a dungeon again.
        Global.Instance.GetShareData().mContinueDungeonAddLevel = 0;

        // 室内を更新
        BUILDING_INTERIOR.InitCastleInterior();

        // プレイヤーの装備品取得
        PLAYER.ChangeWeaponByCarryIndex(Global.Instance.GetPlayerSD().mCurrentWeaponIndex);
        PLAYER.ChangeArmorByCarryIndex(Global.Instance.GetPlayerSD().mCurrentArmorIndex);

        // 王様の生成
        KING.ChangeMob(MobId.ID.KING);
    }

    // Update is called once per frame
    protected override void SubUpdate(float deltaTime)
    {
        base.SubUpdate(deltaTime);

        bool processingSerif = false;

        // セリフ処理============================================
        if (mSerifWaitCount > 0f && mKingsSerifList.Count > 0)
        {
            // Typing works as in BlacksmithSceneManager. Each tick adds one character from page 0.
            // A tap at a tick adds the rest of the page with a button sound. An empty page stops
            // the countdown until a tap moves on.
            processingSerif = true;
            mSerifWaitCount -= deltaTime;
            if (mSerifWaitCount <= 0f)
            {
                // セリフ文字列が残っている
                if (mKingsSerifList[0].Length > 0)
                {
                    bool returnFlg = false;

                    // 王様セリフ消化    
                    if (mTapSerifFlg)
                    {
                        TXT_KINGS_SERIF.text += mKingsSerifList[0];
                        mKingsSerifList[0] = string.Empty;
                        mTapSerifFlg = false;

                        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
                    }
                    // 王様セリフ一文字追加
                    else
                    {
                        var serifChar = mKingsSerifList[0].Substring(0, 1);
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
                        TXT_KINGS_SERIF.text += serifChar;
                        mKingsSerifList[0] = mKingsSerifList[0].Remove(0, 1);

                        // 王様ボイスカウント減らす
                        mVoiceCount--;
                        // The voice plays on the first character and on every second one after it,
                        // because the counter starts at 0 and is reset to 2.
                        if(mVoiceCount <= 0)
                        {
                            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_KING_VOICE);
                            mVoiceCount = 2;
                        }
                    }
                    // Runs of newlines lengthen the pause to 0.05 × 5 × run length. Two newlines
                    // in a row wait 0.25 s and then 0.5 s.
                    mSerifWaitCount = SERIF_INTERVAL * (returnFlg ? 5 * mReturnCount : 1);
                }
                else
                {
                    mSerifWaitCount = 0f;
                }
            }
        }
        // 王様セリフ消化完了ずみ
        else if (mTapSerifFlg == true)
        {
            processingSerif = false;

            // 次のセリフへ
            if (mKingsSerifList.Count > 1)
            {
                // Only when a further page exists; a tap on the final page just clears the flag.
                mKingsSerifList.RemoveAt(0);
                TXT_KINGS_SERIF.text = string.Empty;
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

        // 王様の行動開始
        KING.UpdateMob(deltaTime);
        if (KING.IsActioning() == false)
        {
            // セリフを言う
            if (processingSerif)
            {
                // The king talks only while a page is still being typed. Otherwise he uses DoMoi
                // on a roll of 0.4 or less, or DoWait(0.5f).
                KING.DoTalk(false);
            }            
            // モグモグする
            else if (RandomManager.Instance.GetRand() <= 0.4f)
            {
                KING.DoMoi(false);
            }
            // 待機する
            else
            {
                KING.DoWait(0.5f);
            }
        }
    }

    /// <summary>
    /// パネルをタップした時の挙動
    /// </summary>
    public void TapPanel()
    {
        mTapSerifFlg = true;
    }

    /// <summary>
    /// コンティニューボタンをタップした時の挙動
    /// </summary>
    public void TapContinue()
    {
        // With no stored dungeon this acts like the exit button. Either way the button sound
        // plays, from this branch or from TapGoField.
        if (mContinueDungeon != DungeonId.ID.ZERO)
        {
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
            // GoContinueDungeon writes the dungeon and level back into player data before
            // MazeScene loads.
            GoContinueDungeon(mContinueDungeon, mContinueDungeonAddLevel);              
        }
        else
        {
            TapGoField();
        }
    }

    /// <summary>
    /// ＨＰ増加ボタンをタップした時の挙動
    /// </summary>
    public void TapUpgradeHp()
    {
        // ＨＰ倍にするのに必要なＧＰ
        int cost = CalcHpStUpgradeCost(Global.Instance.GetPlayerSD().mStatusHpMax);

        // The cost is taken from gold and the same amount is added to the maximum, so each
        // purchase raises HP by exactly what it cost.
        if (Global.Instance.GetPlayerSD().mMoney >= cost)
        {
            Global.Instance.GetPlayerSD().mMoney -= cost;
            Global.Instance.GetPlayerSD().mStatusHpMax += cost;
            UpdateStatus();
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_COIN);
            PLAYER.DoChon(true);
            // The price depends on the new maximum, so the label is recalculated after every
            // purchase.
            UpdateUpgradeHpButtonLabel();
        }
        else
        {
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_NG);
        }
    }

    /// <summary>
    /// ＳＴ増加ボタンをタップした時の挙動
    /// </summary>
    public void TapUpgradeStamina()
    {
        // ＳＴ倍にするのに必要なＧＰ
        int cost = CalcHpStUpgradeCost(Global.Instance.GetPlayerSD().mStatusStaminaMax);

        // Same rule as TapUpgradeHp, applied to stamina and its own button label.
        if (Global.Instance.GetPlayerSD().mMoney >= cost)
        {
            Global.Instance.GetPlayerSD().mMoney -= cost;
            Global.Instance.GetPlayerSD().mStatusStaminaMax += cost;
            UpdateStatus();
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_COIN);
            PLAYER.DoChon(true);
            UpdateUpgradeStButtonLabel();
        }
        else
        {
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_NG);
        }
    }

    /// <summary>
    /// 外に出るボタンをタップした時の挙動
    /// </summary>
    public void TapGoField()
    {
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);

        // Recorded in ShareData as the start position before FieldScene loads.
        Global.Instance.GetShareData().mFieldStartPosition = BuildingId.ID.CASTLE;

        SceneManager.LoadScene("FieldScene");
    }

    public void NameChange(string str)
    {
        // Only changes the in-memory system data. The base class writes it out through
        // SaveSystemSD when the app pauses.
        Global.Instance.GetSystemSD().mPlayerName = str;
    }

    private void UpdateKingsSerif()
    {
        bool eng = Global.Instance.IsEnglish();

        // Clearing first keeps pages from an earlier call out of the new dialogue.
        mKingsSerifList.Clear();
        TXT_KINGS_SERIF.text = string.Empty;

        switch (Global.Instance.GetShareData().mGoCastleReason)
        {
            // ダンジョンで死んだ場合のキングセリフ
            case ShareData.GO_CASTLE_REASON.DEATH:
                AddDeathSerif(eng);
                break;

            // お城に入った時のキングセリフ
            case ShareData.GO_CASTLE_REASON.ENTER:
                AddEnterSerif(eng);
                break;

            // ダンジョンクリアした場合のキングセリフ
            case ShareData.GO_CASTLE_REASON.CLEAR:
                // The first-clear id is reset after use, so the first-clear line shows once and
                // later clears fall back to AddClearSerif.
                if(Global.Instance.GetShareData().mFirstClearDungeon != DungeonId.ID.ZERO)
                {
                    AddFirstClearSerif(Global.Instance.GetShareData().mFirstClearDungeon, eng);
                    Global.Instance.GetShareData().mFirstClearDungeon = DungeonId.ID.ZERO;
                }
                else
                {
                    AddClearSerif(eng);
                }
                break;
        }

        // Starting the countdown here begins typing on the next frame. If no case added a page,
        // the empty list keeps the countdown from running.
        mSerifWaitCount = SERIF_INTERVAL;
    }

    /// <summary>
    /// ステータス更新
    /// </summary>
    private void UpdateStatus()
    {
        bool eng = Global.Instance.IsEnglish();

        var strFormat = eng ? "ＨＰ\u3000\u3000\u3000{0}\nＳＴ\u3000\u3000\u3000{1}\nＧＯＬＤ\u3000{2}Ｇ\n" : "最大ＨＰ\u3000{0}\n最大ＳＴ\u3000{1}\n所持金\u3000\u3000{2}Ｇ\n";
        TXT_STATUS.text =  string.Format(strFormat,
            StringConverter.Num2FullwidthStr(Global.Instance.GetPlayerSD().mStatusHpMax)
            , StringConverter.Num2FullwidthStr(Global.Instance.GetPlayerSD().mStatusStaminaMax)
            , StringConverter.Num2FullwidthStr(Global.Instance.GetPlayerSD().mMoney));
    }

    /// <summary>
    /// ダンジョンにコンティニューする
    /// </summary>
    private void GoContinueDungeon(DungeonId.ID id, int addLevel)
    {
        // SubStart set the saved dungeon to ZERO, so the continue dungeon and its added level are
        // set again here.
        Global.Instance.GetPlayerSD().ChangeDungeonId(id, addLevel);
        SceneManager.LoadScene("MazeScene");
    }

    private void UpdateUpgradeHpButtonLabel()
    {
        int cost = CalcHpStUpgradeCost(Global.Instance.GetPlayerSD().mStatusHpMax);
        Text textBtn = BTN_UPGRADE_HP.GetComponentInChildren<Text>();
        if (textBtn != null)
        {
            bool eng = Global.Instance.IsEnglish();
            textBtn.text = (eng ? "ＨＰ ＵＰ\n" : "ＨＰ強化\n") + StringConverter.Num2FullwidthStr(cost) + "Ｇ";
        }
    }

    private void UpdateUpgradeStButtonLabel()
    {
        int cost = CalcHpStUpgradeCost(Global.Instance.GetPlayerSD().mStatusStaminaMax);
        Text textBtn = BTN_UPGRADE_ST.GetComponentInChildren<Text>();
        if (textBtn != null)
        {
            bool eng = Global.Instance.IsEnglish();
            textBtn.text = (eng ? "ＳＴ ＵＰ\n" : "ＳＴ強化\n") + StringConverter.Num2FullwidthStr(cost) + "Ｇ";
        }
    }

    /// <summary>
    /// 現在値から、次の倍数までアップグレードするのに必要なコストを計算する。
    /// </summary>
    /// <param name="nowValue"></param>
    /// <returns></returns>
    private int CalcHpStUpgradeCost(int nowValue)
    {
        // div becomes 10^(digit-2) when digit is 3 or more, and 1 otherwise. It is then scaled by
        // 1, 2 or 5 based on the two digits at that position.
        int digit = GameCalcUtil.CalcDigit(nowValue); // 繰り下げる数
        int div = 1;
        for(int i = 2; i < digit; ++i)    // 最低100からスタート
        {
            div *= 10;
        }
        // Example: if digit is 4 and nowValue is 3500, div is 100 and pick is 35, so the cost is 2
        // × 100 = 200. For 1200, pick is 12 and the cost is 100.
        int pick = (nowValue / div) % 100;
        if(pick < 30)   // 30未満   → 1倍
        {
        }
        else if(pick < 50)  // 30以上〜50未満   → 2倍
        {
            div *= 2;
        }
        else  // 50以上   → 5倍
        {
            div *= 5;
        }

        // The result is the increment added to the stat, not the new stat value.
        return div;
    }

    private void AddDeathSerif(bool eng)
    {
        if (eng)
        {
            mKingsSerifList.Add("Ａｒｅ ｙｏｕ ｏｋａｙ？\nＰｌｅａｓｅ ｇｒｏｗ ｕｐ．\nＩ’ｍ ｌｏｏｋｉｎｇ ｆｏｒｗａｒｄ\n ｔｏ ｙｏｕｒ ｓｕｃｃｅｓｓ．\u3000▼");
            // A positive present level picks the line about a new item at the dungeon entrance.
            // The English dialogue has two pages; the Japanese one has five, including three tips.
            if (Global.Instance.GetShareData().mKingsPresentLevel > 0)
            {
                mKingsSerifList.Add("Ｉ ｐｕｔ ａ ｎｅｗ ｅｑｕｉｐ\nａｔ ｔｈｅ ｅｎｔｒａｎｃｅ ｏｆ ｄｕｎｇｅｏｎ．\nＬｅｔ’ｓ ｔｒｙ ａｇａｉｎ！！");
            }
            else
            {
                mKingsSerifList.Add("Ｉ ａｌｗａｙｓ ｓｕｐｐｏｒｔ ｙｏｕ．\nＰｌｅａｓｅ ｄｏ ｙｏｕｒ ｂｅｓｔ！！");
            }
        }
        else
        {
            // モンスターに倒されたときはＫＩＮＧセリフ
            if (Global.Instance.GetShareData().mKingsPresentLevel > 0)
            {
                mKingsSerifList.Add("勇者よ、死んでしまうとは情けない。\n可哀想なおぬしにひとつ装備をプレゼントしよう。\nすぐに再挑戦すればダンジョン入口にあるはずじゃ。\n右下のボタンでＨＰやＳＴの強化も忘れるでないぞ！▼");
            }
            else
            {
                mKingsSerifList.Add("勇者よ、死んでしまうとは情けない。\nヒマを持て余しているのはおぬしだけなんじゃから、\nもっと頑張ってくれい！\nヒマそうじゃし、少し話でもするかのう。\u3000▼");
            }
            // Three tip pages, each from its own GetRandomHelpStr call, with the second and third
            // given a linking prefix.
            mKingsSerifList.Add(KingsHelpMaster.GetRandomHelpStr());
            mKingsSerifList.Add("それと、" + KingsHelpMaster.GetRandomHelpStr());
            mKingsSerifList.Add("あとは、" + KingsHelpMaster.GetRandomHelpStr());
            mKingsSerifList.Add("..........\n\nそろそろ出発してはどうじゃ？\nワシもおぬしほどヒマではないのでな。");
        }
    }

    private void AddEnterSerif(bool eng)
    {
        if (eng)
        {
            mKingsSerifList.Add("Ｗｅｌｃｏｍｅ！！\nＰｌｅａｓｅ ｇｒｏｗ ｕｐ．\nＩ’ｍ ｌｏｏｋｉｎｇ ｆｏｒｗａｒｄ\n ｔｏ ｙｏｕｒ ｓｕｃｃｅｓｓ．");
        }
        else
        {
            // プレイヤーが部屋に入った時はＫＩＮＧセリフ
            mKingsSerifList.Add("勇者よ、よくぞまいった。\nワシの顔が見たくなったのか？\u3000可愛いやつめ。\nでは少し話をしてやろう。\u3000▼");
            // Same three-tip pattern as the death dialogue, followed by a closing page. The
            // English path adds a single page.
            mKingsSerifList.Add(KingsHelpMaster.GetRandomHelpStr());
            mKingsSerifList.Add("それと、" + KingsHelpMaster.GetRandomHelpStr());
            mKingsSerifList.Add("あとは、" + KingsHelpMaster.GetRandomHelpStr());
            mKingsSerifList.Add("一度に色々言っても覚えられんじゃろう。\nＴＩＰＳは小出しが一番じゃ。\nでは、そろそろダンジョンに出発するのじゃ！");
        }
    }

    /// <summary>
    /// ゲームクリアした時はＫＩＮＧセリフ
    /// </summary>
    /// <param name="eng"></param>
    private void AddClearSerif(bool eng)
    {
        if (eng)
        {
            mKingsSerifList.Add("Ｃｏｎｇｒａｔｕｌａｔｉｏｎｓ！！\nＫｅｅｐ ｕｐ ｔｈｅ ｇｏｏｄ ｗｏｒｋ！！");
        }
        else
        {
            var baseWord = "ダンジョンをクリアしたようじゃな。おめでとう！\nしかし{0}時間{1}分しか遊んでないのか。\nまだまだじゃのう。";
            // Play time is counted in seconds. For 7384 s, hours is 2 and minutes is 123 % 60 = 3.
            var hours = Global.Instance.GetSystemSD().mPlayTime / 3600;
            var minutes = (Global.Instance.GetSystemSD().mPlayTime / 60) % 60;
            var str = string.Format(baseWord, StringConverter.Num2FullwidthStr(hours), StringConverter.Num2FullwidthStr(minutes));
            mKingsSerifList.Add(str);
        }
    }

    /// <summary>
    /// 指定ダンジョンを初めて攻略した時のキングセリフ
    /// </summary>
    /// <param name="id"></param>
    /// <param name="eng"></param>
    private void AddFirstClearSerif(DungeonId.ID id, bool eng)
    {
        // The display names come from DungeonParamMaster. Ids without a case below get only the
        // name line in Japanese.
        var data = DungeonParamMaster.GetParam(id);
        if (eng)
        {
            string word = "Ｃｏｎｇｒａｔｕｌａｔｉｏｎｓ！！\nＹｏｕ ｐａｓｓｅｄ " + data.mNameEng + "．\nＫｅｅｐ ｕｐ ｔｈｅ ｇｏｏｄ ｗｏｒｋ！！";
            mKingsSerifList.Add(word);
        }
        else
        {
            var word = data.mNameJpn + "をクリアしたようじゃの。\n";
            switch (id)
            {
                case DungeonId.ID.TUTORIAL:
                    word += "どうじゃ？遊びかたはわかってきたかのう？\n強い装備を見つけてボスを倒すだけのゲームじゃな。\nひまつぶしに最適じゃろう？";
                    break;
                case DungeonId.ID.PLAIN:
                    word += "順調にそなたの時間が潰れておるようで嬉しいぞ。\nしかし、まだまだ冒険は始まったばかりなのじゃ。\n飽きるでないぞ！！";
                    break;
                case DungeonId.ID.FOREST:
                    word += "草がボーボーじゃったろう。\n木にも囲まれとったじゃろう。\nそれが森林なのじゃよ。";
                    break;
                case DungeonId.ID.CAVE:
                    word += "中はさぞ暗かったことじゃろう。\nだから闇属性の魔物が多いんじゃろうなぁ。\nとりあえず、お疲れちゃん☆";
                    break;
                case DungeonId.ID.WATERWAY:
                    word += "水浸しじゃったろう。\n水路じゃからな。水の通り道なのじゃよ。\nそりゃビチャビチャじゃわのう。";
                    break;
                case DungeonId.ID.TEMPLE:
                    word += "なんか白っぽくて、神々しいところじゃったろう。\n神殿とは神様を祭るところなのじゃよ。\nあの神殿には何もおらんがな。おるのは暇人のみじゃ。";
                    break;
                case DungeonId.ID.VOLCANO:
                    word += "ついにここまで来たか。なかなかの根気じゃのう。\n次のダンジョンがラストじゃ。敵が強いから\nこれまでのダンジョンで装備を強化するといいかものう。";
                    break;
                case DungeonId.ID.LUCIFER_PALACE:
                    word += "おめでとう！ボクセルローグ全ステージクリアじゃ！\nおや？まだ暇そうな顔をしておるのう。\nならば無限ダンジョンにも挑戦してみるがよい。";
                    break;
                default:
                    break;
            }
            mKingsSerifList.Add(word);
        }
    }
}
