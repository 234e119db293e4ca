/*
 * Shows floating combat feedback. This covers a player group holding HP and stamina bars, a
 * monster HP bar, and a pool of damage texts reused in turn. The Print methods set values,
 * positions and display timers. The owner calls UpdateDamagePrinter each frame with deltaTime to
 * advance the bars and texts. A bar's timer counts down only on frames when its bars report no
 * ongoing update, and the bar is hidden when the timer runs out. The monster bar is re-projected
 * to the screen every frame, while the player group is placed once per print.
 */
using UnityEngine;
using System.Collections.Generic;

public class DamagePrinter : MonoBehaviour
{
	/// <summary>
	/// Seconds a bar stays visible after its bars stop reporting an ongoing update.
	/// </summary>
	private const float LIFE_BAR_PRINT_TIME = 0.5f;

	public List<DamageText> DMG_TXT_LIST = new List<DamageText>();

	public GameObject	PLAYER_BAR_GROUP	;
	public LifeBar		PLAYER_LIFE_BAR		;
	public LifeBar		PLAYER_STAMINA_BAR	;
	public LifeBar		MONSTER_LIFE_BAR	;

	public GameObject	DMG_TXT_GROUP		;

	/// <summary>
	/// Next pool slot to try. DMG_TXT_LIST must hold at least one text, or indexing and the modulo
	/// in PrintDamage fail.
	/// </summary>
	private int			mCurrentTextIndex;
	private float		mPlayerBarPrintCount = 0.0f;
	private float		mMonsterLifeBarPrintCount = 0.0f;
	/// <summary>
	/// World point below the monster, converted to screen space on each update.
	/// </summary>
	private Vector3		mMonsterLifeBarPosition = Vector3.zero;

	public enum DAMAGE_TYPE
	{
		NORMAL,
		POISON,
		RECOVERY_HP,
		RECOVERY_ST
	};

	private void Start()
	{
		foreach (DamageText pText in this.DMG_TXT_LIST)
		{
			// All texts start hidden, so every slot is free for PrintDamage.
			pText.SetTextEnableFlg(false);
		}
	}

	public void UpdateDamagePrinter(float deltaTime)
	{
		// プレイヤー・ライフバー
		if (this.mPlayerBarPrintCount > 0.0f)
		{
			bool isContinue = false;
			// Both bars are updated every frame, with no short-circuit. The countdown waits while
			// either one returns true.
			if (this.PLAYER_LIFE_BAR.UpdateLifeBar(deltaTime))
			{
				isContinue = true;
			}

			if (this.PLAYER_STAMINA_BAR.UpdateLifeBar(deltaTime))
			{
				isContinue = true;
			}

			// 消去処理中でなければ、カウントが減ったら自身を消す
			if (!isContinue)
			{
				this.mPlayerBarPrintCount -= deltaTime;
				if (this.mPlayerBarPrintCount <= 0.0f)
				{
					this.PLAYER_BAR_GROUP.gameObject.SetActive(false);
				}
			}
		}

		// モンスター・ライフバー
		if (this.mMonsterLifeBarPrintCount > 0.0f)
		{
			// Same rule as the player bars: the timer is frozen while the bar reports an ongoing
			// update.
			if (this.MONSTER_LIFE_BAR.UpdateLifeBar(deltaTime))
			{
				// 消去処理中なら何もしない
			}
			else
			{
				// カウントが減ったら自身を消す
				this.mMonsterLifeBarPrintCount -= deltaTime;
				if (this.mMonsterLifeBarPrintCount <= 0.0f)
				{
					this.MONSTER_LIFE_BAR.gameObject.SetActive(false);
				}
			}

			// Re-projected every frame while the timer is positive, so the bar follows the camera.
			// This needs a camera tagged main.
			this.MONSTER_LIFE_BAR.transform.position = Camera.main.WorldToScreenPoint(this.mMonsterLifeBarPosition);
		}


		// ダメージ表示テキスト
		foreach (DamageText pText in this.DMG_TXT_LIST)
		{
			if (!pText.IsEnableText()) continue;

			pText.UpdateDamageText(deltaTime);
		}
	}

	// プレイヤー・ライフバー表示
	public void PrintPlayerLifeBar(Player target, int maxHp, int beforeHp, int afterHp)
	{
		// 座標の修正
		Vector3 vPos = target.BODY_GROUP.transform.position;
		// Placed 1.25 units below the player's body group, then converted to screen space once.
		vPos.y -= 1.25f;
		this.PLAYER_BAR_GROUP.transform.position = Camera.main.WorldToScreenPoint(vPos);

		// 表示する
		this.mPlayerBarPrintCount = LIFE_BAR_PRINT_TIME;
		// Life and stamina share one group and timer. Printing either one restarts the 0.5 s timer
		// for both bars.
		this.PLAYER_BAR_GROUP.gameObject.SetActive(true);

		// 値のセット
		this.PLAYER_LIFE_BAR.SetMaxLife(maxHp);
		this.PLAYER_LIFE_BAR.SetNowLife(beforeHp, afterHp);
	}

