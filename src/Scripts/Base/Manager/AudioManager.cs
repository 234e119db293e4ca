/*
 * A lazily created singleton that keeps one AudioSource for each sound effect and each BGM track.
 * All of them are components on one persistent host GameObject and are cached in two dictionaries
 * keyed by SoundId.ID. Clips load from Resources on first use, through AddSe/AddBgm or when
 * PlayOneShotSe or PlayBgm meets an unloaded id. Only one BGM is tracked as current, and PlayBgm
 * stops it before starting the next. The stored volumes are applied to each new source and to
 * every cached source when changed.
 */
using UnityEngine;
using System.Collections.Generic;

public class AudioManager
{
    static AudioManager mInstance;

    private GameObject mAudioManager;
    /// <summary>
    /// Entries are never removed, so each distinct id keeps its AudioSource component for the life
    /// of the host object.
    /// </summary>
    private Dictionary<SoundId.ID, AudioSource> mSeDictionary = new Dictionary<SoundId.ID, AudioSource>();
    private Dictionary<SoundId.ID, AudioSource> mBgmDictionary = new Dictionary<SoundId.ID, AudioSource>();
    private float mSeVolume = 0.5f;
    private float mBgmVolume = 0.5f;

    // 現在再生中のＢＧＭ
    SoundId.ID mCurrentBGM = SoundId.ID.NUM;
    /// <summary>
    /// NUM is the "no track" marker for both fields. mPrevBGM keeps the last requested track even
    /// after StopBgm() clears mCurrentBGM.
    /// </summary>
    SoundId.ID mPrevBGM = SoundId.ID.NUM;

    public AudioManager()
    {
        // The host is created and assigned only when no object named "AudioManager" exists.
        // DontDestroyOnLoad keeps it, and every cached source on it, across scene loads.
        if(!GameObject.Find("AudioManager"))
        {
            mAudioManager = new GameObject();
            mAudioManager.name = "AudioManager";
            Object.DontDestroyOnLoad(mAudioManager);
        }
    }

