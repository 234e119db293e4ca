/*
 * Drives a player avatar's timed procedural animations, a charge squash effect and its equipment
 * models. Do* methods start an action through InitAction, which sets its duration and, for
 * attacks, the delay before damage lands. Each UpdatePlayer call then advances the action timer
 * and lets UpdateAction pose BODY_GROUP, BODY_ATK_GROUP and WEAPON_GROUP from the elapsed
 * fraction, stopping the action once the timer has reached its end. Tiredness and step slow-down
 * stretch those timings by SLOW_DOWN_RATIO. Changing armor or weapon updates the status data
 * first, because the replacement child model is loaded by a file name read back from that data.
 */
using UnityEngine;

public class Player : BaseObject
{
	/// <summary>
	/// ZERO is the idle state: IsActioning, IsAbleStep, IsAbleControl and InitAction all test
	/// against it.
	/// </summary>
	public enum ACTION : int
	{
		ZERO,
		
		PONIN,
		CHON,

		MOI,
		HOP,
		LANDING,

		STEP_FRONT1,
		STEP_BACK1,

		TURN_LEFT,
		TURN_RIGHT,

		ATTACK_SWORD,
		ATTACK_KNIFE,
		ATTACK_HAMMER,
		ATTACK_SPEAR,
		ATTACK_BOW,
		ATTACK_WAND,
		ATTACK_DICE,
		ATTACK_MAGIC
	};

	/// <summary>
	/// Charge time in seconds for a full charge. The same 0.75 also serves as a phase boundary
	/// fraction in the hammer, wand and magic animations and as the hammer's damage delay.
	/// </summary>
	private const float MAX_CHARGE_COUNT = 0.75f;

	/// <summary>
	/// Multiplies action and damage-delay durations when slowed (0.4 s becomes 0.5 s). It also
	/// stretches the charge curve so the squash finishes exactly at full charge.
	/// </summary>
	private const float SLOW_DOWN_RATIO = 1.25f;

	private PlayerStatusData mData = new PlayerStatusData();

	public GameObject BODY_GROUP;
	public GameObject BODY_ATK_GROUP;
	public GameObject ARMOR_GROUP;
	public GameObject WEAPON_GROUP;
	public GameObject GRAVE_GROUP;

	public Effect ATTACK_EFFECT;
	public Effect DAMAGE_EFFECT;

	private bool mChargeFlg;
	private float mChargeCount;

	/// <summary>
	/// mActionCount runs from 0 up to mActionFinishCount, in seconds. A finish value of 0, which
	/// InitAction gives to ZERO, makes UpdatePlayer skip action timing entirely.
	/// </summary>
	private ACTION mCurrentAction;
	private float mActionCount;
	/// <summary>
	/// Set by InitAction only for attack actions and read back by DoAttack, which zeroes it before
	/// starting an attack.
	/// </summary>
	private float mDamageDelayCount;
	private float mActionFinishCount;

	private bool mAttackingFlg;

	/// <summary>
	/// Every InitAction sets this back to true; only DoStepSlowDown clears it, which blocks
	/// IsAbleStep for the rest of that step.
	/// </summary>
	private bool mStepSkipEnableFlg = true;

	public void UpdatePlayer (float deltaTime)
	{
		// The count is clamped to the finish value so the last UpdateAction sees a rate of exactly
		// 1. The following call finds them equal and stops the action. Example: PONIN lasts 0.5 s;
		// with steps of 0.3 s the count goes 0.3, then 0.5 (clamped), and the third call calls
		// StopAction.
		if (mActionFinishCount > 0.0f) {
			if (mActionCount < mActionFinishCount) {
				mActionCount += deltaTime;
				if (mActionCount >= mActionFinishCount) {
					mActionCount = mActionFinishCount;
				}
				UpdateAction ();
			} else {
				if (mCurrentAction != ACTION.ZERO) {
					StopAction ();
				}
			}
		}
		// Charging advances only while IsAbleControl holds, so it pauses during attacks, turns and
		// hops and resumes afterwards.
		if (mChargeFlg && mChargeCount < MAX_CHARGE_COUNT && IsAbleControl ()) {
			mChargeCount += deltaTime;
			if (mChargeCount >= MAX_CHARGE_COUNT) {
				mChargeCount = MAX_CHARGE_COUNT;
			}

			// The first 20% of the charge leaves the body unscaled, and the rest maps to 0..1.
			// Example: a count of 0.45 gives a rate of 0.6, then (0.6-0.2)*1.25 = 0.5, then
			// sin(0.5π)*0.1 = 0.1, so the scale is 1.1, 0.9, 1.1. At full charge (0.8*1.25 = 1)
			// the sine is 0 and the scale returns to 1.
			float rate = mChargeCount / MAX_CHARGE_COUNT;
			if (rate <= 0.2f) {
				rate = 0.0f;
			} else {
				rate = (rate - 0.2f) * SLOW_DOWN_RATIO;
			}
			rate = Mathf.Sin (Mathf.PI * rate) * 0.1f;
			GameObjUtil.SetLocalScale (BODY_ATK_GROUP, 1.0f + rate, 1.0f - rate, 1.0f + rate);
		}

		if (ATTACK_EFFECT != null) {
			ATTACK_EFFECT.UpdateEffect (deltaTime);
		}
		if (DAMAGE_EFFECT != null) {
			DAMAGE_EFFECT.UpdateEffect (deltaTime);
		}
	}

