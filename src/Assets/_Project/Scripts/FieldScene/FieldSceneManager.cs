/*
 * Runs the field screen, where the player steps between buildings and picks one to enter. On start
 * it restores the building to stand at, refreshes the info board and saves the player as being
 * outside any dungeon. The left and right handlers move between buildings through BuildingManager,
 * and the level buttons adjust a bonus added to a dungeon's base level. UpdateBuildingInfoPanel
 * fills the board, sets the range that bonus may take, and shows only the level buttons that can
 * still act. The centre button opens the castle or blacksmith scene, or starts the maze with the
 * chosen bonus.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FieldSceneManager : BaseSceneManager
{
    public BuildingManager BUILDING_MANAGER; // 建物マネージャー
    public GameObject INFO_DETAIL_BOARD; // 建物詳細掲示板
    public Text TXT_INFO_NAME; // 表示テキスト：建物名
    public Text TXT_INFO_RECORD; // 表示テキスト：最高記録
    public Text TXT_INFO_LEVEL; // 表示テキスト：開始レベル
    public Button BTN_GO_TITLE; // ボタン：タイトル生き
    public Button BTN_LEVEL_DOWN; // ボタン：レベルダウン
    public Button BTN_LEVEL_UP; // ボタン：レベルアップ
    public Button BTN_LEFT; // ボタン：左
    public Button BTN_RIGHT; // ボタン：右
    public Button BTN_CENTER; // ボタン：中央
    /// <summary>
    /// Bonus added to the dungeon's base level on entry, kept between 0 and mMaxAddLevel by the
    /// level buttons and handed to ChangeDungeonId in EntryDungeon.
    /// </summary>
    private int mAddLevel; //開始レベル加算
    /// <summary>
    /// Upper bound for mAddLevel; UpdateBuildingInfoPanel overwrites it in SubStart, so this
    /// starting value only stands until then.
    /// </summary>
    private int mMaxAddLevel = 1; // 最大開始加算レベル

    protected override void SubStart()
    {
        base.SubStart();

        // 言語対応
        bool eng = Global.Instance.IsEnglish();
        BTN_GO_TITLE.GetComponentInChildren<Text>().text = (eng) ? "ＴＩＴＬＥ　" : "タイトルに戻る";
        BTN_CENTER.GetComponentInChildren<Text>().text = (eng) ? "ＥＮＴＥＲ" : "中に入る";

        //建物マネージャーの初期化
        BUILDING_MANAGER.InitBuildings();
        // Falls back to the castle when the stored start position is rejected by the building
        // manager.
        if (!BUILDING_MANAGER.SetCurrentBuildingId(Global.Instance.GetShareData().mFieldStartPosition))
        {
            BUILDING_MANAGER.SetCurrentBuildingId(BuildingId.ID.CASTLE);
        }
        // Resets the shared start position once it has been used, so a later entry to this scene
        // starts at the castle unless another scene sets it again.
        Global.Instance.GetShareData().mFieldStartPosition = BuildingId.ID.CASTLE;

        //建物詳細パネル更新処理
        UpdateBuildingInfoPanel(BUILDING_MANAGER.GetCurrentBuildingId(), true);

        //フィールド移動確定
        Global.Instance.GetPlayerSD().ChangeDungeonId(DungeonId.ID.ZERO, 0);
        // Dungeon id ZERO marks the player as being on the field; TitleSceneManager.TapStart reads
        // this to send a returning player here rather than into the maze.
        Global.Instance.SavePlayerSD();

        //BGM再生
        AudioManager.Instance.PlayBgm(SoundId.ID.BGM_FIELD);

        //広告表示
        if (AdMobManager.Instance.IsLoadedInterstitial())
        {
            AdMobManager.Instance.ShowInterstitial();
        }
        else
        {
            // No interstitial is ready, so one is requested now and the ad is skipped for this
            // visit.
            AdMobManager.Instance.LoadInterstitial(1);
        }
    }

    protected override void SubUpdate(float deltaTime)
    {
        base.SubUpdate(deltaTime);

        //建物マネージャー更新
        BUILDING_MANAGER.UpdateBuildingManager(deltaTime);
    }

    /// <summary>
    /// タップ処理：タイトルへ戻るボタン
    /// </summary>
    public void TapTitleButton()
    {
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
        SceneManager.LoadScene("TitleScene");
    }

    /// <summary>
    /// タップ処理：開始レベルを下げる
    /// </summary>
    public void TapLevelDownButton()
    {
        // The lower bound is 0; at 0 the tap only plays the refusal sound.
        if (mAddLevel > 0)
        {
            mAddLevel--;
            // Passes false so the panel redraws the new level without resetting mAddLevel to its
            // default.
            UpdateBuildingInfoPanel(BUILDING_MANAGER.GetCurrentBuildingId(), false);
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
        }
        else
        {
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_NG);
        }
    }

    /// <summary>
    /// タップ処理：開始レベルを上げる
    /// </summary>
    public void TapLevelUpButton()
    {
        // mMaxAddLevel is 0 for a dungeon that is not cleared, so the level cannot be raised
        // there.
        if (mAddLevel < mMaxAddLevel)
        {
            mAddLevel++;
            UpdateBuildingInfoPanel(BUILDING_MANAGER.GetCurrentBuildingId(), false);
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
        }
        else
        {
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_NG);
        }
    }

    /// <summary>
    /// タップ処理：左
    /// </summary>
    public void TapLeftButton()
    {
        // The id before the move is kept so the panel resets the level only when the building
        // really changed.
        BuildingId.ID prevId = BUILDING_MANAGER.GetCurrentBuildingId();

        //建物IDを変更
        if (BUILDING_MANAGER.ChangePrevBuilding())
        {
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_STEP);
            //建物詳細パネル更新
            UpdateBuildingInfoPanel(BUILDING_MANAGER.GetCurrentBuildingId(), prevId != BUILDING_MANAGER.GetCurrentBuildingId());
        }
        else
        {
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_NG);
        }
    }

    /// <summary>
    /// タップ処理：右
    /// </summary>
    public void TapRightButton()
    {
        BuildingId.ID prevId = BUILDING_MANAGER.GetCurrentBuildingId();

        //建物IDを変更
        if (BUILDING_MANAGER.ChangeNextBuilding())
        {
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_STEP);
            //建物詳細パネル更新
            UpdateBuildingInfoPanel(BUILDING_MANAGER.GetCurrentBuildingId(), prevId != BUILDING_MANAGER.GetCurrentBuildingId());
        }
        else
        {
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_NG);
        }
    }

    /// <summary>
    /// タップ処理：中央
    /// </summary>
    public void TapCenterButton()
    {
        BuildingId.ID building_id = BUILDING_MANAGER.GetCurrentBuildingId();
        // The castle and blacksmith have their own scenes; any other building counts as a dungeon
        // only if it maps to a non-ZERO dungeon id, and otherwise the tap does nothing.
        if (building_id == BuildingId.ID.CASTLE)
        {
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
            // Tells the castle scene that it was entered from the field.
            Global.Instance.GetShareData().mGoCastleReason = ShareData.GO_CASTLE_REASON.ENTER;
            SceneManager.LoadScene("CastleScene"); // 城に入る
        }
        else if (building_id == BuildingId.ID.BLACKSMITH)
        {
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
            SceneManager.LoadScene("BlacksmithScene"); // リストラ君の鍛冶屋に入る
        }
        else
        {
            DungeonId.ID dungeon_id = BuildingId.ConvertBuilding2DungeonId(building_id);
            if (dungeon_id != DungeonId.ID.ZERO)
            {
                EntryDungeon(dungeon_id);
            }
        }
    }

    /// <summary>
    /// 建物情報の更新
    /// </summary>
    /// <param name="id">建物ID</param>
    /// <param name="changeBuilding">建物変更</param>
    private void UpdateBuildingInfoPanel(BuildingId.ID id, bool changeBuilding)
    {
        bool eng = Global.Instance.IsEnglish();
        bool canEntry = false;

        // Only dungeon buildings set canEntry, so the level buttons stay hidden for the castle,
        // the blacksmith and unknown buildings.
        if (id == BuildingId.ID.CASTLE) // 城
        {
            TXT_INFO_NAME.text = (eng) ? "ＣＡＳＴＬＥ" : "お城";
            TXT_INFO_RECORD.text = (eng) ? "ＴＩＰＳ ＆ ＳＴＡＴＵＳ ＵＰ" : "王様とお話、プレーヤー強化";
            TXT_INFO_LEVEL.text = string.Empty;
        }
        else if (id == BuildingId.ID.BLACKSMITH) // リストラ君の鍛冶屋
        {
            TXT_INFO_NAME.text = (eng) ? "ＢＬＡＣＫＳＭＩＴＨ" : "鍛冶屋";
            TXT_INFO_RECORD.text = (eng) ? "ＷＥＡＰＯＮ ＆ ＡＲＭＯＲ ＬＥＶＥＬＵＰ" : "装備強化、装備品預かり";
            TXT_INFO_LEVEL.text = string.Empty;
        }
        else
        {
            DungeonId.ID dungeon_id = BuildingId.ConvertBuilding2DungeonId(id);
            if (dungeon_id != DungeonId.ID.ZERO)
            {
                DungeonParamData dpd = DungeonParamMaster.GetParam(dungeon_id);
                TXT_INFO_NAME.text = (eng) ? dpd.mNameEng : dpd.mNameJpn;

                bool clear = Global.Instance.GetPlayerSD().CheckClearDungeonFlg(dungeon_id);
                int clearFloor = Global.Instance.GetPlayerSD().GetClearRecord(dungeon_id);
                // A cleared dungeon shows the level it reached; for example a base level of 10 and
                // a record of 5 gives "Lv15 CLEAR".
                if (clear)
                {
                    string s = StringConverter.Num2FullwidthStr(dpd.mBaseLevel + clearFloor);
                    TXT_INFO_RECORD.text = (eng) ? "Ｌｖ" + s + "ＣＬＥＡＲ" : "Ｌｖ" + s + "クリア";
                }
                else if (clearFloor > 0)
                {
                    string s = StringConverter.Num2FullwidthStr(clearFloor);
                    TXT_INFO_RECORD.text = (eng) ? "ＲＥＣＯＲＤ：Ｂ" + s : "最高到達：地下" + s + "階";
                }
                else
                {
                    TXT_INFO_RECORD.text = "ＮＥＷ！！";
                }

                // チュートリアルはクリアしても加算なし
                if (dungeon_id == DungeonId.ID.TUTORIAL)
                {
                    clear = false;
                }

                //メインダンジョンクリア後
                if (clear)
                {
                    //上限値
                    mMaxAddLevel = Global.Instance.GetPlayerSD().mMaxClearFloorLevel - dpd.mBaseLevel - EncountMaster.GetLastFloorNum(dungeon_id) + 1;
                    // Worked example: max clear level 30, base level 10 and a last floor of 10
                    // give 30 - 10 - 10 + 1 = 11, and adding 9 makes 20.
                    mMaxAddLevel += 9;
                }
                else
                {
                    mMaxAddLevel = 0;
                }
                //レベルの再設定（自力で建物を変更したとき）
                if (changeBuilding)
                {
                    //クリアしていれば前の記録＋１
                    if (clear)
                    {
                        // The default bonus after moving to a cleared dungeon is one more than its
                        // recorded floor.
                        mAddLevel = clearFloor + 1;
                    }
                    else
                    {
                        mAddLevel = 0;
                    }
                    // Keeps the bonus from going below the lower bound of 0.
                    if (mAddLevel < 0)
                    {
                        mAddLevel = 0;
                    }
                }
                int level = dpd.mBaseLevel + mAddLevel;
                TXT_INFO_LEVEL.text = "Ｌｖ" + StringConverter.Num2FullwidthStr(level);

                canEntry = true;
            }
            else
            {
                TXT_INFO_NAME.text = "???";
                TXT_INFO_RECORD.text = "????";
                TXT_INFO_LEVEL.text = "?????";
            }
        }

        // Each button is shown only while it can still change the level, so a button at its limit
        // disappears.
        BTN_LEVEL_DOWN.gameObject.SetActive(canEntry && mAddLevel > 0);
        BTN_LEVEL_UP.gameObject.SetActive(canEntry && mAddLevel < mMaxAddLevel);

        //パネルの強制更新
        INFO_DETAIL_BOARD.SetActive(false);
        // Turning the board off and back on forces it to redraw with the new texts.
        INFO_DETAIL_BOARD.SetActive(true);
    }

    /// <summary>
    /// ダンジョンに入る
    /// DungeonIdを保存して迷宮画面へ
    /// </summary>
    /// <param name="id">DungeonId.ID</param>
    private void EntryDungeon(DungeonId.ID id)
    {
        //迷宮Id変更
        Global.Instance.GetPlayerSD().ChangeDungeonId(id, mAddLevel);

        SceneManager.LoadScene("MazeScene");
    }
}
