/*
 * A character that shows one of two voxel poses and plays short scale animations on a "BodyGroup"
 * pivot. ChangeMob builds the pivot once and loads two pose prefabs whose paths end in "1" (idle)
 * and "2" (talking). The Do* methods start an action through InitAction, which sets its duration.
 * The caller must call UpdateMob every frame to advance time, animate through UpdateAction, and
 * return to ZERO through StopAction when the time runs out. One action runs at a time, and a new
 * one is refused unless forced.
 */
using UnityEngine;

/// <summary>
/// Mob
/// </summary>
public class Mob : BaseObject
{
	/// <summary>
	/// ZERO means no action is running, and entering it restores the pivot's position, rotation and
	/// scale.
	/// </summary>
	public enum ACTION
	{
		ZERO = 0,
		WAIT,
		PONIN,
		MOI,
		TALK,
	}

	private const float BASE_BODY_SCALE = 0.3f;
	private GameObject mBodyGroup;
	private GameObject mBodyPic1;
	private GameObject mBodyPic2;

	private MobId.ID mMobId = MobId.ID.ZERO;
	private int mCurrentPicNo;

	// 基本アクション制御用
	private ACTION mCurrentAction = ACTION.ZERO;
	/// <summary>
	/// Seconds elapsed in the current action, clamped to mActionFinishCount.
	/// </summary>
	private float mActionCount;
	/// <summary>
	/// Duration of the current action; zero makes UpdateMob do nothing.
	/// </summary>
	private float mActionFinishCount;
	
	public void ChangeMob(MobId.ID id)
	{
		if(mBodyGroup == null)
		{
			mBodyGroup = new GameObject("BodyGroup");
			mBodyGroup.SetActive(true);
			mBodyGroup.transform.parent = transform;
			mBodyGroup.transform.localPosition = Vector3.zero;
			mBodyGroup.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
			mBodyGroup.transform.localScale = new Vector3(1f, 1f, 1f);
		}
		
		// ZERO always reloads; other ids reload only when they differ from the current one, so
		// repeat calls just reset to pose 1.
		if(id == MobId.ID.ZERO || id != mMobId)
		{
			mMobId = id;
			foreach (Transform child in mBodyGroup.transform) 
			{
				GameObject.Destroy(child.gameObject);
			}
			mBodyPic1 = null;
			mBodyPic2 = null;
			string model_obj_path = "Voxels/Mobs/" + MobId.GetFileName(id);
			GameObject model_vox1 = Resources.Load(model_obj_path + "1") as GameObject;
			mBodyPic1 = (GameObject)Instantiate(model_vox1, Vector3.zero, Quaternion.identity); 
			mBodyPic1.SetActive(true);
			mBodyPic1.transform.parent = mBodyGroup.transform;
			mBodyPic1.transform.localPosition = Vector3.zero;
			mBodyPic1.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
			// Z is scaled to 0.6 against 0.3 on X and Y, so both poses are twice as deep as their
			// base scale.
			mBodyPic1.transform.localScale = new Vector3(BASE_BODY_SCALE, BASE_BODY_SCALE, 0.6f);
			GameObject model_vox2 = Resources.Load(model_obj_path + "2") as GameObject;
			mBodyPic2 = (GameObject)Instantiate(model_vox2, Vector3.zero, Quaternion.identity); 
			mBodyPic2.SetActive(true);
			mBodyPic2.transform.parent = mBodyGroup.transform;
			mBodyPic2.transform.localPosition = Vector3.zero;
			mBodyPic2.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
			mBodyPic2.transform.localScale = new Vector3(BASE_BODY_SCALE, BASE_BODY_SCALE, 0.6f);
		}
		ChangePicNo(1);

		GameObjUtil.SetLocalScale(mBodyGroup, 1f, 1f, 1f);
	}

	/// <summary>
	/// For PONIN (0.5 s), each call adds deltaTime and the count is clamped to 0.5, and the final
	/// clamped step is still animated. The next call finds count equal to finish and calls
	/// StopAction, which restores the pivot and zeroes the duration, leaving the mob idle.
	/// </summary>
	public void UpdateMob(float deltaTime)
	{
		// 基本アクションをしているか
		if(mActionFinishCount > 0f)
		{
			if(mActionCount < mActionFinishCount)
			{
				mActionCount += deltaTime;
				if(mActionCount >= mActionFinishCount)
				{
					mActionCount = mActionFinishCount;
				}
				if(mCurrentAction != ACTION.ZERO)
				{
					UpdateAction();
				}
			}
			else if(mCurrentAction != ACTION.ZERO)
			{
				StopAction();
			}
		}
	}

