/*
 * Animates and tracks the state of one monster. ChangeMonster loads its stats and two alternating
 * body models under a "BodyGroup" child, and it creates that child, which all animation code
 * moves. UpdateMonster, given the elapsed time, either plays a squash animation after death and
 * then hides the object, or swaps the two models, counts down the turn timer and advances the
 * current action. The Do* methods start actions through InitAction, and UpdateAction then sets
 * BodyGroup's transform from the ratio mActionCount / mActionFinishCount. Callers pace monster
 * turns with IsTurn and ResetTurnWaitCount, and AddDamage starts the death countdown.
 */
using UnityEngine;

public class Monster : BaseObject
{
	public enum ACTION
	{
		ZERO = 0,
		PONIN,
		HOP,
		STEP_FRONT1,
		TURN_LEFT,
		TURN_RIGHT,
		TURN_AROUND,
	};

	private const float BASE_TURN_INTERVAL = 2.0f;
	private const float PIC_CHANGE_INTERVAL = 0.5f;
	private const float DEATH_TIME = 0.5f;
	private const float BASE_BODY_SCALE = 0.3f;
		
	public int AI_VALUE_INT1;
	public int AI_VALUE_INT2;
	public int AI_VALUE_FLOAT1;
	
	private GameObject mBodyGroup;
	private GameObject mBodyPic1;
	private GameObject mBodyPic2;
	
	private bool mMonsterEnableFlg;
	private bool mBossFlg;
	private int mCurrentPicNo;
	private float mPicWaitCount;
	private float mDeathCount;
	private float mTurnWaitCount;
	private MonsterStatusData mData = new MonsterStatusData();
	
	private ACTION mCurrentAction;
	private float mActionCount;
	private float mActionFinishCount;
	
	public void ChangeMonster(MonsterId.ID id ,int level, bool bossFlg)
	{
		if (mBodyGroup == null) {
			mBodyGroup = new GameObject("BodyGroup");
			mBodyGroup.SetActive(true);
			mBodyGroup.transform.parent = this.transform;
			mBodyGroup.transform.localPosition = Vector3.zero;
			mBodyGroup.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
			mBodyGroup.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		}
		
		// This is read before InitMonsterStatusData overwrites mParam, so the id check below can
		// compare the new id with the old one.
		MonsterId.ID oldId = mData.mParam.mMonsterId;
		
		mMonsterEnableFlg = true;
		mBossFlg = bossFlg;
		mDeathCount = 0.0f;
		// The first turn delay is BASE_TURN_INTERVAL times a value from RandomManager, unlike the
		// stat-based delay that ResetTurnWaitCount sets later.
		mTurnWaitCount = BASE_TURN_INTERVAL * RandomManager.Instance.GetRand();
		
		mData.InitMonsterStatusData(id, level, bossFlg);
		
		AI_VALUE_INT1 = 0;
		AI_VALUE_INT2 = 0;
		AI_VALUE_FLOAT1 = 0;

		// Models are rebuilt only when the id changes or is ZERO, so re-initialising the same
		// species keeps the existing children.
		if ((id == MonsterId.ID.ZERO) || (id != oldId)) {
			// モデル変更
			foreach(Transform child in mBodyGroup.transform) {
				Destroy(child.gameObject);
			}
			
			mBodyPic1 = null;
			mBodyPic2 = null;
			
			string loadname = "Voxels/Monsters/" + mData.mParam.mNameFile;
			GameObject prefab = Resources.Load(loadname + "1") as GameObject;
			mBodyPic1 = Instantiate(prefab, Vector3.zero, Quaternion.identity) as GameObject;
			mBodyPic1.SetActive(true);
			mBodyPic1.transform.parent = mBodyGroup.transform;
			mBodyPic1.transform.localPosition = Vector3.zero;
			mBodyPic1.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
			// Depth is doubled for normal monsters and quadrupled for bosses: 0.3 × 2 = 0.6, or
			// 0.3 × 4 = 1.2.
			mBodyPic1.transform.localScale = new Vector3(BASE_BODY_SCALE, BASE_BODY_SCALE, BASE_BODY_SCALE * (bossFlg ? 4 : 2));
			
			GameObject prefab2 = Resources.Load(loadname + "2") as GameObject;
			mBodyPic2 = Instantiate(prefab2, Vector3.zero, Quaternion.identity) as GameObject;
			mBodyPic2.SetActive(true);
			mBodyPic2.transform.parent = mBodyGroup.transform;
			mBodyPic2.transform.localPosition = Vector3.zero;
			mBodyPic2.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
			mBodyPic2.transform.localScale = new Vector3(BASE_BODY_SCALE, BASE_BODY_SCALE, BASE_BODY_SCALE * (bossFlg ? 4 : 2));
		}
		
		// The second model shows first, and the first swap happens PIC_CHANGE_INTERVAL seconds
		// later.
		ChangePicNo(2);
		mPicWaitCount = PIC_CHANGE_INTERVAL;
		
		// Clears any squash that a previous death animation left on the reused BodyGroup.
		GameObjUtil.SetLocalScale(mBodyGroup, 1.0f, 1.0f, 1.0f);
	}
	
