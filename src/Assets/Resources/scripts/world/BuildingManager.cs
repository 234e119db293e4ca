/*
 * Arranges one Building per BuildingId in a ring and turns the ring so the selected building faces
 * the front. InitBuildings creates and places the buildings, hides those past the progress limit
 * and applies the player's equipment. Afterwards SetCurrentIndex and the Prev/Next methods select
 * a building by snapping this object's Y angle. UpdateBuildingManager then eases BUILDING_GROUP
 * back from a one-step offset so the turn looks gradual, and it also updates the player every
 * frame.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

public class BuildingManager : MonoBehaviour
{
	private const float ROTATION_TIME = 0.200f;
	
	private const float BUILDING_RADIUS = 16.0f;

	public GameObject PREFAB_BUILDING = null;
	public Player PLAYER = null;
	
	public GameObject BUILDING_GROUP = null;
	
	/// <summary>
	/// Index into mAllBuildingList; it is only valid after InitBuildings has filled the list.
	/// </summary>
	private int mCurrentIndex = 0;
	/// <summary>
	/// Signed remaining turn time: positive after ChangePrevBuilding, negative after
	/// ChangeNextBuilding, zero at rest.
	/// </summary>
	private float mRotationCount = 0.0f;
	
	private List<Building> mAllBuildingList = new List<Building>();

	private float mDegreeInterval = 1.0f;
	
	public void InitBuildings() 
	{
		int activeCount = 1;

		for (int index = 0; index < (int)BuildingId.ID.NUM; ++index) {
			BuildingId.ID id = (BuildingId.ID)index;
			
			//prefab_buildingからインスタンス化
			GameObject go = GameObject.Instantiate(PREFAB_BUILDING, Vector3.zero, Quaternion.identity) as GameObject;
			go.transform.parent = BUILDING_GROUP.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
			
			Building build = go.GetComponent<Building>();
			build.ChangeBuilding(id);
			
			mAllBuildingList.Add(build);
			
			//クリア済みなら有効状態にする対策の段数を１つ伸ばす
			if (Global.Instance.GetPlayerSD().CheckClearDungeonFlg(
				BuildingId.ConvertBuilding2DungeonId(id))) {
				
				// activeCount ends as the highest index whose dungeon is cleared, or stays 1 when
				// none is.
				activeCount = index;
			}
		}
		
		int buildCount = mAllBuildingList.Count;
		
		float posR = -BUILDING_RADIUS;
		
		// For example, with 8 buildings each step is 45°.
		mDegreeInterval = 360.0f / buildCount;
		
		for (int i = 0; i < buildCount; ++i) {
			Building build = mAllBuildingList[i];
			build.SetPositionRadius(posR);
			
			// Each building gets the negative of the angle SetCurrentIndex later gives this
			// object, so building i faces front when index i is selected. With 45° steps, building
			// 2 sits at -90° and the manager turns to +90°.
			GameObjUtil.SetLocalEulerY(build.gameObject, -1.0f * GetTargetBuildingDegree(i));
			
			//クリア済み建物の表示状態を設定
			if (i > activeCount + 1) {
				build.gameObject.SetActive(false);
			}
		}
		
		GameObjUtil.SetLocalPosition(PLAYER.gameObject, -1.5f, 6.0f, -BUILDING_RADIUS-1.75f);
		
		
		//装備の反映
		PLAYER.ChangeWeaponByCarryIndex(Global.Instance.GetPlayerSD().mCurrentWeaponIndex);
		PLAYER.ChangeArmorByCarryIndex(Global.Instance.GetPlayerSD().mCurrentArmorIndex);
	}
	
	public void UpdateBuildingManager(float deltaTime) 
	{
		if (mRotationCount > 0.000f) {
			mRotationCount -= deltaTime;
			if (mRotationCount <= 0.000f) {
				mRotationCount = 0.000f;
			}
			
			// Linear ease: with 45° steps and 0.1 s left, the group sits at 22.5°, reaching 0 when
			// the count runs out.
			float eulerY = mDegreeInterval * (mRotationCount / ROTATION_TIME);
			GameObjUtil.SetLocalEulerY(BUILDING_GROUP, eulerY);
		}
		else if (mRotationCount < 0.000f) {
			mRotationCount += deltaTime;
			if (mRotationCount >= 0.000f) {
				mRotationCount = 0.000f;
			}
			
			float eulerY = mDegreeInterval * (mRotationCount / ROTATION_TIME);
			GameObjUtil.SetLocalEulerY(BUILDING_GROUP, eulerY);
		}
		
		
		PLAYER.UpdatePlayer(deltaTime);
		
		if (!PLAYER.IsActioning()) {
			PLAYER.DoMoi(false);
		}
	}
	
	public BuildingId.ID GetCurrentBuildingId() 
	{
		return mAllBuildingList[mCurrentIndex].GetBuildingId();
	}
	
	public bool SetCurrentBuildingId(BuildingId.ID id) 
	{
		for (int i = 0; i < mAllBuildingList.Count; ++i) {
			if (mAllBuildingList[i].GetBuildingId() == id) {
				if (SetCurrentIndex(i)) {
					return true;
				}
				
				break;
			}
		}
		
		return false;
	}
	
	public bool SetCurrentIndex(int index) 
	{
		// Hidden buildings cannot be selected. The index must lie within the list, as it is not
		// range-checked here.
		if (!mAllBuildingList[index].gameObject.activeInHierarchy) {
			return false;
		}
		
		mCurrentIndex = index;
		
		GameObjUtil.SetLocalEulerY(this.gameObject, GetTargetBuildingDegree(index));
		
		return true;
	}
	
	public bool ChangePrevBuilding() 
	{
		int nextIndex = mCurrentIndex - 1;
		// Wraps to the last building from index 0. If that building is hidden, the call fails and
		// nothing changes.
		if (nextIndex < 0) {
			nextIndex = mAllBuildingList.Count - 1;
		}
		
		if (!SetCurrentIndex(nextIndex)) {
			return false;
		}

		//未クリアの建造物だったら何もしない
		mRotationCount = ROTATION_TIME;
		
		PLAYER.DoLanding(true);
		
		return true;
	}
	
	public bool ChangeNextBuilding() 
	{
		int nextIndex = mCurrentIndex + 1;
		if (nextIndex >= mAllBuildingList.Count) {
			nextIndex = 0;
		}
		
		if (!SetCurrentIndex(nextIndex)) {
			return false;
		}

		//未クリアの建造物だったら何もしない
		mRotationCount = -ROTATION_TIME;
		
		PLAYER.DoLanding(true);
		
		return true;
	}
	
	private float GetTargetBuildingDegree(int index) 
	{
		return mDegreeInterval * index;
	}
}
