/*
 * Keeps a pool of Monster objects under this transform, reusing disabled ones before instantiating
 * new ones from PREFAB_MONSTER. InitMonsters or InitBossMonster disables the whole pool and
 * refills mEnableMonsterList, which UpdateMonsters and GetMonsterByGridPos then walk, skipping
 * disabled entries. Turn actions are handed to MONSTER_AI, and pause only suppresses those, not
 * the per-frame UpdateMonster call.
 */
using UnityEngine;
using System.Collections.Generic;

// モンスターマネージャ
public class MonsterManager : MonoBehaviour {

	// 参照
	public GameObject PREFAB_MONSTER;

	public MonsterAi	MONSTER_AI;

	// フィールド
	private List<Monster> mAllMonsterList    = new List<Monster>();

	/// <summary>
	/// Holds only monsters enabled by the latest Init call, while mAllMonsterList keeps every
	/// instance ever created.
	/// </summary>
	private List<Monster> mEnableMonsterList = new List<Monster>();

	// メソッド

	// モンスターを初期化
	public void InitMonsters(RoomData roomData, DungeonId.ID dungeon, FloorTypeId.ID floorType, int floorNum, int level, int monsterNum, int seed) {

		// Clearing and disabling everything first lets the reuse search below treat the whole pool
		// as free.
		mEnableMonsterList.Clear();

		foreach(Monster monster in mAllMonsterList) {
			monster.SetMonsterEnableFlg(false);
		}

		for(int count = 0; count < monsterNum; count++) {
			Monster monster = null;

			// 使っていないものを取得
			for(int checkCount = 0; checkCount < mAllMonsterList.Count; checkCount++) {
				if(!mAllMonsterList[checkCount].IsEnableMonster()) {
					monster = mAllMonsterList[checkCount];
					break;
				}
			}

			if(monster == null) {
				// モンスターを新規生成
				GameObject monsterObj = (GameObject)Instantiate(PREFAB_MONSTER, Vector3.zero, Quaternion.identity);
				monsterObj.transform.parent = transform;
				monsterObj.transform.localPosition = Vector3.zero;
				monsterObj.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);

				monster = monsterObj.GetComponent<Monster>();
				mAllMonsterList.Add(monster);
			}

			// モンスターの座標を生成（重複が起こらないように）
			bool isGridPosOk = false;
			// Up to three seeded cells are tried; if all fail the monster stays disabled, so fewer
			// than monsterNum monsters can appear.
			for(int posCount = 0; posCount < 3; posCount++) {
				// The x and z seeds differ through count, for example seed 5, count 1, posCount 2
				// gives 125 for x and 1025 for z.
				int x = RandomManager.Instance.GetIntRandBySeed(0, 18, (seed + (count * 100) + (posCount * 10)));
				int z = RandomManager.Instance.GetIntRandBySeed(0, 18, (seed + (count * 1000) + (posCount * 10)));

				// 階段があったら出ない
				if(roomData.IsStairsBlock(x, z)) {
					continue;
				}
				// 乗れないブロックだったら出ない
				if(!roomData.IsAbleRideOnBlock(x, z)) {
					continue;
				}
				// 他のモンスターと被っていたら出ない
				if(GetMonsterByGridPos(x, z) != null) {
					continue;
				}
	
				isGridPosOk = true;
				monster.SetGridPos(x, 0, z);
				break;
			}

			// モンスターの選定
			if(isGridPosOk) {
				// The chosen position is mixed into the encounter seed.
				int encountSeed = (seed + monster.CalcPositionSeedValue());
				MonsterId.ID monsterId = EncountMaster.GetMonsterBySpecial(encountSeed);
				// ZERO means no special encounter; the endless dungeon then picks by floor type,
				// others by dungeon and floor number.
				if(monsterId == MonsterId.ID.ZERO) {
					monsterId = (dungeon == DungeonId.ID.ENDLESS) ? EncountMaster.GetMonsterByFloorType(floorType, encountSeed) : EncountMaster.GetMonsterByDungeon(dungeon, floorNum, encountSeed);
				}

				monster.ChangeMonster(monsterId, level, false);

				monster.SetMonsterEnableFlg(true);
				// モンスターの向きはランダム
				monster.SetRandomDirection();

				mEnableMonsterList.Add(monster);
			} else {
				// A monster left disabled here is found again by the reuse search on the next
				// iteration.
				monster.SetMonsterEnableFlg(false);
			}
		}
	}

	// ボスモンスターを出す
	public void InitBossMonster(RoomData roomData, MonsterId.ID boss, int level, int posX, int posZ, DirectionId.ID dir) {

		mEnableMonsterList.Clear();

		foreach(Monster other in mAllMonsterList) {
			other.SetMonsterEnableFlg(false);
		}

		Monster monster = null;

		// 先頭のものを再利用
		if(mAllMonsterList.Count > 0) {
			// The boss reuses the first pooled instance rather than searching for a disabled one.
			monster = mAllMonsterList[0];
		}

		if(monster == null) {
			// モンスターを新規生成
			GameObject monsterObj = (GameObject)Instantiate(PREFAB_MONSTER, Vector3.zero, Quaternion.identity);
			monsterObj.transform.parent = transform;
			monsterObj.transform.localPosition = Vector3.zero;
			monsterObj.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);

			monster = monsterObj.GetComponent<Monster>();
			mAllMonsterList.Add(monster);
		}

		monster.ChangeMonster(boss, level, true);
		monster.SetGridPos(posX, 0, posZ);
		monster.SetMonsterEnableFlg(true);

		monster.SetDirection(dir);

		mEnableMonsterList.Add(monster);
	}

	// モンスター更新
	public void UpdateMonsters(float deltaTime, RoomData roomData, bool pause) {

		foreach(Monster monster in mEnableMonsterList) {
			if(!monster.IsEnableMonster()) {
				continue;
			}
			monster.UpdateMonster(deltaTime);

			// ターン経過関連の処理
			if(monster.IsTurn() && !pause) {
				MONSTER_AI.DoTurnAction(monster);

				// The wait count is reset only after a turn action, so a paused monster stays due
				// for its turn.
				monster.ResetTurnWaitCount();
			}
		}
	}

	// モンスターの反応
	public void DoMonstersReaction(Monster monster) {

		// ESCAPE monsters take a full turn action right away; every other AI type only gets
		// DoLookPlayer.
		switch(monster.GetData().mParam.mMonsterAi) {
		case MonsterAiId.ID.ESCAPE:
			MONSTER_AI.DoTurnAction(monster);
			break;
		default:
			MONSTER_AI.DoLookPlayer(monster);
			break;
		}
	}

	// モンスター取得（座標指定）
	public Monster GetMonsterByGridPos(int x, int z) {

		foreach(Monster monster in mEnableMonsterList) {
			if(!monster.IsEnableMonster()) {
				continue;
			}
			// Matching ignores the y coordinate and returns the first enabled monster found.
			if(monster.GetGridPosition().mPosX == x && monster.GetGridPosition().mPosZ == z) {
				return monster;
			}
		}
		return null;
	}
}
