/*
 * Keeps a reusable pool of trap objects parented to this object and places them on cells of a room
 * grid. InitTraps disables every pooled trap, then for each requested trap reuses or creates an
 * object, tries up to three seeded cells and rolls its kind. PutTrap places one chosen trap.
 * mEnableTrapList holds the traps that UpdateTraps ticks and that GetTrapByGridPos searches, so a
 * trap only counts for lookup once it is both in that list and enabled.
 */
using UnityEngine;
using System.Collections.Generic;
public class TrapManager : MonoBehaviour {
//---------------------------------------------
	private const int	MAX_TRAP_NUM	= 12;
	public	GameObject	PREFAB_TRAP;

	private List<Trap>	mAllTrapList	= new List<Trap>();
	private List<Trap>	mEnableTrapList	= new List<Trap>();

//---------------------------------------------

	public void InitTraps(
			RoomData	roomData,
			DungeonParamData dungeonParam,
			int		level,
			int		num,
			int		seed
		) {
		// Cleared first, so the occupied-cell check below only sees traps placed during this call.
		mEnableTrapList.Clear();
		
		// ●全トラップを無効化
		foreach (Trap trap in mAllTrapList) {
			trap.SetTrapEnableFlg( false );
		}

		// ●必要な数分、有効化
		for (int i=0; i<num; i++) {
			// ◆余っているObjを取得
			Trap	target = null;
			for (int n=0; n<mAllTrapList.Count; n++) {
				if (!mAllTrapList[n].IsEnableTrap()) {
					target = mAllTrapList[n];
					break;
				}
			}
			// When every pooled trap is enabled, a new object is created here. A trap that fails
			// placement below stays disabled, so the next iteration picks it up again.
			if (target == null) {
				// ＠無ければ、フリーのTrapを生成
				target = CreateFreeTrap();
				mAllTrapList.Add( target );
			}

			// ◆値設定
			bool	bFind = false;
			// Up to three tries, each with a different seed offset n. X and Z use different
			// multipliers of i (100 and 1000), so they draw separately. A cell is rejected if it
			// is a stairs block, cannot be stood on, or already holds a trap enabled during this
			// call.
			for(int n=0; n<3; n++){
				int	blockPosX = RandomManager.Instance.GetIntRandBySeed( 0, 19-1, seed+ 100*i + n );
				int	blockPosZ = RandomManager.Instance.GetIntRandBySeed( 0, 19-1, seed+1000*i + n );
				if( roomData.IsStairsBlock( blockPosX, blockPosZ ) ){
					continue;
				}
				if( !roomData.IsAbleRideOnBlock( blockPosX, blockPosZ ) ){
					continue;
				}
				if( GetTrapByGridPos( blockPosX, blockPosZ ) != null ){
					continue;
				}
				bFind = true;
				target.SetGridPos( blockPosX, 0, blockPosZ );
				break;
			}
			// If all three tries fail, this trap is skipped, so fewer than num traps can end up
			// enabled.
			if( bFind ){
				LotteryTrap( target, dungeonParam, level, seed + target.CalcPositionSeedValue() );
				target.SetTrapEnableFlg( true );
				target.SetRandomDirection();
				mEnableTrapList.Add( target );
			}else{
				target.SetTrapEnableFlg( false );
			}
		}
	}

	// ●フロア毎にトラップを設置
	public void InitTrapByFloor(
			RoomData	roomData,
			DungeonParamData dungeonParam,
			int			trapLevel,
			int			trapNum,
			int			seed
		)
	{
		InitTraps( roomData, dungeonParam, trapLevel, trapNum, seed );
	}

