/*
 * Turns touch events into directional input for MazeSceneManager. A horizontal drag beyond the
 * threshold becomes one left or right input, a release without a swipe becomes up, and the down
 * button sends down. It also shows one of three button layouts (center, left or right) from saved
 * settings and sizes or rotates their buttons by an adjust value. The down button's label follows
 * a cached state, and a flash image over it fades out in Update. PointerDown must come before the
 * drag and release events of each touch, because it clears the swipe state they read.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ControllPanel : MonoBehaviour
{
	/// <summary>
	/// Accumulated horizontal pointer delta must pass plus or minus this value to count as a swipe.
	/// </summary>
	private const float SWIPE_THRESHOLD = 50.0f;

	public MazeSceneManager	MAZE_SCENE_MANAGER	;	// メイズ・シーン・マネージャー
	public HudPanel			HUD_PANEL			;	// HUD・パネル

	public GameObject	BUTTON_PANEL			;	// ボタン・パネル
	public GameObject	CENTER_POSITION_ITEMS	;	// センター用ポジション・アイテム群
	public GameObject	LEFT_POSITION_ITEMS		;	// レフト用ポジション・アイテム群
	public GameObject	RIGHT_POSITION_ITEMS	;	// ライト用ポジション・アイテム群

	public Image		IMG_DOWN_BTN_FLASH		;	// ダウン・ボタン点滅用
	/// <summary>
	/// Alpha of the flash image. TapDown sets it to 0.5 and a label change sets it to 1.0, and
	/// Update lowers it by 3 per second. A full flash therefore fades in about a third of a second.
	/// </summary>
	private float		mDownBtnFlashCount		;

	/// <summary>
	/// Holds the last real label state. It never becomes NO_CHANGE, because NO_CHANGE is replaced
	/// by this value.
	/// </summary>
	private DOWN_BTN_STATE	mDownBtnStateCache	= DOWN_BTN_STATE.SKILL	;

	public enum DOWN_BTN_STATE
	{
		/// <summary>
		/// Re-applies the cached label, for example after the visible button group changes.
		/// </summary>
		NO_CHANGE,
		SKILL,
		STAIRS,
		TAKE
	};

	private float		mDragValue				;	// ドラッグ初期位置以降にどれだけ値を進めたか
	private bool		mSwipedFlg				;	// このタップでスワイプしたかどうか

	// Use this for initialization
	private void Start()
	{
		// The cache already holds SKILL, so this only writes the text. The saved layout is then
		// applied with save set to false, so settings are not written back.
		this.ChangeDownButtonLabel(DOWN_BTN_STATE.SKILL, false);
		this.ChangeTapPosition(Global.Instance.GetSystemSD().GetInputTypeId(),
							   Global.Instance.GetSystemSD().GetTapPositionId(),
							   Global.Instance.GetSystemSD().mTapAreaAdjustValue,
							   false);
	}

	// Update is called once per frame
	private void Update()
	{
		if (this.mDownBtnFlashCount > 0.0f)
		{
			// At 60 fps a count of 1.0 drops by about 0.05 per frame. The last step can take alpha
			// below zero, after which the check above stops further updates.
			this.mDownBtnFlashCount -= (Time.deltaTime * 3.0f);
			Color pColor = this.IMG_DOWN_BTN_FLASH.color;
			pColor.a = this.mDownBtnFlashCount;
			this.IMG_DOWN_BTN_FLASH.color = pColor;
		}
	}

	// ボタン・パネルの操作受付可能フラグをセット
	public void SetButtonPanelEnableFlg(bool flg)
	{
		// Called by CmdWindow. It hides the whole panel while a command window has taken over.
		this.BUTTON_PANEL.SetActive(flg);
	}

	// タップ位置の変更
	public void ChangeTapPosition(InputTypeId.ID typeId, TapPositionId.ID positionId, int adjustValue, bool save)
	{
		// 保存するなら、Globalにも保存する
		if (save)
		{
			Global.Instance.GetSystemSD().SetInputTypeId(typeId);
			Global.Instance.GetSystemSD().SetTapPositionId(positionId);
			Global.Instance.GetSystemSD().mTapAreaAdjustValue = adjustValue;
		}

		// 全てのポジションを一度非表示にして、選択されたポジションのみ表示するように切り替える
		this.CENTER_POSITION_ITEMS.SetActive(positionId == TapPositionId.ID.CENTER);
		this.LEFT_POSITION_ITEMS.SetActive(positionId == TapPositionId.ID.LEFT);
		this.RIGHT_POSITION_ITEMS.SetActive(positionId == TapPositionId.ID.RIGHT);

		// タップエリアの調整も行う
		bool tap = (typeId == InputTypeId.ID.TAP);
		switch (positionId)
		{
			case TapPositionId.ID.CENTER:
			{
				this.SetCenterTapPositionAdjustValue(tap, adjustValue);
				break;
			}

			case TapPositionId.ID.LEFT:
			{
				this.SetLeftTapPositionAdjustValue(tap, adjustValue);
				break;
			}

			case TapPositionId.ID.RIGHT:
			{
				this.SetRightTapPositionAdjustValue(tap, adjustValue);
				break;
			}
		}

		// 下ボタンの点滅画像の表示タイプをポジションによって切り替える
		this.IMG_DOWN_BTN_FLASH.type = (positionId == TapPositionId.ID.CENTER) ? (UnityEngine.UI.Image.Type.Sliced) : (UnityEngine.UI.Image.Type.Simple);

		// ボタン表記を変更
		this.ChangeDownButtonLabel(DOWN_BTN_STATE.NO_CHANGE, false);
	}

	// ポインタが押された時
	public void PointerDown(BaseEventData data)
	{
		// Notifies the scene on every press, before a tap or a swipe has been decided.
		this.MAZE_SCENE_MANAGER.DoPreTap();
		// Clears the per-touch state so that each press can produce at most one swipe.
		this.mSwipedFlg = false;
		this.mDragValue = 0.0f;
	}

	// ドラッグされた時
	public void PointerDrag(BaseEventData data)
	{
		if (this.mSwipedFlg) return;	// すでにスワイプしたなら何もしない

		PointerEventData pointer = data as PointerEventData;
		// Only x accumulates. Deltas of -20, -20 and -15 sum to -55, which fires TapLeft once, and
		// later drags of the same touch are ignored.
		this.mDragValue += pointer.delta.x;

		// スワイプ量が一定以上になった時、スワイプ処理を行う
		if (this.mDragValue < -SWIPE_THRESHOLD)
		{
			this.TapLeft();
			this.mSwipedFlg = true;
		}
		else if (this.mDragValue > SWIPE_THRESHOLD)
		{
			this.TapRight();
			this.mSwipedFlg = true;
		}
	}

	// ポインタが離された時
	public void PointerUp(BaseEventData data)
	{
		// 処理済みでないなら、タップ処理を行う
		if (!this.mSwipedFlg) this.TapCenter();
	}

	// 中央部分をタップ
	public void TapCenter()
	{
		// A plain tap moves up. The side taps below map to left and right.
		this.MAZE_SCENE_MANAGER.DoInput(DirectionId.ID.UP);
	}

	// 左ナナメ部分をタップ
	public void TapLeft()
	{
		this.MAZE_SCENE_MANAGER.DoInput(DirectionId.ID.LEFT);
	}

	// 右ナナメ部分をタップ
	public void TapRight()
	{
		this.MAZE_SCENE_MANAGER.DoInput(DirectionId.ID.RIGHT);
	}

	// ダウンボタンを押した時
	public void TapDown()
	{
		this.MAZE_SCENE_MANAGER.DoInput(DirectionId.ID.DOWN);
		// Half-strength flash as press feedback.
		this.mDownBtnFlashCount = 0.5f;
	}

	// ダウンボタンのラベル表記を変更
	public void ChangeDownButtonLabel(DOWN_BTN_STATE state, bool flash)
	{
		// 表記を変更する前と同じ場合は、フラッシュしない
		if (state == this.mDownBtnStateCache)
		{
			// NO_CHANGE never equals the cache, so calling with NO_CHANGE and flash set to true
			// still flashes.
			flash = false;
		}

		// 状態を更新
		if (state == DOWN_BTN_STATE.NO_CHANGE)
		{
			state = this.mDownBtnStateCache;
		}
		else
		{
			this.mDownBtnStateCache = state;
		}

		// 指定されたポジションに設置されているボタンのテキストを変える
		GameObject pDownBtn = null;
		// Each layout group has its own DownTouchPanel. The one in the currently saved position is
		// relabelled.
		switch (Global.Instance.GetSystemSD().GetTapPositionId())
		{
			case TapPositionId.ID.CENTER:
				pDownBtn = this.CENTER_POSITION_ITEMS.transform.FindChild("DownTouchPanel").gameObject;
				break;

			case TapPositionId.ID.LEFT:
				pDownBtn = this.LEFT_POSITION_ITEMS.transform.FindChild("DownTouchPanel").gameObject;
				break;

			case TapPositionId.ID.RIGHT:
				pDownBtn = this.RIGHT_POSITION_ITEMS.transform.FindChild("DownTouchPanel").gameObject;
				break;
		}

		// Returns without changing anything if the saved position is none of the three, or if the
		// button has no Text child. The flash is skipped as well.
		if (!pDownBtn) return;
		Text pTextUI = pDownBtn.GetComponentInChildren<Text>();
		if (!pTextUI) return;

		bool english = Global.Instance.IsEnglish();

		// テキストを切り替える
		switch (state)
		{
			// English or Japanese text is chosen by Global.IsEnglish. NO_CHANGE never reaches this
			// switch because it was replaced by the cached state above.
			case DOWN_BTN_STATE.SKILL:			pTextUI.text = (english) ? ("ＢＡＣＫ") : ("さがる");	break;
			case DOWN_BTN_STATE.STAIRS:			pTextUI.text = (english) ? ("ＹＥＳ") : ("おりる");		break;
			case DOWN_BTN_STATE.TAKE:			pTextUI.text = (english) ? ("ＴＡＫＥ") : ("ひろう");	break;
		}

		// The flash starts at full alpha only after the text has been set.
		if (flash) this.mDownBtnFlashCount = 1.0f;
	}

	// センター部分のタップ位置調整値の更新
	//
	// value : 2が標準
	//
	private void SetCenterTapPositionAdjustValue(bool tap, int value)
	{
		GameObject pLeftBtn		= this.CENTER_POSITION_ITEMS.transform.FindChild("LeftTouchPanel").gameObject;
		GameObject pRightBtn	= this.CENTER_POSITION_ITEMS.transform.FindChild("RightTouchPanel").gameObject;
		GameObject pDownBtn		= this.CENTER_POSITION_ITEMS.transform.FindChild("DownTouchPanel").gameObject;

		if (!pLeftBtn || !pRightBtn || !pDownBtn) return;

		// 座標調整
		int addValue = (value - 2);
		this.SetPositionX(pLeftBtn, -90 + (addValue * 10));
		this.SetPositionX(pRightBtn, 90 - (addValue * 10));

		// サイズ調整
		if (tap) this.SetSize(pDownBtn, 180 - (addValue * 20), 200 + (addValue * 10));
		else	 this.SetSize(pDownBtn, 320, 200 + (addValue * 10));

		// オン・オフ
		pLeftBtn.SetActive(tap);
		pRightBtn.SetActive(tap);

		// ボタン点滅の位置調整
		RectTransform pTapRect = pDownBtn.GetComponent<RectTransform>();
		// The flash overlay copies the down button's pivot, size and position, so it must follow
		// the SetSize call above.
		RectTransform pFlashRect = this.IMG_DOWN_BTN_FLASH.GetComponent<RectTransform>();

		if (pTapRect && pFlashRect)
		{
			pFlashRect.pivot = pTapRect.pivot;
			pFlashRect.sizeDelta = pTapRect.sizeDelta;
			pFlashRect.position = pTapRect.position;
		}
	}

	// 左部分のタップ位置調整値の更新
	// value : 2が標準
	//
	private void SetLeftTapPositionAdjustValue(bool tap, int value)
	{
		GameObject pLeftBtn = this.LEFT_POSITION_ITEMS.transform.FindChild("LeftTouchPanel").gameObject;
		GameObject pRightBtn = this.LEFT_POSITION_ITEMS.transform.FindChild("RightTouchPanel").gameObject;
		GameObject pDownBtn = this.LEFT_POSITION_ITEMS.transform.FindChild("DownTouchPanel").gameObject;

		if (!pLeftBtn || !pRightBtn || !pDownBtn) return;

		// 座標・サイズ調整
		int addValue = (value - 2);
		// With value 3 (addValue 1), the left panel rotates to -20 degrees, the right to -60, and
		// the down button becomes 220 by 220.
		this.SetAngleZ(pLeftBtn, -15 - (addValue * 5));
		this.SetAngleZ(pRightBtn, -65 + (addValue * 5));
		this.SetSize(pDownBtn, 200 + (addValue * 20), 200 + (addValue * 20));

		// オン・オフ
		pLeftBtn.SetActive(tap);
		pRightBtn.SetActive(tap);

		// ボタン点滅の位置調整
		RectTransform pTapRect = pDownBtn.GetComponent<RectTransform>();
		RectTransform pFlashRect = this.IMG_DOWN_BTN_FLASH.GetComponent<RectTransform>();

		if (pTapRect && pFlashRect)
		{
			pFlashRect.pivot = pTapRect.pivot;
			pFlashRect.sizeDelta = pTapRect.sizeDelta;
			pFlashRect.position = pTapRect.position;
		}
	}

	// 右部分のタップ位置調整値の更新
	// value : 2が標準
	private void SetRightTapPositionAdjustValue(bool tap, int value)
	{
		GameObject pLeftBtn = this.RIGHT_POSITION_ITEMS.transform.FindChild("LeftTouchPanel").gameObject;
		GameObject pRightBtn = this.RIGHT_POSITION_ITEMS.transform.FindChild("RightTouchPanel").gameObject;
		GameObject pDownBtn = this.RIGHT_POSITION_ITEMS.transform.FindChild("DownTouchPanel").gameObject;

		if (!pLeftBtn || !pRightBtn || !pDownBtn) return;

		// 座標・サイズ調整
		int addValue = (value - 2);
		// Steps by 3 degrees here rather than 5. Value 4 gives the left panel 59 degrees, the
		// right 21, and a 240 by 240 down button.
		this.SetAngleZ(pLeftBtn, 65 - (addValue * 3));
		this.SetAngleZ(pRightBtn, 15 + (addValue * 3));
		this.SetSize(pDownBtn, 200 + (addValue * 20), 200 + (addValue * 20));

		// オン・オフ
		pLeftBtn.SetActive(tap);
		pRightBtn.SetActive(tap);

		// ボタン点滅の位置調整
		RectTransform pTapRect = pDownBtn.GetComponent<RectTransform>();
		RectTransform pFlashRect = this.IMG_DOWN_BTN_FLASH.GetComponent<RectTransform>();

		if (pTapRect && pFlashRect)
		{
			pFlashRect.pivot = pTapRect.pivot;
			pFlashRect.sizeDelta = pTapRect.sizeDelta;
			pFlashRect.position = pTapRect.position;
		}
	}

	// 指定したX軸の値に座標のX要素を設定
	private void SetPositionX(GameObject target, float x)
	{
		// Passing through a Vector2 drops z, so writing it back sets local z to 0.
		Vector2 v = target.transform.localPosition;
		v.x = x;
		target.transform.localPosition = v;
	}

	// 指定した値でサイズを変更する
	private void SetSize(GameObject target, float width, float height)
	{
		// RectTransformを取得
		RectTransform pRect = target.GetComponent<RectTransform>();
		// Targets without a RectTransform are left unchanged.
		if (!pRect) return;

		// 値を設定
		pRect.sizeDelta = new Vector2(width, height);
	}

	// 指定したz軸の値に回転のz要素を設定
	public void SetAngleZ(GameObject target, float z)
	{
		// Reads and writes the euler angles so that x and y rotation are kept.
		Vector3 v = target.transform.localEulerAngles;
		v.z = z;
		target.transform.localEulerAngles = v;
	}
}
