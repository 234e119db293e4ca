/*
 * Runs the title screen: it sets up the background and a player figure in the saved gear, plays an
 * idle animation loop, and fades the tap-to-start text in and out. TapStart picks the next scene
 * from save data: the tutorial for a first run, the field when no dungeon is active or HP is 0 or
 * less, and otherwise the maze to resume. Other handlers toggle language and debug, reset save
 * data, and show the credit panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TitleSceneManager : BaseSceneManager
{
    public BuildingInterior BUILDING_INTERIOR; //背景：王様の建物の中
    public Player PLAYER; // プレーヤ
    public GameObject CREDIT_PANEL; // クレジットパネル
    public Text TEXT_VERSION; // テキスト：バージョン
    public Text TEXT_TAPTOSTART; // テキスト：タップしてスタート
    public Button BTN_DEBUG; // ボタン：デバッグ
    public Button BTN_LANGUAGE; // ボタン：言語切り替え
    public Button BTN_RESET; // ボタン：胃データリセット
    public Text TXT_CREDIT;
    public Text TXT_DORVARO;

    private float mTapTextCnt;
    /// <summary>
    /// Idle counter: the figure plays DoMoi while it is above 0, then hops in random gear.
    /// </summary>
    private int mPlayerCnt = 5;

    protected override void SubStart()
    {
        base.SubStart();

        //表示処理
        TEXT_VERSION.text = "Ver1.0.2";

        //デバッグボタンを隠す
        BTN_DEBUG.gameObject.SetActive(false);
        // 言語切替ボタン
        BTN_LANGUAGE.gameObject.SetActive(false);
        // リセットボタン
        BTN_RESET.gameObject.SetActive(false);

        //背景
        BUILDING_INTERIOR.InitTitleInterior();

        //プレーヤー
        PLAYER.ChangeWeaponByCarryIndex(Global.Instance.GetPlayerSD().mCurrentWeaponIndex);
        PLAYER.ChangeArmorByCarryIndex(Global.Instance.GetPlayerSD().mCurrentArmorIndex);

        //BGM再生
        AudioManager.Instance.PlayBgm(SoundId.ID.BGM_TITLE);
    }

    protected override void SubUpdate(float deltaTime)
    {
        base.SubUpdate(deltaTime);

        PLAYER.UpdatePlayer(deltaTime);

        // プレーヤーのアクションが終わったら、次のアクションを処置する。
        if (!PLAYER.IsActioning())
        {
            // Sequence: DoMoi plays at counts 5 down to 1, then a hop at 0 sets the count to 2,
            // which the decrement makes 1; after that DoMoi and the hop take turns.
            if (mPlayerCnt > 0)
            {
                PLAYER.DoMoi(false);
            }
            else
            {
                AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_STEP);
                PLAYER.ChangeWeapon(WeaponId.GetRandomWeapon(), 1, 0);
                PLAYER.ChangeArmor(ArmorId.GetRandomArmor(), 1, 0);
                PLAYER.DoHop(true);
                mPlayerCnt = 2;
            }
            mPlayerCnt--;
        }

        // The phase grows by 0.5 per second and wraps at 1, giving a two-second cycle.
        mTapTextCnt += deltaTime * 0.5f;
        if (mTapTextCnt >= 1.0f)
        {
            mTapTextCnt = 0.0f;
        }
        float sinVal = Mathf.Sin(2.0f * Mathf.PI * mTapTextCnt);
        // Maps the sine from -1..1 to an alpha of 0..1, for example fully opaque at phase 0.25.
        TextUtil.SetColorA(TEXT_TAPTOSTART, (sinVal + 1.0f) * 0.5f);
    }

    /// <summary>
    /// エスケープキーでのアプリケーション終了処理
    /// </summary>
    protected override void SubBackKeyAction()
    {
        base.SubBackKeyAction();
        Application.Quit();
    }

    //タップしてスタートボタン
    public void TapStart()
    {
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
        // A challenge count of zero or less means a first run, so a default name is set and the
        // tutorial dungeon is started.
        if (Global.Instance.GetPlayerSD().mChallengeNum <= 0)
        {
            Global.Instance.GetSystemSD().mPlayerName = (Global.Instance.IsEnglish())? "ＰＬＡＹＥＲ" : "ボクセルゆうしゃ";
            Global.Instance.GetPlayerSD().ChangeDungeonId(DungeonId.ID.TUTORIAL, 0);
            SceneManager.LoadScene("MazeScene");
        }
        else if ((Global.Instance.GetPlayerSD().GetDungeonId() == DungeonId.ID.ZERO)
            || (Global.Instance.GetPlayerSD().mStatusHpNow <= 0))
        {
            Global.Instance.GetShareData().mFieldStartPosition = BuildingId.ID.CASTLE;
            SceneManager.LoadScene("FieldScene");
        }
        else
        {
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
            SceneManager.LoadScene("MazeScene");
        }
    }

    // 言語設定
    public void TapLanguage()
    {
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
        Global.Instance.SetEnglishFlg(!Global.Instance.IsEnglish());
        BTN_LANGUAGE.GetComponentInChildren<Text>().text = (Global.Instance.IsEnglish()) ? "ENG" : "日本";
    }

    // デバッグ切替
    public void TapDebug()
    {
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
        Global.Instance.SetDebugFlg(!Global.Instance.IsDebug());
        BTN_DEBUG.GetComponentInChildren<Text>().text = (Global.Instance.IsDebug()) ? "デ" : string.Empty;
    }

    //データリセットボタン
    public void TapResetData()
    {
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
        // Both system and player save data are re-initialized here; this call itself does not save
        // them.
        Global.Instance.GetSystemSD().InitSystemSaveData();
        Global.Instance.GetPlayerSD().InitPlayerSaveData();
    }

    // クレジットを見るボタン
    public void TapCredit()
    {
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
        UpdateCredit();
        CREDIT_PANEL.SetActive(true);
    }

    //クレジットを閉じるボタン
    public void CloseCredit()
    {
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
        CREDIT_PANEL.SetActive(false);
    }

    // dorvaroを見るボタン
    public void TapDorvaro()
    {
        AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
        Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
    }

    /// <summary>
    /// Fills the credit and other-games labels in the current language, so they follow a language
    /// switch made before the panel is opened.
    /// </summary>
    private void UpdateCredit()
    {
        bool eng = Global.Instance.IsEnglish();
        if (eng)
        {
            TXT_CREDIT.text = "CREDIT\r\n\r\nSE,BGM : Sound Studio A\r\nsound-a.example/\r\n\r\nSE,BGM : Sound Studio B\r\nsound-b.example/\r\n\r\nBackground : Picture Studio C\r\npicture-c.example/\r\n\r\nFont：Font Studio D\r\nfont-d.example/\r\n\r\nDevelopment：rallatia\r\ntwitter.com/rallatia\r\n\r\nCLOSE";
        }
        else
        {
            TXT_CREDIT.text = "クレジット\r\n\r\n効果音、BGM：サウンド工房A様\r\nsound-a.example/\r\n\r\n効果音、BGM：サウンド工房B様\r\nsound-b.example/\r\n\r\n背景画像：画像工房C様\r\npicture-c.example/\r\n\r\nフォント：フォント工房D様\r\nfont-d.example/\r\n\r\n開発：rallatia（かいはつしゃ）\r\ntwitter.com/rallatia\r\n\r\n閉じる";
        }

        TXT_DORVARO.text = (eng) ? "rallatia's\r\nＧＡＭＥＳ" : "作者が作った\r\n他のゲーム";
    }
}
