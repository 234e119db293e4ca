/*
 * Converts an int to full-width digits by shifting each ASCII digit by its offset from '0' onto
 * '０' and mapping '-' to '－', with optional left padding.
 */
using System.Text;

public class StringConverter {

	// 数値を全角文字列に変換する（free が false なら width 桁まで左を pad で埋める）
	public static string Num2FullwidthStr(int value, bool free = true, int width = 0, string pad = "")
	{
		StringBuilder digits = new StringBuilder();
		foreach (char c in value.ToString()) {
			digits.Append((c == '-') ? '－' : (char)('０' + (c - '0')));
		}
		if (!free) {
			// The loop inserts pad once per missing character, so 42 with width 4 and pad "０"
			// gives "００４２"; a value already width long or longer is left as it is.
			for (int n = digits.Length; n < width; ++n) {
				digits.Insert(0, pad);
			}
		}
		return digits.ToString();
	}
}
