/*
 * Shows a damage value or a message at a world position for one second, drawn both as text and as
 * a row of digit sprites that rises and then holds. SetDamageValue or SetText starts a display and
 * resets the timer. UpdateDamageText must then be called each frame with the elapsed time; it
 * moves the display and hides it when the timer runs out. Digit images are cloned on demand from
 * the first image, reused across calls, and hidden when not needed. Start must run before either
 * setter, because it fetches the Text and seeds the image list.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class DamageText : MonoBehaviour
{
	private const float DAMAGE_PRINT_TIME = 1f; // ダメージテキストの表示時間
	/// <summary>
	/// Spacing in local units between digit images; also used to center the digit group.
	/// </summary>
	private const float FONT_POS_INTERVAL = 12f; // フォント画像の表示位置間隔 

	public List<Sprite> SPRITE_FONT_LIST; // 数字画像リスト
	public GameObject FONT_GROUP; // 数字文字表示グループ
	/// <summary>
	/// Template image and slot 0, which holds the ones digit; clones are placed to its left.
	/// </summary>
	public Image IMG_FONT_0; // 実数値表示用(末尾)

	private Text mText;
	private Vector3 mPrintPosition;
	private bool mDamageTextEnableFlg;
	private float mPrintTime;
	private List<Image> mImageFontList;

	void Start ()
	{
		this.mText = GetComponent<Text>();

		this.mImageFontList = new List<Image>();
		this.mImageFontList.Add(this.IMG_FONT_0);
	}
	public void SetDamageValue(Vector3 printPosition, int damage, bool recovery, Color color)
	{
		// ダメージ値、表示座標設定
		this.mPrintPosition = printPosition;
		this.mPrintTime = DAMAGE_PRINT_TIME;
		this.mText.text = damage.ToString();
		SetTextEnableFlg(true);
		UpdatePos();

		// ダメージ値にあわせて数字画像を更新
		int index = 0;
		// Digits are written least significant first, so 305 fills slots 0, 1 and 2 with 5, 0 and
		// 3. A damage of zero or less writes no digit images.
		while (damage > 0) {
			Image fontImg = GetImgFont(index);
			fontImg.gameObject.SetActive(true);
			fontImg.sprite = this.SPRITE_FONT_LIST[damage % 10];
			fontImg.color = color;
			damage /= 10;
			++index;
		}
		if (recovery) {
			Image fontImg = GetImgFont(index);
			fontImg.gameObject.SetActive(true);
			// The 11th sprite goes one slot left of the highest digit when recovery is set, so the
			// list needs at least 11 sprites.
			fontImg.sprite = this.SPRITE_FONT_LIST[10];
			fontImg.color = color;
			++index;
		}
		// index is now the count of visible images; leftover images from a longer earlier value
		// are hidden, then the group is shifted right by half of (index - 1) intervals to center
		// it, e.g. 3 images give 12.
		for (int i = index; i < this.mImageFontList.Count; ++i) {
			GetImgFont(i).gameObject.SetActive(false);
		}
		
		// 数字文字表示グループの描画位置をダメージ値の桁数にあわせ調整
		GameObjUtil.SetLocalPositionX(this.FONT_GROUP, FONT_POS_INTERVAL / 2f * (index - 1));
	}
	public void SetText(Vector3 printPosition, string text)
	{
		// 表示座標設定
		this.mPrintPosition = printPosition;
		this.mPrintTime = DAMAGE_PRINT_TIME;
		this.mText.text = text;
		SetTextEnableFlg(true);
		UpdatePos();
	}
	public void UpdateDamageText(float deltaTime)
	{
		// ダメージテキスト表示時間更新
		if (this.mPrintTime > 0f) {
			this.mPrintTime -= deltaTime;
			if (this.mPrintTime <= 0f) {
				SetTextEnableFlg(false);
			} else {
				UpdatePos();
			}
		}
	}
	public bool IsEnableText()
	{
		// ダメージテキスト表示中か確認
		return this.mDamageTextEnableFlg;
	}
	public void SetTextEnableFlg(bool flg)
	{
		// テキスト表示フラグ設定
		this.mDamageTextEnableFlg = flg;
		// Deactivating the object also stops rendering, not just the flag.
		this.gameObject.SetActive(flg);
	}
	private void UpdatePos()
	{
		// ダメージテキスト位置更新
		Vector3 pos = this.mPrintPosition;
		// Normalized time runs from 1 down to 0 and is clamped at 0.5. y = -cos(1.5πt)·5 + 1.25
		// gives 1.25 at t = 1 and about 4.79 at t = 0.5, so the text rises in the first half
		// second and then holds. The y of the given position is replaced, not offset.
		float time = this.mPrintTime / DAMAGE_PRINT_TIME;
		if (time <= 0.5f) {
			time = 0.5f;
		}
		pos.y = -1f * Mathf.Cos(Mathf.PI * time * 1.5f) * 5f + 1.25f;
		this.gameObject.transform.position = Camera.main.WorldToScreenPoint(pos);
	}
	private Image GetImgFont(int index)
	{
		// フォント画像オブジェクト取得
		if (index < this.mImageFontList.Count) {
			return this.mImageFontList[index];
		}
		// Creates every missing slot up to index so there are no gaps; clone i sits at x = -12·i.
		for (int i = this.mImageFontList.Count; i <= index; ++i) {
			GameObject imgObj = UnityEngine.Object.Instantiate(
				this.mImageFontList[0].gameObject, Vector3.zero, Quaternion.identity, this.FONT_GROUP.transform);
			imgObj.transform.localPosition = new Vector2(-i * FONT_POS_INTERVAL, 0);
			this.mImageFontList.Add(imgObj.GetComponent<Image>());
		}
		return this.mImageFontList[index];
	}
}
