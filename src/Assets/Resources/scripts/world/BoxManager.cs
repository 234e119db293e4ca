/*
 * Keeps the player's stored weapons and armor as two lists and saves them to a binary file in the
 * app's persistent data folder, with a second file kept as a backup. LoadBoxData must run before
 * SaveBoxData will do anything. Loading tries the main file, then the backup, and clears both
 * lists if neither loads. Each save first moves the current main file over the backup and then
 * writes a fresh main file, so one earlier copy survives a failed write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

public class BoxManager
{
	private static readonly string BOX_SAVE_PATH = Application.persistentDataPath + "/vrbsd.bytes";
	private static readonly string BOX_SAVE_BK_PATH = Application.persistentDataPath + "/vrbsd_bk.bytes";
	
	/// <summary>
	/// Set by LoadBoxData whether or not a file was read. Until then SaveBoxData returns at once,
	/// so an empty, unloaded state can never overwrite the files on disk.
	/// </summary>
	private bool mLoadFlg = false;
	private List<BoxData> mBoxWeaponList = new List<BoxData>();
	private List<BoxData> mBoxArmorList = new List<BoxData>();
	
	public void InitBoxData() 
	{
		mLoadFlg = false;
		
		mBoxWeaponList.Clear();
		mBoxArmorList.Clear();
	}
	
	public void LoadBoxData() 
	{
		if (LoadBoxSaveData(BOX_SAVE_PATH)) {
			Debug.Log ("jdoe load success : box save data");
		}
		else if (LoadBoxSaveData(BOX_SAVE_BK_PATH)) {
			Debug.Log ("jdoe load success : box save data(bk)");
		}
		else {
			InitBoxData();
			
			Debug.Log ("jdoe load error : init box save data");
		}
		
		// Reached on all three branches, so saving is allowed even after a fresh reset.
		mLoadFlg = true;
	}
	
	public void SaveBoxData() 
	{
		if (!mLoadFlg) {
			return;
		}
		
		try {
			if (File.Exists(BOX_SAVE_PATH)) {
				if (File.Exists(BOX_SAVE_BK_PATH)) {
					// The old backup is deleted first because File.Move throws if the destination
					// already exists.
					File.Delete(BOX_SAVE_BK_PATH);
				}
				
				File.Move(BOX_SAVE_PATH, BOX_SAVE_BK_PATH);
			}
			
			SaveBoxSaveData(BOX_SAVE_PATH);
			Debug.Log ("jdoe save success : box save data");
		}
		catch (Exception e) {
			Debug.Log (e.ToString());
		}
	}
	
	public int CountDataNum(bool weapon)
	{
		if (weapon) {
			return mBoxWeaponList.Count;
		}
		else {
			return mBoxArmorList.Count;
		}
	}
	
	/// <summary>
	/// Returns null for a negative or too-large index and for an entry whose id is ZERO, so callers
	/// can treat null as an empty slot.
	/// </summary>
	public BoxData GetData(bool weapon, int index) 
	{
		if (index < 0) {
			return null;
		}
		
		if (weapon) {
			if (index >= mBoxWeaponList.Count) {
				return null;
			}
			
			if (mBoxWeaponList[index].mWeaponId == WeaponId.ID.ZERO) {
				return null;
			}
			
			return mBoxWeaponList[index];
		}
		else {
			if (index >= mBoxArmorList.Count) {
				return null;
			}
			
			if (mBoxArmorList[index].mArmorId == ArmorId.ID.ZERO) {
				return null;
			}
			
			return mBoxArmorList[index];
		}
	}
	
	public void RemoveData(bool weapon, int index) 
	{
		// Out-of-range indexes are ignored. A removal shifts every later entry down by one.
		if (index < 0) {
			return;
		}
		

		if (weapon) {
			if (index < mBoxWeaponList.Count) {
				mBoxWeaponList.RemoveAt(index);
			}
		}
		else {
			if (index < mBoxArmorList.Count) {
				mBoxArmorList.RemoveAt(index);
			}
		}
	}
	
	public bool AddWeaponData(WeaponId.ID weapon, int level, int eigenvalue) 
	{
		// At 200 entries the add is refused and returns false. Inserting at 0 puts the newest item
		// first and moves every existing entry up one index: with 3 weapons, the old index 0
		// becomes 1.
		if (mBoxWeaponList.Count >= 200) {
			return false;
		}
		
		mBoxWeaponList.Insert (0, new BoxData(weapon, level, eigenvalue));
		return true;
	}
	
	public bool AddArmorData(ArmorId.ID armor, int level, int eigenvalue) 
	{
		if (mBoxArmorList.Count >= 200) {
			return false;
		}
		
		mBoxArmorList.Insert (0, new BoxData(armor, level, eigenvalue));
		return true;
	}
	
	private bool LoadBoxSaveData(string filePath) 
	{
		try {
			if (!File.Exists(filePath)) {
				return false;
			}
			
			using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
			{
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Binder = new SaveDataBinder(typeof(BoxSaveData));
				// Any exception from opening, reading or copying is caught below and becomes
				// false, so LoadBoxData can fall back to the next file.
				BoxSaveData saveData = formatter.Deserialize(stream) as BoxSaveData;
				
				saveData.CopySaveData2ManagerData(this);
			}
		}
		catch (Exception e) {
			Debug.Log (e.ToString());
			return false;
		}
		
		return true;
	}
	
	private bool SaveBoxSaveData(string filePath) 
	{		
		try {
			
			BoxSaveData saveData = new BoxSaveData();
			saveData.CopyManagerData2SaveData(this);
			
			// FileMode.Create truncates an existing file, so the whole file is rewritten.
			using (FileStream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
			{
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Serialize(stream, saveData);
			}
		}
		catch (Exception e) {
			Debug.Log (e.ToString());
			return false;
		}
		
		return true;
	}
}
