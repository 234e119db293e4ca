/*
 * Plays short frame-by-frame effects by making exactly one object in EFFECT_OBJ_LIST active at a
 * time. PlayEffect selects an effect, shows its first frame and arms a timer. The caller must then
 * call UpdateEffect every frame with the elapsed time to step through the frames. Each effect owns
 * three consecutive list slots. Once the frame counter passes them, all objects are hidden and the
 * timer stops.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Effect
///  *_32.prefab群から指定のEffectのみをピックアップして再生します
/// </summary>
public class Effect : BaseObject
{
	public GameObject VOXELS;
	/// <summary>
	/// Indexed by frame slot. Covering every effect in GetObjectIndex needs 108 entries; any index
	/// at or past Count ends the effect in UpdateEffect.
	/// </summary>
	public List<GameObject> EFFECT_OBJ_LIST;
	
	private EffectId.ID mEffectId;
	/// <summary>
	/// Frame number within the current effect, 0 to 2 while playing.
	/// </summary>
	private int mCount = 0;
	/// <summary>
	/// Seconds left on the current frame; zero or less means no effect is running.
	/// </summary>
	private float mWaitTime = 0f;

	protected override void SubStart() 
	{
		base.SubStart();
		// Hides every frame at start, so nothing shows until PlayEffect is called.
		ChangeObject(-1);
	}

	public void PlayEffect(EffectId.ID id)
	{		
		mEffectId = id;
		mCount = 0;
		// The timer is armed even for an id with no slots. In that case index -1 hides everything,
		// and the next tick that expires the timer stops it.
		mWaitTime = GetAnimationInterval(mEffectId);
		ChangeObject(GetObjectIndex(mEffectId, mCount));
	}
	
	public void UpdateEffect(float deltaTime)
	{
		// Idle guard: no effect is playing.
		if(mWaitTime <= 0f)
		{
			return;
		}
		// Only one frame advances per call, and any overshoot is dropped. With an interval of 0.08
		// and a delta of 0.1 the timer reaches -0.02, one frame advances, and the timer resets to
		// a full 0.08.
		mWaitTime -= deltaTime;
		if(mWaitTime > 0f)
		{
			return;
		}
		
		mCount++;
		int object_index = GetObjectIndex(mEffectId, mCount);
		// After frame 2 the count becomes 3, which maps to -1, so the effect hides itself and goes
		// idle.
		if(object_index < 0 || EFFECT_OBJ_LIST.Count <= object_index)
		{
			mWaitTime = 0f;
			ChangeObject(-1);
		}
		else
		{
			ChangeObject(object_index);
			mWaitTime = GetAnimationInterval(mEffectId);
		}
	}
	
	/// <summary>
	/// The slot is base + count, with the base growing by 3 per effect in this table, so BLOW_FIRE
	/// frame 1 is slot 21 + 1 = 22. Frames outside 0 to 2 and ids not listed return -1.
	/// </summary>
	private int GetObjectIndex(EffectId.ID id, int count)
	{
		switch(id)
		{
			case EffectId.ID.SLASH_NORMAL	: if(0 <= count && count <= 2){ return (0 + count); } break; 
			case EffectId.ID.SLASH_FIRE		: if(0 <= count && count <= 2){ return (3 + count); } break;
			case EffectId.ID.SLASH_WATER	: if(0 <= count && count <= 2){ return (6 + count); } break;
			case EffectId.ID.SLASH_EARTH	: if(0 <= count && count <= 2){ return (9 + count); } break;
			case EffectId.ID.SLASH_LIGHT	: if(0 <= count && count <= 2){ return (12 + count); } break;
			case EffectId.ID.SLASH_DARK		: if(0 <= count && count <= 2){ return (15 + count); } break;
			case EffectId.ID.BLOW_NORMAL	: if(0 <= count && count <= 2){ return (18 + count); } break;
			case EffectId.ID.BLOW_FIRE		: if(0 <= count && count <= 2){ return (21 + count); } break;
			case EffectId.ID.BLOW_WATER		: if(0 <= count && count <= 2){ return (24 + count); } break;
			case EffectId.ID.BLOW_EARTH		: if(0 <= count && count <= 2){ return (27 + count); } break;
			case EffectId.ID.BLOW_LIGHT		: if(0 <= count && count <= 2){ return (30 + count); } break;
			case EffectId.ID.BLOW_DARK		: if(0 <= count && count <= 2){ return (33 + count); } break;
			case EffectId.ID.MAGIC_FIRE		: if(0 <= count && count <= 2){ return (36 + count); } break;
			case EffectId.ID.MAGIC_WATER	: if(0 <= count && count <= 2){ return (39 + count); } break;
			case EffectId.ID.MAGIC_EARTH	: if(0 <= count && count <= 2){ return (42 + count); } break;
			case EffectId.ID.MAGIC_LIGHT	: if(0 <= count && count <= 2){ return (45 + count); } break; 
			case EffectId.ID.MAGIC_DARK		: if(0 <= count && count <= 2){ return (48 + count); } break; 
			case EffectId.ID.STING_NORMAL	: if(0 <= count && count <= 2){ return (51 + count); } break; 
			case EffectId.ID.STING_FIRE		: if(0 <= count && count <= 2){ return (54 + count); } break; 
			case EffectId.ID.STING_WATER	: if(0 <= count && count <= 2){ return (57 + count); } break; 
			case EffectId.ID.STING_EARTH	: if(0 <= count && count <= 2){ return (60 + count); } break; 
			case EffectId.ID.STING_LIGHT	: if(0 <= count && count <= 2){ return (63 + count); } break; 
			case EffectId.ID.STING_DARK		: if(0 <= count && count <= 2){ return (66 + count); } break;
			case EffectId.ID.SHOCKWAVE_NORMAL : if(0 <= count && count <= 2){ return (69 + count); } break; 
			case EffectId.ID.SHOCKWAVE_FIRE : if(0 <= count && count <= 2){ return (72 + count); } break; 
			case EffectId.ID.SHOCKWAVE_WATER : if(0 <= count && count <= 2){ return (75 + count); } break; 
			case EffectId.ID.SHOCKWAVE_EARTH : if(0 <= count && count <= 2){ return (78 + count); } break; 
			case EffectId.ID.SHOCKWAVE_LIGHT : if(0 <= count && count <= 2){ return (81 + count); } break; 
			case EffectId.ID.SHOCKWAVE_DARK : if(0 <= count && count <= 2){ return (84 + count); } break;
			case EffectId.ID.POISON			: if(0 <= count && count <= 2){ return (87 + count); } break; 
			case EffectId.ID.HEAT_BLADE		: if(0 <= count && count <= 2){ return (90 + count); } break;
			case EffectId.ID.AQUA_BLADE		: if(0 <= count && count <= 2){ return (93 + count); } break;
			case EffectId.ID.EARTH_BLADE	: if(0 <= count && count <= 2){ return (96 + count); } break;
			case EffectId.ID.LIGHT_BLADE	: if(0 <= count && count <= 2){ return (99 + count); } break;
			case EffectId.ID.DARK_BLADE		: if(0 <= count && count <= 2){ return (102 + count); } break;
			case EffectId.ID.WILDERNESS		: if(0 <= count && count <= 2){ return (105 + count); } break; 
		}
		
		return -1;
	}
	
	/// <summary>
	/// The listed ids show each frame for 0.12 s and all others for 0.08 s, so a three-frame effect
	/// lasts about 0.36 s or 0.24 s.
	/// </summary>
	private float GetAnimationInterval(EffectId.ID id)
	{
		switch(id)
		{
			case EffectId.ID.MAGIC_FIRE	:
			case EffectId.ID.MAGIC_WATER :
			case EffectId.ID.MAGIC_EARTH :
			case EffectId.ID.MAGIC_DARK :
			case EffectId.ID.POISON :
			case EffectId.ID.WILDERNESS	: 	return 0.12f;
			
			default							:	return 0.08f;
		}
	}

	/// <summary>
	/// Only the matching slot is turned on, so -1 or any index outside the list hides every frame.
	/// </summary>
	private void ChangeObject(int index)
	{
		for(int cnt = 0; cnt < EFFECT_OBJ_LIST.Count; cnt++)
		{
			EFFECT_OBJ_LIST[cnt].SetActive(cnt == index);
		}
	}
}
