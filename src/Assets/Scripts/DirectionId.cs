/*
 * Defines four directions plus ZERO, with opposite-direction and random helpers.
 */
using UnityEngine;

public class DirectionId
{
	public enum ID{
		ZERO,
		LEFT,
		RIGHT,
		UP,
		DOWN
	};

	//正反対の方向を取得
	public static ID GetAroundDir(ID id){
		switch(id){
		case ID.LEFT:
			return ID.RIGHT;
		case ID.RIGHT:
			return ID.LEFT;
		case ID.UP:
			return ID.DOWN;
		case ID.DOWN:
			return ID.UP;
		default:
			break;
		}
		// ZERO and unknown values have no opposite.
		return ID.ZERO;
	}

	//ランダムな方向を取得
	public static ID GetRandomDir(){
		// The bounds 1 and 5 bracket LEFT (1) through DOWN (4).
		return (ID)RandomManager.Instance.GetIntRand(1,5);
	}
}
