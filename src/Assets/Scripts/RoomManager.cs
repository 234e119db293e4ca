/*
 * Runs one dungeon floor: it builds the floor, handles player input, resolves combat and applies
 * pickups and item use. InitRoomManager runs first, because it loads the player's gear, status and
 * mDungeonParam, and InitRoom dereferences mDungeonParam for every floor. InitRoom derives a room
 * seed from the dungeon seed and floor number, then lays out blocks, the player, monsters, traps
 * and rewards with fixed seed offsets, so a floor rebuilds the same way each time. After that,
 * UpdateRoom ticks every frame and resolves attacks that InputKey reserved. All HP, stamina, money
 * and drop-rate changes go to Global's player save data and are mirrored to CMD_PLAYER_DATA and
 * DAMAGE_PRINTER.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class RoomManager : MonoBehaviour
{
	/// <summary>
	/// Used only by UpdateWallsVisible, together with WALL_THROUGH_NUM_BACK, to widen the window of
	/// cells in which full walls are drawn as half walls; with both at 1 the window is three cells
	/// long on one axis.
	/// </summary>
	private const int WALL_THROUGH_NUM_FRONT = 1;	// 手前の壁の貫通数
	private const int WALL_THROUGH_NUM_BACK = 1;	// 奥の壁の貫通数


	/// <summary>
	/// Instantiated only when the pooled block list is shorter than the number of non-empty cells
	/// on the new floor; it must carry a FloorBlock component.
	/// </summary>
	public GameObject PREFAB_FLOOR_BLOCK = null;

	public CameraStand CAMERA_STAND = null;
	public MazeSceneManager MAZE_SCENE_MANAGER = null;
	public GameObject BLOCK_GROUP = null;
	public Player PLAYER = null;
	public MonsterManager MONSTER_MANAGER = null;
	public TrapManager TRAP_MANAGER = null;
	public DamagePrinter DAMAGE_PRINTER = null;
	public HudPanel HUD_PANEL = null;
	public Marker MARKER = null;
	public PopupWindow POPUP_WINDOW = null;

	public CmdWindow CMD_WINDOW = null;
	public CmdMenu CMD_MENU = null;
	public CmdPlayerData CMD_PLAYER_DATA = null;

	/// <summary>
	/// Assigned in InitRoomManager and read by InitRoom, the poison damage formula and the death
	/// handling, so InitRoomManager must run before any of them.
	/// </summary>
	private DungeonParamData mDungeonParam = null;
	/// <summary>
	/// Pool of blocks that is reused from floor to floor: InitRoom rewrites the first N entries for
	/// the N non-empty cells and disables the rest, so the pool only grows.
	/// </summary>
	private List<FloorBlock> mBlockList = new List<FloorBlock>();		//!< フロア要素のリスト.
	/// <summary>
	/// Holds only WALLFULL blocks, keyed as posX*1000+posZ and decoded with /1000 and %1000; for
	/// example cell (12,7) has key 12007.
	/// </summary>
	private Dictionary<int,FloorBlock> mWallMap = new Dictionary<int,FloorBlock>();	//!< 外壁のマップ.

	/// <summary>
	/// The 18x18 cell grid of the current floor, queried for walls, stairs, walkable cells and
	/// block types.
	/// </summary>
	private RoomData mRoomData = new RoomData();
	private int mFloorNum = 1;											//!< 今の階層.
	private FloorTypeId.ID mRoomFloorTypeId = FloorTypeId.ID.PLAIN;		//!< このフロアのフロアタイプ.

	/// <summary>
	/// True only on the boss floor of a non-endless dungeon. It makes the stairs end the run with
	/// the clear menu and restricts item use through IsAbleUsePlayersItem.
	/// </summary>
	private bool mRoomLastFloorFlg = false;
	/// <summary>
	/// Set by the ANTIDOTE item and reset by InitRoom, so it suppresses poison-tile damage for the
	/// rest of the current floor only.
	/// </summary>
	private bool mAntidoteFlg = false;

	/// <summary>
	/// Seconds until a reserved attack lands, taken from PLAYER.DoAttack; UpdateRoom counts it down
	/// and resolves the hit when it reaches 0.
	/// </summary>
	private float mPlayersAtkReserveDelayCount = 0f;	//!< プレイヤの攻撃予約ディレイカウント.
	/// <summary>
	/// Chooses between the charge and normal attack parameters when a reserved attack lands, and
	/// turns on the distance-based charge multiplier in AttackPlayer2Monster.
	/// </summary>
	private bool mPlayersAtkReserveChargeFlg = false;	//!< プレイヤの攻撃予約チャージフラグ.


	/// <summary>
	/// One-time setup before the first floor: it copies saved equipment and status into the player
	/// and the status panel, and loads the dungeon parameters.
	/// </summary>
	public void InitRoomManager()
	{
		PLAYER.ChangeWeaponByCarryIndex( Global.Instance.GetPlayerSD().mCurrentWeaponIndex );
		PLAYER.ChangeArmorByCarryIndex( Global.Instance.GetPlayerSD().mCurrentArmorIndex );
		PLAYER.ChangeRingByCarryIndex( Global.Instance.GetPlayerSD().mCurrentRingIndex );

		CMD_PLAYER_DATA.UpdateStatusValue();
		CMD_PLAYER_DATA.SetHpMax(Global.Instance.GetPlayerSD().mStatusHpMax);
		// Both arguments are the current value here; AddPlayerDamage and UsePlayersStamina pass
		// the previous value first and the new value second.
		CMD_PLAYER_DATA.SetHpNow(Global.Instance.GetPlayerSD().mStatusHpNow, Global.Instance.GetPlayerSD().mStatusHpNow);
		CMD_PLAYER_DATA.SetStaminaMax(Global.Instance.GetPlayerSD().mStatusStaminaMax);
		CMD_PLAYER_DATA.SetStaminaNow(Global.Instance.GetPlayerSD().mStatusStaminaNow, Global.Instance.GetPlayerSD().mStatusStaminaNow);
		CMD_PLAYER_DATA.SetMoney(Global.Instance.GetPlayerSD().mMoney);
		CMD_PLAYER_DATA.SetDropRatio(Global.Instance.GetPlayerSD().mDropRatioBunshi);

		mDungeonParam = DungeonParamMaster.GetParam( Global.Instance.GetPlayerSD().GetDungeonId() );

		// チュートリアルの表示更新.
		if( Global.Instance.GetPlayerSD().mChallengeNum <= 2 )
		{
			// The tutorial overlay appears only while the saved challenge count is 2 or less.
			HUD_PANEL.SetTutorialInfoState(true);
			HUD_PANEL.UpdateTutorialInfo(HudPanel.TUTORIAL_ITEM.ZERO);
		}
	}

	/// <summary>
	/// Builds floor floorNum (0 is the entrance). It picks the floor type and room layout, places
	/// blocks, the player, monsters, traps and rewards, then starts the HUD text and music.
	/// </summary>
	public void InitRoom( int floorNum )
	{
		mFloorNum = floorNum;

		// フロアタイプ.
		mRoomFloorTypeId = mDungeonParam.mFloorType;
		// A dungeon floor type of ZERO means the type changes in bands of five floors.
		// (floorNum+4)/5 maps floors 1–5 to 1 and 6–10 to 2, and with the same dungeon seed every
		// floor in a band gets the same type.
		if( mRoomFloorTypeId == FloorTypeId.ID.ZERO )
		{
			if( floorNum <= 0 )
			{
				mRoomFloorTypeId = FloorTypeId.ID.PLAIN;
			}
			else
			{
				mRoomFloorTypeId = GameCalcUtil.GetRandomFloorType( Global.Instance.GetPlayerSD().mDungeonSeed, (floorNum+4) / 5 );
			}
		}

		// Enemy and drop level for this floor. For example, base 5, added level 2 and floor 3 give
		// 5+2+3-1 = 9; poison damage and the death reward reuse the same formula.
		int level = mDungeonParam.mBaseLevel + Global.Instance.GetPlayerSD().mDungeonAddLevel + floorNum -1;
		// Every random choice below uses this seed plus a fixed offset (+1..+3, +110, +404, +423,
		// +801, +823, +930), so the same dungeon seed and floor always give the same layout and
		// spawns.
		int roomSeed = Global.Instance.GetPlayerSD().mDungeonSeed + floorNum;
		CAMERA_STAND.InitWallManager( mRoomFloorTypeId, BlockId.ID.WALLEDGE );

		// ボスフロアの場合はボスを取得する.
		MonsterId.ID addBossId = MonsterId.ID.ZERO;
		mRoomLastFloorFlg = false;
		if( mDungeonParam.mDungeonId == DungeonId.ID.ENDLESS )
		{
			// In the endless dungeon, floors 20, 40, 60 and so on get a random boss for the floor
			// type; floor 0 is excluded by the first test.
			if( floorNum > 0 && floorNum % 20 == 0 )
			{	// エンドレスの場合は20で割り切れるときは、そのフロアのランダムボスを出す.
				addBossId = EncountMaster.GetRandomBoss(mRoomFloorTypeId);
			}
		}
		else if( EncountMaster.GetLastFloorNum(mDungeonParam.mDungeonId)+1 == floorNum )
		{	// 指定の場合は、それぞれ指定のボス.
			// The boss floor is the one after the dungeon's last normal floor; for example, if
			// GetLastFloorNum returns 10, floor 11 gets the configured boss and counts as the last
			// floor.
			addBossId = mDungeonParam.mBoss;
			mRoomLastFloorFlg = true;
		}

		mAntidoteFlg = false;

		// 部屋の構成を決定して描画を開始。.
		if( floorNum == 0 )
		{
			// InitDataByCode takes four pieces of layout data plus the seed; fixed rooms pass
			// pieces 0, 3, 1 and 2 in that order.
			FixRoomId.ID fixRoomId = FixRoomId.ID.ENTRANCE;
			mRoomData.InitDataByCode( FixRoomId.GetFixRoomData(fixRoomId ,0), FixRoomId.GetFixRoomData(fixRoomId ,3), FixRoomId.GetFixRoomData(fixRoomId ,1), FixRoomId.GetFixRoomData(fixRoomId ,2), roomSeed  );
		}
		else if( addBossId != MonsterId.ID.ZERO )
		{	// ボス部屋.
			FixRoomId.ID fixRoomId = MonsterId.GetBossRoom(addBossId);
			mRoomData.InitDataByCode( FixRoomId.GetFixRoomData(fixRoomId ,0), FixRoomId.GetFixRoomData(fixRoomId ,3), FixRoomId.GetFixRoomData(fixRoomId ,1), FixRoomId.GetFixRoomData(fixRoomId ,2), roomSeed );
		}
		else
		{
			// On ordinary floors each of the four pieces is drawn independently from the room data
			// table, using seeds roomSeed through roomSeed+3.
			int roomDataNum = RoomDataMaster.GetRoomDataNum();
			mRoomData.InitDataByCode( RoomDataMaster.GetRoomData(RandomManager.Instance.GetIntRandBySeed(0,roomDataNum,roomSeed) ),
				RoomDataMaster.GetRoomData(RandomManager.Instance.GetIntRandBySeed(0,roomDataNum,roomSeed+1) ),
				RoomDataMaster.GetRoomData(RandomManager.Instance.GetIntRandBySeed(0,roomDataNum,roomSeed+2) ),
				RoomDataMaster.GetRoomData(RandomManager.Instance.GetIntRandBySeed(0,roomDataNum,roomSeed+3) ), roomSeed  );
		}

		// Cleared first because Dictionary.Add throws on a duplicate key, and the keys from the
		// previous floor would collide with this floor's walls.
		mWallMap.Clear();
		int blockCount = 0;
		// Scans the 18x18 grid row by row (z outer, x inner), handing out pool slots in that
		// order.
		for( int posZ=0; posZ<18; posZ++ )
		{
			for( int posX=0; posX<18; posX++ )
			{
				BlockId.ID blockId = mRoomData.GetBlock( posX, posZ);
				if( blockId == BlockId.ID.ZERO ) continue;

				// An existing pooled block is reused by changing its type; a new one is
				// instantiated only once the pool runs out.
				if( blockCount < mBlockList.Count )
				{
					mBlockList[blockCount].ChangeBlock( mRoomFloorTypeId, blockId);
				}
				else
				{
					GameObject blockGo = Instantiate(PREFAB_FLOOR_BLOCK, Vector3.zero, Quaternion.identity) as GameObject;
					blockGo.transform.parent = BLOCK_GROUP.transform;
					blockGo.transform.localPosition = Vector3.zero;
					blockGo.transform.localRotation = Quaternion.Euler(0f,0f,0f);
					FloorBlock fb = blockGo.GetComponent<FloorBlock>();
					fb.ChangeBlock( mRoomFloorTypeId, blockId);
					mBlockList.Add(fb);
				}
				mBlockList[blockCount].SetBlockEnableFlg(true);
				// Blocks sit at grid height -1, under the player and monsters, which are placed at
				// height 0.
				mBlockList[blockCount].SetGridPos(posX,-1,posZ);

				// 方向の設定.
				if( blockId == BlockId.ID.STAIRS )
				{
					// On the entrance the stairs face RIGHT. On other floors the first walkable
					// neighbour is checked in the order x+1, z-1, x-1, z+1; if none is walkable,
					// SetDirection is not called and the block keeps whatever direction it already
					// had.
					if( floorNum == 0 )
					{
						mBlockList[blockCount].SetDirection( DirectionId.ID.RIGHT );
					}
					else
					{
						if(mRoomData.IsAbleRideOnBlock( posX+1, posZ) ) { mBlockList[blockCount].SetDirection( DirectionId.ID.LEFT ); }
						else if(mRoomData.IsAbleRideOnBlock( posX , posZ-1) ) { mBlockList[blockCount].SetDirection( DirectionId.ID.UP ); }
						else if(mRoomData.IsAbleRideOnBlock( posX-1, posZ) ) { mBlockList[blockCount].SetDirection( DirectionId.ID.RIGHT ); }
						else if(mRoomData.IsAbleRideOnBlock( posX , posZ+1) ) { mBlockList[blockCount].SetDirection( DirectionId.ID.DOWN ); }
					}
				}
				else if( blockId  == BlockId.ID.WALLFULL )
				{
					// Registers the wall so UpdateWallsVisible can toggle it between full and half
					// height and EraseAllWalls can flatten it.
					int mapKey = posX*1000 + posZ;
					mWallMap.Add(mapKey, mBlockList[blockCount] );
				}
				else
				{
					mBlockList[blockCount].SetDirection( DirectionId.ID.LEFT );
				}

				blockCount++;

				// Disables every pool entry after the current count. Because this runs after each
				// block, later blocks re-enable their own slot, and after the scan only the slots
				// past the final count stay disabled.
				for( int i=blockCount; i<mBlockList.Count; i++ )
				{
					mBlockList[i].SetBlockEnableFlg(false);
				}
			}
		}

		// 主人公を配置.
		int playerPosX = 0;
		int playerPosZ = 0;
		// A negative mPosY means the room has no fixed start cell, so a free cell is chosen with
		// seed roomSeed+423.
		if( mRoomData.mStartPos.mPosY < 0 )
		{
			mRoomData.GetFreeBlockPosition(out playerPosX, out playerPosZ , roomSeed + 423);
		}
		else
		{
			playerPosX = mRoomData.mStartPos.mPosX;
			playerPosZ = mRoomData.mStartPos.mPosZ;
		}
		PLAYER.SetGridPos( playerPosX , 0, playerPosZ  );
		// The starting facing depends on the grid quadrant, split at 9 on each axis. For example,
		// (3,12) has x<9 and z>=9, so the player faces DOWN; (12,3) faces UP.
		if( playerPosX < 9 )
		{
			if( playerPosZ < 9 )
			{
				PLAYER.SetDirection( DirectionId.ID.RIGHT );
			}
			else
			{
				PLAYER.SetDirection( DirectionId.ID.DOWN );
			}
		}
		else
		{
			if( playerPosZ < 9 )
			{
				PLAYER.SetDirection( DirectionId.ID.UP );
			}
			else
			{
				PLAYER.SetDirection( DirectionId.ID.LEFT );
			}
		}



		// ボスのいるフロアはボスを出す.
		if( addBossId != MonsterId.ID.ZERO )
		{
			// The boss stands at the room's boss position and faces DirectionId.GetAroundDir of
			// the player's facing.
			MONSTER_MANAGER.InitBossMonster( mRoomData, addBossId, level, mRoomData.mBossPos.mPosX, mRoomData.mBossPos.mPosZ,DirectionId.GetAroundDir( PLAYER.GetDirection()));
		}
		else
		{
			// The sixth argument is 10 on floors above 0 and 0 on the entrance; the spawn seed is
			// roomSeed+801.
			MONSTER_MANAGER.InitMonsters( mRoomData, mDungeonParam.mDungeonId, mRoomFloorTypeId, floorNum, level, floorNum>0?10:0 , roomSeed + 801);
		}
		// A monster or trap that spawned on the player's start cell is disabled rather than moved.
		Monster plrMonster = MONSTER_MANAGER.GetMonsterByGridPos( playerPosX, playerPosZ  );
		if( null != plrMonster ){ plrMonster.SetMonsterEnableFlg(false); }	// 主人公と被ったっらそのモンスターは消す.

		// トラップも配置.
		TRAP_MANAGER.InitTrapByFloor( mRoomData, mDungeonParam, level , addBossId == MonsterId.ID.ZERO&&floorNum>0 ?10:0 , roomSeed + 404 );
		// The trap call above passes 10 only on non-boss floors above 0 and 0 otherwise; traps use
		// seed roomSeed+404.
		Trap plrTrap = TRAP_MANAGER.GetTrapByGridPos( playerPosX, playerPosZ );
		if( null != plrTrap ){ plrTrap.SetTrapEnableFlg(false); }	// 主人公と被ったっらそのトラップは消す.

		// 報酬トラップのセット.
		if( mRoomData.mRewardPos.mPosY >= 0 )
		{
			// When the room defines a reward cell (mPosY >= 0), a seeded roll gives a weapon for
			// values up to 0.5 and an armor otherwise, both at the floor level.
			if( RandomManager.Instance.GetRandBySeed(roomSeed+930) <= 0.5f )
			{
				TRAP_MANAGER.PutTrap( TrapId.ID.WEAPON, level  , (int)WeaponGachaMaster.GetGachaWeaponByFloorType(mRoomFloorTypeId, roomSeed+110), mRoomData.mRewardPos.mPosX, mRoomData.mRewardPos.mPosZ);
			}
			else
			{
				TRAP_MANAGER.PutTrap( TrapId.ID.ARMOR , level , (int)ArmorGachaMaster.GetGachaArmorByFloorType(mRoomFloorTypeId, roomSeed+823), mRoomData.mRewardPos.mPosX, mRoomData.mRewardPos.mPosZ);
			}
		}

		// 入口フロアでランチボックスを持っていなければ進呈、国王の贈り物を持っていれば進呈.
		if( floorNum == 0 )
		{
			// Only the four carry slots checked here count; a lunch box is placed at (8,9) only if
			// none of them holds one.
			bool lunchboxCarryFlg = false;
			for( int i=0; i<4; i++ )
			{
				if( Global.Instance.GetPlayerSD().GetCarryItem(i) == ItemId.ID.LUNCH_BOX ) { lunchboxCarryFlg = true; break; }
			}
			if( lunchboxCarryFlg == false ) { TRAP_MANAGER.PutTrap( TrapId.ID.ITEM,1, (int)ItemId.ID.LUNCH_BOX, 8, 9, DirectionId.ID.RIGHT ); }

			// 国王のプレゼントフラグが立っていたら,落とす.
			if( Global.Instance.GetShareData().mKingsPresentLevel > 0 )
			{
				// The present level is read and then reset to 0, so the present drops on only one
				// entrance visit. The player gets a weapon when weapon level <= armor level and an
				// armor otherwise, placed at (9,9).
				int level2 = Global.Instance.GetShareData().mKingsPresentLevel;
				Global.Instance.GetShareData().mKingsPresentLevel = 0;
				if( PLAYER.GetData().GetWeaponLevel() <= PLAYER.GetData().GetArmorLevel() )
				{
					TRAP_MANAGER.PutTrap(TrapId.ID.WEAPON , level2 , (int)WeaponId.GetRandomWeapon(), 9 , 9, DirectionId.ID.RIGHT);
				}
				else
				{
					TRAP_MANAGER.PutTrap(TrapId.ID.ARMOR , level2 , (int)ArmorId.GetRandomArmor(), 9 , 9, DirectionId.ID.RIGHT);
				}
			}
		}

		// フロア情報表示とBGM再生.
		if( addBossId != MonsterId.ID.ZERO )
		{
			// Boss floors show the boss announcement and boss music instead of the floor info and
			// dungeon music.
			HUD_PANEL.PrintBossAppear( addBossId );
			AudioManager.Instance.PlayBgm(SoundId.ID.BGM_BOSS);
		}
		else
		{
			HUD_PANEL.PrintFloorInfo(mDungeonParam.mDungeonId,Global.Instance.GetPlayerSD().mDungeonAddLevel,floorNum);
			AudioManager.Instance.PlayBgm(SoundId.ID.BGM_DUNGEON);
		}

	}

	// 全ての壁を消す.
	public void EraseAllWalls()
	{
		// Turns every full wall in mWallMap into a plain BLOCK, both in the room grid and in its
		// visible block. The map is then emptied so UpdateWallsVisible no longer touches them. A
		// boss kill and the CLEANER item call this.
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_MAGIC_EARTH );
		foreach (KeyValuePair<int,FloorBlock> pair in mWallMap) {
			int posX =pair.Key / 1000;
			int posZ =pair.Key % 1000;
			mRoomData.SetBlock(posX,posZ,BlockId.ID.BLOCK);
			pair.Value.ChangeBlock(mRoomFloorTypeId,BlockId.ID.BLOCK);
		}
		mWallMap.Clear();
	}


	// アップデート.
	public void UpdateRoom( float deltaTime )
	{
		// The menu state is read before any update and passed to the monster update.
		bool cmdOpenFlg = CMD_WINDOW.IsCmdWindowOpen();

		// 主人公.
		PLAYER.UpdatePlayer( deltaTime );
		// The countdown only runs while the player is alive, so a reserved attack never lands
		// after death.
		if( mPlayersAtkReserveDelayCount > 0f && Global.Instance.GetPlayerSD().mStatusHpNow > 0 )
		{
			mPlayersAtkReserveDelayCount -= deltaTime;
			if( mPlayersAtkReserveDelayCount <= 0f )
			{
				mPlayersAtkReserveDelayCount = 0f;
				GridPositionData plrPos = PLAYER.GetGridPosition();
				Monster atkMonster = null;
				// Scans forward up to the attack range, stopping at the first wall or monster. For
				// example, with range 3 and a monster in the second cell, hitDistance is 2, which
				// AttackPlayer2Monster turns into a charge multiplier of 2.6-0.8 = 1.8.
				int atkDistance = mPlayersAtkReserveChargeFlg?PLAYER.GetData().mChargeAttackParam.mDistance:PLAYER.GetData().mNormalAttackParam.mDistance;
				int hitDistance = atkDistance;
				// 当たり判定.
				for( int i=0; i<atkDistance; i++ )
				{
					// Uses the UP direction of the player's grid position, the same direction
					// DoPlayerTapAction uses for a forward step.
					int posX = plrPos.GetNextPosX(DirectionId.ID.UP,1+i);
					int posZ = plrPos.GetNextPosZ(DirectionId.ID.UP,1+i);
					if( mRoomData.IsWall(posX,posZ) ) { break; }
					atkMonster = MONSTER_MANAGER.GetMonsterByGridPos(posX,posZ);
					if( null != atkMonster )
					{
						// 当たり.
						hitDistance = i+1;
						break;
					}
				}

				if( null != atkMonster )
				{
					AttackPlayer2Monster( atkMonster, hitDistance );
				}
				else if( mPlayersAtkReserveChargeFlg && atkDistance == 1 ){		// チャージ時に振り空振りたときの演出.
					// A charged swing with range 1 that hits nothing still plays the charge effect
					// and sound, placed 5 world units ahead along the player's world-facing
					// direction.
					Vector3 pos = PLAYER.transform.position;
					switch( PLAYER.GetDirection() )
					{
					case DirectionId.ID.UP:
						pos.z += 5f; break;
					case DirectionId.ID.DOWN:
						pos.z -= 5f; break;
					case DirectionId.ID.LEFT:
						pos.x -= 5f; break;
					case DirectionId.ID.RIGHT:
						pos.x += 5f; break;
					}
					PLAYER.ATTACK_EFFECT.transform.position = pos;
					PLAYER.ATTACK_EFFECT.SetDirection( PLAYER.GetDirection() );
					PLAYER.ATTACK_EFFECT.PlayEffect( PLAYER.GetData().mChargeAttackParam.mEffect );
					AudioManager.Instance.PlayOneShotSe( PLAYER.GetData().mChargeAttackParam.mSound );
				}
				else
				{	// 空振り.
					// Any other swing that hits nothing just plays the miss sound.
					AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_MISS);
				}
			}
		}

		// モンスター.
		MONSTER_MANAGER.UpdateMonsters( deltaTime,mRoomData, cmdOpenFlg );

		// トラップ.
		TRAP_MANAGER.UpdateTraps( deltaTime,mRoomData );

		// ダメージ表示.
		DAMAGE_PRINTER.UpdateDamagePrinter(deltaTime);

		// ステータスを更新する
		CMD_PLAYER_DATA.UpdatePlayerData(deltaTime);

		// マーカーの表示変更.
		if( PLAYER.IsActioning() == false)
		{
			// While charged and idle, the marker shows the charge range cut short at the first
			// wall. For example, range 3 with a wall in the second cell gives atkDistance 1. The
			// marker is hidden while the player is in the grave pose.
			if( PLAYER.IsCharged() )
			{
				GridPositionData gridData = PLAYER.GetGridPosition();
				int atkDistance = PLAYER.GetData().mChargeAttackParam.mDistance;
				// 当たり判定.
				for( int i=0; i<atkDistance; i++ )
				{
					int posX = gridData.GetNextPosX(DirectionId.ID.UP,1+i);
					int posZ = gridData.GetNextPosZ(DirectionId.ID.UP,1+i);
					if( mRoomData.IsWall(posX,posZ) ) { atkDistance = i; break; }
				}
				MARKER.SetAttackRangeEnableFlg( PLAYER.IsGrave() == false, atkDistance  );
			}
			else
			{
				int posX = PLAYER.GetGridPosition().GetNextPosX(DirectionId.ID.UP,1);
				int posZ = PLAYER.GetGridPosition().GetNextPosZ(DirectionId.ID.UP,1);
				// When not charged, the red cone shows only if the next cell forward can be walked
				// on and has no monster.
				bool redconeFlg = (mRoomData.IsAbleRideOnBlock(posX,posZ)	&& MONSTER_MANAGER.GetMonsterByGridPos(posX,posZ)==null );
				MARKER.SetRedconeEnableFlg( redconeFlg && PLAYER.IsGrave() == false );
			}
		}
	}

	/// <summary>
	/// Applies the ring's recovery on floor change without pop-ups; a zero bonus is skipped by the
	/// early return in each recovery method.
	/// </summary>
	public void FloorMoveProcess()
	{
		RecoveryPlayerHp(PLAYER.GetData().mRingData.mLifeRecoveryByFloorMove,false);
		RecoveryPlayerStamina(PLAYER.GetData().mRingData.mStaminaRecoveryByFloorMove,false);
	}

	public void InputKey( DirectionId.ID dir )
	{
		// When the player can't be controlled the direction is ignored, but the charge is still
		// cancelled at the end of the method.
		if( PLAYER.IsAbleControl() == false  ) { }
		else if( CMD_WINDOW.IsCmdWindowOpen()  )
		{	// メニューが開いてる時は閉じる
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BUTTON);
			CMD_WINDOW.CloseAllCmdWindow(false);
		}
		else
		{
			bool stepFlg = false;

			// The start cell is saved because the wilderness cost applies to the cell being left,
			// while poison applies to the cell the player ends on.
			int beforePosX = PLAYER.GetGridPosition().mPosX;
			int beforePosZ = PLAYER.GetGridPosition().mPosZ;
			switch( dir )
			{
				// 前移動.
			case DirectionId.ID.UP:
				if( Global.Instance.GetPlayerSD().mStatusHpNow > 0 )
				{
					if( PLAYER.IsCharged() )
					{
						// A charged forward input reserves a charge attack and costs twice the
						// weapon level in stamina. It sets stepFlg even though the player does not
						// move, so poison and wilderness costs for the current cell also apply to
						// attacks.
						mPlayersAtkReserveDelayCount = PLAYER.DoAttack(true, Global.Instance.GetPlayerSD().IsTiredness(),PLAYER.GetData().mChargeAttackParam.mMagicMotionFlg );
						mPlayersAtkReserveChargeFlg = true;
						UsePlayersStamina( PLAYER.GetData().GetWeaponLevel()*2 );
						stepFlg = true;

						HUD_PANEL.UpdateTutorialInfo(HudPanel.TUTORIAL_ITEM.CHARGE);
					}
					else
					{	// ステップ & 攻撃ヒットチェック.
						stepFlg = DoPlayerTapAction(false);

						HUD_PANEL.UpdateTutorialInfo(HudPanel.TUTORIAL_ITEM.TAP);
					}
				}
				break;
				// 左回転.
			case DirectionId.ID.LEFT:
				// The turn direction flips when the input-reverse setting is on; walls are
				// refreshed because the half-wall window depends on facing.
				PLAYER.DoTurn(Global.Instance.GetSystemSD().mInputReverseFlg==false,Global.Instance.GetPlayerSD().IsTiredness());
				AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_PLAYER_TURN);
				UpdateWallsVisible();

				HUD_PANEL.UpdateTutorialInfo(HudPanel.TUTORIAL_ITEM.SWIPE_LEFT);
				break;
				// 右回転.
			case DirectionId.ID.RIGHT:
				PLAYER.DoTurn(Global.Instance.GetSystemSD().mInputReverseFlg==true,Global.Instance.GetPlayerSD().IsTiredness());
				AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_PLAYER_TURN);
				UpdateWallsVisible();

				HUD_PANEL.UpdateTutorialInfo(HudPanel.TUTORIAL_ITEM.SWIPE_RIGHT);
				break;
				// 後ろ移動.
			case DirectionId.ID.DOWN:
				if( Global.Instance.GetPlayerSD().mStatusHpNow > 0 )
				{	// ステップ & 攻撃ヒットチェック.
					// A backward step never attacks; DoPlayerTapAction skips the attack when
					// reverse is true.
					stepFlg = DoPlayerTapAction(true);
				}
				break;
			}

			// Tile effects apply only after an action that set stepFlg and only while the player
			// is alive.
			if( stepFlg && Global.Instance.GetPlayerSD().mStatusHpNow > 0  )
			{
				BlockId.ID stepBlockId = mRoomData.GetBlock(beforePosX, beforePosZ );

				
				BlockId.ID currentBlockId = mRoomData.GetBlock(PLAYER.GetGridPosition().mPosX, PLAYER.GetGridPosition().mPosZ );
				if( currentBlockId == BlockId.ID.POISON && mAntidoteFlg == false )
				{
					// Poison damage is the floor level times 2, minus armor level and ring poison
					// guard, with a minimum of 1. For example, level 9, armor 5 and guard 2 give
					// 18-5-2 = 11.
					int damageValue = (mDungeonParam.mBaseLevel + Global.Instance.GetPlayerSD().mDungeonAddLevel + mFloorNum -1) *2 - PLAYER.GetData().GetArmorLevel();
					damageValue -= PLAYER.GetData().mRingData.mPoisonGuard; if( damageValue < 1 ) { damageValue = 1; }
					AddPlayerDamage( ElementalId.ID.DARK, damageValue );
					PLAYER.DAMAGE_EFFECT.transform.position = PLAYER.transform.position;
					PLAYER.DAMAGE_EFFECT.SetDirection( PLAYER.GetDirection() );
					PLAYER.DAMAGE_EFFECT.PlayEffect( EffectId.ID.POISON );
					AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_POISON );
				}

				// 荒野だったら空腹.
				if( stepBlockId == BlockId.ID.WILDERNESS )
				{
					// Wilderness stamina cost is armor level minus ring wilderness guard, with a
					// minimum of 1; for example, armor 4 with guard 6 costs 1.
					int st = PLAYER.GetData().GetArmorLevel();
					st -= PLAYER.GetData().mRingData.mWildernessGuard; if( st < 1 ) { st = 1; }
					UsePlayersStamina(st);
					AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_HUNGRY);
					PLAYER.DoStepSlowDown();
				}
			}
		}

		// Any direction input ends a charge, and the range marker is hidden if one was showing.
		if( PLAYER.IsCharged() ) { MARKER.SetAttackRangeEnableFlg( false, 0 ); }
		PLAYER.ChargeStop();
	}

	public void InputPreTap()
	{
		// Charging starts only with the menu closed and stamina above 0.
		if( CMD_WINDOW.IsCmdWindowOpen() == false && Global.Instance.GetPlayerSD().mStatusStaminaNow > 0 ) { PLAYER.ChargeStart(); }
	}

	public RoomData GetRoomData()
	{
		return mRoomData;
	}


	// プレイヤーが敵に攻撃.
	public bool AttackPlayer2Monster( Monster target, int distanceDiff )
	{
		// A dead target returns false with no sound, effect or damage; every hit on a live target
		// returns true.
		if( target.IsLiveMonster() == false ) { return false; }

		// Uses the charge flag set when the attack was reserved, so it must be called while that
		// flag still matches the swing.
		AttackParamData atkData = mPlayersAtkReserveChargeFlg?PLAYER.GetData().mChargeAttackParam:PLAYER.GetData().mNormalAttackParam;
		// SE.
		AudioManager.Instance.PlayOneShotSe(atkData.mSound );

		// エフェクト.
		PLAYER.ATTACK_EFFECT.transform.position = target.transform.position;
		PLAYER.ATTACK_EFFECT.SetDirection( PLAYER.GetDirection() );
		PLAYER.ATTACK_EFFECT.PlayEffect( atkData.mEffect );

		// ダメージ計算.
		int value = 0;
		if( atkData.mMagicFlg )
		{
			// Magic attacks use the player's magic power against the target's magic stat, and
			// physical attacks use physical power against the physical stat. The ring's elemental
			// bonus is then added before any multiplier.
			value = GameCalcUtil.CalcDamageValue(  PLAYER.GetData().GetMagicPowerTotalValue(), atkData.mElemental, target.GetData().mMagic,target.GetData().mParam.mElementalId);
		}
		else
		{
			value = GameCalcUtil.CalcDamageValue(  PLAYER.GetData().GetPhysicalPowerTotalValue(), atkData.mElemental, target.GetData().mPhysical,target.GetData().mParam.mElementalId);
		}

		// 属性ダメージボーナス.
		value += PLAYER.GetData().mRingData.mElementalBonus[(int)atkData.mElemental];
		
		// ダイスの場合はダメージにランダム倍率がかかる.
		if( PLAYER.GetData().mWeaponParam.mWeaponType == WeaponTypeId.ID.DICE )
		{
			// Dice weapons scale damage by 0.25 plus 0.3 per step of the random integer. For
			// example, a roll of 2 gives 0.85, and 20 damage becomes (int)(17+0.5) = 17.
			float percent = 0.25f + 0.3f * RandomManager.Instance.GetIntRand(0,6);
			value = (int)( value * percent + 0.5f);
		}
		
		// チャージ攻撃の場合はダメージアップ.
		if( mPlayersAtkReserveChargeFlg )
		{
			// The charge multiplier drops by 0.4 per cell of distance; for example, distance 1
			// gives 2.2 and distance 3 gives 1.4, and the result is rounded by adding 0.5.
			float plus = 2.6f - distanceDiff * 0.4f;
			value = (int)( value * plus + 0.5f);
		}

		// 背後からだったら1.5倍ダメージ.
		if( PLAYER.GetDirection() != DirectionId.GetAroundDir( target.GetDirection() ) )
		{
			// Damage is multiplied by 1.5 whenever the player's facing differs from GetAroundDir
			// of the target's facing.
			value = (int)( value * 1.5f + 0.5f);
		}

		// 飛んでいる敵には、弓とダイス以外の物理攻撃は半減.
		if( target.GetData().mParam.mFlyFlg == true  && atkData.mMagicFlg == false && PLAYER.GetData().mWeaponParam.mWeaponType != WeaponTypeId.ID.BOW && PLAYER.GetData().mWeaponParam.mWeaponType != WeaponTypeId.ID.DICE )
		{	// 半減.
			// Integer halving truncates, so 7 becomes 3. Bows, dice and magic attacks are exempt.
			value /= 2;
		}

		// 疲労.
		if( Global.Instance.GetPlayerSD().IsTiredness() )
		{
			// Tiredness halves the damage dealt, and the clamp below still guarantees at least 1.
			value /= 2;
		}

		// 最小１
		if( value < 1 ) { value = 1; }

		// モンスターにダメージ.
		int beforeLife = target.GetData().mHpNow;
		// The branch runs when AddDamage returns true; it counts a kill and applies the ring's
		// heal-on-kill with a pop-up.
		if( target.AddDamage(value) )
		{
			Global.Instance.GetPlayerSD().mDungeonKill++;
			RecoveryPlayerHp(PLAYER.GetData().mRingData.mLifeRecoveryByKill,true);// キル時回復.

			// ボスが死んだら壁消滅.
			if( target.IsBoss() )
			{
				EraseAllWalls();
				AudioManager.Instance.StopBgm();
				AudioManager.Instance.PlayOneShotSe(SoundId.ID.JINGLE_KILL_BOSS);
				// A boss kill flattens all walls, stops the music and sets the drop ratio to 100
				// before DropMonstersMemento reads it.
				Global.Instance.GetPlayerSD().mDropRatioBunshi = 100;// 100パーでドロップするようになる.
			}
			else
			{
				// The ring's bonus is added before this kill's drop roll, so it already counts for
				// this monster.
				Global.Instance.GetPlayerSD().mDropRatioBunshi += PLAYER.GetData().mRingData.mDropRatioAddValue;// 装備情報からドロップ率アップ上乗せ.
			}
			DropMonstersMemento(target);
			CMD_PLAYER_DATA.SetDropRatio(Global.Instance.GetPlayerSD().mDropRatioBunshi);
		}
		// The damage number, life bar, monster reactions and info window run on every hit, whether
		// or not it kills.
		DAMAGE_PRINTER.PrintDamage(target, DamagePrinter.DAMAGE_TYPE.NORMAL, atkData.mElemental, value,false);	// ダメージを表示.
		DAMAGE_PRINTER.PrintMonsterLifeBar( target, target.GetData().mHpMax, beforeLife , target.GetData().mHpNow);	// ライフゲージを表示.
		MONSTER_MANAGER.DoMonstersReaction( target );	// モンスターの反応処理.
		CMD_WINDOW.OpenCmdInfo( target );	// 対象の情報を表示させるコマンドウィンドウ.

		return true;
	}

	// 敵がプレイヤに攻撃.
	public void AttackEnemy2Player( Monster attacker, AttackParamData attackParam = null )
	{
		// Does nothing once the player's HP is 0.
		if( Global.Instance.GetPlayerSD().mStatusHpNow <= 0 ) { return ; }

		// 攻撃していく間のホップ.
		attacker.DoHop(true);

		// With no parameters given, the attacker's normal attack is used.
		if( attackParam == null ) { attackParam = attacker.GetData().mNormalAttackParam; }

		// エフェクト.
		PLAYER.DAMAGE_EFFECT.transform.position = PLAYER.transform.position;
		PLAYER.DAMAGE_EFFECT.SetDirection( attacker.GetDirection() );
		PLAYER.DAMAGE_EFFECT.PlayEffect( attackParam.mEffect );

		// SE.
		AudioManager.Instance.PlayOneShotSe( attackParam.mSound );

		// ダメージ計算.
		int  value = 0;
		if( attackParam.mMagicFlg )
		{
			value = GameCalcUtil.CalcDamageValue( attacker.GetData().mMagic, attackParam.mElemental, PLAYER.GetData().GetMagicGuardTotalValue(),PLAYER.GetData().mArmorParam.mElemental );
		}
		else
		{
			value = GameCalcUtil.CalcDamageValue( attacker.GetData().mPhysical, attackParam.mElemental, PLAYER.GetData().GetPhysicalGuardTotalValue() ,PLAYER.GetData().mArmorParam.mElemental);
		}

		// 背後からだったら1.5倍ダメージ.
		if( PLAYER.GetDirection() != DirectionId.GetAroundDir( attacker.GetDirection() ) )
		{
			// Unlike the player's attacks, there is no minimum here. For example, 10 becomes 15
			// when hit from behind and 30 when also tired.
			value = (int)( value * 1.5f + 0.5f);
		}

		// 疲労は被ダメを2倍ダメージ.
		if( Global.Instance.GetPlayerSD().IsTiredness() )
		{
			value *= 2;
		}

		AddPlayerDamage( attackParam.mElemental, value );
	}

	// プレイヤのHpを増やす.
	public void RecoveryPlayerHp(int value, bool print )
	{
		// Zero is skipped. A positive value lifts the player out of the grave pose, and a negative
		// value goes straight to AddHp.
		if( value == 0 ) { return ; }

		// 墓場状態だったら、復活ポーズにする.
		if( PLAYER.IsGrave() && 0 < value )
		{
			PLAYER.SetGravePose(false);
			PLAYER.DoPonin(true);
		}

		int beforeHp = Global.Instance.GetPlayerSD().mStatusHpNow;

		Global.Instance.GetPlayerSD().AddHp(value);
		// The pop-up shows the requested amount, not the amount actually gained after AddHp.
		CMD_PLAYER_DATA.SetHpNow(Global.Instance.GetPlayerSD().mStatusHpNow, Global.Instance.GetPlayerSD().mStatusHpNow);

		if( print )
		{
			DAMAGE_PRINTER.PrintDamage(PLAYER, DamagePrinter.DAMAGE_TYPE.RECOVERY_HP ,ElementalId.ID.NORMAL ,value,true );
			DAMAGE_PRINTER.PrintPlayerLifeBar( PLAYER, Global.Instance.GetPlayerSD().mStatusHpMax , beforeHp , Global.Instance.GetPlayerSD().mStatusHpNow);
		}
	}

	// プレイヤのスタミナを回復する.
	public void RecoveryPlayerStamina(int value, bool print)
	{
		// Same flow as RecoveryPlayerHp, but without the grave revival.
		if( value == 0 ) { return ; }

		int beforeStamina = Global.Instance.GetPlayerSD().mStatusStaminaNow;

		Global.Instance.GetPlayerSD().AddStamina(value);
		CMD_PLAYER_DATA.SetStaminaNow(Global.Instance.GetPlayerSD().mStatusStaminaNow, Global.Instance.GetPlayerSD().mStatusStaminaNow);

		if( print )
		{
			DAMAGE_PRINTER.PrintDamage(PLAYER, DamagePrinter.DAMAGE_TYPE.RECOVERY_ST , ElementalId.ID.NORMAL,value,true );
			DAMAGE_PRINTER.PrintPlayerStaminaBar( PLAYER, Global.Instance.GetPlayerSD().mStatusStaminaMax , beforeStamina , Global.Instance.GetPlayerSD().mStatusStaminaNow);
		}
	}

	// プレイヤにお金をプレゼント.
	public void PresentMoney(int value)
	{
		// The status panel shows the total returned by AddMoney, and the run's coin tally grows by
		// the amount given.
		CMD_PLAYER_DATA.SetMoney( Global.Instance.GetPlayerSD().AddMoney(value) );
		Global.Instance.GetPlayerSD().mDungeonGetCoin += value;
	}

	// プレイヤが宝箱を取る.
	public void TakePlayersTrap( Trap trap  )
	{
		// A null argument means the trap on the player's current cell; missing or already taken
		// traps are ignored.
		if( trap == null ) { trap = TRAP_MANAGER.GetTrapByGridPos( PLAYER.GetGridPosition().mPosX, PLAYER.GetGridPosition().mPosZ  ); }
		if( trap == null || trap.IsTaked() ) { return; }
		switch( trap.GetTrapId() )
		{
		case TrapId.ID.COIN:
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_COIN );
			// A single coin gives only the ring's coin value, while a coin pile adds the trap
			// level to it.
			PresentMoney( PLAYER.GetData().mRingData.mCoinGoldValue );
			break;
		case TrapId.ID.COINS:
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_COIN );
			PresentMoney( trap.GetTrapLevel() + PLAYER.GetData().mRingData.mCoinGoldValue );
			break;

		case TrapId.ID.MEAT:
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_EAT );
			// Meat restores ten times the trap level in stamina, and cake does the same for HP.
			RecoveryPlayerStamina( trap.GetTrapLevel() * 10,true );
			break;
		case TrapId.ID.CAKE:
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_EAT );
			RecoveryPlayerHp( trap.GetTrapLevel()*10,true );
			break;

		case TrapId.ID.WEAPON:
			// The new weapon's carry index goes into the share data for the equipment list. The
			// extra random value is 0 on the entrance; elsewhere it is seeded from the dungeon
			// seed, floor and trap position, so the same pickup gives the same roll.
			Global.Instance.GetShareData().mTakeNewEquipIndex = 
				Global.Instance.GetPlayerSD().AddCarryWeapon( trap.GetTrapWeaponId(), trap.GetTrapLevel(),mFloorNum < 1?0:RandomManager.Instance.GetIntRandBySeed(0,999999999,Global.Instance.GetPlayerSD().mDungeonSeed + mFloorNum + trap.CalcPositionSeedValue()));
			CMD_WINDOW.OpenCmdEquipList( EquipPartId.ID.WEAPON );

			// Weapons and armor update the highest equipment level taken; rings and items do not.
			Global.Instance.GetPlayerSD().UpdateMaxTakeEquipLevel(trap.GetTrapLevel());
			break;
		case TrapId.ID.ARMOR:
			Global.Instance.GetShareData().mTakeNewEquipIndex =
				Global.Instance.GetPlayerSD().AddCarryArmor(  trap.GetTrapArmorId(), trap.GetTrapLevel(), mFloorNum < 1?0:RandomManager.Instance.GetIntRandBySeed(0,999999999,Global.Instance.GetPlayerSD().mDungeonSeed + mFloorNum + trap.CalcPositionSeedValue()));
			CMD_WINDOW.OpenCmdEquipList( EquipPartId.ID.ARMOR );
			
			Global.Instance.GetPlayerSD().UpdateMaxTakeEquipLevel(trap.GetTrapLevel());
			break;
		case TrapId.ID.RING:
			Global.Instance.GetShareData().mTakeNewEquipIndex =
				Global.Instance.GetPlayerSD().AddCarryRing( trap.GetTrapRingId(), trap.GetTrapLevel());
			CMD_WINDOW.OpenCmdEquipList( EquipPartId.ID.RING );
			break;
		case TrapId.ID.ITEM:
			Global.Instance.GetShareData().mTakeNewEquipIndex =
				Global.Instance.GetPlayerSD().AddCarryItem(  trap.GetTrapItemId() );
			CMD_WINDOW.OpenCmdWindow( CmdWindow.CMD_WINDOW.CMD_WND_ITEM_LIST );
			break;
		}
		// Runs for every trap id, including ones with no case above.
		trap.DoGetTrapAction();
	}

	// プレイヤのアイテム使用可否.
	public bool IsAbleUsePlayersItem(ItemId.ID id)
	{
		// Items are limited only on the last floor, and only those ItemId.IsAbleUseLastFloor
		// rejects.
		if( mRoomLastFloorFlg && ItemId.IsAbleUseLastFloor(id) == false) { return false; }
		return true;
	}

	// プレイヤのアイテム使用.
	public void DoUsePlayersItem(ItemId.ID id)
	{
		switch( id )
		{
		case ItemId.ID.HERB:
			// Percentage heals truncate; for example, a max HP of 45 gives (int)22.5 = 22.
			RecoveryPlayerHp( (int)( Global.Instance.GetPlayerSD().mStatusHpMax * 0.5f), true  );
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_RECOVERY );
			break;
		case ItemId.ID.LUNCH_BOX:
			RecoveryPlayerStamina( (int)( Global.Instance.GetPlayerSD().mStatusStaminaMax * 0.5f), true  );
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_RECOVERY );
			break;
		case ItemId.ID.ENERGY_DRINK:
			RecoveryPlayerHp( (int)( Global.Instance.GetPlayerSD().mStatusHpMax * 0.3f), true  );
			// When a drink restores both stats, only the HP pop-up is shown.
			RecoveryPlayerStamina( (int)( Global.Instance.GetPlayerSD().mStatusStaminaMax * 0.3f), false  );
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_RECOVERY );
			break;
		case ItemId.ID.HP_POTION:
			RecoveryPlayerHp(Global.Instance.GetPlayerSD().mStatusHpMax , true );
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_RECOVERY );
			break;
		case ItemId.ID.ST_POTION:
			RecoveryPlayerStamina(Global.Instance.GetPlayerSD().mStatusStaminaMax, true );
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_RECOVERY );
			break;
		case ItemId.ID.POTION:
			RecoveryPlayerHp( (int)( Global.Instance.GetPlayerSD().mStatusHpMax * 0.5f), true  );
			RecoveryPlayerStamina( (int)( Global.Instance.GetPlayerSD().mStatusStaminaMax * 0.5f), false  );
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_RECOVERY );
			break;
		case ItemId.ID.ELIXIR:
			RecoveryPlayerHp( Global.Instance.GetPlayerSD().mStatusHpMax, true  );
			RecoveryPlayerStamina( Global.Instance.GetPlayerSD().mStatusStaminaMax, false  );
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_RECOVERY );
			break;
		case ItemId.ID.LADDER:
			{
				// The item list is closed before the floor change.
				CMD_WINDOW.CloseCmdWindow( CmdWindow.CMD_WINDOW.CMD_WND_ITEM_LIST );
				MAZE_SCENE_MANAGER.GoNextFloor();
			}
			break;
		case ItemId.ID.CLEANER:
			// Flattens all walls on this floor, the same as a boss kill.
			EraseAllWalls();
			break;
		case ItemId.ID.ANTIDOTE:
			// Protects against poison tiles only until the next InitRoom.
			mAntidoteFlg = true;
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_RECOVERY );
			break;
		}

	}

	// プレイヤのタップ.
	private bool DoPlayerTapAction( bool reverse )
	{
		// Returns true if the player attacked or stepped. It returns false for a blocked cell, a
		// backward input into a monster, a dead monster or a step that is not allowed.
		bool stepFlg = false;
		GridPositionData plrPos = PLAYER.GetGridPosition();
		int posX;
		int posZ;
		if( reverse )
		{
			posX = plrPos.GetNextPosX(DirectionId.ID.DOWN,1);
			posZ = plrPos.GetNextPosZ(DirectionId.ID.DOWN,1);
		}
		else
		{
			posX = plrPos.GetNextPosX(DirectionId.ID.UP,1);
			posZ = plrPos.GetNextPosZ(DirectionId.ID.UP,1);
		}

		// 壁チェック.
		if( mRoomData.IsAbleRideOnBlock(posX,posZ) == false ) { return stepFlg; }

		// The target cell is known to be walkable past this point.
		Monster atkMonster = null;

		// 移動先に敵がいて、生きていたら攻撃する.
		atkMonster = MONSTER_MANAGER.GetMonsterByGridPos(posX,posZ);
		// Any monster in the cell blocks the step, even a dead one. Only a forward input against a
		// live monster attacks.
		if( null != atkMonster  )
		{
			if( reverse )
			{
			}
			else
			{	// 進むほうが押されたたら攻撃
				if( atkMonster.IsLiveMonster() )
				{
					// A normal attack costs the weapon level in stamina, half the cost of a charge
					// attack.
					mPlayersAtkReserveDelayCount = PLAYER.DoAttack(true, Global.Instance.GetPlayerSD().IsTiredness(),PLAYER.GetData().mNormalAttackParam.mMagicMotionFlg );
					mPlayersAtkReserveChargeFlg = false;
					UsePlayersStamina(PLAYER.GetData().GetWeaponLevel());
					stepFlg = true;	// ステップ.
				}
			}
		}
		else if( PLAYER.IsAbleStep() )
		{
			stepFlg = true;
			// The new cell is written into the grid position before the step animation, wall
			// refresh and SetGridPos.
			plrPos.mPosX = posX;
			plrPos.mPosZ = posZ;
			if( reverse )
			{
				PLAYER.DoStepBack1( Global.Instance.GetPlayerSD().IsTiredness() );
			}
			else
			{
				PLAYER.DoStepFront1( Global.Instance.GetPlayerSD().IsTiredness() );
			}

			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_STEP );
			UpdateWallsVisible();
			CMD_WINDOW.CmdInfoPrintCountDown();

			PLAYER.SetGridPos( plrPos );
			bool clearFlg = true;
			// Stairs on the last floor open the clear menu and hide the command window; other
			// stairs ask for confirmation. Either way clearFlg is turned off so the dialog isn't
			// closed below.
			if ( mRoomData.IsStairsBlock(plrPos.mPosX,plrPos.mPosZ) )
			{
				if( mRoomLastFloorFlg  )
				{
					POPUP_WINDOW.OpenDeathMenu(PopupDeathMenu.TYPE.CLEAR);				// クリア時はこれ.
					CMD_WINDOW.gameObject.SetActive(false);
					HUD_PANEL.EraseFloorInfo();
				}
				else
				{
					CMD_WINDOW.OpenSimpleConfirm( CmdSimpleConfirm.TYPE.STAIRS );
				}
				clearFlg = false;
			}

			Trap trap =  TRAP_MANAGER.GetTrapByGridPos(posX,posZ);
			if( null != trap )
			{	// 装備やアイテムだったら確認メッセージ、それ以外はその場で取得.
				// Equipment and item traps wait for a confirmation dialog, while coins, food and
				// other traps are taken at once.
				switch( trap.GetTrapId() )
				{
				case TrapId.ID.WEAPON:
					CMD_WINDOW.OpenSimpleConfirm( CmdSimpleConfirm.TYPE.TAKE_WEAPON );
					clearFlg = false;
					break;
				case TrapId.ID.ARMOR:
					CMD_WINDOW.OpenSimpleConfirm( CmdSimpleConfirm.TYPE.TAKE_ARMOR );
					clearFlg = false;
					break;
				case TrapId.ID.RING:
					CMD_WINDOW.OpenSimpleConfirm( CmdSimpleConfirm.TYPE.TAKE_RING );
					clearFlg = false;
					break;
				case TrapId.ID.ITEM:
					CMD_WINDOW.OpenSimpleConfirm( CmdSimpleConfirm.TYPE.TAKE_ITEM );
					clearFlg = false;
					break;
				default:
					TakePlayersTrap( trap );
					break;
				}
			}


			// A leftover confirmation closes after a plain step, except the stamina-recovery ad
			// prompt.
			if( clearFlg == true && CMD_WINDOW.GetSimpleConfirmType() != CmdSimpleConfirm.TYPE.AD_RECOVERY_STAMINA )
			{
				CMD_WINDOW.CloseCmdWindow( CmdWindow.CMD_WINDOW.CMD_WND_SIMPLE_CONFIRM );
			}
		}
		return stepFlg;
	}

	// 壁の更新
	private void UpdateWallsVisible()
	{
		// The window starts at the cell to the RIGHT of the player. It is widened by one cell each
		// way along x when facing LEFT or RIGHT and along z when facing UP or DOWN. For example, a
		// start of (6,4) while facing UP spans x 6 and z 3 to 5. Walls inside it are drawn half
		// height and all others full.
		int wlStartPosX = PLAYER.GetGridPosition().GetNextPosX(DirectionId.ID.RIGHT,1);
		int wlEndPosX = wlStartPosX;
		int wlStartPosZ = PLAYER.GetGridPosition().GetNextPosZ(DirectionId.ID.RIGHT,1);
		int wlEndPosZ = wlStartPosZ;

		switch( PLAYER.GetGridPosition().mDirection )
		{
		case DirectionId.ID.LEFT:
			wlStartPosX -= WALL_THROUGH_NUM_FRONT; wlEndPosX += WALL_THROUGH_NUM_BACK;
			break;
		case DirectionId.ID.RIGHT:
			wlStartPosX -= WALL_THROUGH_NUM_FRONT; wlEndPosX += WALL_THROUGH_NUM_BACK;
			break;
		case DirectionId.ID.UP:
			wlStartPosZ -= WALL_THROUGH_NUM_FRONT; wlEndPosZ += WALL_THROUGH_NUM_BACK;
			break;
		case DirectionId.ID.DOWN:
			wlStartPosZ -= WALL_THROUGH_NUM_FRONT; wlEndPosZ += WALL_THROUGH_NUM_BACK;
			break;
		}
		foreach (KeyValuePair<int,FloorBlock> pair in mWallMap) {
			int posX =pair.Key / 1000;
			int posZ =pair.Key % 1000;
			pair.Value.ChangeBlock(mRoomFloorTypeId, ( wlStartPosX<=posX && posX<=wlEndPosX && wlStartPosZ<=posZ && posZ<=wlEndPosZ ) ? BlockId.ID.WALLHALF : BlockId.ID.WALLFULL );
		}
	}

	// プレイヤにダメージを与える.
	private void AddPlayerDamage(ElementalId.ID elemental, int value)
	{
		// HP can drop below 0 before the clamp; any result of 0 or less counts as death.
		int beforeHp = Global.Instance.GetPlayerSD().mStatusHpNow;
		Global.Instance.GetPlayerSD().mStatusHpNow -= value;
		if( Global.Instance.GetPlayerSD().mStatusHpNow <= 0  )
		{

			// 死んだら、HP0,墓場状態へ、システムデータをセーブする.
			Global.Instance.GetPlayerSD().mStatusHpNow = 0;
			PLAYER.SetGravePose(true);
			PLAYER.DoPonin(true);
			// Saved after HP is clamped to 0 and the grave pose is set.
			Global.Instance.SavePlayerSD();

			// せめてもの情け.
			Global.Instance.GetShareData().mContinueDungeon = mDungeonParam.mDungeonId;
			Global.Instance.GetShareData().mContinueDungeonAddLevel = Global.Instance.GetPlayerSD().mDungeonAddLevel;

			// 入門未クリアなら100%、クリア済みなら30パーセントで置いていく.
			if( (Global.Instance.GetPlayerSD().CheckClearDungeonFlg(DungeonId.ID.TUTORIAL) == false || RandomManager.Instance.GetRand() <= 0.3f ) )
			{	
				// The present for the next entrance visit is set to the current floor level. It is
				// always set while the tutorial dungeon is uncleared, and otherwise with a roll of
				// 0.3 or less.
				Global.Instance.GetShareData().mKingsPresentLevel = mDungeonParam.mBaseLevel + Global.Instance.GetPlayerSD().mDungeonAddLevel + mFloorNum -1;
			}

			AudioManager.Instance.StopBgm();
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_PLAYER_DEATH );
			CMD_WINDOW.gameObject.SetActive(false);
			POPUP_WINDOW.OpenDeathMenu(PopupDeathMenu.TYPE.DEATH);
			HUD_PANEL.EraseFloorInfo();

		}
		else if( PLAYER.IsCharging() == false )
		{	// ポニンポーズ.
			PLAYER.DoPonin(false);
		}
		// The status panel, life bar and damage number update on both the death and the survival
		// paths.
		CMD_PLAYER_DATA.SetHpNow(beforeHp, Global.Instance.GetPlayerSD().mStatusHpNow);
		DAMAGE_PRINTER.PrintPlayerLifeBar( PLAYER, Global.Instance.GetPlayerSD().mStatusHpMax , beforeHp , Global.Instance.GetPlayerSD().mStatusHpNow);
		DAMAGE_PRINTER.PrintDamage(PLAYER, DamagePrinter.DAMAGE_TYPE.NORMAL ,elemental ,value,false );
	}

	// プレイヤのスタミナを消費する.
	private bool UsePlayersStamina(int value)	// trueで消費した.
	{
		// With stamina already below 1 nothing is spent and false is returned. Otherwise the full
		// value is subtracted and the result is clamped to 0, which also shows the hunger message.
		int beforeStamina = Global.Instance.GetPlayerSD().mStatusStaminaNow;
		if( beforeStamina < 1 ) return false;

		Global.Instance.GetPlayerSD().mStatusStaminaNow -= value;
		if( Global.Instance.GetPlayerSD().mStatusStaminaNow <= 0 )
		{
			Global.Instance.GetPlayerSD().mStatusStaminaNow = 0;
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_HUNGRY);
			CMD_WINDOW.OpenMessageByType(CmdMessage.TYPE.STAMINA_ZERO);
		}
		CMD_PLAYER_DATA.SetStaminaNow(beforeStamina, Global.Instance.GetPlayerSD().mStatusStaminaNow);
		DAMAGE_PRINTER.PrintPlayerStaminaBar( PLAYER, Global.Instance.GetPlayerSD().mStatusStaminaMax , beforeStamina , Global.Instance.GetPlayerSD().mStatusStaminaNow);
		return true;
	}

	// 敵を倒した時にドロップする奴.
	private void DropMonstersMemento(Monster mns)
	{
		// ドロップ率の確率でドロップ品を落とす.
		if( Global.Instance.GetPlayerSD().mDropRatioBunshi > RandomManager.Instance.GetIntRand(0,100) )
		{
			// If the drop ratio beats a random integer, a rare drop is made from a roll. Up to
			// 0.35 gives a weapon, up to 0.7 an armor, up to 0.75 a random item, and anything
			// higher a random ring. Otherwise a common drop is made.
			float per = RandomManager.Instance.GetRand();
			if( per <= 0.35f )
			{
				TRAP_MANAGER.PutTrap( TrapId.ID.WEAPON, mns.GetData().mLevel, (int)mns.GetData().mParam.mDropWeapon, mns.GetGridPosition().mPosX, mns.GetGridPosition().mPosZ  );
			}
			else if( per <= 0.7f )
			{
				TRAP_MANAGER.PutTrap( TrapId.ID.ARMOR, mns.GetData().mLevel, (int)mns.GetData().mParam.mDropArmor, mns.GetGridPosition().mPosX, mns.GetGridPosition().mPosZ  );
			}
			else if( per <= 0.75f )
			{
				TRAP_MANAGER.PutTrap( TrapId.ID.ITEM, 1 , (int)ItemId.GetRandomItem(),  mns.GetGridPosition().mPosX, mns.GetGridPosition().mPosZ  );
			}
			else
			{
				RingParamData ringParam = RingParamMaster.GetParam( RingId.GetRandomRing() );
				int ringLevel = mns.GetData().mLevel;
				// The ring level is capped at that ring's maximum; for example, a level 30 monster
				// with a ring maximum of 10 drops a level 10 ring.
				if( ringLevel > ringParam.mMaxLevel ) { ringLevel = ringParam.mMaxLevel; }
				TRAP_MANAGER.PutTrap( TrapId.ID.RING, ringLevel , (int)ringParam.mRingId,  mns.GetGridPosition().mPosX, mns.GetGridPosition().mPosZ  );
			}
			// Every rare drop resets the accumulated drop ratio to 0; AttackPlayer2Monster then
			// shows the new value.
			Global.Instance.GetPlayerSD().mDropRatioBunshi = 0;// ドロップアップ率リセット;
		}
		else
		{	// 高確率ドロップ品.
			switch( mns.GetData().mParam.mMonsterId )
			{
			case MonsterId.ID.ROADRUNNER:
				TRAP_MANAGER.PutTrap( TrapId.ID.MEAT , mns.GetData().mLevel*2, 1, mns.GetGridPosition().mPosX,mns.GetGridPosition().mPosZ );
				break;
			case MonsterId.ID.PUDDINGSLIME:
				TRAP_MANAGER.PutTrap( TrapId.ID.CAKE , mns.GetData().mLevel*2, 1, mns.GetGridPosition().mPosX,mns.GetGridPosition().mPosZ  );
				break;
			case MonsterId.ID.MIMIC:
				{
					// Mimic drops are seeded by dungeon seed plus kill count. The count was
					// already incremented for this kill, so each mimic kill draws from a different
					// seed.
					int seedData = Global.Instance.GetPlayerSD().mDungeonSeed + Global.Instance.GetPlayerSD().mDungeonKill;
					if( RandomManager.Instance.GetRandBySeed(seedData) < 0.5f)
					{
						TRAP_MANAGER.PutTrap( TrapId.ID.WEAPON, mns.GetData().mLevel  , (int)WeaponId.GetRandomWeaponBySeed(seedData), mns.GetGridPosition().mPosX, mns.GetGridPosition().mPosZ  );
					}
					else
					{
						TRAP_MANAGER.PutTrap( TrapId.ID.ARMOR , mns.GetData().mLevel  , (int)ArmorId.GetRandomArmorBySeed(seedData), mns.GetGridPosition().mPosX, mns.GetGridPosition().mPosZ  );
					}
				}
				break;
			default:
				// 20パーセントでコインの山、それ以外はコイン.
				if( RandomManager.Instance.GetRand() <= 0.2f )
				{
					// Other monsters drop a coin pile at the monster's level on a roll of 0.2 or
					// less, and a single coin otherwise.
					TRAP_MANAGER.PutTrap( TrapId.ID.COINS , mns.GetData().mLevel , 1, mns.GetGridPosition().mPosX, mns.GetGridPosition().mPosZ  );
				}
				else
				{
					TRAP_MANAGER.PutTrap( TrapId.ID.COIN , 1 , 1, mns.GetGridPosition().mPosX, mns.GetGridPosition().mPosZ  );
				}
				break;
			}
		}
	}
}
