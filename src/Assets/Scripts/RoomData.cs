/*
 * Builds an 18×18 room grid of block kinds from four 9×9 code strings, records the start, goal,
 * boss and reward cells, and answers per-cell queries. InitDataByCode resets the four positions
 * and rotates each quadrant string into place. It decodes characters through SetBlockByCodeChar
 * and ConvChar2Block, then places stairs on the goal marker or on a seeded free cell. The table is
 * allocated 324×324 and the bounds checks use 324, but only the 18×18 corner is filled, so other
 * in-range cells read as ZERO.
 */
using UnityEngine;

public class RoomData
{
	//ブロックの配置データ
	private BlockId.ID[,] mBlockTable = new BlockId.ID[18*18,18*18];
	public GridPositionData mStartPos = new GridPositionData();
	public GridPositionData mGoalPos = new GridPositionData();
	public GridPositionData mBossPos = new GridPositionData();
	public GridPositionData mRewardPos = new GridPositionData();

	public RoomData(){

	}

	//マップコードを使用して部屋を初期化
	public void InitDataByCode(
		string codeLeftTop,
		string codeRightTop,
		string codeLeftBottom,
		string codeRightBottom,
		int seed
	){
		//初期化
		mStartPos.InitPosData();
		// An mPosY of -1 marks a position as absent; reading its marker character sets it to 0.
		mStartPos.mPosY = -1;
		mGoalPos.InitPosData();
		mGoalPos.mPosY = -1;
		mBossPos.InitPosData();
		mBossPos.mPosY = -1;
		mRewardPos.InitPosData();
		mRewardPos.mPosY = -1;

		int i = 0;
		for(int z=0; z<9; z++){
			for(int x=0; x<9; x++){
				// The top-left quadrant is read row-major: (x=1, z=0) takes character 1.
				i = z*9+x;
				// Each code string needs at least 81 characters, or Substring throws
				// ArgumentOutOfRangeException.
				SetBlockByCodeChar(x,z,codeLeftTop.Substring(i,1));

				// The top-right quadrant is rotated, i = 72+z-9x: (0,0) takes character 72, (8,0)
				// takes 0 and (0,8) takes 80.
				i = 9*9-9+z-x*9;
				SetBlockByCodeChar(x+9,z,codeRightTop.Substring(i,1));

				// The bottom-left quadrant uses i = 8-z+9x: (0,0) takes character 8 and (8,8)
				// takes 72.
				i = 9-1-z+x*9;
				SetBlockByCodeChar(x,z+9,codeLeftBottom.Substring(i,1));

				// The bottom-right quadrant is the string reversed, i = 80-9z-x: (0,0) takes
				// character 80 and (8,8) takes 0.
				i = 9*9-9*z-x-1;
				SetBlockByCodeChar(x+9,z+9,codeRightBottom.Substring(i,1));
			}
		}

		// With no G marker, stairs go to a seeded free cell. Otherwise they overwrite the BLOCK
		// laid under the goal marker.
		if(mGoalPos.mPosY < 0){
			int freeX;
			int freeZ;
			GetFreeBlockPosition(out freeX,out freeZ, seed);
			SetBlock(freeX, freeZ, BlockId.ID.STAIRS);
		}else{
			SetBlock(mGoalPos.mPosX, mGoalPos.mPosZ, BlockId.ID.STAIRS);
		}
	}

	//ブロックの設定
	public void SetBlock(int x, int z, BlockId.ID block){
		//無効なIDの場合は抜ける
		if(
			x < 0 || (18*18) <= x ||
			z < 0 || (18*18) <= z
		){
			return;
		}
		// The table is indexed [z,x] while callers pass x first.
		mBlockTable[z,x] = block;
	}

	//ブロックの取得
	public BlockId.ID GetBlock(int x, int z){
		//無効なIDの場合は抜ける
		if(
			x < 0 || (18*18) <= x ||
			z < 0 || (18*18) <= z
		){
			// ZERO from an out-of-range read counts as not standable.
			return BlockId.ID.ZERO;
		}
		return mBlockTable[z,x];
	}

