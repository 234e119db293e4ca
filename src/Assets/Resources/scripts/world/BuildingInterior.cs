/*
 * Lays out the floor of a building interior as a grid of voxel blocks under BLOCK_GROUP, with one
 * public method per interior. Each Init method clears the old blocks first, then calls PutBlock
 * row by row. Within a row x runs from 0 to the right and resets at the row's end, while z steps
 * down by one, so the layout grows toward negative z. PutBlock clones the floor prefab and hands
 * its FloorBlock the grid position, facing and block resource name.
 */
using UnityEngine;

public class BuildingInterior : MonoBehaviour
{
	/// <summary>
	/// Cloned once per grid cell. It must carry a FloorBlock component, since PutBlock uses the
	/// result of GetComponent&lt;FloorBlock&gt; directly.
	/// </summary>
	public GameObject PREFAB_FLOOR_BLOCK = null;
	
	/// <summary>
	/// Parent of every placed block; ClearBlock empties it before each new layout.
	/// </summary>
	public GameObject BLOCK_GROUP = null;
	
	/// <summary>
	/// Title interior: a grid 7 columns wide and 6 rows deep.
	/// </summary>
	public void InitTitleInterior() 
	{
		ClearBlock();
		
		string wallEdge = "plain_walledge";
		
		string stairs = "cave_stairs";
		string magmaBlock = "volcano_block";
		
		int x = 0;
		int z = 0;
		
		// Row z=0: a full line of wall edges along the back.
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		x = 0; z--;
		
		// Row z=-1: magma at x=1 to 4, then stairs at x=5. The stairs are the only block in this
		// method turned RIGHT instead of DOWN.
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, magmaBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, magmaBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, magmaBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, magmaBlock); x++;
		PutBlock(x, z, DirectionId.ID.RIGHT, stairs); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		x = 0; z--;
		
		// Rows z=-2 to -4 share one pattern: a full wall at x=1 followed by four magma blocks,
		// with edges on both sides.
		for (int i = 0; i < 3; ++i) {
			PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
			PutBlock(x, z, DirectionId.ID.DOWN, "cave_wallfull"); x++;
			PutBlock(x, z, DirectionId.ID.DOWN, magmaBlock); x++;
			PutBlock(x, z, DirectionId.ID.DOWN, magmaBlock); x++;
			PutBlock(x, z, DirectionId.ID.DOWN, magmaBlock); x++;
			PutBlock(x, z, DirectionId.ID.DOWN, magmaBlock); x++;
			PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
			x = 0; z--;
		}
		
