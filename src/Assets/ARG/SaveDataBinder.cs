/*
 * Restricts deserialization to one type: BindToType returns the constructor's type only when the
 * requested full name matches it (the assembly name is ignored), otherwise throws
 * SerializationException.
 */
using System;
using System.Runtime.Serialization;

//セーブファイルから復元する型を、そのセーブデータのクラスだけに限る
//（書き換えられたファイルが他の型を作れないように）
public class SaveDataBinder : SerializationBinder {
    private readonly Type mType;

    public SaveDataBinder(Type type) {
        mType = type;
    }

    public override Type BindToType(string assemblyName, string typeName) {
        if (typeName != mType.FullName) {
            throw new SerializationException("not a save data type: " + typeName);
        }
        return mType;
    }
}
