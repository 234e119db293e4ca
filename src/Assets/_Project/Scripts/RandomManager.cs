/*
 * Wraps UnityEngine.Random as a lazily created singleton. The seeded methods reset Unity's shared
 * random state and set mSeedResetFlg, so the next unseeded call reseeds from the clock before
 * drawing. This keeps a fixed seed from making later unseeded results repeat.
 */
using UnityEngine;
using System;

public class RandomManager
{
    private static RandomManager mInstance;

    /// <summary>
    /// Set by the seeded methods, and cleared by CheckSeed once it has reseeded.
    /// </summary>
    private bool mSeedResetFlg;

    private RandomManager()
    {
        mSeedResetFlg = false;
    }

    public static RandomManager Instance
    {
        get
        {
            if(mInstance == null)
            {
                mInstance = new RandomManager();
            }
            return mInstance;
        }
    }

    public float GetRand()
    {
        CheckSeed();
        return UnityEngine.Random.value;
    }

    public int GetIntRand(int min, int max)
    {
        CheckSeed();
        // Unity's integer Range leaves out max, so GetIntRand(0, 3) gives 0, 1 or 2.
        return UnityEngine.Random.Range(min, max);
    }

    public float GetFloatRand(float min, float max)
    {
        CheckSeed();
        return UnityEngine.Random.Range(min, max);
    }

    public float GetRandBySeed(int seed)
    {
        UnityEngine.Random.InitState(seed);
        mSeedResetFlg = true;
        return UnityEngine.Random.value;
    }

    public int GetIntRandBySeed(int min, int max, int seed)
    {
        UnityEngine.Random.InitState(seed);
        mSeedResetFlg = true;
        return UnityEngine.Random.Range(min, max);
    }

    private void CheckSeed()
    {
        if(mSeedResetFlg)
        {
            DateTime dt = DateTime.Now;
            // Seconds based on the clock, with the day counted from 1; for example day 1 at
            // 00:00:10 gives 86400 + 10 = 86410.
            int seed = dt.DayOfYear*24*3600 + dt.Hour*3600 + dt.Minute*60 + dt.Second;
            UnityEngine.Random.InitState(seed);
            mSeedResetFlg = false;
        }
    }
}
