/*
 * Timed message banner. On open it fills two text lines, either from the inspector strings (FREE)
 * or from fixed stamina-exhausted text. It tints the board and both texts orange or white and
 * starts an eight-second timer. Update counts the timer down with frame time and closes the window
 * through the controller when it expires; tapping the panel closes it early.
 */
using UnityEngine;
using UnityEngine.UI;


//=============================================================================
/// <summary>
/// メッセージコマンドウィンドウ
/// </summary>
//=============================================================================
public class CmdMessage : CmdBase {

	public enum TYPE {
		FREE,
		STAMINA_ZERO,
	};

	// 表示時間
	private const float PRINT_TIME = 8.0f;

	// 表示するメッセージの種類
	public TYPE	MSG_TYPE;

	// 背景色変更フラグ
	public bool	WARNING_FLG;

	// メッセージ文字列
	public string MESSAGE1;
	/// <summary>
	/// Shown as-is only in FREE mode; STAMINA_ZERO ignores both strings.
	/// </summary>
	public string MESSAGE2;
	
	// 参照取得.
	public Image IMG_BOARD;
	public Text TEXT_MSG1;
	public Text TEXT_MSG2;

	// 表示時間.
	private float mPrintTime;


	//---------------------------------------------------------------------
	/// <summary>
	/// 開くときの追加処理
	/// </summary>
	//---------------------------------------------------------------------
	protected override void SubOpenProcess() {
		//----- 基底クラス -----
		base.SubOpenProcess();


		//----- 開く前の設定 -----
		mPrintTime = PRINT_TIME;
		bool isEng = Global.Instance.IsEnglish();
		bool warningColor = false;
		switch (MSG_TYPE) {
		case TYPE.FREE:
			// In FREE mode the caller-set WARNING_FLG chooses the colour, while STAMINA_ZERO
			// always uses the warning colour.
			warningColor = WARNING_FLG;
			TEXT_MSG1.text = MESSAGE1;
			TEXT_MSG2.text = MESSAGE2;
			break;
		case TYPE.STAMINA_ZERO:
			warningColor = true;
			TEXT_MSG1.text = isEng ? "THE STAMINA (ＳＴ) HAS RUN OUT." : "スタミナ（ＳＴ）がなくなりました";
			TEXT_MSG2.text = isEng ? "ATK DOWN. DEF DOWN. YOU CAN'T USE ATK2." : "攻撃力＆防御力が半減、タメ攻撃ができません";
			break;
		}
		// Board and texts always get the same colour, given as RGBA from 0 to 1.
		if (warningColor) {
			// オレンジ
			ImageUtil.SetColor(IMG_BOARD, 1f, 0.5f, 0f, 1f);
			TextUtil.SetColor(TEXT_MSG1, 1f, 0.5f, 0f, 1f);
			TextUtil.SetColor(TEXT_MSG2, 1f, 0.5f, 0f, 1f);
		} else {
			// 白色
			ImageUtil.SetColor(IMG_BOARD, 1f, 1f, 1f, 1f);
			TextUtil.SetColor(TEXT_MSG1, 1f, 1f, 1f, 1f);
			TextUtil.SetColor(TEXT_MSG2, 1f, 1f, 1f, 1f);
		}
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// 閉じるときの追加処理
	/// </summary>
	//---------------------------------------------------------------------
	protected override void SubCloseProcess() {
		//----- 基底クラス -----
		base.SubCloseProcess();
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// Update
	/// </summary>
	//---------------------------------------------------------------------
	void Update () {
		// The open hook resets the timer to PRINT_TIME, so each opening gets the full eight
		// seconds. Clamping it to 0 after expiry stops later frames from closing the window again.
		if (mPrintTime > 0.0f) {
			mPrintTime -= Time.deltaTime;
			if (mPrintTime <= 0.0f) {
				mPrintTime = 0.0f;
				CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_MESSAGE);
			}
		}
	}


	//---------------------------------------------------------------------
	/// <summary>
	/// コールバック：CLOSE
	/// </summary>
	//---------------------------------------------------------------------
	public void TapPanel() {
		// Closes right away, without the button sound the other windows play.
		CloseCmdWindow(CmdWindow.CMD_WINDOW.CMD_WND_MESSAGE);
	}
}
