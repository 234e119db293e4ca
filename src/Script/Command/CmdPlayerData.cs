/*
 * Shows the player's status panel: name, HP and stamina as text and bars, drop rate, money and the
 * four attack and defence totals. Callers push values in through the setters; the cached current
 * and maximum values let either half of an HP or stamina line be redrawn on its own. Two flags
 * switch the layout to wider number fields once a value goes above 999. Neither flag is ever set
 * back to false here, so the wide layout stays for the rest of the panel's life. UpdatePlayerData
 * moves both bars forward by the elapsed time.
 */
using UnityEngine;

using UnityEngine.UI;

public class CmdPlayerData : CmdBase {

	public Player			PLAYER;

	public Text				TEXT_NAME;

	public Text				TXT_HP_NOW;
	public LifeBar			BAR_HP;
	public Text				TXT_HP_MAX;

	public Text				TXT_STAMINA_NOW;
	public LifeBar			BAR_STAMINA;
	public Text				TXT_STAMINA_MAX;
	public Text				TXT_DROP;

	public Text				TXT_PHYSICAL_ATK;
	public Text				TXT_PHYSICAL_DEF;
	public Text				TXT_MAGIC_ATK;
	public Text				TXT_MAGIC_DEF;
	public Text				TXT_MONEY;

	/// <summary>
	/// Shared by HP and stamina: once either maximum goes above 999, both lines switch to the wide
	/// layout, with the maximum shown on its own text object.
	/// </summary>
	private bool            mHpStHighValueFlg		= false;
	/// <summary>
	/// The last values received, so a change to only the current value or only the maximum can
	/// redraw the whole "now/max" text.
	/// </summary>
	private int 			mCacheHpNow				= 0;
	private int 			mCacheHpMax				= 0;
	private int 			mCacheStaminaNow		= 0;
	private int 			mCacheStaminaMax		= 0;

	/// <summary>
	/// Set once any of the four status totals goes above 999; after that UpdateStatusValue uses
	/// short labels with wider numbers.
	/// </summary>
	private bool            mStatusHighValueFlg		= false;

	protected override void SubOpenProcess () {
		base.SubOpenProcess ();
	}
	protected override void SubCloseProcess () {
		base.SubCloseProcess ();
	}
	/// <summary>
	/// The name is read from the save data once, at start, and is not refreshed when the window
	/// opens.
	/// </summary>
	private void Start() {
		TEXT_NAME.text = Global.Instance.GetSystemSD().mPlayerName;
	}

	///////////////////////////////////////////////////////////////////////////////////////
	// 公開メソッド
	public void SetHpMax(int value) {
		mCacheHpMax = value;
		// Example: SetHpMax(1200) sets the flag, shows TXT_HP_MAX and TXT_STAMINA_MAX, and writes
		// HP in two 6-wide fields in place of one "now/max" line with 3-wide fields.
		if (!mHpStHighValueFlg && value > 999) {
			SetHpStHighValueFlg(true);
		}
		UpdateHpText(mCacheHpNow, mCacheHpMax);
		
		BAR_HP.SetMaxLife(value);
	}
	public void SetHpNow(int beforeHp, int afterHp) {
		mCacheHpNow = afterHp;
		UpdateHpText(mCacheHpNow, mCacheHpMax);

		BAR_HP.SetNowLife(beforeHp, afterHp);
	}
	public void SetStaminaMax(int value) {
		mCacheStaminaMax = value;
		// A stamina maximum above 999 sets the shared flag too; the HP text is only redrawn in the
		// new layout at the next SetHpMax or SetHpNow.
		if (!mHpStHighValueFlg && value > 999) {
			SetHpStHighValueFlg(true);
		}
		UpdateStaminaText(mCacheStaminaNow, mCacheStaminaMax);

		BAR_STAMINA.SetMaxLife(value);
	}
	public void SetStaminaNow(int beforeSt, int afterSt) {

		// The colour changes only when stamina crosses zero: 0 to above 0 turns both texts white,
		// and above 0 to 0 turns them orange (1, 0.5, 0). Because the cache starts at 0, a first
		// call with a positive value sets white.
		if (mCacheStaminaNow == 0 && afterSt > 0) {
			TextUtil.SetColor(TXT_STAMINA_NOW, 1.0f, 1.0f, 1.0f, 1.0f);
			TextUtil.SetColor(TXT_STAMINA_MAX, 1.0f, 1.0f, 1.0f, 1.0f);
		}
		else if(mCacheStaminaNow > 0 && afterSt == 0) {
			TextUtil.SetColor(TXT_STAMINA_NOW, 1.0f, 0.5f, 0.0f, 1.0f);
			TextUtil.SetColor(TXT_STAMINA_MAX, 1.0f, 0.5f, 0.0f, 1.0f);
		}

		mCacheStaminaNow = afterSt;
		UpdateStaminaText(mCacheStaminaNow, mCacheStaminaMax);

		BAR_STAMINA.SetNowLife(beforeSt, afterSt);
	}
	public void UpdatePlayerData(float deltaTime) {
		BAR_HP.UpdateLifeBar(deltaTime);
		BAR_STAMINA.UpdateLifeBar(deltaTime);
	}
	public void SetDropRatio(int percent) {

		int drop = percent;
		// Capped at 99 so the percentage stays two digits: 150 is shown as 99. There is no lower
		// limit.
		if (drop > 99) {
			drop = 99;
		}

		if (Global.Instance.IsEnglish()) {
			TXT_DROP.text = "ＤＲＯＰ" + "\u3000" + StringConverter.Num2FullwidthStr(drop, true, 0, string.Empty) + "％";
		}
		else {
			TXT_DROP.text = "ドロップ率" + StringConverter.Num2FullwidthStr(drop, true, 0, string.Empty) + "％";
		}
	}
	public void SetMoney(int value) {
		// Money is written 6 wide with full-width space padding, followed by the Ｇ sign.
		TXT_MONEY.text = StringConverter.Num2FullwidthStr(value, false, 6, "\u3000") + "Ｇ";
	}

