/// <summary>
/// Groups five attack ids for a monster as separate fields, copied as given by the constructor.
/// </summary>
public class AttacksetData {
    public AttackId.ID mAttack0;   //モンスターの攻撃
    public AttackId.ID mAttack1;   //モンスターの攻撃
    public AttackId.ID mAttack2;   //モンスターの攻撃
    public AttackId.ID mAttack3;   //モンスターの攻撃
    public AttackId.ID mAttack4;   //モンスターの攻撃

    //コンストラクタ
    public AttacksetData(AttackId.ID atk0, AttackId.ID atk1, AttackId.ID atk2, AttackId.ID atk3, AttackId.ID atk4) 
    {
        mAttack0 = atk0; 
        mAttack1 = atk1; 
        mAttack2 = atk2; 
        mAttack3 = atk3; 
        mAttack4 = atk4; 
    }
}
