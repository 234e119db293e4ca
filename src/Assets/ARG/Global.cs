/*
 * Keeps one shared holder for the display language, the system and player save data, and the data
 * shared between scenes. The first read of Instance runs the constructor. It picks the language
 * from the OS. For each save it then tries the main file, then the backup file, and otherwise
 * builds fresh data. Saving renames the current main file to the backup before writing a new main
 * file, so a failed write still leaves the previous save on disk. Load and save errors are logged,
 * not thrown.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

public class Global {
    /// <summary>
    /// Paths are resolved once, when the class is first used. The main and backup file of each save
    /// differ only by the _bk suffix.
    /// </summary>
    private static readonly string SYSTEM_SAVE_PATH = Application.persistentDataPath + "/vrssd.bytes";
    private static readonly string SYSTEM_SAVE_BK_PATH = Application.persistentDataPath + "/vrssd_bk.bytes";
    private static readonly string PLAYER_SAVE_PATH = Application.persistentDataPath + "/vrpsd.bytes";
    private static readonly string PLAYER_SAVE_BK_PATH = Application.persistentDataPath + "/vrpsd_bk.bytes";

    private static Global mInstance = null;
    /// <summary>
    /// Creates the single instance lazily on first read, and that read also triggers the save-file
    /// loading done in the constructor.
    /// </summary>
    public static Global Instance {
        get {
            if (mInstance == null) {
                mInstance = new Global();
            }
            return mInstance;
        }
    }

    /// <summary>
    /// Being a const false, it makes mDebugFlg start false in every instance.
    /// </summary>
    private const bool DEBUG_PRINT_FLG = false;

    private bool        mDebugFlg;           //デバッグ用フラグ
    private bool        mEnglishFlg;         //表示言語：false は日本語モード、true は英語モード

    private SystemSaveData  mSystemSaveData;        //システムのセーブ・ロードを行うデータクラス
    private PlayerSaveData  mPlayerSaveData;        //プレイヤーのセーブ・ロードを行うデータクラス
    private ShareData       mShareData;             //シーン間で共有するデータクラス

    public Global()
    {
        mDebugFlg = DEBUG_PRINT_FLG;

        //表示言語取得
        if (Application.systemLanguage == SystemLanguage.Japanese) {
           mEnglishFlg = false;
        } else {
           mEnglishFlg = true;
        }

        //システム用のセーブデータクラス
        mSystemSaveData = null;
        // Each Load call returns true after reading its file, and false if the file is missing or
        // reading throws. The empty branches only stop the chain once one source succeeds.
        if (LoadSystemSaveData(SYSTEM_SAVE_PATH)) {
        } else if (LoadSystemSaveData(SYSTEM_SAVE_BK_PATH)) {
        } else {
           // Reached when neither the main nor the backup file could be read; the new object is
           // initialized before use.
           mSystemSaveData = new SystemSaveData();
           mSystemSaveData.InitSystemSaveData();
        }

        //プレイヤー用のセーブデータクラス
        mPlayerSaveData = null;
        if (LoadPlayerSaveData(PLAYER_SAVE_PATH)) {
        } else if (LoadPlayerSaveData(PLAYER_SAVE_BK_PATH)) {
        } else {
           mPlayerSaveData = new PlayerSaveData();
           mPlayerSaveData.InitPlayerSaveData();
        }

        //共有メモリクラス
        mShareData = new ShareData();


    }

    public bool IsDebug()
    {
        return mDebugFlg;
    }
    public void SetDebugFlg(bool flg)
    {
        //一旦、デバッグオプションは無しにする
        mDebugFlg = false;
    }

    public bool IsEnglish() {
        return mEnglishFlg;
    }
    /// <summary>
    /// Overrides the OS-based choice for the rest of the process; nothing in this class writes it
    /// to a save file.
    /// </summary>
    public void SetEnglishFlg(bool flg) {
        mEnglishFlg = flg;
    }
    

    /// <summary>
    /// Returns the live object, not a copy, so changes made by callers are what SaveSystemSD later
    /// writes.
    /// </summary>
    public SystemSaveData GetSystemSD()
    {
        return mSystemSaveData;
    }
    public void SaveSystemSD()
    {
        try {
           //セーブ前にバックアップを作成しておく
           if(File.Exists(SYSTEM_SAVE_PATH)) {
              if(File.Exists(SYSTEM_SAVE_BK_PATH)) {
                  File.Delete(SYSTEM_SAVE_BK_PATH);
              }
              File.Move(SYSTEM_SAVE_PATH ,SYSTEM_SAVE_BK_PATH);
           }
           //セーブする
           SaveSystemSaveData(SYSTEM_SAVE_PATH);
        }
        catch(System.Exception e) {
           Debug.Log(e.ToString());
        }
    }

    /// <summary>
    /// Also the live object; edits are persisted by SavePlayerSD.
    /// </summary>
    public PlayerSaveData GetPlayerSD()
    {
        return mPlayerSaveData;
    }
    /// <summary>
    /// Same rotate-then-write sequence as SaveSystemSD, applied to the player save paths.
    /// </summary>
    public void SavePlayerSD()
    {
        try {
           //セーブ前にバックアップを作成しておく
           if(File.Exists(PLAYER_SAVE_PATH)) {
              if(File.Exists(PLAYER_SAVE_BK_PATH)) {
                  File.Delete(PLAYER_SAVE_BK_PATH);
              }
              File.Move(PLAYER_SAVE_PATH ,PLAYER_SAVE_BK_PATH);
           }
           //セーブする
           SavePlayerSaveData(PLAYER_SAVE_PATH);
        }
        catch(System.Exception e) {
           Debug.Log(e.ToString());
        }
    }

    public ShareData GetShareData()
    {
        return mShareData;
    }


    /// <summary>
    /// Returning false on a missing file or a read error lets the constructor fall through to the
    /// next source.
    /// </summary>
    private bool LoadSystemSaveData(string filePath) {
        try {
            //ファイルが無かったらその時点で処理を終了
            if (!(File.Exists(filePath))){
                return false;
            }

            using (
                FileStream fileStream = 
                    new FileStream(filePath, FileMode.Open, FileAccess.Read)) {

                BinaryFormatter formatter = new BinaryFormatter();
                // The binder is set to the expected save type before deserializing.
                formatter.Binder = new SaveDataBinder(typeof(SystemSaveData));
                mSystemSaveData = formatter.Deserialize(fileStream) as SystemSaveData;
            }
        }
        catch(System.Exception e) {
            Debug.Log(e.ToString());
            return false;
        }

        return true;
    }
    /// <summary>
    /// FileMode.Create creates the file or truncates an existing one. Errors are logged and
    /// reported as false.
    /// </summary>
    private bool SaveSystemSaveData(string filePath) {
        try {
            using (
                FileStream fileStream =
                    new FileStream(filePath, FileMode.Create, FileAccess.Write)) {

                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(fileStream, mSystemSaveData);
            }
        }
        catch(System.Exception e) {
            Debug.Log(e.ToString());
            return false;
        }

        return true;
    }

    /// <summary>
    /// Mirrors LoadSystemSaveData for the player save, including the binder setup.
    /// </summary>
    private bool LoadPlayerSaveData(string filePath) {
        try {
            //ファイルが無かったらその時点で処理を終了
            if (!(File.Exists(filePath))){
                return false;
            }

            using (
                FileStream fileStream = 
                    new FileStream(filePath, FileMode.Open, FileAccess.Read)) {

                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new SaveDataBinder(typeof(PlayerSaveData));
                mPlayerSaveData = formatter.Deserialize(fileStream) as PlayerSaveData;
            }
        }
        catch(System.Exception e) {
            Debug.Log(e.ToString());
            return false;
        }

        return true;
    }
    /// <summary>
    /// Mirrors SaveSystemSaveData for the player save.
    /// </summary>
    private bool SavePlayerSaveData(string filePath) {
        try {
            using (
                FileStream fileStream =
                    new FileStream(filePath, FileMode.Create, FileAccess.Write)) {

                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(fileStream, mPlayerSaveData);
            }
        }
        catch(System.Exception e) {
            Debug.Log(e.ToString());
            return false;
        }

        return true;
    }

}