	public void UpdateStatusValue() {

		int phyAtk 	= PLAYER.GetData().GetPhysicalPowerTotalValue();
		int phyDef 	= PLAYER.GetData().GetPhysicalGuardTotalValue();
		int magAtk 	= PLAYER.GetData().GetMagicPowerTotalValue();
		int magDef 	= PLAYER.GetData().GetMagicGuardTotalValue();

		// Checked on every update until one total goes above 999; once set, the check is skipped.
		if (!mStatusHighValueFlg) {
			if (phyAtk > 999 || phyDef > 999 || magAtk > 999 || magDef > 999) {
				SetStatusHighValueFlg(true);
			}
		}

		bool isEng = Global.Instance.IsEnglish();
		// Wide layout: two-character labels with 5-wide numbers. Otherwise four-character labels
		// with 3-wide numbers.
		if (mStatusHighValueFlg) {
			TXT_PHYSICAL_ATK.text = (isEng ? "ＰＡ" : "物攻") + StringConverter.Num2FullwidthStr(phyAtk, false, 5, "\u3000");
			TXT_PHYSICAL_DEF.text = (isEng ? "ＰＤ" : "物防") + StringConverter.Num2FullwidthStr(phyDef, false, 5, "\u3000");
			TXT_MAGIC_ATK.text    = (isEng ? "ＭＡ" : "魔攻") + StringConverter.Num2FullwidthStr(magAtk, false, 5, "\u3000");
			TXT_MAGIC_DEF.text    = (isEng ? "ＭＤ" : "魔防") + StringConverter.Num2FullwidthStr(magDef, false, 5, "\u3000");
		}
		else {
			TXT_PHYSICAL_ATK.text = (isEng ? "ＰＡＴＫ" : "物理攻撃") + StringConverter.Num2FullwidthStr(phyAtk, false, 3, "\u3000");
			TXT_PHYSICAL_DEF.text = (isEng ? "ＰＤＥＦ" : "物理防御") + StringConverter.Num2FullwidthStr(phyDef, false, 3, "\u3000");
			TXT_MAGIC_ATK.text    = (isEng ? "ＭＡＴＫ" : "魔法攻撃") + StringConverter.Num2FullwidthStr(magAtk, false, 3, "\u3000");
			TXT_MAGIC_DEF.text    = (isEng ? "ＭＤＥＦ" : "魔法防御") + StringConverter.Num2FullwidthStr(magDef, false, 3, "\u3000");
		}
	}

	///////////////////////////////////////////////////////////////////////////////////////
	// 非公開メソッド
	private void SetHpStHighValueFlg(bool flg) {
		// Returns early when nothing changes, so the two maximum texts are only shown or hidden
		// when the flag actually flips.
		if (mHpStHighValueFlg == flg) { return; }

		mHpStHighValueFlg = flg;
		TXT_HP_MAX.gameObject.SetActive(flg);
		TXT_STAMINA_MAX.gameObject.SetActive(flg);
	}
	private void SetStatusHighValueFlg(bool flg) {
		if (mStatusHighValueFlg == flg) { return; }

		mStatusHighValueFlg = flg;
	}
	/// <summary>
	/// Wide layout: "ＨＰ" and the current value on one text, the maximum on the other, both 6 wide.
	/// Otherwise one text in the form ＨＰnow/max with 3-wide fields.
	/// </summary>
	private void UpdateHpText(int now, int max) {
		if (mHpStHighValueFlg) {
			TXT_HP_NOW.text = "ＨＰ" + StringConverter.Num2FullwidthStr(now, false, 6, "\u3000");
			TXT_HP_MAX.text = "\u3000\u3000" + StringConverter.Num2FullwidthStr(max, false, 6, "\u3000");
		}
		else {
			TXT_HP_NOW.text = "ＨＰ" + StringConverter.Num2FullwidthStr(now, false, 3, "\u3000") + "/" + StringConverter.Num2FullwidthStr(max, false, 3, "\u3000");
		}
	}
	private void UpdateStaminaText(int now, int max) {
		if (mHpStHighValueFlg) {
			TXT_STAMINA_NOW.text = "ＳＴ" + StringConverter.Num2FullwidthStr(now, false, 6, "\u3000");
			TXT_STAMINA_MAX.text = "\u3000\u3000" + StringConverter.Num2FullwidthStr(max, false, 6, "\u3000");
		}
		else {
			TXT_STAMINA_NOW.text = "ＳＴ" + StringConverter.Num2FullwidthStr(now, false, 3, "\u3000") + "/" + StringConverter.Num2FullwidthStr(max, false, 3, "\u3000");
		}
	}
}