	// プレイヤー・スタミナバー表示
	public void PrintPlayerStaminaBar(Player target, int maxSt, int beforeSt, int afterSt)
	{
		// 座標の修正
		Vector3 vPos = target.BODY_GROUP.transform.position;
		vPos.y -= 1.25f;
		this.PLAYER_BAR_GROUP.transform.position = Camera.main.WorldToScreenPoint(vPos);

		// 表示する
		this.mPlayerBarPrintCount = LIFE_BAR_PRINT_TIME;
		this.PLAYER_BAR_GROUP.gameObject.SetActive(true);


		// 値のセット
		this.PLAYER_STAMINA_BAR.SetMaxLife(maxSt);
		this.PLAYER_STAMINA_BAR.SetNowLife(beforeSt, afterSt);
	}

	// プレイヤー・ライフバー消去
	public void ErasePlayerBar()
	{
		// Hides the group at once and stops its countdown.
		this.mPlayerBarPrintCount = 0.0f;
		this.PLAYER_BAR_GROUP.gameObject.SetActive(false);
	}

	// モンスター・ライフバー表示
	public void PrintMonsterLifeBar(BaseObject target, int maxHp, int beforeHp, int afterHp)
	{
		// 残り値が 1 以上なら、0.5f秒 表示できる 
		this.mMonsterLifeBarPrintCount = (afterHp > 0) ? (LIFE_BAR_PRINT_TIME) : (0.01f);

		// 表示する
		this.MONSTER_LIFE_BAR.gameObject.SetActive(true);

		// 座標の修正
		this.mMonsterLifeBarPosition = target.transform.position;
		// After the bar stops updating, the timer set above runs down: 0.5 s normally, or 0.01 s
		// when afterHp is 0 or less, so a finished bar disappears almost immediately.
		this.mMonsterLifeBarPosition.y -= 0.75f;

		// 値のセット
		this.MONSTER_LIFE_BAR.SetMaxLife(maxHp);
		this.MONSTER_LIFE_BAR.SetNowLife(beforeHp, afterHp);
	}

	// ダメージの表示
	public void PrintDamage(BaseObject target, DAMAGE_TYPE type, ElementalId.ID elemental, int damage, bool recovery)
	{
		int length = this.DMG_TXT_LIST.Count;
		DamageText pPrintTarget = null;

		// まずは、非表示中のテキストを探す
		for (int i = 0; i < length; ++i)
		{
			// Searches for a free slot, starting at the current index and wrapping. With 4 texts,
			// index 3 and slots 3 and 0 busy, it checks 3, then 0, then 1, and takes 1.
			int id = (this.mCurrentTextIndex + i) % length;

			// 表示中のものは探さない
			if (this.DMG_TXT_LIST[id].IsEnableText()) continue;

			pPrintTarget = this.DMG_TXT_LIST[id];
			break;
		}

		// もし非表示中のものがなかったなら、次の番号のテキストを強制的に上書き
		if (pPrintTarget == null) pPrintTarget = this.DMG_TXT_LIST[this.mCurrentTextIndex];

		// 値の設定
		pPrintTarget.SetDamageValue(target.transform.position, damage, recovery, this.GetFontColor(type, elemental));

		// 次の番号を用意しておく
		this.mCurrentTextIndex++;
		this.mCurrentTextIndex %= length;
	}

	// 属性と種類から使用するフォントカラーを取得する
	private Color GetFontColor(DAMAGE_TYPE type, ElementalId.ID elemental)
	{
		// Poison uses the dark element colour. A NORMAL hit with an element not listed breaks out
		// to white.
		switch (type)
		{
			case DAMAGE_TYPE.POISON:		return ColorMaster.GetColor(ColorId.ID.ELEMENTAL_DARK);
			case DAMAGE_TYPE.RECOVERY_HP:	return ColorMaster.GetColor(ColorId.ID.HP_BAR);
			case DAMAGE_TYPE.RECOVERY_ST:	return ColorMaster.GetColor(ColorId.ID.STAMINA_BAR);

			case DAMAGE_TYPE.NORMAL:
			{
				switch (elemental)
				{
					case ElementalId.ID.FIRE:	return ColorMaster.GetColor(ColorId.ID.ELEMENTAL_FIRE);
					case ElementalId.ID.WATER:	return ColorMaster.GetColor(ColorId.ID.ELEMENTAL_WATER);
					case ElementalId.ID.EARTH:	return ColorMaster.GetColor(ColorId.ID.ELEMENTAL_EARTH);
					case ElementalId.ID.LIGHT:	return ColorMaster.GetColor(ColorId.ID.ELEMENTAL_LIGHT);
					case ElementalId.ID.DARK:	return ColorMaster.GetColor(ColorId.ID.ELEMENTAL_DARK);
				}
				break;
			}
		}

		// Fallback colour for any unmatched type or element.
		return ColorMaster.GetColor(ColorId.ID.WHITE);
	}
}
