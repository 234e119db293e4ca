/*
 * Shows a building model under a child pivot named "BodyGroup". ChangeBuilding creates the pivot
 * once, turned 180° about Y, and destroys whatever it holds. It then instantiates the prefab for
 * the id from Resources under Voxels/Buildings as the pivot's child, scaled to 0.3.
 * SetPositionRadius moves the pivot along its local Z, away from the object's own origin.
 */
using UnityEngine;

/// <summary>
/// Building
/// </summary>
public class Building : BaseObject
{
	private const float BASE_BODY_SCALE = 0.3f;
	private GameObject mBodyGroup;
	private GameObject mBodyPic;

	private BuildingId.ID mBuildingId = BuildingId.ID.TUTORIAL;
	
	public void ChangeBuilding(BuildingId.ID id)
	{
		mBuildingId = id;
		
		// The pivot is created lazily, so GetBodyGroup returns null and SetPositionRadius does
		// nothing until ChangeBuilding has run once.
		if(mBodyGroup == null)
		{
			mBodyGroup = new GameObject("BodyGroup");
			mBodyGroup.SetActive(true);
			mBodyGroup.transform.parent = transform;
			mBodyGroup.transform.localPosition = Vector3.zero;
			mBodyGroup.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
			mBodyGroup.transform.localScale = new Vector3(1f, 1f, 1f);
		}
		
		foreach (Transform child in mBodyGroup.transform) 
		{
			// Unity's Destroy is deferred to the end of the frame, so the old model still exists
			// beside the new one for the rest of this frame.
			GameObject.Destroy(child.gameObject);
		}
		
		mBodyPic = null;
		string model_obj_path = "Voxels/Buildings/" + BuildingId.GetBuildingFileName(id);
		GameObject model_vox = Resources.Load(model_obj_path) as GameObject;
		// The model is parented after it is instantiated, then its local transform is reset, so it
		// sits at the pivot's origin whatever its world placement was.
		mBodyPic = (GameObject)Instantiate(model_vox, Vector3.zero, Quaternion.identity); 
		mBodyPic.SetActive(true);
		mBodyPic.transform.parent = mBodyGroup.transform;
		mBodyPic.transform.localPosition = Vector3.zero;
		mBodyPic.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
		mBodyPic.transform.localScale = new Vector3(BASE_BODY_SCALE, BASE_BODY_SCALE, BASE_BODY_SCALE);
		
		GameObjUtil.SetLocalScale(mBodyGroup, 1f, 1f, 1f);
		GameObjUtil.SetLocalPosition(mBodyGroup, 0f, 0f, 0f);
		GameObjUtil.SetLocalEuler(mBodyPic, 0f, 0f, 0f);
	}

	public GameObject GetBodyGroup()
	{
		return mBodyGroup;
	}

	public BuildingId.ID GetBuildingId()
	{
		return mBuildingId;
	}

	public void SetPositionRadius(float radius)
	{
		if(mBodyGroup != null)
		{
			GameObjUtil.SetLocalPositionZ(mBodyGroup, radius);
		}
	}
}
