/*
 * A floor tile that swaps its visible voxel block. ChangeBlock records the floor type and block id
 * and, when either differs, builds a Resources path under Voxels/Blocks. It passes that path to
 * ChangeBlockByFilePath, which destroys the current child objects and instantiates the prefab as a
 * child at scale 0.25. SetBlockEnableFlg shows or hides the children that exist when it is called.
 */
using UnityEngine;

/// <summary>
/// FloorBlock
/// </summary>
public class FloorBlock : BaseObject
{
	private bool mBlockEnableFlg;
	private FloorTypeId.ID mFloorTypeId;
	private BlockId.ID mBlockId;
	
	/// <summary>
	/// Only current children are toggled; a block loaded later by ChangeBlockByFilePath is
	/// activated regardless of this flag.
	/// </summary>
	public void SetBlockEnableFlg(bool flg)
	{
		mBlockEnableFlg = flg;
		foreach (Transform child in gameObject.transform) 
		{
			child.gameObject.SetActive(flg);
		}
	}

	public bool IsBlockEnable()
	{
		return mBlockEnableFlg;
	}

	public BlockId.ID GetBlockId()
	{
		return mBlockId;
	}

    public void ChangeBlock(FloorTypeId.ID floorType, BlockId.ID block)
	{
		// Both fields start at their enum defaults, so a first call passing exactly those defaults
		// loads nothing.
		if(mFloorTypeId == floorType && mBlockId == block)
		{
			return;
		}
		
		mFloorTypeId = floorType;
		mBlockId = block;
		
        string filepath = "Voxels/Blocks/" + BlockId.GetFileName(floorType, block);
        ChangeBlockByFilePath(filepath);
	}
    
    public void ChangeBlockByFilePath(string path)
	{
		// 現在使われているブロックデータを解放する
		foreach (Transform child in gameObject.transform) 
		{
			// Destroy is deferred until the end of the frame, so the old block briefly coexists
			// with the new one.
			GameObject.Destroy(child.gameObject);
		}

		//　ブロックデータの変更
        GameObject prefab = Resources.Load(path) as GameObject;
        GameObject block = (GameObject)Instantiate(prefab, Vector3.zero, Quaternion.identity); 
		block.SetActive(true);
		block.transform.parent = transform;
		block.transform.localPosition = Vector3.zero;
		block.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
		block.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
	}
}
