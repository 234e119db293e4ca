/*
 * Builds the volume window, which shows ten levels each for sound effects and music. On open it
 * fills the labels by language and highlights the two saved levels without changing anything. A
 * level button stores the level in the save data, passes it to the audio manager as a fraction and
 * plays the button sound, then relights its row of labels. The level is used both as the volume
 * step and as the index of the label to light.
 */
using UnityEngine;
using System.Collections.Generic;

using UnityEngine.UI;

public class CmdOptVolume : CmdBase {

	public CmdOption CMD_OPTION;

	public Text TEXT_TITLE;

	public Text TEXT_LBL_SE;
	public Text TEXT_LBL_BGM;

	public List<Text> TEXT_BTN_SE_LIST;
	public List<Text> TEXT_BTN_BGM_LIST;

	protected override void SubOpenProcess() {
		base.SubOpenProcess();

		bool isEng = Global.Instance.IsEnglish();

		TEXT_TITLE.text = isEng ? "ＶＯＬＵＭＥ" : "ボリューム";

		TEXT_LBL_SE.text	= isEng ? "ＳＥ\u3000ＶＯＬＵＭＥ" : "こうかおん";
		TEXT_LBL_BGM.text	= isEng ? "ＢＧＭ\u3000ＶＯＬＵＭＥ" : "おんがく";

		// update false only redraws the highlight from the saved levels: nothing is saved, the
		// audio volume is left alone and no sound plays.
		ChangeSeVolume(Global.Instance.GetSystemSD().mSeVolume, false);
		ChangeBgmVolume(Global.Instance.GetSystemSD().mBgmVolume, false);
	}
	protected override void SubCloseProcess() {
		base.SubCloseProcess();
	}

	///////////////////////////////////////////////////////////////////////////////////////
	// 公開メソッド
	public void TapSe0Button() {
		// Each button passes its own level from 0 to 9, which is also the index of the label it
		// lights.
		ChangeSeVolume(0, true);
	}
	public void TapSe1Button() {
		ChangeSeVolume(1, true);
	}
	public void TapSe2Button() {
		ChangeSeVolume(2, true);
	}
	public void TapSe3Button() {
		ChangeSeVolume(3, true);
	}
	public void TapSe4Button() {
		ChangeSeVolume(4, true);
	}
	public void TapSe5Button() {
		ChangeSeVolume(5, true);
	}
	public void TapSe6Button() {
		ChangeSeVolume(6, true);
	}
	public void TapSe7Button() {
		ChangeSeVolume(7, true);
	}
	public void TapSe8Button() {
		ChangeSeVolume(8, true);
	}
	public void TapSe9Button() {
		ChangeSeVolume(9, true);
	}

	public void TapBgm0Button() {
		ChangeBgmVolume(0, true);
	}
	public void TapBgm1Button() {
		ChangeBgmVolume(1, true);
	}
	public void TapBgm2Button() {
		ChangeBgmVolume(2, true);
	}
	public void TapBgm3Button() {
		ChangeBgmVolume(3, true);
	}
	public void TapBgm4Button() {
		ChangeBgmVolume(4, true);
	}
	public void TapBgm5Button() {
		ChangeBgmVolume(5, true);
	}
	public void TapBgm6Button() {
		ChangeBgmVolume(6, true);
	}
	public void TapBgm7Button() {
		ChangeBgmVolume(7, true);
	}
	public void TapBgm8Button() {
		ChangeBgmVolume(8, true);
	}
	public void TapBgm9Button() {
		ChangeBgmVolume(9, true);
	}

	public void TapCloseButton() {

		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);

		CMD_WINDOW.CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_OPT_VOLUME);
	}

	///////////////////////////////////////////////////////////////////////////////////////
	// 非公開メソッド
	private void ChangeSeVolume(int volume, bool update) {

		// With update true the new level is saved and applied before the button sound is played.
		if (update) {

			Global.Instance.GetSystemSD().mSeVolume = volume;
			// The level is scaled by 0.1, so level 5 becomes 0.5 and level 9, the highest button,
			// becomes 0.9.
			AudioManager.Instance.SetSeVolume(volume * 0.1f);

			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
		}

		// Only the label whose index equals the level is drawn at full alpha; a level with no
		// matching label leaves the whole row dimmed.
		for (int i=0; i<TEXT_BTN_SE_LIST.Count; i++) {
			TextUtil.SetColorA(TEXT_BTN_SE_LIST[i],	i == volume ? 1f : 0.3f);
		}
	}
	/// <summary>
	/// Same steps as ChangeSeVolume, but for the music level and its own label list.
	/// </summary>
	private void ChangeBgmVolume(int volume, bool update) {

		if (update) {

			Global.Instance.GetSystemSD().mBgmVolume = volume;
			AudioManager.Instance.SetBgmVolume(volume * 0.1f);

			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
		}

		for (int i=0; i<TEXT_BTN_BGM_LIST.Count; i++) {
			TextUtil.SetColorA(TEXT_BTN_BGM_LIST[i],	i == volume ? 1f : 0.3f);
		}
	}
}
