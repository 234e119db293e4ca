/*
 * Builds a debug text each frame: challenge count, floor, player grid position and facing,
 * equipped weapon and armor bonus values, and a frame rate. UpdateDebugPanel must be called once
 * per frame for the rate to be right.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugPanel : MonoBehaviour
{
	public Player PLAYER; // プレイヤー

	public Text TEXT_DEBUG; // デバッグ情報表示

	private int mFrameCount;
	private float mPrevTime;
	private float mFps;

	public void UpdateDebugPanel()
	{
		// パネル更新
		this.mFrameCount++;
		// The rate is recomputed every half second of real time from the frames counted, e.g. 30
		// frames in 0.5 s gives 60. mPrevTime starts at 0, so the first reading covers the time
		// since startup.
		float time = Time.realtimeSinceStartup - this.mPrevTime;
		if (time >= 0.5f) {
			this.mFps = this.mFrameCount / time;
			this.mFrameCount = 0;
			this.mPrevTime = Time.realtimeSinceStartup;
		}
		
		UpdateText();
	}
	private void UpdateText()
	{
		// テキスト更新
		int idx;
		WeaponId.ID weaponId;
		int weaponLevel;
		int bonus;

		// 選択武器
		idx = Global.Instance.GetPlayerSD().mCurrentWeaponIndex;
		// Only the bonus outputs of the weapon and armor lookups are shown.
		Global.Instance.GetPlayerSD().GetCarryWeapon(idx, out weaponId, out weaponLevel, out bonus);

		// 選択防具
		idx = Global.Instance.GetPlayerSD().mCurrentArmorIndex;
		ArmorId.ID armorId;
		int armorlevel;
		int guardBonus;
		Global.Instance.GetPlayerSD().GetCarryArmor(idx, out armorId, out armorlevel, out guardBonus);

		this.TEXT_DEBUG.text =
			"Num" + Global.Instance.GetPlayerSD().mChallengeNum + "、" +
			Global.Instance.GetPlayerSD().mDungeonFloorNum + "F(" + PLAYER.GetGridPosition().mPosX + "," + PLAYER.GetGridPosition().mPosZ + ")" +
			PLAYER.GetGridPosition().mDirection + "\r\n" +
			"武:" + bonus + "、防:" + guardBonus +
			"、FPS:" + this.mFps + "\r\n";
	}
}
