/*
 * Two-layer life gauge: the front image jumps straight to the new life, while the back image holds
 * the old value, waits, then drains down to meet it. The owner calls SetMaxLife before SetNowLife
 * and UpdateLifeBar each frame; true means the bar is still waiting or draining.
 */
using UnityEngine;
using UnityEngine.UI;

public class LifeBar : MonoBehaviour {
	
	private const float DELAY_COUNT = 1f;
	
	public Image IMG_BAR_BACK;          ///< ライフ減少を示すゲージ画像
	public Image IMG_BAR_FRONT;         ///< 現在のライフゲージ画像
	
	private int mLifeMax = 1;                   ///< ライフ最大値
	private float mLifeNowBack = 1f;            ///< ライフ現在値(ライフの減少中は実際の値より大きくなる)
	private int mLifeNowFront = 1;              ///< ライフ現在値
	private float mMeterSpeed = 10f;            ///< ゲージの増減スピード
	private float mDelayCount = 0f;             ///< 増減開始までのカウント
	
	// 処理があったらtrueを返す
	public bool UpdateLifeBar (float deltaTime) {
		if (mDelayCount > 0) {
			mDelayCount -= deltaTime;
			return true;
		}
		
		if (mLifeNowFront < mLifeNowBack) {
			mLifeNowBack -= deltaTime * mMeterSpeed;
			if (mLifeNowBack < mLifeNowFront) {
				mLifeNowBack = mLifeNowFront;
			}
			UpdateBackMeter();
			return true;
		}
		
		return false;
	}
	
	public void ResetBar () {
		mLifeNowFront = mLifeMax;
		UpdateFrontMeter();
	}
	
	public void SetMaxLife (int value) {
		mLifeMax = value;
	}
	
	public void SetNowLife (int before, int after) {
		mLifeNowBack = before;
		mLifeNowFront = after;
		UpdateFrontMeter();
		UpdateBackMeter();
		
		mDelayCount = mLifeNowFront > 0 ? DELAY_COUNT : 0.2f;
		
		if (mLifeMax > 0) {
			// Speed equals the life lost, so the drain lasts about one second: going from 80 to 50
			// drains at 30 per second after a 1 second delay, or after 0.2 seconds when life
			// reaches 0.
			mMeterSpeed = before - after;
		} else {
			mMeterSpeed = 10f;
		}
	}
	
	private void UpdateFrontMeter() {
		// バーの長さを決める
		float scale = 0;
		if (mLifeMax > 0) {
			scale = (float)mLifeNowFront / mLifeMax;
		}
		GameObjUtil.SetLocalScaleX(IMG_BAR_FRONT.gameObject, scale);
	}
	
	private void UpdateBackMeter() {
		// バーの長さを決める
		float scale = 0;
		if (mLifeMax > 0) {
			scale = mLifeNowBack / mLifeMax;
		}
		GameObjUtil.SetLocalScaleX(IMG_BAR_BACK.gameObject, scale);
	}
}