	public void UpdateMonster(float deltaTime)
	{		
		// While dying, the model swap, turn timer and actions are all frozen.
		if (mDeathCount > 0.0f) {
			mDeathCount -= deltaTime;
			if (mDeathCount <= 0.0f) {
				mDeathCount = 0.0f;
				// Hiding happens before the squash below is applied, so the last frame runs with a
				// count of 0.
				SetMonsterEnableFlg(false);
				AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_MONSTER_DEATH);
			}
			
			// 死亡モード
			if (mDeathCount <= DEATH_TIME) {
				// Example: at 0.5 s rate = cos(0)·0.5 = 0.5, giving (1.5, 0.5, 3). At 0.25 s rate
				// ≈ −0.354, giving (0.646, 1.354, 1.29). At 0.5 s remaining rate = cos(1.5π)·0.5 =
				// 0, giving (1, 1, 2).
				float rate = Mathf.Cos((Mathf.PI * 1.5f) * (mDeathCount / DEATH_TIME)) * 0.5f;
				GameObjUtil.SetLocalScale(mBodyGroup, 1.0f + rate, 1.0f - rate, (1.0f + rate) * 2.0f);
			}
		} else {
			mPicWaitCount -= deltaTime;
			if (mPicWaitCount <= 0.0f) {
				mPicWaitCount = PIC_CHANGE_INTERVAL;
				ChangePicNo((mCurrentPicNo == 1) ? 2 : 1);
			}
			
			if (mTurnWaitCount > 0.0f) {
				mTurnWaitCount -= deltaTime;
				if (mTurnWaitCount <= 0.0f) {
					mTurnWaitCount = 0.0f;
				}
			}
			
			// 状態変化
			if (mActionFinishCount > 0) {
				if (mActionCount < mActionFinishCount) {
					// 状態継続中
					mActionCount += deltaTime;
					if (mActionCount >= mActionFinishCount) {
						// The clamp makes the last UpdateAction call draw the exact end pose
						// (ratio 1). StopAction resets the transform on the next call.
						mActionCount = mActionFinishCount;
					}
					UpdateAction();
				} else if (mCurrentAction != ACTION.ZERO) {
					// 状態継続終了
					StopAction();
				}
			}
		}
	}
	
	public bool IsBoss()
	{
		return mBossFlg;
	}
	
	public bool IsLiveMonster()
	{
		// A monster with its death countdown running is no longer live, even though it stays
		// visible until the countdown ends.
		return ((mData.mHpNow > 0) && (mDeathCount <= 0.0f));
	}
	
	public MonsterStatusData GetData()
	{
		return mData;
	}
	
	public bool IsEnableMonster()
	{
		return mMonsterEnableFlg;
	}
	
	public bool IsTurn()
	{
		return (mTurnWaitCount <= 0.0f);
	}
	
	public void ResetTurnWaitCount()
	{
		// mTurnInterval acts as a percentage: a value of 150 gives 2 × 150 × 0.01 = 3 seconds.
		mTurnWaitCount = BASE_TURN_INTERVAL * mData.mParam.mTurnInterval * 0.01f;
	}

	public void SetMonsterEnableFlg(bool flg)
	{
		mMonsterEnableFlg = flg;
		this.gameObject.SetActive(flg);
	}
	
	/// <summary>
	/// Returns true whenever HP ends at or below zero, so hitting a monster already at 0 returns
	/// true again and restarts the countdown.
	/// </summary>
	public bool AddDamage(int damage)
	{
		bool deathFlg = false;
		
		mData.mHpNow -= damage;
		if (mData.mHpNow <= 0) {
			deathFlg = true;
            
			mData.mHpNow = 0;
			// The countdown is 0.7 s, but the squash only applies at 0.5 s or less, so the body
			// holds still for the first 0.2 s.
			mDeathCount = DEATH_TIME * 1.4f;
		}
		
		return deathFlg;
	}
	
	public bool IsActioning()
	{
		return (mCurrentAction != ACTION.ZERO);
	}

	public void StopAction()
	{
		InitAction(ACTION.ZERO, true);
	}

	public void DoPonin(bool force)
	{
		InitAction(ACTION.PONIN, force);
	}
	public void DoHop(bool force)
	{
		InitAction(ACTION.HOP, force);
	}
	public void DoStepFront1()
	{
		InitAction(ACTION.STEP_FRONT1, true);
	}
	/// <summary>
	/// The grid facing changes at once. The animation then starts BodyGroup rotated 90° back toward
	/// the old facing and eases it to 0.
	/// </summary>
	public void DoTurn(bool left)
	{
		if (left) {
			GetGridPosition().TurnLeft();
		} else {
			GetGridPosition().TurnRight();
		}
		SetDirection(GetGridPosition().mDirection);
		if (left) {
			InitAction(ACTION.TURN_LEFT, true);
		} else {
			InitAction(ACTION.TURN_RIGHT, true);
		}
	}
	public void DoTurnAround()
	{
		GetGridPosition().TurnAround();
		SetDirection(GetGridPosition().mDirection);
		InitAction(ACTION.TURN_AROUND, true);
	}
	
	/// <summary>
	/// Picks a left turn, right turn or half turn from the current facing. A target equal to the
	/// current facing does nothing.
	/// </summary>
	public void DoTurnDir(DirectionId.ID dir)
	{
		switch (GetDirection()) {
		case DirectionId.ID.UP:
			if (dir == DirectionId.ID.LEFT) {
				DoTurn(true);
			} else if (dir == DirectionId.ID.RIGHT) {
				DoTurn(false);
			} else if (dir == DirectionId.ID.DOWN) {
				DoTurnAround();
			}
			break;
		case DirectionId.ID.LEFT:
			if (dir == DirectionId.ID.DOWN) {
				DoTurn(true);
			} else if (dir == DirectionId.ID.UP) {
				DoTurn(false);
			} else if (dir == DirectionId.ID.RIGHT) {
				DoTurnAround();
			}
			break;
		case DirectionId.ID.RIGHT:
			if (dir == DirectionId.ID.UP) {
				DoTurn(true);
			} else if (dir == DirectionId.ID.DOWN) {
				DoTurn(false);
			} else if (dir == DirectionId.ID.LEFT) {
				DoTurnAround();
			}
			break;
		case DirectionId.ID.DOWN:
			if (dir == DirectionId.ID.RIGHT) {
				DoTurn(true);
			} else if (dir == DirectionId.ID.LEFT) {
				DoTurn(false);
			} else if (dir == DirectionId.ID.UP) {
				DoTurnAround();
			}
			break;
		}
	}

	/// <summary>
	/// When busy and not forced, nothing changes and false is returned. When forced, the action is
	/// reset to ZERO and then started again, and the setup below runs once more. When idle, the
	/// action always starts.
	/// </summary>
	private bool InitAction(ACTION act, bool force)
	{
		if (mCurrentAction != ACTION.ZERO) {
			// 処理中
			if (force) {
				if (act != ACTION.ZERO) {
					InitAction(ACTION.ZERO, true);
					InitAction(act, true);
				}
			} else {
				return false;
			}
		}
		
		mCurrentAction = act;
		mActionCount = 0.0f;
		mActionFinishCount = 0.0f;
		switch (act) {
		case ACTION.ZERO:
			GameObjUtil.SetLocalPosition(mBodyGroup, 0.0f, 0.0f, 0.0f);
			GameObjUtil.SetLocalEuler(mBodyGroup, 0.0f, 0.0f, 0.0f);
			GameObjUtil.SetLocalScale(mBodyGroup, 1.0f, 1.0f, 1.0f);
			break;
		case ACTION.PONIN:
			mActionFinishCount = 0.5f;
			break;
		case ACTION.HOP:
			mActionFinishCount = 0.2f;
			break;
		case ACTION.STEP_FRONT1:
			mActionFinishCount = 0.2f;
			// The step starts 5 units offset on X and slides back to 0 in UpdateAction.
			GameObjUtil.SetLocalPositionX(mBodyGroup, 5.0f);
			break;
		case ACTION.TURN_LEFT:
		case ACTION.TURN_RIGHT:
			mActionFinishCount = 0.2f;
			GameObjUtil.SetLocalEuler(mBodyGroup, 0.0f, 90.0f * ((act == ACTION.TURN_LEFT) ? 1 : -1), 0.0f);
			break;
		case ACTION.TURN_AROUND:
			mActionFinishCount = 0.4f;
			GameObjUtil.SetLocalEuler(mBodyGroup, 0.0f, 180.0f, 0.0f);
			break;
		}
		
		return true;
	}
	
	private void UpdateAction()
	{
		float effectRate = 0.0f;
		switch (mCurrentAction) {
		case ACTION.ZERO:
			// スルー
			break;
		case ACTION.PONIN:
			// One full sine cycle over 0.5 s stretches and squashes the body by up to ±10%.
			effectRate =  Mathf.Sin(2.0f * Mathf.PI * mActionCount / mActionFinishCount) * 0.1f;
			GameObjUtil.SetLocalScale(mBodyGroup, 1.0f + effectRate, 1.0f - effectRate, 1.0f + effectRate);
			break;
		case ACTION.HOP:
			// A half sine over 0.2 s lifts the body to 1.0 at 0.1 s and back to 0.
			effectRate =  Mathf.Sin(1.0f * Mathf.PI * mActionCount / mActionFinishCount) * 5.0f * 0.2f;
			GameObjUtil.SetLocalPositionY(mBodyGroup, effectRate);
			break;
		case ACTION.STEP_FRONT1:
			effectRate =  mActionCount / mActionFinishCount;
			// Example: halfway through, X = 2.5 and Y = 0.25. The final Y of 0.5 is snapped back
			// to 0 by StopAction.
			GameObjUtil.SetLocalPositionXY(mBodyGroup, (1.0f - effectRate) * 5.0f, effectRate * 0.5f);
			break;
		case ACTION.TURN_LEFT:
		case ACTION.TURN_RIGHT:
			GameObjUtil.SetLocalEuler(mBodyGroup, 0.0f, (1.0f - mActionCount / mActionFinishCount) * 90.0f * ((mCurrentAction == ACTION.TURN_LEFT) ? 1 : -1), 0.0f);
			break;
		case ACTION.TURN_AROUND:
			GameObjUtil.SetLocalEuler(mBodyGroup, 0.0f, (1.0f - mActionCount / mActionFinishCount) * 180.0f, 0.0f);
			break;
		}
	}

	/// <summary>
	/// Only 1 or 2 shows a model. Any other value hides both.
	/// </summary>
	public void ChangePicNo(int picNo)
	{
		mCurrentPicNo = picNo;
		if (mBodyPic1 != null) {
			mBodyPic1.SetActive(picNo == 1);
		}
		if (mBodyPic2 != null) {
			mBodyPic2.SetActive(picNo == 2);
		}
	}
	public int GetPicNo()
	{
		return mCurrentPicNo;
	}
}