    /// <value>シングルトンインスタンス</value>
    public static AudioManager Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new AudioManager();
            }

            return mInstance;
        }
    }

    /// <summary>
    /// 指定した効果音をロードする
    /// </summary>
    /// <param name="id">効果音ID.</param>
    public void AddSe(SoundId.ID id)
    {
        // 未ロードの効果音だったらロードを開始
        if (!mSeDictionary.ContainsKey(id))
        {
            var audioSource = mAudioManager.AddComponent<AudioSource>();
            // Resources.Load returns null for a missing path, and the as-cast gives null for a
            // non-clip asset. In either case the source is still cached with a null clip.
            AudioClip audioClip = Resources.Load(SoundId.GetResourcePath(id)) as AudioClip;
            audioSource.clip = audioClip;
            audioSource.volume = mSeVolume;
            mSeDictionary.Add(id, audioSource);
        }
    }

    /// <summary>
    /// 指定したBGMをロードする
    /// </summary>
    /// <param name="id">BGM　ID.</param>
    public void AddBgm(SoundId.ID id)
    {
        // 未ロードのBGMだったらロードを開始
        if (!mBgmDictionary.ContainsKey(id))
        {
            var audioSource = mAudioManager.AddComponent<AudioSource>();
            AudioClip audioClip = Resources.Load(SoundId.GetResourcePath(id)) as AudioClip;
            audioSource.clip = audioClip;
            audioSource.volume = mBgmVolume;
            mBgmDictionary.Add(id, audioSource);
        }
    }

    /// <summary>
    /// 指定した効果音をワンショット再生する。
    /// </summary>
    /// <param name="id">効果音ID</param>
    public void PlayOneShotSe(SoundId.ID id)
    {
        // 無音効果音は何もしない
        if(id == default(SoundId.ID))
        {
            return;
        }

        if (mSeDictionary.ContainsKey(id))
        {
            AudioSource audioSource = mSeDictionary[id];
            // PlayOneShot lets repeated calls overlap on the same source instead of restarting it.
            audioSource.PlayOneShot(audioSource.clip);
        }
        else
        {
            // ロードされていない効果音はロード
            AddSe(id);

            // AddSe has just inserted this id, so the indexer lookup cannot miss.
            AudioSource audioSource = mSeDictionary[id];
            audioSource.PlayOneShot(audioSource.clip);
        }
    }

    /// <summary>
    /// 現在のBGMを再度再生する
    /// </summary>
    public void PlayBgm()
    {
        // Resumes the last track requested through PlayBgm(id), for example after StopBgm(). It
        // does nothing if no track has ever been requested.
        if (mPrevBGM != SoundId.ID.NUM)
        {
            PlayBgm(mPrevBGM);
        }
    }

    /// <summary>
    /// 指定したBGMを再生する。
    /// </summary>
    /// <param name="id">BGM　ID</param>
    public void PlayBgm(SoundId.ID id)
    {
        // 再生中のBGMだったら何もしない
        if (mCurrentBGM == id)
        {
            return;
        }

        // Recorded before stopping, so the parameterless PlayBgm can return to this track later.
        mPrevBGM = id;

        // 再生中のBGMがあったら停止する
        StopBgm(mCurrentBGM);

        // ロードされていたらそのまま再生する
        if (mBgmDictionary.ContainsKey(id))
        {
            // Looping is set on every play, so a BGM source loops whether it was loaded here or
            // earlier through AddBgm.
            AudioSource audioSource = mBgmDictionary[id];
            audioSource.loop = true;
            audioSource.Play();
        }
        else    // ロードされていなかったらロードしてから再生する
        {
            AddBgm(id);

            AudioSource audioSource = mBgmDictionary[id];
            audioSource.loop = true;
            audioSource.Play();
        }

        // 現在再生中のBGMを保存する
        mCurrentBGM = id;
    }

    /// <summary>
    /// 指定した効果音を停止する
    /// </summary>
    /// <param name="id">効果音ID</param>
    public void StopSe(SoundId.ID id)
    {
        if (mSeDictionary.ContainsKey(id))
        {
            AudioSource audioSource = mSeDictionary[id];
            audioSource.Stop();
        }
    }

    /// <summary>
    /// 現在再生中のBGMを停止する。
    /// </summary>
    public void StopBgm()
    {
        StopBgm(mCurrentBGM);
        // Clearing the current marker lets a later PlayBgm with the same id start it again instead
        // of returning early.
        mCurrentBGM = SoundId.ID.NUM;
    }

    /// <summary>
    /// 指定BGMを停止する。
    /// </summary>
    /// <param name="id">BGM　　ID.</param>
    public void StopBgm(SoundId.ID id)
    {
        if (mBgmDictionary.ContainsKey(id))
        {
            AudioSource audioSource = mBgmDictionary[id];
            audioSource.Stop();
        }
    }

    /// <summary>
    /// SEの音量設定
    /// </summary>
    /// <param name="volume">ボリューム（ゼロからはじめる）</param>
    public void SetSeVolume(float volume)
    {
        // The stored value is also used for sources created later by AddSe. AudioSource volume
        // uses a 0 to 1 scale, which BaseSceneManager reaches by scaling saved settings by 0.1.
        mSeVolume = volume;

        // ロードしているSEのボリュームを変更する
        foreach(KeyValuePair<SoundId.ID, AudioSource> unit in mSeDictionary)
        {
            AudioSource audioSource = unit.Value;
            audioSource.volume = volume;
        }
    }

    /// <summary>
    /// BGMの音量設定
    /// </summary>
    /// <param name="volume">ボリューム（ゼロからはじめる）</param>
    public void SetBgmVolume(float volume)
    {
        mBgmVolume = volume;

        // ロードしているBGMのボリュームを変更する
        foreach (KeyValuePair<SoundId.ID, AudioSource> unit in mBgmDictionary)
        {
            AudioSource audioSource = unit.Value;
            audioSource.volume = volume;
        }
    }
}
