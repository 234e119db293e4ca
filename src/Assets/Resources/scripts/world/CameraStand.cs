/*
 * Drives a camera rig that follows the player. Each frame it moves onto the player's body
 * position, turns its yaw toward the player's facing at a capped speed, and passes the new angle
 * to the wall manager. Separately, it eases the camera between a default preset and a closer
 * command preset over 0.2 seconds. AdjustPlayer does the same follow at once, without easing.
 */
using UnityEngine;

public class CameraStand : MonoBehaviour
{
	private const float PLAYER_FOLLOW_SPEED = 360.0f;
	private const float PLAYER_FOLLOW_RANGE = 1.0f;
	
	/// <summary>
	/// The rig's yaw is kept 210° from the player's facing. The offset is removed before comparing
	/// angles and added back when writing.
	/// </summary>
	private const float PLAYER_FOLLOW_ROTATE_OFFSET = 210.0f;
	
	private const float CAMERA_MOVE_TIME = 0.200f;
	
	private const float DEFAULT_CAMERA_POS_X = 4.0f;
	private const float DEFAULT_CAMERA_POS_Y = 4.0f;
	private const float DEFAULT_CAMERA_POS_Z = -40.0f;
	private const float DEFAULT_CAMERA_ROTATION_X = 0.0f;
	private const float COMMAND_CAMERA_POS_X = 1.0f;
	private const float COMMAND_CAMERA_POS_Y = 2.0f;
	private const float COMMAND_CAMERA_POS_Z = -25.0f;
	private const float COMMAND_CAMERA_ROTATION_X = -15.0f;
	
	public enum CAMERA_POSITION {
		DEFAULT,
		COMMAND
	}
	
	public Camera CAMERA;
	public WallManager WALL_MANAGER;
	public Player PLAYER;
	public DamagePrinter DAMAGE_PRINTER;
	
	private CAMERA_POSITION mCameraPosition = CAMERA_POSITION.DEFAULT;
	
	private float mCameraMoveCount = 0.0f;
	
