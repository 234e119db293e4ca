/*
 * Drives the item list panel: it labels five buttons from the player's carry slots 0 to 4, dims
 * every row but the cursor row, and places the cursor arrow and new-item marker beside a button.
 * InitItemSelectPanel must run before SetCursorArrow, because it sets mCloseButtonEnable, which
 * keeps the last button fully opaque. When slot 4 holds an item, the last button keeps that item's
 * name instead of the close label, and the back screen and overflow panel are shown.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ItemSelectPanel : MonoBehaviour {

	private const int MAX_ITEM_CARRY_NUM = 4;

	public List<Button> BTN_LIST;
	public Text TXT_LABEL;
	public GameObject CURSOR_ARROW;
	public Text TXT_CURSOR_NEW;
	public Image IMG_BACK_SCREEN;
	public GameObject ITEM_OVERFLOW_PANEL;

	private bool mCloseButtonEnable;

	// Use this for initialization
	void Start () {
		Text text = ITEM_OVERFLOW_PANEL.GetComponentInChildren<Text>();
		if (text != null) {
			text.text = Global.Instance.IsEnglish()? "ＰＬＥＡＳＥ ＴＯ ＵＳＥ ＡＮＹ．．．" : "これ以上持てません。どれか１つ使ってください";
		}
	}

	public void InitItemSelectPanel () {
		bool isEnglish = Global.Instance.IsEnglish ();

		mCloseButtonEnable = true;

		TXT_LABEL.text = isEnglish ? "ＩＴＥＭＳ":"どうぐリスト";

		// The inclusive bound visits five slots, one more than MAX_ITEM_CARRY_NUM; the extra slot
		// is the one checked below to decide whether closing is allowed.
		for (int i = 0; i <= MAX_ITEM_CARRY_NUM; i++) {
			ItemId.ID itemId = Global.Instance.GetPlayerSD().GetCarryItem(i);
			if (itemId != ItemId.ID.ZERO) {
				ChangeButtonLabel(i, ItemId.GetName(itemId, isEnglish));
			} else {
				ChangeButtonLabel(i, "ー");
			}
		}

		mCloseButtonEnable = !Global.Instance.GetPlayerSD().IsExistCarryItem(MAX_ITEM_CARRY_NUM);

		if (mCloseButtonEnable) {
			ChangeButtonLabel(MAX_ITEM_CARRY_NUM, isEnglish ? "ＣＬＯＳＥ":"とじる");
			IMG_BACK_SCREEN.gameObject.SetActive(false);
			ITEM_OVERFLOW_PANEL.SetActive(false);
		} else {
			IMG_BACK_SCREEN.gameObject.SetActive(true);
			ITEM_OVERFLOW_PANEL.SetActive(true);
		}
	}

	public void SetCursorArrow(int index) {
		// An out-of-range index hides the arrow, and the loop below then dims every row except an
		// enabled close button.
		if (index < 0 || BTN_LIST.Count <= index) {
			CURSOR_ARROW.gameObject.SetActive(false);
		} else {
			Vector3 vec = CURSOR_ARROW.transform.localPosition;
			// The arrow sits 12 units below the button's local y; the new marker in SetCursorNew
			// sits 10.5 above it.
			vec.y = BTN_LIST[index].transform.localPosition.y - 12f;
			CURSOR_ARROW.transform.localPosition = vec;
			CURSOR_ARROW.gameObject.SetActive(true);
		}

		for (int i = 0; i < BTN_LIST.Count; i++) {
			if (i == BTN_LIST.Count - 1 && mCloseButtonEnable) {
				ChangeButtonOpacity (i, 1f);
			} else {
				ChangeButtonOpacity (i, (i == index)? 1f:0.5f);
			}
		}
	}

	public void SetCursorNew(int index) {
		if (index < 0 || BTN_LIST.Count <= index) {
			TXT_CURSOR_NEW.gameObject.SetActive(false);
		} else {
			Vector3 vec = TXT_CURSOR_NEW.transform.localPosition;
			vec.y = BTN_LIST[index].transform.localPosition.y + 10.5f;
			TXT_CURSOR_NEW.transform.localPosition = vec;
			TXT_CURSOR_NEW.gameObject.SetActive(true);
		}
	}

	public bool IsEnableCloseButton() {
		return mCloseButtonEnable;
	}

	void ChangeButtonLabel(int index, string label) {
		if (index < 0 || BTN_LIST.Count <= index) {
			return;
		}
		Text text = BTN_LIST[index].GetComponentInChildren<Text>();
		if (text != null) {
			text.text = label;
		}
	}

	void ChangeButtonOpacity(int index, float opacity) {
		if (index < 0 || BTN_LIST.Count <= index) {
			return;
		}
		Text text = BTN_LIST[index].GetComponentInChildren<Text>();
		if (text != null) {
			Color col = text.color;
			col.a = opacity;
			text.color = col;
		}
	}
}