	public void ChangeArmor (ArmorId.ID id, int armorLevel, int eigenvalue)
	{
		// Must run first: the model path below reads mArmorParam, which this call replaces.
		mData.ChangeArmor (id, armorLevel, eigenvalue);
		
		// Unity's Destroy takes effect at the end of the frame, so the old model still exists
		// while the new one is added.
		foreach (Transform child in ARMOR_GROUP.transform) {
			GameObject.Destroy (child.gameObject);
		}
		
		string resourceName = "Voxels/Armors/" + mData.mArmorParam.mNameFile;
		GameObject go = Resources.Load (resourceName) as GameObject;
		
		GameObject node = (GameObject)Object.Instantiate (go, Vector3.zero, Quaternion.identity);
		node.SetActive (true);
		node.transform.parent = ARMOR_GROUP.transform;
		node.transform.localPosition = Vector3.zero;
		node.transform.localRotation = Quaternion.Euler (0f, 0f, 0f);
		node.transform.localScale = new Vector3 (0.3f, 0.3f, 0.6f);
	}

	public void ChangeArmorByCarryIndex (int index)
	{
		// Only carry slots 0 to 6 are accepted; any other index returns with nothing changed.
		if (index < 0 || index > 6) {
			return;
		}
		// The slot index is stored before the lookup, so if GetCarryArmor returns false the index
		// stays saved but the armor is not changed.
		Global.Instance.GetPlayerSD ().mCurrentArmorIndex = index;
		ArmorId.ID id;
		int ex;
		int eigenvalue;
		bool ret = Global.Instance.GetPlayerSD ().GetCarryArmor (index, out id, out ex, out eigenvalue);
		if (ret) {
			ChangeArmor (id, ex, eigenvalue);
		}
	}

	public void ChangeWeapon (WeaponId.ID id, int weaponLevel, int eigenvalue)
	{
		mData.ChangeWeapon (id, weaponLevel, eigenvalue);
		
		foreach (Transform child in WEAPON_GROUP.transform) {
			GameObject.Destroy (child.gameObject);
		}
		
		string resourceName = "Voxels/Weapons/" + mData.mWeaponParam.mNameFile;
		GameObject go = Resources.Load (resourceName) as GameObject;
		
		GameObject node = (GameObject)Object.Instantiate (go, Vector3.zero, Quaternion.identity);
		node.SetActive (true);
		node.transform.parent = WEAPON_GROUP.transform;
		node.transform.localPosition = GetWeaponDefaultPosition (mData.mWeaponParam.mWeaponType);
		node.transform.localRotation = GetWeaponDefaultEuler (mData.mWeaponParam.mWeaponType);
		node.transform.localScale = new Vector3 (0.3f, 0.3f, 0.3f);
	}

	public void ChangeWeaponByCarryIndex (int index)
	{
		if (index < 0 || index > 6) {
			return;
		}
		Global.Instance.GetPlayerSD ().mCurrentWeaponIndex = index;
		WeaponId.ID id;
		int ex;
		int eigenvalue;
		bool ret = Global.Instance.GetPlayerSD ().GetCarryWeapon (index, out id, out ex, out eigenvalue);
		if (ret) {
			ChangeWeapon (id, ex, eigenvalue);
		}
	}

	/// <summary>
	/// Rings only change status data; no model is attached for them.
	/// </summary>
	public void ChangeRing(RingId.ID id, int ringLevel)
	{
		mData.ChangeRing (id, ringLevel);
	}
	
