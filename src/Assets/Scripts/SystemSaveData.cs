/*
 * Serializable device settings: player name, play time, display, volume and input options, stored
 * as plain ints and flags. The empty constructor leaves the fields at C# defaults, so
 * InitSystemSaveData must run to get the starting values.
 */
using UnityEngine;

/* 端末内システムのデータ
 * 上手くゲームを起動できなかった時に削除するデータ
 */
[System.Serializable]
public class SystemSaveData
{
	//プレイヤーの名前
	public string mPlayerName;

	//プレイ時間（秒）
	public int mPlayTime;

	//フルスクリーン表示に変更したかのフラグ
	public bool mFullScreenFlg;

	//BGM音量
	public int mBgmVolume;

	//SE音量
	public int mSeVolume;

	//操作の種類
	public int mInputTypeId;

	//スワイプ操作、上下左右違いに関して
	public bool mInputReverseFlg;

	//タップ操作、タップ位置に従う・移動ボタンの選択
	public int mTapPositionId;

	//タップ操作、タップ範囲の調整度(0～5)
	public int mTapAreaAdjustValue;

	//コンストラクタ
	public SystemSaveData(){

	}

	//指定フォルダのゲームファイルを初期化
	public void InitSystemSaveData(){
		mPlayerName = "ＰＬＡＹＥＲ";
		mPlayTime = 0;
		mFullScreenFlg = true;
		mBgmVolume = 4;
		mSeVolume = 4;
		mInputTypeId = 0;
		mInputReverseFlg = false;
		mTapPositionId = 0;
		// 3 lies inside the 0 to 5 range given for this field.
		mTapAreaAdjustValue = 3;
	}

	//変数への読み書き
	public InputTypeId.ID GetInputTypeId(){
		// The stored int is cast without range checking, so a value with no matching member passes
		// through unchanged.
		return (InputTypeId.ID)mInputTypeId;
	}
	public void SetInputTypeId(InputTypeId.ID id){
		mInputTypeId = (int)id;
	}
	public TapPositionId.ID GetTapPositionId(){
		return (TapPositionId.ID)mTapPositionId;
	}
	public void SetTapPositionId(TapPositionId.ID id){
		mTapPositionId = (int)id;
	}
}
