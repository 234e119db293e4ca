/*
 * Chooses and carries out one turn's action for a dungeon monster on the room grid. DoTurnAction
 * reads the monster's AI id and hands off to one handler, falling back to DoLookCamera for ids
 * with no case. Handlers read the player and other monsters through ROOM_MANAGER. They test cells
 * with CheckFrontPlayer and CheckFrontMove before moving with DoStepFront1 or the warp helpers.
 * They attack with AttackEnemy2Player, passing null or a parameter looked up from
 * AttackParamMaster. Several boss handlers keep a per-monster turn counter in AI_VALUE_INT1 that
 * persists between calls.
 */
using UnityEngine;

public class MonsterAi : MonoBehaviour {

	/**  インスペクタ.  */

	// ルームマネージャ.
	public RoomManager ROOM_MANAGER;


	//=========================================
	// プレイヤーを見る( true：向きを変えた, false：見なかった ).
	public bool DoLookPlayer(Monster target){
		// プレイヤーの位置を調べる.
		int pX = ROOM_MANAGER.PLAYER.GetGridPosition().mPosX;
		// Only grid coordinates are compared and room blocks are never consulted, so the player
		// counts as seen through walls whenever a row or column is shared.
		int pZ = ROOM_MANAGER.PLAYER.GetGridPosition().mPosZ;

		// 敵の位置.
		int tX = target.GetGridPosition().mPosX;
		int tZ = target.GetGridPosition().mPosZ;

		// 見えた.
		// 上か下.
		if ( pX == tX ) {
			// Same column: the Z comparison picks UP or DOWN. If both coordinates are equal,
			// neither branch turns, yet the method still returns true.
			if ( pZ > tZ ) {
				target.DoTurnDir( DirectionId.ID.UP );
			}
			if ( pZ < tZ ) {
				target.DoTurnDir( DirectionId.ID.DOWN );
			}
		}
		// 左か右.
		else if ( pZ == tZ ) {
			if ( pX > tX ) {
				target.DoTurnDir( DirectionId.ID.RIGHT );
			}
			if ( pX < tX ) {
				target.DoTurnDir( DirectionId.ID.LEFT );
			}
		}
		// 見えなかった.
		else {
			// Neither row nor column is shared, e.g. player at (3,5) and target at (4,7), so no
			// turn is made.
			return false;
		}

		// 見えた.
		return true;
	}


	// カメラを見る.
	public void DoLookCamera( Monster target ){
		// Acts only when the target faces across the player's axis, e.g. player facing UP and
		// target facing LEFT. A coin flip on GetRand() <= 0.5 chooses the DoTurn argument. Facings
		// on the same axis, or any other direction, leave the target as it is.
		if ( ( ROOM_MANAGER.PLAYER.GetDirection() == DirectionId.ID.UP ) || ( ROOM_MANAGER.PLAYER.GetDirection() == DirectionId.ID.DOWN ) ) {
			if ( ( target.GetDirection() == DirectionId.ID.LEFT ) || ( target.GetDirection() == DirectionId.ID.RIGHT ) ) {
				target.DoTurn( ( RandomManager.Instance.GetRand() <= 0.5f ) );
			}
		}
		if ( ( ROOM_MANAGER.PLAYER.GetDirection() == DirectionId.ID.LEFT ) || ( ROOM_MANAGER.PLAYER.GetDirection() == DirectionId.ID.RIGHT ) ) {
			if ( ( target.GetDirection() == DirectionId.ID.UP ) || ( target.GetDirection() == DirectionId.ID.DOWN ) ) {
				target.DoTurn( ( RandomManager.Instance.GetRand() <= 0.5f ) );
			}
		}
	}


