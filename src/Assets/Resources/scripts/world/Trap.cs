/*
 * A reusable map object whose kind, such as coin, meat, weapon or armor, comes from TrapId.
 * ChangeTrap sets the kind, level and option, and swaps the model only when the kind changes.
 * DoGetTrapAction marks the trap taken and either hides it at once or starts a short animation.
 * UpdateTrap advances that animation each frame and hides the object when it ends. mTrapOption is
 * read as an enum value by the four GetTrap…Id methods.
 */
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

public class Trap : BaseObject
{
	private const float BASE_BODY_SCALE = 0.3f;
	
	private GameObject mBodyGroup = null;
	private GameObject mBodyPic = null;
	private bool mTrapEnableFlg = false;
	private bool mTakedFlg = false;
	private TrapId.ID mTrapId = TrapId.ID.ZERO;
	private int mTrapLevel = 1;
	private int mTrapOption = 0;
	
	private ACTION mCurrentAction = ACTION.ZERO;
	private float mActionCount = 0.0f;
	private float mActionFinishCount = 0.0f;
	/// <summary>
	/// Set when an animation starts, so that the later return to ACTION.ZERO hides the trap; only
	/// ChangeTrap clears it.
	/// </summary>
	private bool mDisableReserve = false;
	
	private enum ACTION {
		ZERO = 0,
		
		GET_COIN,
		EAT_MEAT,
	}
	
	public void ChangeTrap(TrapId.ID id, int level, int option) 
	{
		// The body group is created on first use and kept; later calls only swap its children.
		if (mBodyGroup == null) {
			mBodyGroup = new GameObject("BodyGroup");
			mBodyGroup.SetActive(true);
			mBodyGroup.transform.parent = transform;
			mBodyGroup.transform.localPosition = Vector3.zero;
			mBodyGroup.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
			mBodyGroup.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		}
		
		if (id == TrapId.ID.WEAPON || id == TrapId.ID.ARMOR) {
			// Weapon and armor levels are capped at 99999; other kinds keep the level as given.
			if (level > 99999) {
				level = 99999;
			}
		}
		
		mTrapEnableFlg = (id != TrapId.ID.ZERO);
		mTakedFlg = false;
		mTrapLevel = level;
		mTrapOption = option;
		
		mCurrentAction = ACTION.ZERO;
		mActionCount = 0.0f;
		mActionFinishCount = 0.0f;
		mDisableReserve = false;
		
		// ZERO always reloads, and any change of id replaces the model. Destroy is deferred, so
		// the old child lingers until the end of the frame.
		if (id == TrapId.ID.ZERO || id != mTrapId) {
			foreach (Transform child in mBodyGroup.transform) {
				GameObject.Destroy(child.gameObject);
			}
			
			mBodyPic = null;
			
			//Trapの場合はFilePathでGetしてしまう
		    string filePath = "Voxels/Traps/" + TrapId.GetFileName(id);
		    GameObject go = Resources.Load(filePath) as GameObject;
		    
			mBodyPic = GameObject.Instantiate(go, Vector3.zero, Quaternion.identity) as GameObject;
			mBodyPic.SetActive(true);
			mBodyPic.transform.parent = mBodyGroup.transform;
			mBodyPic.transform.localPosition = Vector3.zero;
			mBodyPic.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
			mBodyPic.transform.localScale = new Vector3(BASE_BODY_SCALE, BASE_BODY_SCALE, BASE_BODY_SCALE);
		}
		
		mTrapId = id;
		
		// Resets the scale, height and rotation that UpdateAction may have left changed.
		GameObjUtil.SetLocalScale(mBodyGroup, 1.0f, 1.0f, 1.0f);
		GameObjUtil.SetLocalPosition(mBodyGroup, 0.0f, 0.0f, 0.0f);
		
		GameObjUtil.SetLocalEuler(mBodyPic, 0.0f, 0.0f, 0.0f);
	}
	
	public void UpdateTrap(float deltaTime) 
	{
		// Nothing runs until an action sets a finish time. Once the count reaches the finish time,
		// the next call resets to ZERO, which hides the trap one frame after the animation ends.
		if (mActionFinishCount > 0.0f) {
			if (mActionCount < mActionFinishCount) {
				mActionCount += deltaTime;
				if (mActionCount >= mActionFinishCount) {
					mActionCount = mActionFinishCount;
				}
				
				UpdateAction();
			}
			else {
				InitAction(ACTION.ZERO);
			}
		}
	}
	
