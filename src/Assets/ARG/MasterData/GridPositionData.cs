/// <summary>
/// Holds a grid cell (x, y, z) and a facing, and computes moves relative to that facing. As a move,
/// UP, DOWN, LEFT and RIGHT mean forward, back, left and right of the facing. As a facing, LEFT is
/// -x, RIGHT is +x, UP is +z and DOWN is -z. The turn methods rotate the facing to match those
/// moves, and no method here changes y.
/// </summary>
public class GridPositionData {
    public int mPosX;
    public int mPosY;
    public int mPosZ;
    public DirectionId.ID mDirection;

    public GridPositionData() {
       InitPosData();
    }

    /// <summary>
    /// Default is the origin, facing LEFT.
    /// </summary>
    public void InitPosData() {
       mPosX = 0;
       mPosY = 0;
       mPosZ = 0;
       mDirection = DirectionId.ID.LEFT;
    }
    /// <summary>
    /// Copies the four value fields, so the two objects stay separate afterwards. src must not be
    /// null.
    /// </summary>
    public void CopyPosData(GridPositionData src) {
       mPosX = src.mPosX;
       mPosY = src.mPosY;
       mPosZ = src.mPosZ;
       mDirection = src.mDirection;
    }

    /// <summary>
    /// Returns the x reached after stepNum steps, without moving. For example, at x=3 facing LEFT,
    /// an UP move of 2 gives 1, while a LEFT move gives 3 because that move changes only z. Any
    /// pair not listed leaves x unchanged.
    /// </summary>
    public int GetNextPosX(DirectionId.ID dir, int stepNum = 1) {
        if (dir == DirectionId.ID.UP) {
           switch (mDirection) {
           case DirectionId.ID.LEFT:
              return mPosX - stepNum;
           case DirectionId.ID.RIGHT:
              return mPosX + stepNum;
           }
        }
        if (dir == DirectionId.ID.DOWN) {
           switch (mDirection) {
           case DirectionId.ID.RIGHT:
              return mPosX - stepNum;
           case DirectionId.ID.LEFT:
              return mPosX + stepNum;
           }
        }
        if (dir == DirectionId.ID.LEFT) {
           switch (mDirection) {
           case DirectionId.ID.UP:
              return mPosX - stepNum;
           case DirectionId.ID.DOWN:
              return mPosX + stepNum;
           }
        }
        if (dir == DirectionId.ID.RIGHT) {
           switch (mDirection) {
           case DirectionId.ID.DOWN:
              return mPosX - stepNum;
           case DirectionId.ID.UP:
              return mPosX + stepNum;
           }
        }
        return mPosX;
    }

    /// <summary>
    /// Counterpart for z. At z=5 facing LEFT, a LEFT move gives 4, since the left of LEFT is DOWN
    /// (-z), while an UP move leaves z at 5.
    /// </summary>
    public int GetNextPosZ(DirectionId.ID dir, int stepNum = 1) {
        if (dir == DirectionId.ID.UP) {
           switch (mDirection) {
           case DirectionId.ID.UP:
              return mPosZ + stepNum;
           case DirectionId.ID.DOWN:
              return mPosZ - stepNum;
           }
        }
        if (dir == DirectionId.ID.DOWN) {
           switch (mDirection) {
           case DirectionId.ID.DOWN:
              return mPosZ + stepNum;
           case DirectionId.ID.UP:
              return mPosZ - stepNum;
           }
        }
        if (dir == DirectionId.ID.LEFT) {
           switch (mDirection) {
           case DirectionId.ID.RIGHT:
              return mPosZ + stepNum;
           case DirectionId.ID.LEFT:
              return mPosZ - stepNum;
           }
        }
        if (dir == DirectionId.ID.RIGHT) {
           switch (mDirection) {
           case DirectionId.ID.LEFT:
              return mPosZ + stepNum;
           case DirectionId.ID.RIGHT:
              return mPosZ - stepNum;
           }
        }
        return mPosZ;
    }

    /// <summary>
    /// Quarter turn through LEFT→DOWN→RIGHT→UP→LEFT, ending on the side a LEFT move steps toward.
    /// </summary>
    public void TurnLeft() {
            switch (mDirection) {
            case DirectionId.ID.LEFT:
               mDirection = DirectionId.ID.DOWN; break;
            case DirectionId.ID.UP:
               mDirection = DirectionId.ID.LEFT; break;
            case DirectionId.ID.RIGHT:
               mDirection = DirectionId.ID.UP; break;
            case DirectionId.ID.DOWN:
               mDirection = DirectionId.ID.RIGHT; break;
            }
    }
    /// <summary>
    /// Inverse of TurnLeft, so one call of each restores the original facing.
    /// </summary>
    public void TurnRight() {
            switch (mDirection) {
            case DirectionId.ID.LEFT:
               mDirection = DirectionId.ID.UP; break;
            case DirectionId.ID.UP:
               mDirection = DirectionId.ID.RIGHT; break;
            case DirectionId.ID.RIGHT:
               mDirection = DirectionId.ID.DOWN; break;
            case DirectionId.ID.DOWN:
               mDirection = DirectionId.ID.LEFT; break;
            }
    }
    /// <summary>
    /// Half turn, equal to calling TurnLeft twice.
    /// </summary>
    public void TurnAround() {
            switch (mDirection) {
            case DirectionId.ID.LEFT:
               mDirection = DirectionId.ID.RIGHT; break;
            case DirectionId.ID.UP:
               mDirection = DirectionId.ID.DOWN; break;
            case DirectionId.ID.RIGHT:
               mDirection = DirectionId.ID.LEFT; break;
            case DirectionId.ID.DOWN:
               mDirection = DirectionId.ID.UP; break;
            }
    }

}
