/*
 * Keeps 37 wall blocks and moves them around the edge of a 19 by 19 grid so they cover two sides
 * of its perimeter, starting from a given angle. Awake creates the blocks, InitWalls changes their
 * type only when the floor type or block kind differs from the last call, and UpdateWalls
 * repositions them on each call.
 */
using UnityEngine;
using System.Collections.Generic;
public class WallManager : MonoBehaviour {
//---------------------------------------------
	private	const	int POINT_1_SIDE_NUM	= 19;
	/// <summary>
	/// Two adjacent sides share a corner point, hence 19*2-1 = 37 blocks.
	/// </summary>
	private	const	int POINT_2_SIDE_NUM	= POINT_1_SIDE_NUM*2-1;
	private	const	int POINT_TOTAL_NUM		= POINT_1_SIDE_NUM*4;
	/// <summary>
	/// Equals 360/76 degrees, so each step of this angle moves one perimeter point.
	/// </summary>
	private	const	float POINT_INTERVAL	= 4.736842f;
	
	public	GameObject	PREFAB_FLOOR_BLOCK;
	
	private	FloorTypeId.ID		mFloorTypeId;
	private	BlockId.ID			mBlockId;
	private List<FloorBlock>	mBlockList = new List<FloorBlock>();
	
//---------------------------------------------
	void Awake(){
		for(int i=0; i<POINT_2_SIDE_NUM; i++ ){
			GameObject	blockObj = (GameObject)(GameObject.Instantiate( PREFAB_FLOOR_BLOCK, Vector3.zero, Quaternion.identity ));
			blockObj.transform.parent      = this.transform;
			blockObj.transform.localPosition = Vector3.zero;
			blockObj.transform.localRotation = Quaternion.Euler( 0,0,0 );
			FloorBlock	block = blockObj.gameObject.GetComponent<FloorBlock>();
			block.SetBlockEnableFlg( true );
			mBlockList.Add( block );
			block.SetGridPos( 0, -1, 0 );
		}
	}
//---------------------------------------------
	// ●外壁再構成
	public	void	InitWalls( FloorTypeId.ID floorType, BlockId.ID block )
	{
		if( (mFloorTypeId == floorType) && (mBlockId == block) ){
			return;   // 同じ際はスキップ
		}
		mFloorTypeId	= floorType;
		mBlockId		= block;
		 
		// ●全ブロックを変更
		foreach( FloorBlock block1 in mBlockList ){
			block1.ChangeBlock( mFloorTypeId, mBlockId );
		}
	}
	// ●外壁の位置先のブロック更新
	public	void	UpdateWalls( float startAngle )
	{
		// Rounds to the nearest point. For example, angle 10 gives 10/4.736842 = 2.11, and adding
		// 0.5 then truncating gives 2.
		int		startGridPoint = (int)(startAngle/POINT_INTERVAL + 0.5f);	// ４捨５入
		int	posX = 0;
		int	posZ = 0;
		
		// ●2辺分だけ、更新
		for(int i = 0; i < POINT_2_SIDE_NUM; i++ ){
			int gridPoint = (startGridPoint + i) % POINT_TOTAL_NUM;
			// Each side holds 19 points. For example, gridPoint 20 is side 1, giving x 18 and z
			// 17-1 = 16. Side 2 runs along z -1 and side 3 along x -1.
			switch( gridPoint / POINT_1_SIDE_NUM ){
			case	0:
				posX = gridPoint;
				posZ = (POINT_1_SIDE_NUM-1);
				break;
			case	1:
				posX = (POINT_1_SIDE_NUM-1);
				posZ = (POINT_1_SIDE_NUM-2)-(gridPoint%POINT_1_SIDE_NUM);
				break;
			case	2:
				posX = (POINT_1_SIDE_NUM-2)-(gridPoint%POINT_1_SIDE_NUM);
				posZ = -1;
				break;
			case	3:
				posX = -1;
				posZ = (gridPoint%POINT_1_SIDE_NUM);
				break;
			}
			mBlockList[i].SetGridPosXZ( posX, posZ );
		}
	}
};
