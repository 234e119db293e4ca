/*
 * Static helpers that set a UI Image's color, either all of it or only its alpha, keeping red,
 * green and blue.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageUtil {

	// 画像の色を設定する
	public static void SetColor(Image image, float r, float g, float b, float a)
	{
		image.color = new Color(r, g, b, a);
	}

	// 画像の不透明度だけを設定する
	public static void SetColorA(Image image, float a)
	{
		Color color = image.color;
		SetColor(image, color.r, color.g, color.b, a);
	}
}
