/*
 * Static helpers that set a GameObject's local position, rotation or scale, either every axis at
 * once or some axes while the rest are kept. Each partial setter reads the current vector and
 * passes it to the full setter.
 */
using UnityEngine;

public class GameObjUtil {

	// ローカル座標を設定する
	public static void SetLocalPosition(GameObject obj, float x, float y, float z)
	{
		obj.transform.localPosition = new Vector3(x, y, z);
	}

	public static void SetLocalPositionX(GameObject obj, float x)
	{
		// The transform hands back a copy of the vector, so one axis cannot be assigned in place
		// and the whole vector is written back.
		Vector3 pos = obj.transform.localPosition;
		SetLocalPosition(obj, x, pos.y, pos.z);
	}

	public static void SetLocalPositionY(GameObject obj, float y)
	{
		Vector3 pos = obj.transform.localPosition;
		SetLocalPosition(obj, pos.x, y, pos.z);
	}

	public static void SetLocalPositionZ(GameObject obj, float z)
	{
		Vector3 pos = obj.transform.localPosition;
		SetLocalPosition(obj, pos.x, pos.y, z);
	}

	public static void SetLocalPositionXY(GameObject obj, float x, float y)
	{
		SetLocalPosition(obj, x, y, obj.transform.localPosition.z);
	}

	// ローカル回転（オイラー角）を設定する
	public static void SetLocalEuler(GameObject obj, float x, float y, float z)
	{
		obj.transform.localEulerAngles = new Vector3(x, y, z);
	}

	public static void SetLocalEulerX(GameObject obj, float x)
	{
		// The kept angles are read back from the stored rotation, so they come out in 0–360 and
		// may be a different but equivalent triple from the one last set.
		Vector3 euler = obj.transform.localEulerAngles;
		SetLocalEuler(obj, x, euler.y, euler.z);
	}

	public static void SetLocalEulerY(GameObject obj, float y)
	{
		Vector3 euler = obj.transform.localEulerAngles;
		SetLocalEuler(obj, euler.x, y, euler.z);
	}

	public static void SetLocalEulerZ(GameObject obj, float z)
	{
		Vector3 euler = obj.transform.localEulerAngles;
		SetLocalEuler(obj, euler.x, euler.y, z);
	}

	// ローカルスケールを設定する
	public static void SetLocalScale(GameObject obj, float x, float y, float z)
	{
		obj.transform.localScale = new Vector3(x, y, z);
	}

	public static void SetLocalScaleX(GameObject obj, float x)
	{
		Vector3 scale = obj.transform.localScale;
		SetLocalScale(obj, x, scale.y, scale.z);
	}
}