		// Last row z=-5: half walls at x=1 to 4 and a full wall at x=5.
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, "cave_wallhalf"); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, "cave_wallhalf"); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, "cave_wallhalf"); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, "cave_wallhalf"); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, "cave_wallfull"); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		x = 0; z--;
	}
	
	/// <summary>
	/// Castle interior: 8 columns by 7 rows, all facing DOWN. Every row ends in a wall edge at x=7.
	/// </summary>
	public void InitCastleInterior() 
	{
		ClearBlock();
		
		string wallEdge = "plain_walledge";
		
		string blueCarpet = "castle_carpet";
		string blueEdge = "castle_carpet_edge";
		
		string templeBlock = "temple_block";
		
		string stairs = "castle_stairs";
		string carpetEdge = "castle_upland";
		string topTexture = "castle_chair";
		
		int x = 0;
		int z = 0;
		
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		x = 0; z--;
		
		// Rows z=-1, -5 and -6 are temple blocks from x=0 to 6.
		PutBlock(x, z, DirectionId.ID.DOWN, templeBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, templeBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, templeBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, templeBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, templeBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, templeBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, templeBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		x = 0; z--;
		
		// Rows z=-2 to -4 form the middle band: carpet on x=0 to 3, a stairs column at x=4, and
		// upland at x=5 and 6.
		PutBlock(x, z, DirectionId.ID.DOWN, blueEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, blueEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, blueEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, blueEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, stairs); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, carpetEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, carpetEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		x = 0; z--;

		// The middle row z=-3 is the only one with plain carpet rather than carpet edge. It holds
		// the chair at x=6 instead of upland.
		PutBlock(x, z, DirectionId.ID.DOWN, blueCarpet); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, blueCarpet); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, blueCarpet); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, blueCarpet); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, stairs); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, carpetEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, topTexture); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		x = 0; z--;
		
		PutBlock(x, z, DirectionId.ID.DOWN, blueEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, blueEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, blueEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, blueEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, stairs); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, carpetEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, carpetEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		x = 0; z--;
		
		PutBlock(x, z, DirectionId.ID.DOWN, templeBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, templeBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, templeBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, templeBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, templeBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, templeBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, templeBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		x = 0; z--;
		
		PutBlock(x, z, DirectionId.ID.DOWN, templeBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, templeBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, templeBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, templeBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, templeBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, templeBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, templeBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		x = 0; z--;
	}
	
	/// <summary>
	/// Blacksmith interior: 8 columns by 5 rows, with a table column at x=4 in every row below the
	/// back wall.
	/// </summary>
	public void InitBlacksmithInterior() 
	{
		ClearBlock();
		
		string wallEdge = "plain_walledge";
		
		string blackBlock = "blacksmith_block";
		string tableBlock = "blacksmith_table";
		
		int x = 0;
		int z = 0;
		
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		x = 0; z--;
		
		// Rows z=-1 to -3 are identical.
		for (int i = 0; i < 3; ++i) {
			PutBlock(x, z, DirectionId.ID.DOWN, blackBlock); x++;
			PutBlock(x, z, DirectionId.ID.DOWN, blackBlock); x++;
			PutBlock(x, z, DirectionId.ID.DOWN, blackBlock); x++;
			PutBlock(x, z, DirectionId.ID.DOWN, blackBlock); x++;
			PutBlock(x, z, DirectionId.ID.DOWN, tableBlock); x++;
			PutBlock(x, z, DirectionId.ID.DOWN, blackBlock); x++;
			PutBlock(x, z, DirectionId.ID.DOWN, blackBlock); x++;
			PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
			x = 0; z--;
		}
		
		// Last row z=-4 widens the table to x=4 through 6.
		PutBlock(x, z, DirectionId.ID.DOWN, blackBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, blackBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, blackBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, blackBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, tableBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, tableBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, tableBlock); x++;
		PutBlock(x, z, DirectionId.ID.DOWN, wallEdge); x++;
		x = 0; z--;
	}
	
	private void ClearBlock() 
	{
		// GameObject.Destroy defers removal to the end of the frame. Iterating the children while
		// destroying them is therefore fine, but the old blocks still sit under BLOCK_GROUP beside
		// the new ones until then.
		foreach (Transform child in BLOCK_GROUP.transform) {
			GameObject.Destroy(child.gameObject);
		}
	}
	
	private void PutBlock(int x, int z, DirectionId.ID dir, string fileName) 
	{
		// Spawned at the world origin and then re-parented. Local position and rotation are reset
		// to the group's origin, and the actual placement is left to SetGridPos.
		GameObject go = GameObject.Instantiate(PREFAB_FLOOR_BLOCK, Vector3.zero, Quaternion.identity) as GameObject;
		go.transform.parent = BLOCK_GROUP.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
		
		FloorBlock block = go.GetComponent<FloorBlock>();
		block.SetBlockEnableFlg(true);
		// Grid y is fixed at -1 for every interior block; x and z come straight from the caller's
		// counters.
		block.SetGridPos(x, -1, z);
		block.SetDirection(dir);
		
		//Wallの場合はFilePathで指定してgetしてくる
		string filePath = "Voxels/Blocks/" + fileName;
		// The model is picked by resource path, so fileName must match an asset under
		// Voxels/Blocks: "castle_stairs" becomes "Voxels/Blocks/castle_stairs".
		block.ChangeBlockByFilePath(filePath);
	}
}