	//=========================================
	//    ダンジョン用.
	//=========================================
	public void DoTurnAction( Monster target ){
		// The dispatch key is the AI id stored in the monster's data parameters.
		MonsterAiId.ID _id = target.GetData().mParam.mMonsterAi;
		switch ( _id ) {
		case MonsterAiId.ID.PAWN:
			DoPawnTurnAction(target);
			break;
		case MonsterAiId.ID.LOOKER:
			DoLookerTurnAction(target);
			break;
		case MonsterAiId.ID.ROUNDER:
			DoRounderTurnAction(target);
			break;
			
		case MonsterAiId.ID.TRAVELER:
			DoTravelerTurnAction(target);
			break;
		case MonsterAiId.ID.STALKER:
			DoStalkerTurnAction(target);
			break;
		case MonsterAiId.ID.ESCAPE:
			DoEscapeTurnAction(target);
			break;
		case MonsterAiId.ID.LOITERINGER:
			// The side is chosen by monster id parity: an even id, e.g. 12, takes the left-hand
			// variant and an odd id the right.
			DoLoiteringTurnAction(target, ((int)target.GetData().mParam.mMonsterId % 2 == 0));
			break;
		case MonsterAiId.ID.LOITERING_L:
		case MonsterAiId.ID.LOITERING_R:
			DoLoiteringTurnAction(target, (_id == MonsterAiId.ID.LOITERING_L));
			break;
		case MonsterAiId.ID.RANDOM:
			DoRandomTurnAction(target);
			break;

		//==================================
		// BOSS
		//==================================
		case MonsterAiId.ID.BOSS_CHAMELEON:
			DoChameleonTurnAction(target);
			break;
		case MonsterAiId.ID.BOSS_WEREWOLF:
			DoWerewolfTurnAction(target);
			break;
		case MonsterAiId.ID.BOSS_CACTUSKING:
			DoCactuskingTurnAction(target);
			break;

		case MonsterAiId.ID.BOSS_MOLER:
			DoMolerTurnAction(target);
			break;
		case MonsterAiId.ID.BOSS_CLIONE:
			DoClioneTurnAction(target);
			break;
		case MonsterAiId.ID.BOSS_ANUBIS:
			DoAnubisTurnAction(target);
			break;
		case MonsterAiId.ID.BOSS_CERBERUS:
			DoCerberusTurnAction(target);
			break;
		case MonsterAiId.ID.BOSS_LUCIFER:
			DoLuciferTurnAction(target);
			break;

		// Any AI id without a case only turns to match the camera view.
		default:
			DoLookCamera(target);
			break;
		}
	}
	//==============================================
	// 前が空いている.
	//==============================================
	private bool CheckFrontMove( Monster target, DirectionId.ID dir ){
		// Only the single cell one step in dir is checked. Room rules (rideable, not stairs) are
		// tested first, then the cell must be free of both other monsters and the player.
		int x = target.GetGridPosition().GetNextPosX( dir, 1 );
		int z = target.GetGridPosition().GetNextPosZ( dir, 1 );

		if ( !( ROOM_MANAGER.GetRoomData().IsAbleRideOnBlock( x, z ) ) ) {
			return false;
		}
		if ( ROOM_MANAGER.GetRoomData().IsStairsBlock( x, z ) ) {
			return false;
		}
		// 別のモンスターがいる.
		if ( ROOM_MANAGER.MONSTER_MANAGER.GetMonsterByGridPos( x, z ) != null ) {
			return false ;
		}
		// プレイヤーがいる.
		if ( ( ROOM_MANAGER.PLAYER.GetGridPosition().mPosX == x ) &&
		     ( ROOM_MANAGER.PLAYER.GetGridPosition().mPosZ == z ) ){
			return false ;
		}

		return true;
	}

	//==============================================
	// 前にプレイヤーがいる.
	//==============================================
	private bool CheckFrontPlayer( Monster target, DirectionId.ID dir, int stepNum ){
		// Tests only the one cell exactly stepNum away, e.g. stepNum 2 ignores a player at 1 or 3
		// steps, and never looks at the cells between.
		int x = target.GetGridPosition().GetNextPosX( dir, stepNum );
		int z = target.GetGridPosition().GetNextPosZ( dir, stepNum );

		if ( ( ROOM_MANAGER.PLAYER.GetGridPosition().mPosX == x ) &&
		     ( ROOM_MANAGER.PLAYER.GetGridPosition().mPosZ == z ) ) {
			return true;
		}
		return false;
	}

	//==============================================
	// プレイヤーを探す (ダメだったら ZERO ).
	//==============================================
	public DirectionId.ID SearchPlayer( Monster target ){
		// プレイヤーの位置を調べる.
		int pX = ROOM_MANAGER.PLAYER.GetGridPosition().mPosX;
		// Uses the same alignment test as DoLookPlayer but returns the direction instead of
		// turning. ZERO means no shared row or column, or the same cell.
		int pZ = ROOM_MANAGER.PLAYER.GetGridPosition().mPosZ;

		// 敵の位置.
		int tX = target.GetGridPosition().mPosX;
		int tZ = target.GetGridPosition().mPosZ;
		// 見えた.
		// 上か下.
		if ( pX == tX ) {
			if ( pZ > tZ ) {
				return DirectionId.ID.UP ;
			}
			if ( pZ < tZ ) {
				return DirectionId.ID.DOWN ;
			}
		}
		// 左か右.
		else if ( pZ == tZ ) {
			if ( pX > tX ) {
				return DirectionId.ID.RIGHT ;
			}
			if ( pX < tX ) {
				return DirectionId.ID.LEFT ;
			}
		}
		return DirectionId.ID.ZERO ;
	}


	//===============================================
	// 1歩進む.
	//===============================================
	private void DoStepFront1( Monster target, DirectionId.ID dir ){
		// There is no validity check here, so callers test CheckFrontMove first. The grid position
		// is set before the step action plays.
		int x = target.GetGridPosition().GetNextPosX( dir, 1 );
		int z = target.GetGridPosition().GetNextPosZ( dir, 1 );

		target.SetGridPosXZ( x, z ) ;
		// アクション.
		target.DoStepFront1();
	}

	//===============================================
	// ワープ（addX,addZ からターゲットとなるブロックを探す）.
	//===============================================
	private bool DoWarp( Monster target, int addX, int addZ, BlockId.ID targetBlock ){
		// The destination is the target's cell plus the offset. It must be of targetBlock, and
		// then pass the same tests as CheckFrontMove.
		int x = target.GetGridPosition().mPosX + addX;
		int z = target.GetGridPosition().mPosZ + addZ;

		// ターゲットブロックはない.
		if ( ROOM_MANAGER.GetRoomData().GetBlock( x, z ) != targetBlock ) {
			return false ;
		}
		if ( !( ROOM_MANAGER.GetRoomData().IsAbleRideOnBlock( x, z ) ) ) {
			return false ;
		}
		if ( ROOM_MANAGER.GetRoomData().IsStairsBlock( x, z ) ) {
			return false;
		}
		// 別のモンスターがいる.
		if ( ROOM_MANAGER.MONSTER_MANAGER.GetMonsterByGridPos( x, z ) != null ) {
			return false ;
		}
		// プレイヤーがいる.
		if ( ( ROOM_MANAGER.PLAYER.GetGridPosition().mPosX == x ) &&
		     ( ROOM_MANAGER.PLAYER.GetGridPosition().mPosZ == z ) ){
			return false ;
		}

		// On success the grid position changes and the hop plays. Any failed check changes nothing
		// and returns false, so callers can fall back to another action.
		target.SetGridPosXZ( x, z ) ;
		// アクション.
		target.DoHop( true );

		return true ;
	}


