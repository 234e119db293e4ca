/*
 * Shows one yes/no dialog that serves several purposes, chosen by CONFIRM_TYPE: taking a found
 * item, giving up, returning to the title, using the stairs, or restoring stamina after an ad. On
 * open it fills the texts for that type, and for item and stairs prompts it relabels the control
 * panel's down button. Closing puts the down button back to the skill label. The OK button runs
 * the action for the type, and the down key can trigger OK for item and stairs prompts.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CmdSimpleConfirm : CmdBase {

	public CmdMenu CMD_MENU;
	public MazeSceneManager MAZE_SCENE_MANAGER;
	public RoomManager ROOM_MANAGER;
	public ControllPanel CONTROL_PANEL;

	public enum TYPE {
		ZERO,
		TAKE_WEAPON,
		TAKE_ARMOR,
		TAKE_RING,
		TAKE_ITEM,
		GIVEUP,
		GO_TITLE,
		STAIRS,
		AD_RECOVERY_STAMINA
	};
	/// <summary>
	/// Read on open and on every button press, so it must be set before the window opens and should
	/// not change while it is showing.
	/// </summary>
	public TYPE	CONFIRM_TYPE;

	public Text			TEXT_LABEL;
	public Text			TEXT_MESSAGE;
	public Text			TEXT_BTN_OK_LABEL;
	public Text			TEXT_BTN_CANCEL_LABEL;

	protected override void SubOpenProcess () {
		base.SubOpenProcess ();

		bool isEng = Global.Instance.IsEnglish();

		// ZERO and any other type fall through to the default case and keep whatever texts the
		// window had before.
		switch(CONFIRM_TYPE) {
			case TYPE.TAKE_WEAPON:
			case TYPE.TAKE_ARMOR:
			case TYPE.TAKE_RING:
			case TYPE.TAKE_ITEM:
				TEXT_LABEL.text		= isEng ? "ＤＲＯＰ" : "アイテム発見";

				if (CONFIRM_TYPE == TYPE.TAKE_WEAPON) {
					TEXT_MESSAGE.text	= isEng ? "ＷＥＡＰＯＮ" : "ぶきをひろいますか？";
				}
				else if (CONFIRM_TYPE == TYPE.TAKE_ARMOR) {
					TEXT_MESSAGE.text	= isEng ? "ＡＲＭＯＲ" : "ぼうぐをひろいますか？";
				}
				else if (CONFIRM_TYPE == TYPE.TAKE_RING) {
					TEXT_MESSAGE.text	= isEng ? "ＲＩＮＧ" : "ゆびわをひろいますか？";
				}
				else if (CONFIRM_TYPE == TYPE.TAKE_ITEM) {
					TEXT_MESSAGE.text	= isEng ? "ＩＴＥＭ" : "アイテムをひろいますか？";
				}
				else {
					TEXT_MESSAGE.text	= string.Empty;
				}

				TEXT_BTN_OK_LABEL.text		= isEng ? "ＴＡＫＥ" : "ひろう";
				TEXT_BTN_CANCEL_LABEL.text	= isEng ? "ＣＡＮＣＥＬ" : "そのまま";

				// The down button is relabelled to match the prompt, which lets TapDownKey accept
				// it; SubCloseProcess sets the label back.
				CONTROL_PANEL.ChangeDownButtonLabel(ControllPanel.DOWN_BTN_STATE.TAKE, true);
				break;
			case TYPE.GIVEUP:
				TEXT_LABEL.text		= isEng ? "ＧＩＶＥＵＰ"  : "ギブアップ";
				TEXT_MESSAGE.text	= isEng ? "ＢＡＣＫ\u3000ＴＯ\u3000ＦＩＥＬＤ" : "フィールドへ出ますか？";

				TEXT_BTN_OK_LABEL.text		= isEng ? "ＹＥＳ" : "はい";
				TEXT_BTN_CANCEL_LABEL.text	= isEng ? "ＮＯ" : "いいえ";
				break;
			case TYPE.GO_TITLE:
				TEXT_LABEL.text		= isEng ? "ＴＩＴＬＥ" : "タイトルへ";
				TEXT_MESSAGE.text	= isEng ? "ＢＡＣＫ\u3000ＴＯ\u3000ＴＩＴＬＥ\u3000？" : "タイトルへもどりますか？";

				TEXT_BTN_OK_LABEL.text		= isEng ? "ＹＥＳ" : "はい";
				TEXT_BTN_CANCEL_LABEL.text	= isEng ? "ＮＯ" : "いいえ";
				break;
			case TYPE.STAIRS:
				TEXT_LABEL.text		= isEng ? "ＳＴＡＩＲＳ" : "かいだん";
				TEXT_MESSAGE.text	= isEng ? "ＧＯ\u3000ＮＥＸＴ\u3000ＦＬＯＯＲ\u3000？" : "つぎのフロアへいどうしますか？";

				TEXT_BTN_OK_LABEL.text		= isEng ? "ＹＥＳ" : "はい";
				TEXT_BTN_CANCEL_LABEL.text	= isEng ? "ＮＯ" : "いいえ";

				CONTROL_PANEL.ChangeDownButtonLabel(ControllPanel.DOWN_BTN_STATE.STAIRS, true);
				break;
			case TYPE.AD_RECOVERY_STAMINA:
				TEXT_LABEL.text		= isEng ? "ＶＩＥＷ\u3000ＡＤ" : "スタミナ切れ";
				TEXT_MESSAGE.text	= isEng ? "ＲＥＣＯＶＥＲＹ\u3000ＳＴ" : "動画広告を見てＳＴを回復しますか？";

				TEXT_BTN_OK_LABEL.text		= isEng ? "ＹＥＳ" : "はい";
				TEXT_BTN_CANCEL_LABEL.text	= isEng ? "ＮＯ" : "いいえ";
				break;
			default:
				break;
		}
	}
	protected override void SubCloseProcess () {
		base.SubCloseProcess ();

		// Runs on every close, whatever the type, so the down button always goes back to its skill
		// label.
		CONTROL_PANEL.ChangeDownButtonLabel(ControllPanel.DOWN_BTN_STATE.SKILL, true);
	}

	///////////////////////////////////////////////////////////////////////////////////////
	// 公開メソッド
	public void TapOkButton() {

		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);

		switch(CONFIRM_TYPE) {
			case TYPE.TAKE_WEAPON:
			case TYPE.TAKE_ARMOR:
			case TYPE.TAKE_RING:
			case TYPE.TAKE_ITEM:
				ROOM_MANAGER.TakePlayersTrap(null);
				break;
			case TYPE.GIVEUP:
				// フィールドに戻る
				Global.Instance.GetShareData().mFieldStartPosition = BuildingId.ConvertDungeon2BuildingId(Global.Instance.GetPlayerSD().GetDungeonId());

				// The building id is worked out from the current dungeon id before ChangeDungeonId
				// clears it to ZERO, and the save happens before the field scene loads.
				Global.Instance.GetPlayerSD().ChangeDungeonId(DungeonId.ID.ZERO, 0);
				Global.Instance.SavePlayerSD();

				SceneManager.LoadScene("FieldScene");
				break;
			case TYPE.GO_TITLE:
				// タイトルに戻る
				SceneManager.LoadScene("TitleScene");
				break;
			case TYPE.STAIRS:
				MAZE_SCENE_MANAGER.GoNextFloor();

				// The window is closed here and again after the switch; the second close runs for
				// every type.
				CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_SIMPLE_CONFIRM);
				break;
			case TYPE.AD_RECOVERY_STAMINA:
				AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_EAT);

				// Restores stamina, then records in the player save data that the ad recovery has
				// been used in this dungeon.
				ROOM_MANAGER.RecoveryPlayerStamina(999999999, true);

				Global.Instance.GetPlayerSD().mDungeonAdStaminaRecovery = true;
				break;
			default:
				break;
		}

		CMD_WINDOW.CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_SIMPLE_CONFIRM);
	}
	public void TapCancelButton() {

		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);

		CMD_WINDOW.CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_SIMPLE_CONFIRM);
	}
	/// <summary>
	/// Returns true only when the key was handled as OK, for item and stairs prompts; for other
	/// types it returns false and does nothing.
	/// </summary>
	public bool TapDownKey() {
		switch(CONFIRM_TYPE) {
			case TYPE.TAKE_WEAPON:
			case TYPE.TAKE_ARMOR:
			case TYPE.TAKE_RING:
			case TYPE.TAKE_ITEM:
			case TYPE.STAIRS:
				TapOkButton();
				return true;
			default:
				break;
		}
		return false;
	}
}
