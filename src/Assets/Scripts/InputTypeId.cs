using UnityEngine;

public class InputTypeId
{
	//操作タイプ
	public enum ID{
		/// <summary>
		/// Saved as an int in SystemSaveData, so reordering these values changes stored settings.
		/// </summary>
		SWIPE,		//スワイプ
		TAP,		//タップ
	};
}