	public TrapId.ID GetTrapId() 
	{
		return mTrapId;
	}
	
	public int GetTrapLevel() 
	{
		return mTrapLevel;
	}

	public WeaponId.ID GetTrapWeaponId() 
	{
		// Option 0, or any value at or above NUM, falls back to the default: option 0 gives
		// LONGSWORD.
		if (1 <= mTrapOption && mTrapOption < (int)WeaponId.ID.NUM) {
			return (WeaponId.ID)mTrapOption;
		}
		
		return WeaponId.ID.LONGSWORD;
	}
	
	public ArmorId.ID GetTrapArmorId() 
	{
		if (1 <= mTrapOption && mTrapOption < (int)ArmorId.ID.NUM) {
			return (ArmorId.ID)mTrapOption;
		}
		
		return ArmorId.ID.HEROARMOR;
	}
	
	public RingId.ID GetTrapRingId() 
	{
		if (1 <= mTrapOption && mTrapOption < (int)RingId.ID.NUM) {
			return (RingId.ID)mTrapOption;
		}
		
		return RingId.ID.LIFERING;
	}
	
	public ItemId.ID GetTrapItemId() 
	{
		if (1 <= mTrapOption && mTrapOption < (int)ItemId.ID.NUM) {
			return (ItemId.ID)mTrapOption;
		}
		
		return ItemId.ID.HERB;
	}
	
	public bool IsEnableTrap() 
	{
		return mTrapEnableFlg;
	}
	
	public bool IsTaked() 
	{
		return mTakedFlg;
	}
	
	public void SetTrapEnableFlg(bool flg) 
	{
		mTrapEnableFlg = flg;
		
		// Besides the flag, this also shows or hides the whole GameObject.
		this.gameObject.SetActive(flg);
	}

	public void DoGetTrapAction() 
	{
		mTakedFlg = true;

		switch (mTrapId) {
		case TrapId.ID.COIN:
		case TrapId.ID.COINS:
			InitAction(ACTION.GET_COIN);
			break;
			
		case TrapId.ID.MEAT:
			InitAction(ACTION.EAT_MEAT);
			break;
			
		// Every other kind is hidden at once, with no animation.
		default:
			SetTrapEnableFlg(false);
			break;
		}
	}

	private void InitAction(ACTION act) 
	{
		mCurrentAction = act;
		mActionCount = 0.0f;
		mActionFinishCount = 0.0f;
		
		switch (act) {
		case ACTION.GET_COIN:
			mActionFinishCount = 0.5f;
			
			mDisableReserve = true;
			break;
			
		case ACTION.EAT_MEAT:
			mActionFinishCount = 0.6f;
			
			mDisableReserve = true;
			break;
			
		default:
			mCurrentAction = ACTION.ZERO;
			
			// Only traps taken through an animation are hidden here.
			if (mDisableReserve) {
				SetTrapEnableFlg(false);
			}
			break;
		}
	}
	
	private void UpdateAction() 
	{
		float d = 0.0f;
		
		switch (mCurrentAction) {
		case ACTION.GET_COIN:
			d = mActionCount / mActionFinishCount;
			// d goes from 0 to 1. The body rises along a sine arc, peaking at 5 units at d=0.5 and
			// returning to 0, while the model flips one full turn about X.
			GameObjUtil.SetLocalPositionY(mBodyGroup, Mathf.Sin(Mathf.PI * d) * 5.0f * 1.0f);
			GameObjUtil.SetLocalEulerX(mBodyPic, 360.0f * d);
			break;
			
		case ACTION.EAT_MEAT:
			// Squash and stretch: at a third of the time d is 0.5, giving scale (1.5, 0.5, 1.5).
			// At the end d is -0.5, giving (0.5, 1.5, 0.5), which is the state in which the trap
			// is hidden.
			d = Mathf.Sin(Mathf.PI * 1.5f * mActionCount / mActionFinishCount) * 0.5f;
			GameObjUtil.SetLocalScale(mBodyGroup, 1.0f + d, 1.0f - d, 1.0f + d);
			break;
		}
	}
}