	public void UpdateCameraStand(float deltaTime) 
	{
		Vector3 pos = PLAYER.BODY_GROUP.transform.position;
		pos.y = PLAYER.transform.position.y;
		transform.position = pos;
		
		// Adding 3600 before % 360 keeps the result within 0 to 360 even for negative input, as
		// long as it is above -3600.
		float targetRotationY = (PLAYER.transform.eulerAngles.y + PLAYER.BODY_GROUP.transform.localEulerAngles.y + 3600) % 360.0f;
		
		float nowRotationY = (transform.eulerAngles.y + 3600 - PLAYER_FOLLOW_ROTATE_OFFSET) % 360.0f;
		
		float diff = targetRotationY - nowRotationY;
		float absDiff = Mathf.Abs (diff);
		
		// Within 1° the rig leaves its yaw and the walls untouched.
		if (absDiff < PLAYER_FOLLOW_RANGE) {
		}
		else {
			bool rotLeft = false;
			// Picks the shorter way round: a positive difference up to 180°, or a negative one of
			// 180° or more, turns the angle upward.
			if (diff >= 0.0f) {
				rotLeft = absDiff <= 180.0f;
			}
			else {
				rotLeft = absDiff >= 180.0f;
			}
			
			if (rotLeft) {
				// Wrap case: now 350 and target 10 give target 370, so now climbs from 350 and
				// clamps at 370.
				if (targetRotationY < nowRotationY) {
					targetRotationY += PLAYER_FOLLOW_SPEED;
				}
				
				nowRotationY += deltaTime * PLAYER_FOLLOW_SPEED;
				if (nowRotationY > targetRotationY) {
					nowRotationY = targetRotationY;
				}
			}
			else {
				// Wrap case going down: now 10 and target 350 give target 710 and now 730. That
				// 20° gap closes at 360°/s, and now clamps at 710.
				if (targetRotationY > nowRotationY) {
					targetRotationY += PLAYER_FOLLOW_SPEED;
					nowRotationY += PLAYER_FOLLOW_SPEED * 2.0f;
				}
					
				nowRotationY -= deltaTime * PLAYER_FOLLOW_SPEED;
				if (nowRotationY < targetRotationY) {
					nowRotationY = targetRotationY;
				}
			}
			
			Vector3 rot = transform.eulerAngles;
			rot.y = nowRotationY + PLAYER_FOLLOW_ROTATE_OFFSET;
			transform.eulerAngles = rot;
			
			WALL_MANAGER.UpdateWalls(nowRotationY + 180.0f);
		}
		
		
		if (mCameraMoveCount > 0.0f) {
			mCameraMoveCount -= deltaTime;
			if (mCameraMoveCount <= 0.0f) {
				mCameraMoveCount = 0.0f;
			}
			
			// ratio runs from 0 to 1, and each axis moves from the other preset to the chosen one.
			// For example, x moving toward DEFAULT at ratio 0.5 is (4-1)*0.5+1 = 2.5.
			float ratio = 1.0f - mCameraMoveCount / CAMERA_MOVE_TIME;
			switch (mCameraPosition) {
			case CAMERA_POSITION.DEFAULT:
				GameObjUtil.SetLocalPosition(CAMERA.gameObject,
					(DEFAULT_CAMERA_POS_X - COMMAND_CAMERA_POS_X) * ratio + COMMAND_CAMERA_POS_X, 
					(DEFAULT_CAMERA_POS_Y - COMMAND_CAMERA_POS_Y) * ratio + COMMAND_CAMERA_POS_Y,
					(DEFAULT_CAMERA_POS_Z - COMMAND_CAMERA_POS_Z) * ratio + COMMAND_CAMERA_POS_Z);
				
				GameObjUtil.SetLocalEulerX(CAMERA.gameObject, 
					(DEFAULT_CAMERA_ROTATION_X - COMMAND_CAMERA_ROTATION_X) * ratio + COMMAND_CAMERA_ROTATION_X);
				break;
				
			case CAMERA_POSITION.COMMAND:
				GameObjUtil.SetLocalPosition(CAMERA.gameObject,
					(COMMAND_CAMERA_POS_X - DEFAULT_CAMERA_POS_X) * ratio + DEFAULT_CAMERA_POS_X, 
					(COMMAND_CAMERA_POS_Y - DEFAULT_CAMERA_POS_Y) * ratio + DEFAULT_CAMERA_POS_Y,
					(COMMAND_CAMERA_POS_Z - DEFAULT_CAMERA_POS_Z) * ratio + DEFAULT_CAMERA_POS_Z);

				// Starts from 0, which equals DEFAULT_CAMERA_ROTATION_X.
				GameObjUtil.SetLocalEulerX(CAMERA.gameObject, 
					COMMAND_CAMERA_ROTATION_X * ratio);
				break;
			}
			
			DAMAGE_PRINTER.ErasePlayerBar();
		}
	}
	
	public void AdjustPlayer() 
	{
		Vector3 pos = PLAYER.BODY_GROUP.transform.position;
		pos.y = PLAYER.transform.position.y;
		transform.position = pos;
		
		float targetRotationY = (PLAYER.transform.eulerAngles.y + PLAYER.BODY_GROUP.transform.localEulerAngles.y + 3600) % 360.0f;
		
		Vector3 rot = transform.eulerAngles;
		rot.y = targetRotationY + PLAYER_FOLLOW_ROTATE_OFFSET;
		transform.eulerAngles = rot;
		
		WALL_MANAGER.UpdateWalls(targetRotationY + 180.0f);
	}
	
	public void ChangeCameraPosition(CAMERA_POSITION position) 
	{
		if (mCameraPosition == position) {
			return;
		}
		
		mCameraPosition = position;
		
		// Restarting the full 0.2 s means a switch during a move jumps to the other preset's
		// values and eases from there.
		mCameraMoveCount = CAMERA_MOVE_TIME;
	}
	
	public void InitWallManager(FloorTypeId.ID floorType, BlockId.ID block)
	{
		WALL_MANAGER.InitWalls(floorType, block);
		
		CAMERA.backgroundColor = FloorTypeId.GetBackgroundColor(floorType);
	}
}
