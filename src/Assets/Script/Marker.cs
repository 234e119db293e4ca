/*
 * Spins a marker's red cone and its four attack-range tiles about the Y axis each frame, and
 * switches between showing the cone and showing the range group. All of them share one angle; each
 * setter hides the other display.
 */
using UnityEngine;

public class Marker : MonoBehaviour {
	// 定数. --------------
	// 回転スピード.
	private const float ROTATE_SPEED = 180.0f ;


	// inspector.------------

	// 赤錐.
	public GameObject RED_CONE ;

	// 攻撃マス.
	public GameObject ATK_RANGE_GROUP ;
	public GameObject ATK_RANGE_1 ;
	public GameObject ATK_RANGE_2 ;
	public GameObject ATK_RANGE_3 ;
	public GameObject ATK_RANGE_4 ;


	//------------------------

	// 回転角度.
	private float mRotateDegY = 0.0f ;

	// 更新.
	private void Update () {
		// At 180 degrees per second, a 60 fps frame adds about 3 degrees. Crossing 360 subtracts
		// one full turn so the angle stays small.
		mRotateDegY += Time.deltaTime * ROTATE_SPEED ;
		if ( mRotateDegY >= 360.0f ) {
			mRotateDegY -= 360.0f ;
		}

		if ( RED_CONE.activeInHierarchy == true ) {
			GameObjUtil.SetLocalEulerY( RED_CONE, mRotateDegY ) ;
		}
		if ( ATK_RANGE_GROUP.activeInHierarchy == true ) {
			GameObjUtil.SetLocalEulerY( ATK_RANGE_1, mRotateDegY ) ;
			GameObjUtil.SetLocalEulerY( ATK_RANGE_2, mRotateDegY ) ;
			GameObjUtil.SetLocalEulerY( ATK_RANGE_3, mRotateDegY ) ;
			GameObjUtil.SetLocalEulerY( ATK_RANGE_4, mRotateDegY ) ;
		}
	}


	// 赤い矢印の表示設定.
	public void SetRedconeEnableFlg(bool flg){
		RED_CONE.SetActive( flg ) ;
		ATK_RANGE_GROUP.SetActive( false ) ;
	}

	// 範囲の表示設定.
	public void SetAttackRangeEnableFlg( bool flg, int range ){
		// Tiles are re-chosen only when the group's active state changes. Range 2 lights tiles 1
		// and 2, and 0 or less lights none.
		if ( ATK_RANGE_GROUP.activeInHierarchy != flg ) {
			ATK_RANGE_GROUP.SetActive( flg ) ;
			ATK_RANGE_1.SetActive( range >= 1 );
			ATK_RANGE_2.SetActive( range >= 2 );
			ATK_RANGE_3.SetActive( range >= 3 );
			ATK_RANGE_4.SetActive( range >= 4 );
		}
		RED_CONE.SetActive( false ) ;
	}
}