 	public bool IsActioning()
	{
		return (mCurrentAction != ACTION.ZERO);
	}
	
	public void StopAction()
	{
		InitAction(ACTION.ZERO, true);
	}

	public void DoWait(float waitTime)
	{
		// InitAction sets WAIT to 1 s; the next line replaces that with waitTime.
		InitAction(ACTION.WAIT, false);
		mActionFinishCount = waitTime;
	}
	
	public void DoPonin(bool force)
	{
		InitAction(ACTION.PONIN, force);
	}

	public void DoMoi(bool force)
	{
		InitAction(ACTION.MOI, force);
	}

	public void DoTalk(bool force)
	{
		InitAction(ACTION.TALK, force);
	}

	// 1:待機時, 2:会話時
	private void ChangePicNo(int picNo)
	{
		mCurrentPicNo = picNo;
		
		if(mBodyPic1 != null)
		{
			mBodyPic1.SetActive(picNo == 1);
		}
		if(mBodyPic2 != null)
		{
			mBodyPic2.SetActive(picNo == 2);
		}
	}

	// 基本アクション

	private bool InitAction(ACTION act, bool force)
	{
		if(mCurrentAction != ACTION.ZERO)
		{
			if(force)
			{
				if(act != ACTION.ZERO)
				{
					InitAction(ACTION.ZERO, true);
					InitAction(act, true);
				}
			}
			else
			{
				return false;
			}
		}
		
		// Every action starts in pose 1; TALK then switches to pose 2.
		ChangePicNo(1);
		
		mCurrentAction = act;
		mActionCount = 0f;
		mActionFinishCount = 0f;
		switch(act)
		{
			case ACTION.ZERO :
				GameObjUtil.SetLocalPosition(mBodyGroup, 0f, 0f, 0f);
				GameObjUtil.SetLocalEuler(mBodyGroup, 0f, 0f, 0f);
				GameObjUtil.SetLocalScale(mBodyGroup, 1f, 1f, 1f);
				break;
			
			case ACTION.WAIT :
				mActionFinishCount = 1f;
				break;
			
			case ACTION.PONIN :
				mActionFinishCount = 0.5f;
				break;
						
			case ACTION.MOI :
				mActionFinishCount = 1f;
				break;
				
			case ACTION.TALK :
				mActionFinishCount = 0.3f;
				ChangePicNo(2);
				break;
		}		
		return true;
	}
	
	private void UpdateAction()
	{
		float val = 0f;
		switch(mCurrentAction)
				{
						case ACTION.ZERO :
								break;
						
						case ACTION.WAIT :
								break;
						
						case ACTION.PONIN :
								// One full sine cycle over the duration with amplitude 0.1. At a
								// quarter of 0.5 s, val = 0.1 and the scale is (1.1, 0.9, 1.1),
								// wider and flatter; at three quarters the opposite.
								val = Mathf.Sin(2f * Mathf.PI * mActionCount / mActionFinishCount) * 0.1f;
								GameObjUtil.SetLocalScale(mBodyGroup, 1f + val, 1f - val, 1f + val);
								break;
						
						case ACTION.MOI :
								// One squash cycle (amplitude 0.05) over the first half of the
								// second. The second half leaves the last scale set, which is near
								// 1 because sin(2π) is about 0.
								val = mActionCount / mActionFinishCount;
								if(val < 0.5f)
								{
										val = val * 2f;
										val = Mathf.Sin(2f * Mathf.PI * val) * 0.05f;
										GameObjUtil.SetLocalScale(mBodyGroup, 1f + val, 1f - val, 1f + val);
								}
								break;

						case ACTION.TALK :
								val = mActionCount / mActionFinishCount;
								// Pose 2 for the first half (0.15 s of 0.3 s), then pose 1. The
								// scale bulges once, peaking at 0.05 at the midpoint.
								ChangePicNo((val < 0.5f)? 2 : 1);
								val = Mathf.Sin(Mathf.PI * val) * 0.05f;
								GameObjUtil.SetLocalScale(mBodyGroup, 1f + val, 1f - val, 1f + val);
								break;
				}
	}
}
