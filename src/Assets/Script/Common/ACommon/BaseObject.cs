/*
 * Base MonoBehaviour that forwards Unity's Awake, Start and Update to the overridable SubAwake,
 * SubStart and SubUpdate hooks. It keeps a grid position and facing in a GridPositionData next to
 * the transform. The setters write both the local transform (5 world units per grid cell, and a Y
 * rotation) and the stored grid data, so the two stay in step only when changed through these
 * methods.
 */
using UnityEngine;

/// <summary>
/// BaseObject
/// 基礎オブジェクト
/// </summary>
public class BaseObject : MonoBehaviour
{
	private GridPositionData mGridPos = new GridPositionData();

	protected virtual void SubAwake(){}
	protected virtual void SubStart(){}
	protected virtual void SubUpdate(){}
	
	void Awake()
	{
		SubAwake();
	}
	
    // Use this for initialization
    void Start()
    {
		SubStart();
    }
	
    // Update is called once per frame
    void Update()
    {
		SubUpdate();
    }

	/// <summary>
	/// Each grid unit becomes 5 local units, so (2, 0, 3) places the object at (10, 0, 15).
	/// </summary>
	public void SetGridPos(int x, int y, int z)
	{
		Vector3 pos = transform.localPosition;
		pos.x = x * 5f;
		pos.y = y * 5f;
		pos.z = z * 5f;
		transform.localPosition = pos;
		
		mGridPos.mPosX = x;
		mGridPos.mPosY = y;
		mGridPos.mPosZ = z;
	}

	/// <summary>
	/// Y is left unchanged in both the transform and the stored grid data.
	/// </summary>
	public void SetGridPosXZ(int x, int z)
	{
		Vector3 pos = transform.localPosition;
		pos.x = x * 5f;
		pos.z = z * 5f;
		transform.localPosition = pos;
		
		mGridPos.mPosX = x;
		mGridPos.mPosZ = z;
	}

	/// <summary>
	/// LEFT faces 0°, UP 90°, RIGHT 180° and DOWN 270° about Y; any other value is still stored but
	/// rotates to 0°.
	/// </summary>
	public void SetDirection(DirectionId.ID dir)
	{
		mGridPos.mDirection = dir;
		
		float ang = 0f;
		switch(dir)
		{
			case DirectionId.ID.LEFT : ang = 0f; break;
			case DirectionId.ID.UP : ang = 90f; break;
			case DirectionId.ID.RIGHT : ang = 180f; break;
			case DirectionId.ID.DOWN : ang = 270f; break;
		}
		transform.localRotation = Quaternion.Euler(0f, ang, 0f);
	}

	public void SetRandomDirection()
	{
		int dirIndex = RandomManager.Instance.GetIntRand(0, 4);
		// 0 to 2 pick LEFT, RIGHT and UP, and every other value falls through to DOWN.
		switch(dirIndex)
		{
			case 0 :
				SetDirection(DirectionId.ID.LEFT);
				break;
			case 1 :
				SetDirection(DirectionId.ID.RIGHT);
				break;
			case 2 :
				SetDirection(DirectionId.ID.UP);
				break;
			case 3 :
			default :
				SetDirection(DirectionId.ID.DOWN);
				break;
		}
	}

	public GridPositionData GetGridPosition()
	{
		return mGridPos;
	}

	public DirectionId.ID GetDirection()
	{
		return mGridPos.mDirection;
	}

	public void SetGridPos(GridPositionData pos)
	{
		SetGridPos(pos.mPosX, pos.mPosY, pos.mPosZ);
	}

	/// <summary>
	/// Packs X and Z into one integer: X = 2, Z = 5 gives 41. Distinct cells give distinct values
	/// only while Z stays within 0 to 17.
	/// </summary>
	public int CalcPositionSeedValue()
	{
		return GetGridPosition().mPosX * 18 + GetGridPosition().mPosZ;
	}
}