	public void ChangeRingByCarryIndex (int index)
	{
		if (index < 0 || index > 6) {
			return;
		}
		Global.Instance.GetPlayerSD ().mCurrentRingIndex = index;
		RingId.ID id;
		int ex;
		bool ret = Global.Instance.GetPlayerSD ().GetCarryRing (index, out id, out ex);
		if (ret) {
			ChangeRing (id, ex);
		}
	}

	/// <summary>
	/// Shows the grave model in place of the armor and weapon models, or the reverse.
	/// </summary>
	public void SetGravePose(bool grave)
	{
		ARMOR_GROUP.SetActive (!grave);
		WEAPON_GROUP.SetActive (!grave);
		GRAVE_GROUP.SetActive (grave);
	}

	public bool IsGrave()
	{
		// activeInHierarchy is also false when a parent of GRAVE_GROUP is inactive, even if the
		// grave pose is set.
		return GRAVE_GROUP.activeInHierarchy;
	}

	public PlayerStatusData GetData ()
	{
		return mData;
	}

	/// <summary>
	/// Resetting the count makes every charge start from zero; UpdatePlayer does the growing.
	/// </summary>
	public void ChargeStart ()
	{
		mChargeFlg = true;
		mChargeCount = 0.0f;
	}
	/// <summary>
	/// Restores the scale that the charge squash in UpdatePlayer changed.
	/// </summary>
	public void ChargeStop ()
	{
		mChargeFlg = false;
		mChargeCount = 0.0f;
		GameObjUtil.SetLocalScale (BODY_ATK_GROUP, 1.0f, 1.0f, 1.0f);
	}
	public bool IsCharging ()
	{
		return mChargeFlg;
	}
	/// <summary>
	/// True only once UpdatePlayer has clamped the count at 0.75.
	/// </summary>
	public bool IsCharged ()
	{
		return mChargeCount >= MAX_CHARGE_COUNT;
	}

	public bool IsActioning ()
	{
		return mCurrentAction != ACTION.ZERO;
	}
	/// <summary>
	/// When busy, a new step is allowed only during a step that DoStepSlowDown has not slowed.
	/// </summary>
	public bool IsAbleStep ()
	{
		if (mCurrentAction == ACTION.ZERO) {
			return true;
		}
		if (!mStepSkipEnableFlg) {
			return false;
		}
		return mCurrentAction == ACTION.STEP_FRONT1 || mCurrentAction == ACTION.STEP_BACK1;
	}
	public bool IsAbleControl ()
	{
		// Idle, PONIN and the two steps allow input; every other action locks control until it
		// ends.
		return mCurrentAction == ACTION.ZERO
			|| mCurrentAction == ACTION.PONIN
			|| mCurrentAction == ACTION.STEP_FRONT1
			|| mCurrentAction == ACTION.STEP_BACK1;
	}

	/// <summary>
	/// Starting ZERO through InitAction also resets the body, attack and weapon transforms to rest.
	/// </summary>
	public void StopAction ()
	{
		mAttackingFlg = false;
		InitAction (ACTION.ZERO, true);
	}

	public void DoPonin (bool force)
	{
		InitAction (ACTION.PONIN, force);
	}
	public void DoChon (bool force)
	{
		// Repeating CHON before its midpoint restarts it at the midpoint (0.15 of 0.3 s) rather
		// than from zero. The jump also applies when a non-forced InitAction refuses, which moves
		// the running CHON forward.
		bool hold = (mCurrentAction == ACTION.CHON && mActionCount < mActionFinishCount * 0.5f);
		InitAction (ACTION.CHON, force);
		if (hold) {
			mActionCount = mActionFinishCount * 0.5f;
		}
	}
	public void DoMoi (bool force)
	{
		InitAction (ACTION.MOI, force);
	}
	public bool DoHop (bool force)
	{
		// Returns false when another action is running and force is false.
		return InitAction (ACTION.HOP, force);
	}
	public void DoLanding (bool force)
	{
		InitAction (ACTION.LANDING, force);
	}

	/// <summary>
	/// Steps always force, cutting any current action short.
	/// </summary>
	public void DoStepFront1 (bool tiredness)
	{
		InitAction (ACTION.STEP_FRONT1, true);
	}
	public void DoStepBack1 (bool tiredness)
	{
		InitAction (ACTION.STEP_BACK1, true);
	}