	//ブロックに接地可能かどうか
	public bool IsAbleRideOnBlock(int x, int z){
		BlockId.ID block = GetBlock(x,z);
		switch(block){
		case BlockId.ID.WALLFULL:
		case BlockId.ID.WALLHALF:
		case BlockId.ID.WALLTHROUGH:
		case BlockId.ID.ZERO:
			return false;
		case BlockId.ID.BLOCK:
		case BlockId.ID.POISON:
		case BlockId.ID.WILDERNESS:
		case BlockId.ID.STAIRS:
		case BlockId.ID.WALLEDGE:
		// Unlisted values count as standable.
		default:
			return true;
		}
	}

	//指定位置が壁かどうか
	public bool IsWall(int x, int z){
		BlockId.ID block = GetBlock(x,z);
		switch(block){
		case BlockId.ID.WALLFULL:
		case BlockId.ID.WALLTHROUGH:
		case BlockId.ID.WALLEDGE:
			return true;
		// WALLHALF is not standable, yet it does not count as a wall here.
		case BlockId.ID.WALLHALF:
		case BlockId.ID.BLOCK:
		case BlockId.ID.POISON:
		case BlockId.ID.WILDERNESS:
		case BlockId.ID.STAIRS:
		case BlockId.ID.ZERO:
		default:
			return false;
		}
	}

	//階段が配置されている座標か
	public bool IsStairsBlock(int x, int z){
		return (GetBlock(x,z) == BlockId.ID.STAIRS);
	}

	//空きブロックの座標を取得
	public bool GetFreeBlockPosition(out int resultX, out int resultZ, int seed){
		int dscX = RandomManager.Instance.GetIntRandBySeed(0, 18, seed);
		int dscZ = RandomManager.Instance.GetIntRandBySeed(0, 18, seed);
		// Searches square rings around the seeded center. Ring t tests the offsets where
		// max(|x|,|z|) = t+1, so t=0 checks the 8 neighbours and t=8 reaches distance 9. The
		// center itself is never tested.
		for(int t=0; t<9; t++){
			for(int z=-t-1; z<=t+1; z++){
				for(int x=-t-1; x<=t+1; x++){
					if(-t <= x && x <= t && -t <= z && z <= t){
						continue;
					}
					//正常な座標
					if(
						IsAbleRideOnBlock(dscX+x,dscZ+z) &&
						(!IsStairsBlock(dscX+x,dscZ+z))
					){
						resultX = dscX+x;
						resultZ = dscZ+z;
						return true;
					}
				}
			}
		}
		//空きブロックが無い
		if(seed % 2 == 0){
			resultX = 4;
			resultZ = 8;
		}else{
			resultX = 8;
			resultZ = 4;
		}
		return false;
	}

	//文字に対応するブロックを配置
	private void SetBlockByCodeChar(int x, int z, string ch){
		// Markers record their cell and lay a BLOCK beneath it, so marker cells are standable. A
		// repeated letter overwrites the earlier position.
		switch(ch){
		case "S":
			mStartPos.mPosX = x;
			mStartPos.mPosY = 0;
			mStartPos.mPosZ = z;
			SetBlock(x,z, ConvChar2Block("B"));
			break;
		case "G":
			mGoalPos.mPosX = x;
			mGoalPos.mPosY = 0;
			mGoalPos.mPosZ = z;
			SetBlock(x,z, ConvChar2Block("B"));
			break;
		case "E":
			mBossPos.mPosX = x;
			mBossPos.mPosY = 0;
			mBossPos.mPosZ = z;
			SetBlock(x,z, ConvChar2Block("B"));
			break;
		case "R":
			mRewardPos.mPosX = x;
			mRewardPos.mPosY = 0;
			mRewardPos.mPosZ = z;
			SetBlock(x,z, ConvChar2Block("B"));
			break;
		default:
			SetBlock(x,z, ConvChar2Block(ch));
			break;
		}
	}

	//文字に対応したブロックIDを抽出
	private BlockId.ID ConvChar2Block(string ch){
		// Spaces, markers and unknown characters become ZERO. STAIRS, WALLTHROUGH and WALLEDGE
		// have no character.
		switch(ch){
		case "B":
			return BlockId.ID.BLOCK;
		case "P":
			return BlockId.ID.POISON;
		case "X":
			return BlockId.ID.WILDERNESS;
		case "W":
			return BlockId.ID.WALLFULL;
		case "w":
			return BlockId.ID.WALLHALF;
		case " ":
		case "S":
		case "G":
		case "E":
		case "R":
		default:
			return BlockId.ID.ZERO;
		}
	}
}