	//===============================================
	// ワープ（指定位置に対して）.
	//===============================================
	private bool DoWarpByPos( Monster target, int x, int z, BlockId.ID targetBlock ){
		// ターゲットブロックはない.
		if ( ROOM_MANAGER.GetRoomData().GetBlock( x, z ) != targetBlock ) {
			return false ;
		}
		if ( !( ROOM_MANAGER.GetRoomData().IsAbleRideOnBlock( x, z ) ) ) {
			return false ;
		}
		if ( ROOM_MANAGER.GetRoomData().IsStairsBlock( x, z ) ) {
			return false;
		}
		// 別のモンスターがいる.
		if ( ROOM_MANAGER.MONSTER_MANAGER.GetMonsterByGridPos( x, z ) != null ) {
			return false ;
		}
		// プレイヤーがいる.
		if ( ( ROOM_MANAGER.PLAYER.GetGridPosition().mPosX == x ) &&
		     ( ROOM_MANAGER.PLAYER.GetGridPosition().mPosZ == z ) ){
			return false ;
		}

		// Same checks as DoWarp but against an absolute cell. Callers pass the cell one step DOWN
		// from the player's position.
		target.SetGridPosXZ( x, z ) ;
		// アクション.
		target.DoHop( true );

		return true ;
	}