	/// <summary>
	/// Returns the seconds until damage lands. Example: a sword sets finish 0.4 and delay 0.2; with
	/// tiredness these become 0.5 and 0.25. A weapon type not listed starts no attack, and the
	/// result is 0.
	/// </summary>
	public float DoAttack (bool force, bool tiredness, bool magicMotion)
	{
		mDamageDelayCount = 0;
		if(magicMotion)	{
			InitAction (ACTION.ATTACK_MAGIC, force);
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_SPELL);
		} else {
			switch (GetData().mWeaponParam.mWeaponType) {
			case WeaponTypeId.ID.SWORD:
				InitAction (ACTION.ATTACK_SWORD, force);
				break;
			case WeaponTypeId.ID.KNIFE:
				InitAction (ACTION.ATTACK_KNIFE, force);
				break;
			case WeaponTypeId.ID.HAMMER:
				InitAction (ACTION.ATTACK_HAMMER, force);
				break;
			case WeaponTypeId.ID.SPEAR:
				InitAction (ACTION.ATTACK_SPEAR, force);
				break;
			case WeaponTypeId.ID.BOW:
				InitAction (ACTION.ATTACK_BOW, force);
				break;
			case WeaponTypeId.ID.WAND:
				InitAction (ACTION.ATTACK_WAND, force);
				break;
			case WeaponTypeId.ID.DICE:
				InitAction (ACTION.ATTACK_DICE, force);
				break;
			}
		}

