/*
 * Builds the operation-settings window: on open it fills every label in English or Japanese and
 * highlights the saved input type, tap position and adjustment level. Tapping an option button
 * plays the button sound and passes the new choice to the control panel, together with the other
 * two settings read back from the save data. Each Change method does both jobs: with update true
 * it applies the choice, and in every call it redraws its group of labels. A chosen label is drawn
 * at full alpha and the others at 0.3.
 */
using UnityEngine;
using System.Collections.Generic;

using UnityEngine.UI;

public class CmdOptInput : CmdBase {

	public ControllPanel	CONTROLL_PANEL;
	public CmdOption		CMD_OPTION;

	public Text TEXT_TITLE;

	public Text TEXT_LBL_TYPE;
	public Text TEXT_LBL_POSITION;
	public Text TEXT_LBL_ADJUST;

	public Text TEXT_BTN_LABEL_SWIPE;
	public Text TEXT_BTN_LABEL_SWIPE_R;
	public Text TEXT_BTN_LABEL_TAP;
	public Text TEXT_BTN_LABEL_LEFT;
	public Text TEXT_BTN_LABEL_CENTER;
	public Text TEXT_BTN_LABEL_RIGHT;

	public List<Text> TEXT_ADJUST_LIST;

	/// <summary>
	/// Labels are set before the Change calls below, so the highlight is applied to text that is
	/// already filled in.
	/// </summary>
	protected override void SubOpenProcess() {
		base.SubOpenProcess();

		bool isEng = Global.Instance.IsEnglish();

		TEXT_TITLE.text = isEng ? "ＯＰＥＲＡＴＩＯＮ" : "そうさ";

		TEXT_LBL_TYPE.text		= isEng ? "ＴＹＰＥ"			: "そうさタイプ";
		TEXT_LBL_POSITION.text	= isEng ? "ＰＯＳＩＴＩＯＮ"	: "スマホのもちかた";
		TEXT_LBL_ADJUST.text	= isEng ? "ＡＤＪＵＳＴＭＥＮＴ"	: "ちょうせい";

		TEXT_BTN_LABEL_SWIPE.text	= isEng ? "ＳＷＩＰＥ" : "スワイプ";
		TEXT_BTN_LABEL_SWIPE_R.text	= isEng ? "ＳＷＩＰＥ(R)" : "スワイプ(逆)";
		TEXT_BTN_LABEL_TAP.text		= isEng ? "ＴＡＰ" : "タップ";
		TEXT_BTN_LABEL_LEFT.text	= isEng ? "ＬＥＦＴ" : "ひだりて";
		TEXT_BTN_LABEL_CENTER.text	= isEng ? "ＣＥＮＴＥＲ" : "りょうて";
		TEXT_BTN_LABEL_RIGHT.text	= isEng ? "ＲＩＧＨＴ" : "みぎて";

		// Each Change call passes update false here, so opening only redraws the highlights from
		// the saved settings: no sound plays and the control panel is left as it is.
		ChangeType(Global.Instance.GetSystemSD().GetInputTypeId(), Global.Instance.GetSystemSD().mInputReverseFlg, false);
		ChangeTapPosition(Global.Instance.GetSystemSD().GetTapPositionId(), false);
		ChangeAdjustNo(Global.Instance.GetSystemSD().mTapAreaAdjustValue, false);
	}
	protected override void SubCloseProcess() {
		base.SubCloseProcess();
	}

	///////////////////////////////////////////////////////////////////////////////////////
	// 公開メソッド
	public void TapSwipeButton() {
		// The two swipe buttons share one input type and differ only in the reverse flag, so SWIPE
		// plus the flag picks one of the three type labels.
		ChangeType(InputTypeId.ID.SWIPE, false, true);
	}
	public void TapSwipeReverseButton() {
		ChangeType(InputTypeId.ID.SWIPE, true, true);
	}
	public void TapTapButton() {
		ChangeType(InputTypeId.ID.TAP, false, true);
	}
	public void TapLeftButton() {
		ChangeTapPosition(TapPositionId.ID.LEFT, true);
	}
	public void TapCenterButton() {
		ChangeTapPosition(TapPositionId.ID.CENTER, true);
	}
	public void TapRightButton() {
		ChangeTapPosition(TapPositionId.ID.RIGHT, true);
	}

