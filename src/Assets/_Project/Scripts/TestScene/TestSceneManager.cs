/*
 * Test scene that steps through every monster id, showing picture 1 and then picture 2 of each for
 * 0.1 seconds. The timer counts down in SubUpdate; when it runs out, the monster either switches
 * to picture 2 or moves on to the next id. Once the next id would reach MonsterId.ID.NUM, the
 * timer is left at or below zero, so the cycle stops.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TestSceneManager : BaseSceneManager
{
    public Monster MONSTER;

    const float MONSTER_CHECK_INTERVAL = 0.1f;
    private float mMonsterCheckCount;

    protected override void SubStart()
    {
        base.SubStart();

        MONSTER.ChangeMonster(MonsterId.ID.ZERO, 1, false);
        mMonsterCheckCount = MONSTER_CHECK_INTERVAL;
    }

    protected override void SubUpdate(float deltaTime)
    {
        base.SubUpdate(deltaTime);

        if (mMonsterCheckCount > 0.0f)
        {
            mMonsterCheckCount -= deltaTime;
            if (mMonsterCheckCount <= 0.0f)
            {
                // The second picture is shown before moving on, so each monster shows both
                // pictures.
                if (MONSTER.GetPicNo() == 1)
                {
                    MONSTER.ChangePicNo(2);
                    mMonsterCheckCount = MONSTER_CHECK_INTERVAL;
                }
                else
                {
                    MonsterId.ID nextId = (MonsterId.ID)((int)MONSTER.GetData().mParam.mMonsterId + 1);
                    // Ids are stepped by casting the enum to int, so this relies on the ids
                    // running one after another up to NUM.
                    if((int)nextId < (int)MonsterId.ID.NUM)
                    {
                        //モンスター設定
                        MONSTER.ChangeMonster(nextId, 1, false);
                        MONSTER.ChangePicNo(1);
                        mMonsterCheckCount = MONSTER_CHECK_INTERVAL;
                    }
                }
            }
        }
    }
}
