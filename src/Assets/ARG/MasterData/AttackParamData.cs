/// <summary>
/// Describes one attack: its display names, reach, element, whether it is magic, the effect and
/// sound to play, and whether the mage motion is used. MonsterStatusData obtains a monster's normal
/// attack as one of these through AttackParamMaster.
/// </summary>
public class AttackParamData {
    public AttackId.ID mAttackId;      //攻撃のID
    public string mNameEng;            //表示名（英語）
    public string mNameJpn;            //表示名（日本語）
    public int mDistance;              //攻撃可能な距離
    public bool mMagicFlg;             //魔法攻撃かどうか 
    public ElementalId.ID mElemental;  //属性
    public EffectId.ID mEffect;        //使用するエフェクト
    public SoundId.ID mSound;          //使用するサウンド
	public bool mMagicMotionFlg;       //魔道士のモーションを使うかどうか

    //コンストラクタ
    public AttackParamData(AttackId.ID attackId, string nameEng, string nameJpn, 
    int distance, bool magicFlg, ElementalId.ID elemental, EffectId.ID effect, SoundId.ID sound,
	bool magicMotionFlg) {
        // Arguments are stored unchanged; mDistance and the flags get no range or consistency
        // check here.
        mAttackId = attackId;
        mNameEng = nameEng;
        mNameJpn = nameJpn;
        mDistance = distance;
        mMagicFlg = magicFlg; 
        mElemental = elemental;
        mEffect = effect;
        mSound = sound;
		mMagicMotionFlg = magicMotionFlg;
    }
}