	//=========================================
	// AI別のターン行動(番兵).
	//=========================================
	private void DoPawnTurnAction( Monster target ){
		// プレイヤーが前にいれば攻撃.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 1 ) ) {
			ROOM_MANAGER.AttackEnemy2Player( target, null );
			return;
		}
		// プレイヤーが2歩先にいて、空いていたら1歩前に進む.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 2 ) ) {
			// Player exactly two ahead: close in one step when the cell is free, otherwise wait.
			// Either way the turn ends here.
			if ( CheckFrontMove( target, DirectionId.ID.UP ) ) {
				DoStepFront1( target, DirectionId.ID.UP );
			}
			return;
		}

		// プレイヤーを見る.
		if ( !DoLookPlayer( target ) ) {
			// プレイヤーは見えなかったのでカメラを見る.
			DoLookCamera( target );
		}
	}


	//=========================================
	// AI別のターン行動(観察者).
	//=========================================
	private void DoLookerTurnAction( Monster target ){
		// プレイヤーが前にいれば攻撃.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 1 ) ) {
			// Never moves: it attacks when the player is adjacent ahead, and otherwise its only
			// action is the turn DoLookPlayer makes when aligned.
			ROOM_MANAGER.AttackEnemy2Player( target, null );
			return;
		}

		// プレイヤーを見る.
		if ( DoLookPlayer( target ) ) {
			// 見えた.
		}
	}


	//=========================================
	// AI別のターン行動(巡回者).
	//=========================================
	private void DoRounderTurnAction( Monster target ){
		// プレイヤーが前にいれば攻撃.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 1 ) ) {
			ROOM_MANAGER.AttackEnemy2Player( target, null );
			return;
		}

		// 上が空いていない.
		if ( !( CheckFrontMove( target, DirectionId.ID.UP ) ) ) {
			// 下が空いている.
			if ( CheckFrontMove( target, DirectionId.ID.DOWN ) ) {
				// Front blocked: turn around if the cell behind is free.
				target.DoTurnAround();
			}
			else{
				// Both blocked: the turn direction follows monster id parity, so a given monster
				// turns the same way at every dead end, e.g. id 7 passes false.
				target.DoTurn( (int)target.GetData().mParam.mMonsterId % 2 == 0 );
			}
			return ;
		}

		// １歩進む.
		DoStepFront1( target, DirectionId.ID.UP ) ;
	}


	//=========================================
	// AI別のターン行動(旅人).
	//=========================================
	private void DoTravelerTurnAction( Monster target ){
		// プレイヤーが前にいれば攻撃.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 1 ) ) {
			ROOM_MANAGER.AttackEnemy2Player( target, null );
			return;
		}
		// プレイヤーが2歩先にいて、空いていたら1歩前に進む.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 2 ) ) {
			if ( CheckFrontMove( target, DirectionId.ID.UP ) ) {
				DoStepFront1( target, DirectionId.ID.UP );
			}
			return;
		}

		// 後ろにいれば回転.
		if ( CheckFrontPlayer( target, DirectionId.ID.DOWN, 1 ) ) {
			// Player directly behind: turn around to face it instead of walking on.
			target.DoTurnAround();
			return;
		}

		// 上が空いていない.
		if ( !( CheckFrontMove( target, DirectionId.ID.UP ) ) ) {
			// Front blocked: results 0 and 1 from GetIntRand(0, 3) give DoTurn(false) and
			// DoTurn(true); any other value turns around.
			int num = RandomManager.Instance.GetIntRand( 0, 3 ) ;
			switch ( num ) {
			case 0:
				target.DoTurn( false ) ;
				break;
			case 1:
				target.DoTurn( true ) ;
				break;
			default:
				target.DoTurnAround() ;
				break;
			}
			return;
		}

		// １歩進む.
		DoStepFront1( target, DirectionId.ID.UP ) ;
	}


	//=========================================
	// AI別のターン行動(ストーカー).
	//=========================================
	private void DoStalkerTurnAction( Monster target ){
		// プレイヤーが前にいれば攻撃.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 1 ) ) {
			ROOM_MANAGER.AttackEnemy2Player( target, null );
			return;
		}

		// プレイヤーがいる.
		DirectionId.ID tDir = SearchPlayer( target ) ;
		// プレイヤーの方向を向いている.
		if ( tDir == target.GetDirection() ) {
			// 空いていれば移動.
			if ( CheckFrontMove( target, DirectionId.ID.UP ) ) {
				// Already facing the aligned player (SearchPlayer equals the current facing):
				// advance if free and end the turn.
				DoStepFront1( target, DirectionId.ID.UP );
			}
			return;
		}

		// プレイヤーが探せたか.
		if ( !( DoLookPlayer( target ) ) ) {
			
			// 移動.
			if ( CheckFrontMove( target, DirectionId.ID.UP ) ) {
				// Player not aligned: keep walking forward, and fall back to DoLookCamera only
				// when blocked. When aligned but facing away, the turn made by DoLookPlayer is the
				// whole action.
				DoStepFront1( target, DirectionId.ID.UP );
			}
			else{
				// カメラを見る.
				DoLookCamera( target ) ;
			}
		}
	}


	//=========================================
	// AI別のターン行動(逃者).
	//=========================================
	private void DoEscapeTurnAction( Monster target ){
		// プレイヤーがいる.
		DirectionId.ID tDir = SearchPlayer( target ) ;
		// chgDir stays false only when the target already faces the aligned player. That turn is
		// then spent turning to the opposite direction.
		bool chgDir = false ;
		if ( tDir != DirectionId.ID.ZERO ) {
			// プレイヤーがいる方向を向いていない.
			if ( target.GetDirection() != tDir ) {
				chgDir = true ;
			}
			// 向いている場合は、逆方向を向く.
			else{
				// Example: player straight UP and target facing UP, so the target turns to DOWN
				// and does not move this turn.
				target.DoTurnDir( DirectionId.GetAroundDir( tDir ) ) ;
			}
		}
		// プレイヤーが見えない.
		else{
			chgDir = true ;
		}

		// Otherwise move forward if free. If not, DoTurn(true) when the LEFT cell is open, else
		// DoTurn(false) without checking that side.
		if ( chgDir ) {
			// 移動できる.
			if ( CheckFrontMove( target, DirectionId.ID.UP ) ) {
				DoStepFront1( target, DirectionId.ID.UP );
			}
			// 回転.
			else if( CheckFrontMove( target, DirectionId.ID.LEFT ) ){
				target.DoTurn( true ) ;
			}
			// 右回転.
			else{
				target.DoTurn( false ) ;
			}
		}

	}


	//=========================================
	// AI別のターン行動(徘徊者).
	//=========================================
	private void DoLoiteringTurnAction( Monster target, bool left ){
		// プレイヤーが前にいれば攻撃.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 1 ) ) {
			ROOM_MANAGER.AttackEnemy2Player( target, null );
			return;
		}

		// 後ろにいれば回転.
		if ( CheckFrontPlayer( target, DirectionId.ID.DOWN, 1 ) ) {
			target.DoTurnAround();
			return;
		}

		// All three cells are sampled before acting, so the choice uses the grid as it was at the
		// start of the turn.
		bool cUp = CheckFrontMove( target, DirectionId.ID.UP ) ;
		bool cLeft = CheckFrontMove( target, DirectionId.ID.LEFT ) ;
		bool cRight = CheckFrontMove( target, DirectionId.ID.RIGHT ) ;

		// 左向き.
		if ( left ) {
			// AI_VALUE_INT1 acts as a flag. A value of 1 allows the open side turn, which clears
			// it to 0. The next turn then steps forward, or turns away when blocked, and sets it
			// back to 1. With an open left side: turn left (0), step (1), turn left again if still
			// open.
			if ( cLeft && ( target.AI_VALUE_INT1 == 1 ) ) {
				target.DoTurn( true ) ;
				target.AI_VALUE_INT1 = 0;
			}
			else{
				target.AI_VALUE_INT1 = 1;
				if ( cUp ) {
					DoStepFront1( target, DirectionId.ID.UP );
				}
				else{
					target.DoTurn( false ) ;
				}
			}
		}
		else{
			// Mirror of the left-hand branch: DoTurn(false) toward an open RIGHT cell, and
			// DoTurn(true) when blocked ahead.
			if ( cRight && ( target.AI_VALUE_INT1 == 1 ) ) {
				target.DoTurn( false ) ;
				target.AI_VALUE_INT1 = 0;
			}
			else{
				target.AI_VALUE_INT1 = 1;
				if ( cUp ) {
					DoStepFront1( target, DirectionId.ID.UP );
				}
				else{
					target.DoTurn( true ) ;
				}
			}
		}
	}


	//=========================================
	// AI別のターン行動(ランダム).
	//=========================================
	private void DoRandomTurnAction( Monster target ){
		// プレイヤーが前にいれば攻撃.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 1 ) ) {
			ROOM_MANAGER.AttackEnemy2Player( target, null );
			return;
		}

		// 空いていない.
		if ( !( CheckFrontMove( target, DirectionId.ID.UP ) ) ) {
			// Blocked ahead but free behind: turn around and end the turn.
			if ( CheckFrontMove( target, DirectionId.ID.DOWN ) ) {
				target.DoTurnAround();
				return;
			}
		}

		// GetRand() <= 0.75 is rolled first, giving a 75% chance to step when the front is free. A
		// failed roll or a blocked front turns by coin flip.
		if ( ( RandomManager.Instance.GetRand() <= 0.75f ) && ( CheckFrontMove( target, DirectionId.ID.UP ) ) ) {
			DoStepFront1( target, DirectionId.ID.UP );
		}
		else{
			target.DoTurn( ( RandomManager.Instance.GetRand() <= 0.5f ) ) ;
		}
	}

	//=========================================
	// AI別のターン行動(ボス「カメレオン」).
	//=========================================
	private void DoChameleonTurnAction( Monster target ){
		// プレイヤーが前にいて、
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 1 ) ) {
			// 50Lvを超えていたら、属性剣.
			ElementalId.ID tId = ROOM_MANAGER.PLAYER.GetData().mArmorParam.mElemental ;
			// The blade counters the player's armor element: FIRE gives AQUABLADE, WATER
			// EARTHBLADE, EARTH HEATBLADE, LIGHT DARKBLADE, DARK LIGHTBLADE. Any other element
			// leaves ZERO.
			AttackId.ID aId = AttackId.ID.ZERO ;
			switch ( tId ) {
			case ElementalId.ID.FIRE:
				aId = AttackId.ID.AQUABLADE ;
				break ;
			case ElementalId.ID.WATER:
				aId = AttackId.ID.EARTHBLADE ;
				break ;
			case ElementalId.ID.EARTH:
				aId = AttackId.ID.HEATBLADE ;
				break ;
			case ElementalId.ID.LIGHT:
				aId = AttackId.ID.DARKBLADE ;
				break ;
			case ElementalId.ID.DARK:
				aId = AttackId.ID.LIGHTBLADE ;
				break ;
			}
			// The blade needs a matched element and a level above 50. At level 50 exactly, the
			// plain call with null is used.
			if ( ( aId != AttackId.ID.ZERO ) && ( target.GetData().mLevel > 50 ) ) {
				AttackParamData atkDt = AttackParamMaster.GetParam( aId ) ;
				ROOM_MANAGER.AttackEnemy2Player( target, atkDt );
			}
			else{
				ROOM_MANAGER.AttackEnemy2Player( target, null );
			}
			return;
		}
		// 直線状のプレイヤーを捉えたら、前進.
		bool fd = false ;
		// Scans the cells 2 to 5 steps ahead. The first hit stops the loop, and the monster steps
		// closer if the front is free.
		for ( int i = 2; i < 6; i++ ) {
			// プレイヤーが2～5歩先にいる.
			if ( CheckFrontPlayer( target, DirectionId.ID.UP, i ) ) {
				fd = true ;
				break ;
			}
		}
		if ( fd ) {
			if ( CheckFrontMove( target, DirectionId.ID.UP ) ) {
				DoStepFront1( target, DirectionId.ID.UP );
			}
			return;
		}
		
		// プレイヤーが見えたら,
		if ( DoLookPlayer( target ) ) {
			// 向きを変えるのみ.
		}
		else{
			// ランダム行動.
			DoRandomTurnAction( target ) ;
		}
	}


	//=========================================
	// AI別のターン行動(ボス「人狼」).
	//=========================================
	private void DoWerewolfTurnAction( Monster target ){
		// プレイヤーが前にいたら攻撃.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 1 ) ) {
			ROOM_MANAGER.AttackEnemy2Player( target, null );
			return ;
		}
		// プレイヤーが前２歩にいたら、前進し攻撃.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 2 ) ) {
			// Two ahead: step, then check again. After a successful step the player is adjacent
			// and is attacked in the same turn; a blocked step leaves the player two away, so
			// there is no attack.
			if ( CheckFrontMove( target, DirectionId.ID.UP ) ) {
				DoStepFront1( target, DirectionId.ID.UP );
			}
			if ( CheckFrontPlayer( target, DirectionId.ID.UP, 1 ) ) {
				ROOM_MANAGER.AttackEnemy2Player( target, null );
			}
			return ;
		}

		// プレイヤーが前3歩にいたら、前進.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 3 ) ) {
			// Three ahead, and likewise four ahead below, only step toward the player.
			if ( CheckFrontMove( target, DirectionId.ID.UP ) ) {
				DoStepFront1( target, DirectionId.ID.UP );
			}
			return ;
		}
		// プレイヤーが前4歩にいたら、前進.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 4 ) ) {
			if ( CheckFrontMove( target, DirectionId.ID.UP ) ) {
				DoStepFront1( target, DirectionId.ID.UP );
			}
			return ;
		}

		// プレイヤーが見えたら.
		if ( DoLookPlayer( target ) ) {
			// プレイ前１歩前にいたら攻撃.
			if ( CheckFrontPlayer( target, DirectionId.ID.UP, 1 ) && ( target.GetData().mLevel > 100 ) ) {
				// When DoLookPlayer has turned toward a player standing beside it, an attack
				// follows in the same turn only above level 100.
				ROOM_MANAGER.AttackEnemy2Player( target, null );
			}
		}
		// プレイヤーが見えなかったら.
		else {
			// ランダムに向きを変え、
			DirectionId.ID dir = DirectionId.GetRandomDir();
			// Not aligned: face a random direction directly with SetDirection, then step if that
			// cell is free.
			target.SetDirection( dir );
			// 前が空いていたら移動.
			if ( CheckFrontMove( target, DirectionId.ID.UP ) ) {
				DoStepFront1( target, DirectionId.ID.UP );
			}
		}
	}


	//=========================================
	// AI別のターン行動(ボス「サボテン」).
	//=========================================
	private void DoCactuskingTurnAction( Monster target ){
		// プレイヤーが前にいれば攻撃.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 1 ) ) {
			ROOM_MANAGER.AttackEnemy2Player( target, null );
			return ;
		}

		// プレイヤーが前2歩先にいて、空いていたら1歩前に歩く.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 2 ) ) {
			if ( CheckFrontMove( target, DirectionId.ID.UP ) ) {
				DoStepFront1( target, DirectionId.ID.UP );
			}
			return ;
		}

		// プレイヤーを見つけた.
		if ( DoLookPlayer( target ) ){
			// 50%で、攻撃or移動.
			if ( RandomManager.Instance.GetRand() <= 0.5f ){
				// Aligned player: half the time (GetRand() <= 0.5) step forward and end the turn.
				if ( CheckFrontMove( target, DirectionId.ID.UP ) ) {
					DoStepFront1( target, DirectionId.ID.UP );
				}
				return ;
			}
			// 前3歩にプレイヤーがいたら範囲攻撃.
			bool fd = false ;
			// Otherwise cast MAGICEARTH when the player is 2 to 4 steps ahead. A player farther
			// away, or one just turned toward at one step, is not attacked this turn.
			for ( int i = 2; i < 5; i++ ) {
				if ( CheckFrontPlayer( target, DirectionId.ID.UP, i ) ) {
					fd = true ;
					break ;
				}
			}
			if ( fd ) {
				AttackParamData atkDt = AttackParamMaster.GetParam( AttackId.ID.MAGICEARTH ) ;
				ROOM_MANAGER.AttackEnemy2Player( target, atkDt );
			}
		}
		// プレイヤーが見えなかったら.
		else {
			// ランダムに向きを変え、
			DoRandomTurnAction( target ) ;
		}
	}


	//=========================================
	// AI別のターン行動(ボス「モグラ」).
	//=========================================
	private void DoMolerTurnAction( Monster target ){
		// プレイヤーが前にいれば攻撃.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 1 ) ) {
			ROOM_MANAGER.AttackEnemy2Player( target, null );
			return ;
		}
		// ランダムにワープ.
		// 荒地にワープ.
		if ( DoWarp( target, RandomManager.Instance.GetIntRand( -3, 4 ), RandomManager.Instance.GetIntRand( -3, 4 ), BlockId.ID.WILDERNESS ) ) {
			// A warp to a WILDERNESS cell is tried every turn, with a random offset drawn for each
			// axis. On success the moler only turns toward the player.
			DoLookPlayer( target ) ;
		}
		// ワープが使えない時のみ.
		else{
			AttackParamData atkDt ;
			// The counter advances only when the warp fails. Outside 1..3 it is set to 3 and
			// nothing else happens. At 3 and 2 it decrements and takes the random action. At 1 it
			// drops to 0: if SearchPlayer matches the facing, MAGICDARK is cast and it resets to
			// 3. Otherwise the moler turns to look, and the leftover 0 becomes 3 on the next
			// failed warp.
			if ( ( target.AI_VALUE_INT1 > 0 ) && ( target.AI_VALUE_INT1 <= 3 ) ) {
				target.AI_VALUE_INT1 -- ;
				// (2ターンの)後隙中.
				if ( target.AI_VALUE_INT1 <= 0 ) {
					if ( SearchPlayer( target ) == target.GetDirection() ) {
						atkDt = AttackParamMaster.GetParam( AttackId.ID.MAGICDARK ) ;
						ROOM_MANAGER.AttackEnemy2Player( target, atkDt );
						target.AI_VALUE_INT1 = 3 ;
					}
					else{
						// プレイヤーを探る.
						DoLookPlayer( target ) ;
					}
				}
				else{
					// ランダム行動.
					DoRandomTurnAction( target ) ;
				}
			}
			else{
				target.AI_VALUE_INT1 = 3 ;
			}
		}
	}


	//=========================================
	// AI別のターン行動(ボス「分身」).
	//=========================================
	private void DoClioneTurnAction( Monster target ){
		// プレイヤーが前にいれば攻撃.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 1 ) ) {
			// Adjacent player: a coin flip chooses between AQUABLADE and the plain attack.
			if ( RandomManager.Instance.GetRand() <= 0.5f ){
				// 50%で属性剣.
				AttackParamData atkDt = AttackParamMaster.GetParam( AttackId.ID.AQUABLADE ) ;
				ROOM_MANAGER.AttackEnemy2Player( target, atkDt );
			}
			else{
				ROOM_MANAGER.AttackEnemy2Player( target, null );
			}
			return ;
		}
		
		// プレイヤーを見つけたら、
		if ( DoLookPlayer( target ) ) {
			AttackParamData atkDt ;
			// 後隙中.
			if ( ( target.AI_VALUE_INT1 > 0 ) && ( target.AI_VALUE_INT1 <= 2 ) ) {
				// The counter advances only on turns the player is seen. Outside 1..2 it is set to
				// 2. At 2 it drops to 1 with no attack. At 1 it drops to 0, MAGICWATER is cast and
				// it resets to 2, so the spell lands on every second seen turn.
				target.AI_VALUE_INT1 -- ;
				if ( target.AI_VALUE_INT1 <= 0 ) {
					// 2ターン毎に、属性魔法.
					atkDt = AttackParamMaster.GetParam( AttackId.ID.MAGICWATER );
					ROOM_MANAGER.AttackEnemy2Player( target, atkDt );
					target.AI_VALUE_INT1 = 2 ;
				}
			}
			// 前隙中.
			else{
				target.AI_VALUE_INT1 = 2 ;
			}
		}
		// プレイヤーが見えなかったら.
		else {
			// プレイヤーを探しながら、移動.
			DoTravelerTurnAction(target) ;
		}
	}


	//=========================================
	// AI別のターン行動(ボス「アヌビス」).
	//=========================================
	private void DoAnubisTurnAction( Monster target ){
		// 後隙中.
		if ( ( target.AI_VALUE_INT1 > 0 ) && ( target.AI_VALUE_INT1 <= 4 ) ) {
			// The counter runs 4, 3, 2, 1 across turns; any other value is set to 4 and the normal
			// actions below follow. When it reaches 0, the boss tries to warp to the BLOCK cell
			// one step DOWN from the player and casts MAGICLIGHT whether or not the warp worked.
			// It then resets to 4 and ends the turn. Starting from 0, the fifth turn is special,
			// and every fourth after it.
			target.AI_VALUE_INT1 -- ;
			// ワープして攻撃.
			if ( target.AI_VALUE_INT1 <= 0 ) {
				// プレイヤーの後ろにワープ.
				if ( DoWarpByPos( target, ROOM_MANAGER.PLAYER.GetGridPosition().GetNextPosX( DirectionId.ID.DOWN, 1 ), ROOM_MANAGER.PLAYER.GetGridPosition().GetNextPosZ( DirectionId.ID.DOWN, 1 ),BlockId.ID.BLOCK ) ) {
					AttackParamData atkDt = AttackParamMaster.GetParam( AttackId.ID.MAGICLIGHT ) ;
					ROOM_MANAGER.AttackEnemy2Player( target, atkDt ) ;
					// DoLookPlayer runs after the cast, turning the boss toward the player from
					// its new cell.
					DoLookPlayer( target ) ;
				}
				else{
					// ワープできなかったらそのまま攻撃.
					AttackParamData atkDt = AttackParamMaster.GetParam( AttackId.ID.MAGICLIGHT ) ;
					ROOM_MANAGER.AttackEnemy2Player( target, atkDt ) ;
				}
				target.AI_VALUE_INT1 = 4 ;
				return ;
			}
		}
		else{
			target.AI_VALUE_INT1 = 4 ;
		}

		// プレイヤーが前にいれば攻撃.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 1 ) ) {
			ROOM_MANAGER.AttackEnemy2Player( target, null );
			return;
		}
		// プレイヤーが前2歩にいれば爆裂魔法.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 2 ) ) {
			// Two ahead: cast MAGICLIGHT instead of closing in.
			AttackParamData atkDt = AttackParamMaster.GetParam( AttackId.ID.MAGICLIGHT ) ;
			ROOM_MANAGER.AttackEnemy2Player( target, atkDt ) ;
			return ;
		}
		// プレイヤーが前3歩にいたら前進.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 3 ) ) {
			// Three ahead: step if free. Every other case, including an aligned player farther
			// off, takes the random action.
			if ( CheckFrontMove( target, DirectionId.ID.UP ) ) {
				DoStepFront1( target, DirectionId.ID.UP );
			}
		}
		else{
			// ランダム行動.
			DoRandomTurnAction( target ) ;
		}
	}


	//=========================================
	// AI別のターン行動(ボス「ケルベロス」).
	//=========================================
	private void DoCerberusTurnAction( Monster target ){
		// プレイヤーが前にいれば攻撃(超巨大な簡易剣).
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 1 ) ) {
			// Adjacent player: HEATBLADE rather than the plain attack.
			AttackParamData atkDt = AttackParamMaster.GetParam( AttackId.ID.HEATBLADE ) ;
			ROOM_MANAGER.AttackEnemy2Player( target, atkDt ) ;
			return ;
		}

		// プレイヤーが前2歩前にいたら、前進、攻撃(簡易剣).
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 2 ) ) {
			// Two ahead: step, then give the plain attack if the step made the player adjacent.
			if ( CheckFrontMove( target, DirectionId.ID.UP ) ) {
				DoStepFront1( target, DirectionId.ID.UP );
			}
			if ( CheckFrontPlayer( target, DirectionId.ID.UP, 1 ) ) {
				ROOM_MANAGER.AttackEnemy2Player( target, null ) ;
			}
			return ;
		}

		// プレイヤーが前3歩前にいたら、属性魔法.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 3 ) ) {
			// Three ahead: cast MAGICFIRE without moving.
			AttackParamData atkDt = AttackParamMaster.GetParam( AttackId.ID.MAGICFIRE ) ;
			ROOM_MANAGER.AttackEnemy2Player( target, atkDt ) ;
			return ;
		}

		// プレイヤーがいる.
		DirectionId.ID tDir = SearchPlayer( target ) ;
		// プレイヤーの方向を向いている.
		if ( tDir == target.GetDirection() ) {
			// 空いていれば移動.
			if ( CheckFrontMove( target, DirectionId.ID.UP ) ) {
				// Facing the aligned player at four or more steps: advance if free.
				DoStepFront1( target, DirectionId.ID.UP );
			}
			return;
		}

		// 見つけた.
		if ( DoLookPlayer( target ) ) {
			// プレイヤーが前にいたら攻撃.
			if ( CheckFrontPlayer( target, DirectionId.ID.UP, 1 ) ) {
				// After turning toward an aligned player, attack at once if that player is now
				// adjacent.
				ROOM_MANAGER.AttackEnemy2Player( target, null );
			}
		}
		else {
			// 見えていない場合は、前が空いていれば前進.
			if ( CheckFrontMove( target, DirectionId.ID.UP ) ) {
				DoStepFront1( target, DirectionId.ID.UP );
			}
			// 空いていなかったら後ろに回転.
			else{
				// Not aligned and blocked ahead: turn around.
				target.DoTurnAround() ;
			}
		}
	}


	//=========================================
	// AI別のターン行動(ボス「ルシファー」).
	//=========================================
	private void DoLuciferTurnAction( Monster target ){
		// 後隙中.
		if ( ( target.AI_VALUE_INT1 > 0 ) && ( target.AI_VALUE_INT1 <= 4 ) ) {
			// Same four-turn counter as Anubis. On the special turn it first tries a random-offset
			// warp to a POISON cell, followed by MAGICDARK. Failing that, it warps to the BLOCK
			// cell one step DOWN from the player with no spell. Failing both, it casts MAGICDARK
			// from where it stands.
			target.AI_VALUE_INT1 -- ;
			// ワープして攻撃.
			if ( target.AI_VALUE_INT1 <= 0 ) {
				AttackParamData atkDt;
				// 毒マスへワープ.
				if ( DoWarp( target, RandomManager.Instance.GetIntRand( -3, 4 ), RandomManager.Instance.GetIntRand( -3, 4 ), BlockId.ID.POISON ) ) {
					DoLookPlayer( target ) ;
					// 追撃、暗黒魔法.
					atkDt = AttackParamMaster.GetParam( AttackId.ID.MAGICDARK ) ;
					ROOM_MANAGER.AttackEnemy2Player( target, atkDt );
				}
				// プレイヤーの後ろにワープ.
				else if ( DoWarpByPos( target, ROOM_MANAGER.PLAYER.GetGridPosition().GetNextPosX( DirectionId.ID.DOWN, 1 ), ROOM_MANAGER.PLAYER.GetGridPosition().GetNextPosZ( DirectionId.ID.DOWN, 1 ),BlockId.ID.BLOCK ) ) {
					DoLookPlayer( target ) ;
				}
				else{
					// ワープできなかったらそのまま攻撃.
					atkDt = AttackParamMaster.GetParam( AttackId.ID.MAGICDARK ) ;
					ROOM_MANAGER.AttackEnemy2Player( target, atkDt );
				}
				target.AI_VALUE_INT1 = 4 ;
				return ;
			}
		}
		else{
			target.AI_VALUE_INT1 = 4 ;
		}

		// プレイヤーが前にいれば攻撃.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 1 ) ) {
			ROOM_MANAGER.AttackEnemy2Player( target, null );
			return;
		}
		// プレイヤーが前2歩にいたら前進.
		if ( CheckFrontPlayer( target, DirectionId.ID.UP, 2 ) ) {
			// Two ahead: step closer if free and end the turn.
			if ( CheckFrontMove( target, DirectionId.ID.UP ) ) {
				DoStepFront1( target, DirectionId.ID.UP );
			}
			return ;
		}

		// プレイヤーを見つけたら、
		if ( DoLookPlayer( target ) ) {
			// ランダムな属性魔法.
			AttackId.ID tId = AttackId.ID.MAGICDARK;
			// Results 0, 1 and 2 choose fire, water and earth; any other result keeps the
			// MAGICDARK default.
			switch ( RandomManager.Instance.GetIntRand( 0, 3 ) ) {
			case 0:
				tId = AttackId.ID.MAGICFIRE ;
				break ;
			case 1:
				tId = AttackId.ID.MAGICWATER ;
				break ;
			case 2:
				tId = AttackId.ID.MAGICEARTH ;
				break ;
			}
			AttackParamData atkDt = AttackParamMaster.GetParam( tId );
			ROOM_MANAGER.AttackEnemy2Player( target, atkDt );
		}
		// プレイヤーが見えなかったら.
		else {
			// プレイヤーを探しながら、移動.
			DoTravelerTurnAction(target) ;
		}
	}
}