		if (tiredness) {
			mActionFinishCount *= SLOW_DOWN_RATIO;
			mDamageDelayCount *= SLOW_DOWN_RATIO;
		}
		return mDamageDelayCount;
	}
	public void DoTurn (bool left, bool tiredness)
	{
		// The grid facing and SetDirection change at once. TURN_LEFT then sets BODY_GROUP to +90°
		// yaw, and UpdateAction unwinds it to 0 over 0.2 s (more when tired).
		if (left) {
			GetGridPosition ().TurnLeft ();
		} else {
			GetGridPosition ().TurnRight ();
		}
		SetDirection (GetGridPosition ().mDirection);

		if (left) {
			InitAction (ACTION.TURN_LEFT, true);
		} else {
			InitAction (ACTION.TURN_RIGHT, true);
		}
		if (tiredness) {
			mActionFinishCount *= SLOW_DOWN_RATIO;
		}
	}

	public void DoStepSlowDown ()
	{
		// Takes effect only during a step: its 0.15 s becomes 0.1875 s, and further step input is
		// blocked.
		if (mCurrentAction == ACTION.STEP_FRONT1 || mCurrentAction == ACTION.STEP_BACK1) {
			mActionFinishCount *= SLOW_DOWN_RATIO;
			mDamageDelayCount *= SLOW_DOWN_RATIO;
			mStepSkipEnableFlg = false;
		}
	}

	private bool InitAction (ACTION act, bool force)
	{
		// When busy, a forced request first resets to ZERO so the transforms return to rest, and
		// then act's setup below runs. Without force the call returns false and leaves the current
		// action untouched.
		if (mCurrentAction != ACTION.ZERO) {
			if (force) {
				if (act != ACTION.ZERO) {
					InitAction (ACTION.ZERO, true);
					InitAction (act, true);
				}
			} else {
				return false;
			}
		}
		mCurrentAction = act;

		// These resets apply to every action, so values from the previous action never carry over.
		mStepSkipEnableFlg = true;
		mActionCount = 0.0f;
		mActionFinishCount = 0.0f;
		mAttackingFlg = false;

		switch (act) {
		case ACTION.ZERO:
			GameObjUtil.SetLocalPosition(BODY_GROUP, 0f, 0f, 0f);
			GameObjUtil.SetLocalEuler(BODY_GROUP, 0f, 0f, 0f);
			GameObjUtil.SetLocalScale(BODY_GROUP, 1f, 1f, 1f);
			GameObjUtil.SetLocalPosition (BODY_ATK_GROUP, 0f, 0f, 0f);
			GameObjUtil.SetLocalEuler (BODY_ATK_GROUP, 0f, 0f, 0f);
			GameObjUtil.SetLocalScale (BODY_ATK_GROUP, 1f, 1f, 1f);
			GameObjUtil.SetLocalPosition (WEAPON_GROUP, 0f, 0f, 0f);
			GameObjUtil.SetLocalEuler (WEAPON_GROUP, 0f, 0f, 0f);
			break;
		
		case ACTION.PONIN:
			mActionFinishCount = 0.5f;
			break;
		case ACTION.CHON:
			mActionFinishCount = 0.3f;
			break;
		
		case ACTION.MOI:
			
			mActionFinishCount = 1.0f;
			break;
		
		case ACTION.HOP:
			
			mActionFinishCount = 0.2f;
			break;
		
		case ACTION.LANDING:
			
			mActionFinishCount = 0.2f;
			break;
		
		// Steps start with the body offset ±5 on X, and UpdateAction slides it back to 0, so the
		// model catches up with the new position.
		case ACTION.STEP_FRONT1:
			mActionFinishCount = 0.15f;
			GameObjUtil.SetLocalPositionX(BODY_GROUP, 5f);
			break;
		case ACTION.STEP_BACK1:
			mActionFinishCount = 0.15f;
			GameObjUtil.SetLocalPositionX(BODY_GROUP, -5f);
			break;
		
		case ACTION.TURN_LEFT:
		case ACTION.TURN_RIGHT:
			mActionFinishCount = 0.2f;
			GameObjUtil.SetLocalEuler(BODY_GROUP, 0f, 90f * ((act==ACTION.TURN_LEFT) ? 1 : -1), 0f);
			break;
		
		case ACTION.ATTACK_SWORD:
			mActionFinishCount = 0.4f;
			mDamageDelayCount = 0.2f;
			mAttackingFlg = true;
			break;
		case ACTION.ATTACK_KNIFE:
			mActionFinishCount = 0.16f;
			mDamageDelayCount = 0.08f;
			mAttackingFlg = true;
			break;
		case ACTION.ATTACK_HAMMER:
			mActionFinishCount = 1.0f;
			// Uses the 0.75 value so damage coincides with the end of the hammer's swing phase
			// (0.75 of its 1.0 s) in UpdateAction.
			mDamageDelayCount = MAX_CHARGE_COUNT;
			mAttackingFlg = true;
			break;
		case ACTION.ATTACK_SPEAR:
			mActionFinishCount = 0.5f;
			mDamageDelayCount = 0.1f;
			mAttackingFlg = true;
			break;
		case ACTION.ATTACK_BOW:
			mActionFinishCount = 0.6f;
			mDamageDelayCount = 0.4f;
			mAttackingFlg = true;
			break;
		case ACTION.ATTACK_WAND:
			mActionFinishCount = 0.8f;
			mDamageDelayCount = 0.6f;
			mAttackingFlg = true;
			break;
		case ACTION.ATTACK_DICE:
			mActionFinishCount = 0.5f;
			mDamageDelayCount = 0.25f;
			mAttackingFlg = true;
			break;
		case ACTION.ATTACK_MAGIC:
			mActionFinishCount = 1.2f;
			mDamageDelayCount = 0.6f;
			mAttackingFlg = true;
			break;
		}

		return true;
	}

	private void UpdateAction ()
	{
		// Each case turns the elapsed fraction, 0..1 thanks to the clamp in UpdatePlayer, into one
		// or more phases. Each phase is rescaled to its own 0..1 range.
		float rate = 0.0f;

		switch (mCurrentAction) {
		
		case ACTION.ZERO:
			break;
		
		case ACTION.PONIN:
			rate = Mathf.Sin (2.0f * Mathf.PI * mActionCount / mActionFinishCount) * 0.1f;
			GameObjUtil.SetLocalScale (BODY_GROUP, 1.0f + rate, 1.0f - rate, 1.0f + rate);
			break;
		case ACTION.CHON:
			rate = Mathf.Sin (2.0f * Mathf.PI * mActionCount / mActionFinishCount) * 0.1f;
			GameObjUtil.SetLocalScale (BODY_GROUP, 1.0f + rate, 1.0f - rate, 1.0f + rate);
			break;
		
		case ACTION.MOI:
			rate = mActionCount / mActionFinishCount;
			if (rate < 0.5f) {
				rate *= 2.0f;
				rate = Mathf.Sin (2.0f * Mathf.PI * rate) * 0.05f;
				GameObjUtil.SetLocalScale (BODY_GROUP, 1.0f + rate, 1.0f - rate, 1.0f + rate);
			}
			break;
		
		case ACTION.HOP:
			// A single arc that peaks at 0.5 units halfway and returns to 0 at the end.
			rate = Mathf.Sin (Mathf.PI * mActionCount / mActionFinishCount) * 5.0f * 0.1f;
			GameObjUtil.SetLocalPositionY (BODY_GROUP, rate);
			break;
		
		case ACTION.LANDING:
			// Starts at about 0.69, peaks at 1.25 near a fraction of 0.42 and ends near 0.24. The
			// ZERO reset after the action brings it back to 0.
			rate = Mathf.Sin (0.75f * Mathf.PI * (0.25f + mActionCount / mActionFinishCount)) * 5.0f * 0.25f;
			GameObjUtil.SetLocalPositionY (BODY_GROUP, rate);
			break;
		
		case ACTION.STEP_FRONT1:
			rate = mActionCount / mActionFinishCount;
			GameObjUtil.SetLocalPositionXY (BODY_GROUP, 5f * (1.0f - rate), Mathf.Sin (Mathf.PI * rate) * 5f * 0.05f);
			rate = Mathf.Sin (2.0f * Mathf.PI * rate) * 0.075f;
			GameObjUtil.SetLocalScale (BODY_ATK_GROUP, 1.0f + rate, 1.0f - rate, 1.0f + rate);
			break;
		case ACTION.STEP_BACK1:
			rate = mActionCount / mActionFinishCount;
			GameObjUtil.SetLocalPositionXY (BODY_GROUP, -5f * (1.0f - rate), Mathf.Sin (Mathf.PI * rate) * 5f * 0.1f);
			rate = Mathf.Sin (2.0f * Mathf.PI * rate) * 0.075f;
			GameObjUtil.SetLocalScale (BODY_ATK_GROUP, 1.0f + rate, 1.0f - rate, 1.0f + rate);
			break;
		
		case ACTION.TURN_LEFT:
		case ACTION.TURN_RIGHT:
			rate = mActionCount / mActionFinishCount;
			GameObjUtil.SetLocalEuler(BODY_GROUP, 0f, (1f - rate) * 90f * ((mCurrentAction == ACTION.TURN_LEFT) ? 1 : -1), 0f);
			rate = Mathf.Sin (2.0f * Mathf.PI * rate) * 0.1f;
			GameObjUtil.SetLocalScale (BODY_ATK_GROUP, 1.0f + rate, 1.0f - rate, 1.0f + rate);
			break;
		
		case ACTION.ATTACK_SWORD:
			rate = mActionCount / mActionFinishCount;
			// The first half lifts and pulls back the body while the weapon turns from -45° to
			// 45°; the second half returns both. Example: a fraction of 0.25 doubles to 0.5,
			// giving X -0.625, Y 2.0 and weapon Z 0°.
			if (rate < 0.5f) {
				rate *= 2.0f;
				GameObjUtil.SetLocalPositionXY (BODY_ATK_GROUP, -1.25f * rate, Mathf.Sin (Mathf.PI * rate) * 5f * 0.4f);
				GameObjUtil.SetLocalEulerZ (WEAPON_GROUP, rate * 90f - 45f);
			} else {
				rate = (rate - 0.5f) * 2.0f;
				GameObjUtil.SetLocalPositionXY (BODY_ATK_GROUP, -1.25f * (1f - rate), Mathf.Sin (Mathf.PI * rate) * 5f * 0.15f);
				GameObjUtil.SetLocalEulerZ (WEAPON_GROUP, (1f - rate) * 45f);
			}
			break;
		case ACTION.ATTACK_KNIFE:
			rate = mActionCount / mActionFinishCount;
			// No case covers fractions from 0.4 to 0.5, so the pose from the wind-up is held
			// during that span.
			if (rate < 0.4f) {
				rate *= 2.5f;
				GameObjUtil.SetLocalPositionXY (BODY_ATK_GROUP, -1.25f * rate, Mathf.Sin (Mathf.PI * rate) * 5f * 0.05f);
				GameObjUtil.SetLocalPositionX (WEAPON_GROUP, 5f * (0.1f - 0.3f * rate));
			} else if (rate >= 0.5f) {
				rate = (rate - 0.5f) * 2.0f;
				GameObjUtil.SetLocalPositionXY (BODY_ATK_GROUP, -1.25f * (1f - rate), Mathf.Sin (Mathf.PI * rate) * 5f * 0.2f);
				GameObjUtil.SetLocalPositionX (WEAPON_GROUP, 5f * (0.2f * (1f - rate)));
			}
			break;
		case ACTION.ATTACK_HAMMER:
			rate = mActionCount / mActionFinishCount;
			// Raise the weapon by 0.2, squash until 0.5, swing until 0.75, recover to the end. The
			// 3.33 factor is offset from 0.25, so at 0.2 the squash input is about -0.17 and it
			// starts partway into its cycle.
			if (rate < 0.2f) {
				rate = rate * 5f;
				GameObjUtil.SetLocalEulerZ (WEAPON_GROUP, rate * -45);
			} else if (rate < 0.5f) {
				rate = (rate - 0.25f) * 3.33f;
				rate = Mathf.Sin (2.0f * Mathf.PI * rate) * 0.1f;
				GameObjUtil.SetLocalScale (BODY_ATK_GROUP, 1.0f + rate, 1.0f - rate, 1.0f + rate);
			} else if (rate < MAX_CHARGE_COUNT) {
				rate = (rate - 0.5f) * 4f;
				GameObjUtil.SetLocalPositionXY (BODY_ATK_GROUP, -1.25f * rate, Mathf.Sin (Mathf.PI * rate) * 5f * 0.4f);
				GameObjUtil.SetLocalEulerZ (WEAPON_GROUP, rate * 90f - 45f);
			} else {
				rate = (rate - MAX_CHARGE_COUNT) * 4f;
				GameObjUtil.SetLocalPositionXY (BODY_ATK_GROUP, -1.25f * (1f - rate), Mathf.Sin (Mathf.PI * rate) * 5f * 0.15f);
				GameObjUtil.SetLocalEulerZ (WEAPON_GROUP, (1f - rate) * 45f);
			}
			break;
		case ACTION.ATTACK_SPEAR:
			rate = mActionCount / mActionFinishCount;
			// Nothing is posed between 0.25 and 0.5, holding the pulled-back spear before the
			// thrust.
			if (rate < 0.25f) {
				rate *= 4.0f;
				GameObjUtil.SetLocalPositionXY (BODY_ATK_GROUP, -1.25f * rate, Mathf.Sin (Mathf.PI * rate) * 5f * 0.05f);
				GameObjUtil.SetLocalPositionX (WEAPON_GROUP, 5f * (-0.4f * rate));
			} else if (rate >= 0.5f) {
				rate = (rate - 0.5f) * 2.0f;
				GameObjUtil.SetLocalPositionXY (BODY_ATK_GROUP, -1.25f * (1f - rate), Mathf.Sin (Mathf.PI * rate) * 5f * 0.3f);
				GameObjUtil.SetLocalPositionX (WEAPON_GROUP, 5f * (-0.4f * (1f - rate)));
			}
			break;
		case ACTION.ATTACK_BOW:
			rate = mActionCount / mActionFinishCount;
			// The 0.4 to 0.6 span is left untouched, holding the drawn pose.
			if (rate < 0.4f) {
				rate *= 2.5f;
				GameObjUtil.SetLocalPositionXY (BODY_ATK_GROUP, -0.75f * rate, Mathf.Sin (Mathf.PI * rate) * 5f * 0.2f);
				GameObjUtil.SetLocalEulerZ (WEAPON_GROUP, rate * 10f);
			} else if (rate >= 0.6f) {
				rate = (rate - 0.6f) * 2.5f;
				GameObjUtil.SetLocalPositionXY (BODY_ATK_GROUP, -0.75f * (1f - rate), Mathf.Sin (Mathf.PI * rate) * 5f * 0.15f);
				GameObjUtil.SetLocalEulerZ (WEAPON_GROUP, 10f - rate * 15f);
			}
			break;
		case ACTION.ATTACK_WAND:
			rate = mActionCount / mActionFinishCount;
			// Same phase layout as the hammer, with smaller angles and body offsets.
			if (rate < 0.2f) {
				rate = rate * 5f;
				GameObjUtil.SetLocalEulerZ (WEAPON_GROUP, rate * -30);
			} else if (rate < 0.5f) {
				rate = (rate - 0.25f) * 3.33f;
				rate = Mathf.Sin (2.0f * Mathf.PI * rate) * 0.1f;
				GameObjUtil.SetLocalScale (BODY_ATK_GROUP, 1.0f + rate, 1.0f - rate, 1.0f + rate);
			} else if (rate < MAX_CHARGE_COUNT) {
				rate = (rate - 0.5f) * 4f;
				GameObjUtil.SetLocalPositionXY (BODY_ATK_GROUP, -0.75f * rate, Mathf.Sin (Mathf.PI * rate) * 5f * 0.2f);
				GameObjUtil.SetLocalEulerZ (WEAPON_GROUP, rate * 60f - 30f);
			} else {
				rate = (rate - MAX_CHARGE_COUNT) * 4f;
				GameObjUtil.SetLocalPositionXY (BODY_ATK_GROUP, -0.75f * (1f - rate), Mathf.Sin (Mathf.PI * rate) * 5f * 0.15f);
				GameObjUtil.SetLocalEulerZ (WEAPON_GROUP, (1f - rate) * 45f);
			}
			break;
		case ACTION.ATTACK_DICE:
			rate = mActionCount / mActionFinishCount;
			// The weapon travels to X -3 and back in an arc while spinning from 60° down to 0°.
			// The body hops during the first half and squashes during the second.
			if (rate < 0.5f) {
				rate *= 2.0f;
				GameObjUtil.SetLocalPositionXY (WEAPON_GROUP, -3.0f * rate, Mathf.Sin (Mathf.PI * rate) * 5f * 0.3f);
				GameObjUtil.SetLocalEulerZ (WEAPON_GROUP, (1f - rate) * 60f);
				GameObjUtil.SetLocalPositionY (BODY_ATK_GROUP, Mathf.Sin (Mathf.PI * rate) * 5f * 0.2f);
			} else {
				rate = (rate - 0.5f) * 2.0f;
				GameObjUtil.SetLocalPositionXY (WEAPON_GROUP, -3.0f * (1f - rate), Mathf.Sin (Mathf.PI * rate) * 5f * 0.3f);
				GameObjUtil.SetLocalEulerZ (WEAPON_GROUP, (1f - rate) * 60f);
				rate = Mathf.Sin (2.0f * Mathf.PI * rate) * 0.1f;
				GameObjUtil.SetLocalScale (BODY_ATK_GROUP, 1.0f + rate, 1.0f - rate, 1.0f + rate);
			}
			break;
		case ACTION.ATTACK_MAGIC:
			rate = mActionCount / mActionFinishCount;
			// The first half moves the scale from about +0.07 to -0.07, cos(0.25π) down to
			// cos(0.75π). A hop follows until 0.75, then a full squash cycle.
			if (rate < 0.5f) {
				rate *= 2.0f;
				rate = Mathf.Cos (0.5f * Mathf.PI * (rate + 0.5f)) * 0.1f;
				GameObjUtil.SetLocalScale (BODY_ATK_GROUP, 1.0f + rate, 1.0f - rate, 1.0f + rate);
			} else if (rate < MAX_CHARGE_COUNT) {
				rate = (rate - 0.5f) * 4;
				GameObjUtil.SetLocalPositionY (BODY_ATK_GROUP, Mathf.Sin (Mathf.PI * rate) * 5f * 0.2f);
			} else {
				rate = (rate - MAX_CHARGE_COUNT) * 4f;
				rate = Mathf.Sin (2.0f * Mathf.PI * rate) * 0.1f;
				GameObjUtil.SetLocalScale (BODY_ATK_GROUP, 1.0f + rate, 1.0f - rate, 1.0f + rate);
			}
			break;
		}
	}

	/// <summary>
	/// These are the resting offsets applied to a new weapon model; weapon types not listed sit at
	/// the origin.
	/// </summary>
	private Vector3 GetWeaponDefaultPosition (WeaponTypeId.ID type)
	{
		switch (type) {
		case WeaponTypeId.ID.SWORD:
		case WeaponTypeId.ID.HAMMER:
		case WeaponTypeId.ID.WAND:
			return new Vector3 (-1.8f, -0.9f, 0.0f);
		case WeaponTypeId.ID.KNIFE:
			return new Vector3 (-0.9f, -1.4f, 0.0f);
		case WeaponTypeId.ID.SPEAR:
			return new Vector3 (0.5f, -1.4f, 0.0f);
		case WeaponTypeId.ID.BOW:
			return new Vector3 (-1.0f, -1.1f, 0.0f);
		case WeaponTypeId.ID.DICE:
			return new Vector3 (-2.0f, -0.9f, 0.0f);
		}
		return Vector3.zero;
	}
	/// <summary>
	/// Sword, hammer, dice and any unlisted type rest with no tilt.
	/// </summary>
	private Quaternion GetWeaponDefaultEuler (WeaponTypeId.ID type)
	{
		switch (type) {
		case WeaponTypeId.ID.KNIFE:
			return Quaternion.Euler (0f, 0f, 25f);
		case WeaponTypeId.ID.SPEAR:
			return Quaternion.Euler (0f, 0f, 40f);
		case WeaponTypeId.ID.BOW:
			return Quaternion.Euler (0f, 0f, 35f);
		case WeaponTypeId.ID.WAND:
			return Quaternion.Euler (0f, 0f, 10f);
		}
		return Quaternion.Euler (0f, 0f, 0f);
	}
}
