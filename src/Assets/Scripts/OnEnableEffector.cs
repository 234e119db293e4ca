/*
 * Plays a grow-in effect each time the object is enabled: OnEnable sets the chosen axis scale to
 * 0, then Update adds SPEED per second until it reaches BASE_SCALE, clamps there and sets the
 * finish flag. TYPE.ZERO or any other unlisted type finishes at once without touching the scale.
 */
using UnityEngine;

public class OnEnableEffector : MonoBehaviour {

	public enum TYPE {
		ZERO,
		SCALE_Y,
		SCALE_XY,
		SCALE_X,
	};
	public TYPE EFFECT_TYPE;

	public float BASE_SCALE = 1.0f;
	public float SPEED = 4f;

	/// <summary>
	/// Once set, Update does nothing until the next OnEnable clears it.
	/// </summary>
	private bool mFinishFlg = false;

	void OnEnable () { 
		mFinishFlg = false;
		switch (EFFECT_TYPE) {
		case TYPE.SCALE_Y:
			SetScaleY (0);
			break;
		case TYPE.SCALE_XY:
			SetScaleXY (0, 0);
			break;
		case TYPE.SCALE_X:
			SetScaleX (0);
			break;
		default:
			mFinishFlg = true;
			break;
		}
	}

	void Update () {
		if (mFinishFlg) {
			return;
		}
		float deltaTime = Time.deltaTime;
		switch (EFFECT_TYPE) {
		case TYPE.SCALE_Y:
			{
				// Example: SPEED 4 with BASE_SCALE 1 takes about 0.25 seconds to finish.
				float scaleY = gameObject.transform.localScale.y + deltaTime * SPEED;
				if (scaleY >= BASE_SCALE) {
					mFinishFlg = true;
					scaleY = BASE_SCALE;
				}
				SetScaleY (scaleY);
			}
			break;
		case TYPE.SCALE_XY:
			{
				// SCALE_XY advances from the current y scale and writes that value to both x and
				// y.
				float scale = gameObject.transform.localScale.y + deltaTime * SPEED;
				if (scale >= BASE_SCALE) {
					mFinishFlg = true;
					scale = BASE_SCALE;
				}
				SetScaleXY (scale, scale);
			}
			break;
		case TYPE.SCALE_X:
			{
				float scaleX = gameObject.transform.localScale.x + deltaTime * SPEED;
				if (scaleX >= BASE_SCALE) {
					mFinishFlg = true;
					scaleX = BASE_SCALE;
				}
				SetScaleX (scaleX);
			}
			break;
		default:
			mFinishFlg = true;
			break;
		}
	}

	void SetScaleY (float scaleY) {
		Vector2 vec2 = gameObject.transform.localScale;
		vec2.y = scaleY;
		gameObject.transform.localScale = vec2;
	}

	void SetScaleX (float scaleX) {
		Vector2 vec2 = gameObject.transform.localScale;
		vec2.x = scaleX;
		gameObject.transform.localScale = vec2;
	}

	void SetScaleXY (float scaleX, float scaleY) {
		Vector2 vec2 = gameObject.transform.localScale;
		vec2.x = scaleX;
		vec2.y = scaleY;
		gameObject.transform.localScale = vec2;
	}

}
