/*
 * Static helpers that set a UI Text's color, either all of it or only its alpha, keeping red,
 * green and blue.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextUtil {

	// 文字色を設定する
	public static void SetColor(Text text, float r, float g, float b, float a)
	{
		text.color = new Color(r, g, b, a);
	}

	// 文字色の不透明度だけを設定する
	public static void SetColorA(Text text, float a)
	{
		Color color = text.color;
		SetColor(text, color.r, color.g, color.b, a);
	}
}