	// ●指定のtrapを設置
	public bool	PutTrap(
			TrapId.ID	id,
			int			level,
			int			option,
			int			x,
			int			z,
			DirectionId.ID	dir = DirectionId.ID.ZERO	// デフォルトはランダム
		)
	{
		Trap	target = GetTrapByGridPos( x, z );// 現在設置箇所のトラップ取得
		// An enabled trap of any kind but COIN blocks placement, while a coin may be replaced by
		// the new trap.
		if(    target != null
			&& target.IsEnableTrap()
			&& target.GetTrapId() != TrapId.ID.COIN
		){
			return	false;		// ●（増えたトラップで上書きしないように考慮）
		}
		if( target == null ){						// トラップが無い場合
			target = GetFreeTrap();					// 新しく獲得
		}
		// GetFreeTrap returns null once MAX_TRAP_NUM objects exist and all are enabled, and then
		// nothing is placed.
		if( target != null ){
			target.ChangeTrap( id, level, option );	// トラップ変更
			target.SetGridPos( x, 0, z );
			target.SetTrapEnableFlg( true );
			if( dir == DirectionId.ID.ZERO ){
				target.SetRandomDirection();
			}else{
				target.SetDirection( dir );
			}
		}
		return	true;
	}

	// ●Frame毎に更新
	public void	UpdateTraps( float deltaTime, RoomData roomData )
	{
		foreach (Trap trap in mEnableTrapList) {
			// Entries in this list can be disabled, so the flag is checked before updating.
			if (trap.IsEnableTrap()) {
				trap.UpdateTrap( deltaTime );
			}
		}
	}

//---------------------------------------------
// ◆関数群
//---------------------------------------------

	// ●指定座標のトラップを検索
	public Trap	GetTrapByGridPos( int x, int z )
	{
		foreach( Trap trap in mEnableTrapList ) {
			if (!trap.IsEnableTrap()) {
				continue;
			}
			if( (trap.GetGridPosition().mPosX == x)
				&& (trap.GetGridPosition().mPosZ == z)
			){
				return	trap;
			}
		}
		return	null;
	}

	// ●フリーのTrapオブジェクトを取得
	public Trap GetFreeTrap()
	{
		foreach( Trap trap in mAllTrapList ){
			if( !trap.IsEnableTrap() ){
				// Registers the reused trap so that UpdateTraps and GetTrapByGridPos will see it
				// once the caller enables it.
				if(!mEnableTrapList.Contains(trap)){
					mEnableTrapList.Add(trap);
				}
				return	trap;
			}
		}
		if( mAllTrapList.Count < MAX_TRAP_NUM ){	// 上限数以下なら
										// ●新しいものを発生させる
			Trap	target = CreateFreeTrap();
			mAllTrapList.Add( target );
			mEnableTrapList.Add(target);
			return	target;
		}
		return	null;
	}

//---------------------------------------------

	private Trap	CreateFreeTrap()
	{
		GameObject	trapObj = (GameObject)(GameObject.Instantiate( PREFAB_TRAP, Vector3.zero, Quaternion.identity ));
		trapObj.transform.parent      = this.transform;
		trapObj.transform.localPosition = Vector3.zero;
		trapObj.transform.localRotation = Quaternion.Euler( 0,0,0 );
		return	trapObj.gameObject.GetComponent<Trap>();
	}

	private void LotteryTrap(
			Trap	target,
			DungeonParamData	dungeonParam,
			int		level,
			int		seed
		)
	{
		// Outcomes by val: 0 gives a weapon, 1 armour, 2 an item, 3 to 8 meat, 9 to 14 cake, and
		// anything higher a coin. For example, val 10 makes a CAKE trap at the given level.
		int val = RandomManager.Instance.GetIntRandBySeed( 0, 100, seed + target.CalcPositionSeedValue() );
		if( val < 1 ){
			target.ChangeTrap( TrapId.ID.WEAPON, level, (int)WeaponGachaMaster.GetGachaWeapon(dungeonParam.mDungeonWeaponGacha, seed) );
		}else if( val < 2 ){
			target.ChangeTrap( TrapId.ID.ARMOR, level, (int)ArmorGachaMaster.GetGachaArmor(dungeonParam.mDungeonArmorGacha, seed) );
		}else if( val < 3 ){
			target.ChangeTrap( TrapId.ID.ITEM, 1, (int)ItemId.GetRandomItemBySeed( seed ) );
		}else if( val < 9 ){
			target.ChangeTrap( TrapId.ID.MEAT, level, 1 );
		}else if( val < 15 ){
			target.ChangeTrap( TrapId.ID.CAKE, level, 1 );
		}else{
			target.ChangeTrap( TrapId.ID.COIN, 1, 1 );
		}
	}
};