	public void TapAdj0Button() {
		ChangeAdjustNo(0, true);
	}
	public void TapAdj1Button() {
		ChangeAdjustNo(1, true);
	}
	public void TapAdj2Button() {
		ChangeAdjustNo(2, true);
	}
	public void TapAdj3Button() {
		ChangeAdjustNo(3, true);
	}
	public void TapAdj4Button() {
		ChangeAdjustNo(4, true);
	}

	public void TapCloseButton() {

		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);

		CMD_WINDOW.CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_OPT_INPUT);
	}

	///////////////////////////////////////////////////////////////////////////////////////
	// 非公開メソッド
	private void ChangeType(InputTypeId.ID id, bool reverse, bool update) {

		// With update true the change is applied: sound, control panel, and for the type also the
		// saved reverse flag.
		if (update) {
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);

			// The panel gets the new type with the saved position and adjustment, so only one of
			// the three values changes per tap; the other two Change methods follow the same
			// pattern.
			CONTROLL_PANEL.ChangeTapPosition(id, Global.Instance.GetSystemSD().GetTapPositionId(), Global.Instance.GetSystemSD().mTapAreaAdjustValue, true);

			// The reverse flag is the only setting this class writes to the save data itself;
			// type, position and adjustment are handed over through the panel call above.
			Global.Instance.GetSystemSD().mInputReverseFlg = reverse;
		}

		// Example: SWIPE with reverse true gives SWIPE_R alpha 1 and both SWIPE and TAP alpha 0.3;
		// TAP lights only TAP, whatever the reverse flag is.
		TextUtil.SetColorA(TEXT_BTN_LABEL_SWIPE,		id == InputTypeId.ID.SWIPE && !reverse ? 1f : 0.3f);
		TextUtil.SetColorA(TEXT_BTN_LABEL_SWIPE_R,		id == InputTypeId.ID.SWIPE && reverse ? 1f : 0.3f);
		TextUtil.SetColorA(TEXT_BTN_LABEL_TAP,			id == InputTypeId.ID.TAP ? 1f : 0.3f);
	}
	/// <summary>
	/// Works like ChangeType, except the saved input type and adjustment are sent to the panel with
	/// the new position.
	/// </summary>
	private void ChangeTapPosition(TapPositionId.ID id, bool update) {

		if (update) {
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);

			CONTROLL_PANEL.ChangeTapPosition(Global.Instance.GetSystemSD().GetInputTypeId(), id, Global.Instance.GetSystemSD().mTapAreaAdjustValue, true);
		}

		TextUtil.SetColorA(TEXT_BTN_LABEL_LEFT,		id == TapPositionId.ID.LEFT ? 1f : 0.3f);
		TextUtil.SetColorA(TEXT_BTN_LABEL_CENTER,	id == TapPositionId.ID.CENTER ? 1f : 0.3f);
		TextUtil.SetColorA(TEXT_BTN_LABEL_RIGHT,	id == TapPositionId.ID.RIGHT ? 1f : 0.3f);
	}
	private void ChangeAdjustNo(int no, bool update) {

		if (update) {
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);

			CONTROLL_PANEL.ChangeTapPosition(Global.Instance.GetSystemSD().GetInputTypeId(), Global.Instance.GetSystemSD().GetTapPositionId(), no, true);
		}

		// The adjustment number doubles as a list index: with 5 labels and no = 2, label 2 is lit
		// and labels 0, 1, 3 and 4 are dimmed. A number outside the list leaves every label
		// dimmed.
		for (int i=0; i<TEXT_ADJUST_LIST.Count; i++) {
			TextUtil.SetColorA(TEXT_ADJUST_LIST[i],	i == no ? 1f : 0.3f);
		}
	}
}
