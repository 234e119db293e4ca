/*
 * Runs the blacksmith shop menu. A top menu leads to a six-slot list of carried weapons or armour.
 * Picking a slot shows its details, and picking the same slot again equips it; from the list,
 * items can be upgraded, sold, stored in or taken out of a paged box. mSelectType records which
 * list is on screen and steers every button handler, while mCurrentSelectIndex, mEquipName and
 * mEquipLevel hold the last pick and feed the sell, upgrade and equip actions. Carried gear and
 * money live in the save data reached through Global; box contents live in a BoxManager that is
 * loaded in Awake and saved in BtnExit.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// メニュー制御スクリプト
/// </summary>
public class BlacksmithMenu : MonoBehaviour
{
	// 定数
	private const int BOX_PAGE_NUM = 5;

	// インスペクタ参照用
	public List<Sprite> SPRITE_LIST;
	/// <summary>
	/// Player whose weapon and armour are swapped on equip, and whose current weapon type is
	/// highlighted in the armour detail.
	/// </summary>
	public Player PLAYER;
	public BlacksmithSceneManager BLACKSMITH_MANAGER;
	public GameObject BS_MENU_PANEL;
	public GameObject BS_SELECT_PANEL;
	public GameObject BS_DETAIL_PANEL;
	public GameObject BS_ACTION_PANEL;
	public GameObject BS_ACTION2_PANEL;
	public GameObject BS_SELL_CONFIRM_PANEL;
	public GameObject BS_MONEY_PANEL;
	public GameObject MENU_BACK;
	public GameObject BTN_GO_FIELD;
	public Text TXT_BS_MENU_WEAPON;
	public Text TXT_BS_MENU_ARMOR;
	public Text TXT_BS_MENU_EXIT;
	public Text TXT_BS_SELECT_PANEL_LABEL;
	public Text TXT_CURSOR_EQUIP;
	/// <summary>
	/// Slot buttons: indexes 0 to 5 map to carry slots or to box entries of the current page, and
	/// index 6 is the BACK button. Box views hide button 5, so only 0 to 4 are used there.
	/// </summary>
	public List<Button> SELECT_BUTTON_LIST;
	public Button BTN_PREV;
	public Button BTN_NEXT;
	public Text TXT_BOX_PAGE_INDEX;
	public Text TXT_BS_DETAIL_LEVEL;
	public Text TXT_BS_DETAIL_NAME;
	public Text TXT_BS_DETAIL_LINE1_A;
	public Text TXT_BS_DETAIL_LINE1_B;
	public Text TXT_BS_DETAIL_LINE2_A;
	public Text TXT_BS_DETAIL_LINE2_B;
	public Text TXT_BS_DETAIL_LINE3_A;
	public Text TXT_BS_DETAIL_LINE3_B;
	/// <summary>
	/// UpdateWeaponDetailPanel reads this list by weapon type with indexes 0 to 6, so it needs
	/// seven sprites in the order sword, knife, hammer, spear, bow, wand, dice.
	/// </summary>
	public List<Sprite> SPRITE_WEAPON_ICON_LIST;
	public Image IMG_WEAPON_TYPE_ICON;
	public WeaponRatioPanel WEAPON_RATIO_PANEL;
	public Text TXT_BS_SELL_CONFIRM_LABEL;
	public Text TXT_MONEY_LABEL;
	public Text TXT_ACTION2_LABEL;
	public Image IMG_ACTION2_ICON;

	// メニューボタン種別
	private enum SELECT_TYPE
	{
		/// <summary>
		/// NONE means the top menu is shown and the select panel is hidden.
		/// </summary>
		NONE,
		WEAPON_LIST,
		ARMOR_LIST,
		/// <summary>
		/// Box modes show one page of BOX_PAGE_NUM stored items and are reached only through
		/// BOX_OPEN from the matching list.
		/// </summary>
		WEAPON_BOX,
		ARMOR_BOX,
	}

	// アクションボタン種別
	private enum ACTION_TYPE
	{
		NONE,
		UPGRADE,
		/// <summary>
		/// BOX_OPEN is offered on an empty carry slot, BOX_IN on a filled slot that is not
		/// equipped, UPGRADE on the equipped slot and BOX_OUT on a box item.
		/// </summary>
		BOX_OPEN,
		BOX_IN,
		BOX_OUT,
	}

	// 職人セリフ種別
	private enum SERIF_TYPE
	{
		NONE,
		HELLO,
		NO_MONEY,
		CANT_UPGRADE,
		SUCCESS_UPGRADE,
	}


	// 内部変数
	private SELECT_TYPE mSelectType;
	private ACTION_TYPE mAction2Type;
	/// <summary>
	/// Last shopkeeper line shown, kept so ChangeOwnerSerif can skip rewriting the same line.
	/// </summary>
	private SERIF_TYPE mSerifType;
	/// <summary>
	/// Button currently picked, or -1 when none. A tap on the index already stored here counts as
	/// an equip, so resetting it to -1 forces the next tap to refresh instead.
	/// </summary>
	private int mCurrentSelectIndex;
	/// <summary>
	/// Carry slot from which the box was opened. BOX_OUT writes the taken item into this slot, and
	/// BACK from the box reselects it.
	/// </summary>
	private int mBoxTargetIndex;
	/// <summary>
	/// Name and level of the item last shown in a weapon or armour detail panel. The level is used
	/// as the sell price and as the input to CalcUpgradePrice.
	/// </summary>
	private string mEquipName;
	private int mEquipLevel;
	private BoxManager mBoxManager;
	/// <summary>
	/// Zero-based box page. A box entry index is page * BOX_PAGE_NUM + button index.
	/// </summary>
	private int mBoxPageIndex;


	/// <summary>
	/// 開始処理
	/// </summary>
	private void Start()
	{
		// Unity calls Start after Awake, so mBoxManager is already loaded here.
		bool isEnglish = Global.Instance.IsEnglish();
		
		// 内部変数初期化
		mSelectType		= SELECT_TYPE.NONE;
		mAction2Type	= ACTION_TYPE.NONE;
		mSerifType		= SERIF_TYPE.NONE;
		// -1 makes the first tap on any slot count as a new selection rather than an equip.
		mCurrentSelectIndex	= -1;
		mBoxTargetIndex		= 0;
		mEquipName			= "???";
		mEquipLevel			= 0;
		mBoxPageIndex		= 0;

		// パネルの初期化
		BS_MENU_PANEL.SetActive( true );
		BS_SELECT_PANEL.SetActive( false );
		BS_DETAIL_PANEL.SetActive( false );
		BS_ACTION_PANEL.SetActive( false );
		BS_ACTION2_PANEL.SetActive( false );
		BS_SELL_CONFIRM_PANEL.SetActive( false );
		BS_MONEY_PANEL.SetActive( false );

		// ラベルの初期化
		TXT_BS_MENU_WEAPON.text	= isEnglish ? "ＷＥＡＰＯＮ"	: "武器を見る";
		TXT_BS_MENU_ARMOR.text	= isEnglish ? "ＡＲＭＯＲ"		: "防具を見る";
		TXT_BS_MENU_EXIT.text		= isEnglish ? "ＥＸＩＴ"		: "外に出る";
		// The BACK label is set once here; list refreshes write only buttons 0 to 5. mSerifType
		// starts as NONE, so the HELLO line below is not skipped.
		SetSelectLabel( 6, isEnglish ? "ＢＡＣＫ" : "もどる" );

		// 職人セリフの初期化
		ChangeOwnerSerif( SERIF_TYPE.HELLO );
	}

	/// <summary>
	/// 追加初期化処理
	/// </summary>
	private void Awake()
	{
		// 倉庫ロード
		mBoxManager = new BoxManager();
		// Awake runs before Start and before any button handler, so every box lookup sees the
		// loaded data.
		mBoxManager.LoadBoxData();
	}


	/// <summary>
	/// キャラ装備品ボタン処理
	/// </summary>
	public void BtnWeapon()
	{
		// Opens the weapon list, then taps the equipped slot. UpdateSelectPanel has reset the
		// selection to -1, so this counts as a fresh pick that shows the detail and the upgrade
		// action at once.
		UpdateSelectPanel( SELECT_TYPE.WEAPON_LIST, true );
		BtnSelectList( Global.Instance.GetPlayerSD().mCurrentWeaponIndex );
	}

	/// <summary>
	/// キャラ防具ボタン処理
	/// </summary>
	public void BtnArmor()
	{
		// Same flow as BtnWeapon, for the equipped armour slot.
		UpdateSelectPanel( SELECT_TYPE.ARMOR_LIST, true );
		BtnSelectList( Global.Instance.GetPlayerSD().mCurrentArmorIndex );
	}

	/// <summary>
	/// 外に出るボタン処理
	/// </summary>
	public void BtnExit()
	{
		// 倉庫をセーブ
		mBoxManager.SaveBoxData();
		
		// The box save above runs before the scene load. This class writes box changes back only
		// at that point.
		AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BUTTON );

		// フィールドの鍛冶屋から始める
		Global.Instance.GetShareData().mFieldStartPosition = BuildingId.ID.BLACKSMITH;

		// シーン移動
		SceneManager.LoadScene( "FieldScene" );
	}

	/// <summary>
	/// 装備リストボタン処理
	/// </summary>
	public void BtnSelectList0()
	{
		// Parameterless wrappers, one per slot button, so each button can be wired in the
		// inspector.
		BtnSelectList( 0 );
	}
	public void BtnSelectList1()
	{
		BtnSelectList( 1 );
	}
	public void BtnSelectList2()
	{
		BtnSelectList( 2 );
	}
	public void BtnSelectList3()
	{
		BtnSelectList( 3 );
	}
	public void BtnSelectList4()
	{
		BtnSelectList( 4 );
	}
	public void BtnSelectList5()
	{
		BtnSelectList( 5 );
	}
	public void BtnSelectList6()
	{
		BtnSelectList( 6 );
	}
	/// <summary>
	/// index 6 is BACK. Indexes 0 to 5 pick a slot: the first tap on a slot shows its detail and
	/// action, and a second tap on the same slot equips it in list views.
	/// </summary>
	public void BtnSelectList( int index )
	{
		// BACKボタンはインデックス6で固定
		if( index == 6 )
		{
			// From a list, BACK returns to the top menu. From a box, BACK returns to the matching
			// list and reselects the slot the box was opened from.
			switch( mSelectType )
			{
				case SELECT_TYPE.WEAPON_LIST:
				case SELECT_TYPE.ARMOR_LIST:
					// TOP層に戻る
					BS_SELECT_PANEL.SetActive( false );
					UpdateSelectPanel( SELECT_TYPE.NONE, true );
					AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BUTTON );
					break;

				case SELECT_TYPE.WEAPON_BOX:
					// 武器リストに戻る
					UpdateSelectPanel( SELECT_TYPE.WEAPON_LIST, true );
					// The recursive call receives a slot index 0 to 5, so it takes the selection
					// branch. Because UpdateSelectPanel cleared mCurrentSelectIndex, it is treated
					// as a new pick.
					BtnSelectList( mBoxTargetIndex );
					break;

				case SELECT_TYPE.ARMOR_BOX:
					// 防具リストに戻る
					UpdateSelectPanel( SELECT_TYPE.ARMOR_LIST, true );
					BtnSelectList( mBoxTargetIndex );
					break;
			}
		}
		
		// それ以外はインデックスが0から5のみ有効
		else
		{
			// 売る確認パネルを閉じる
			BS_SELL_CONFIRM_PANEL.SetActive( false );

			// 選択状態を反映
			switch( mSelectType )
			{
				case SELECT_TYPE.WEAPON_LIST:
				{
					// A new index shows the detail; the same index a second time tries to equip.
					if( mCurrentSelectIndex != index )
					{
						mCurrentSelectIndex = index;
						SetSelectCursorArrow( index );
						WeaponId.ID id; int level; int eigen;
						// When GetCarryWeapon returns false, the cursor still moves and the button
						// sound plays, but no panel changes. An id of ZERO marks an empty slot,
						// which shows the box summary with BOX_OPEN.
						if( Global.Instance.GetPlayerSD().GetCarryWeapon( index, out id, out level, out eigen ) )
						{
							if( id != WeaponId.ID.ZERO )
							{
								UpdateWeaponDetailPanel( id, level, eigen );
								// The equipped slot offers UPGRADE; any other filled slot offers
								// BOX_IN.
								UpdateActionPanel( (index == Global.Instance.GetPlayerSD().mCurrentWeaponIndex) ? ACTION_TYPE.UPGRADE : ACTION_TYPE.BOX_IN, level );
							}
							else
							{
								UpdateBoxDetailPanel( true );
								UpdateActionPanel( ACTION_TYPE.BOX_OPEN, level );
							}
							// Turning the panel off and then on makes Unity send OnDisable and
							// OnEnable to it and its children again, even when it was already
							// visible.
							BS_DETAIL_PANEL.SetActive( false );
							BS_DETAIL_PANEL.SetActive( true );
						}
						AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BUTTON );
					}
					else
					{
						// Equipping needs a filled slot that is not already equipped; otherwise
						// only the cancel sound plays.
						if( Global.Instance.GetPlayerSD().IsExistCarryWeapon( index ) && (Global.Instance.GetPlayerSD().mCurrentWeaponIndex != index) )
						{
							PLAYER.ChangeWeaponByCarryIndex( index );
							PLAYER.DoHop( true );
							AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_EQUIP );
							SetSelectCursorEquip( index );
							// The upgrade price comes from mEquipLevel, which the first tap's
							// detail panel set to this slot's level.
							UpdateActionPanel( ACTION_TYPE.UPGRADE, mEquipLevel );
						}
						else
						{
							AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_CANCEL );
						}
					}
					break;
				}

				case SELECT_TYPE.ARMOR_LIST:
				{
					if( mCurrentSelectIndex != index )
					{
						mCurrentSelectIndex = index;
						SetSelectCursorArrow( index );
						ArmorId.ID id; int level; int eigen;
						if( Global.Instance.GetPlayerSD().GetCarryArmor( index, out id, out level, out eigen ) )
						{
							if( id != ArmorId.ID.ZERO )
							{
								// The player's current weapon type is passed so the ratio panel
								// can highlight it.
								UpdateArmorDetailPanel( id, level, eigen, PLAYER.GetData().mWeaponParam.mWeaponType );
								UpdateActionPanel( (index == Global.Instance.GetPlayerSD().mCurrentArmorIndex) ? ACTION_TYPE.UPGRADE : ACTION_TYPE.BOX_IN, level );
							}
							else
							{
								UpdateBoxDetailPanel( false );
								UpdateActionPanel( ACTION_TYPE.BOX_OPEN, level );
							}
							BS_DETAIL_PANEL.SetActive( false );
							BS_DETAIL_PANEL.SetActive( true );
						}
						AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BUTTON );
					}
					else
					{
						if( Global.Instance.GetPlayerSD().IsExistCarryArmor( index ) && (Global.Instance.GetPlayerSD().mCurrentArmorIndex != index) )
						{
							PLAYER.ChangeArmorByCarryIndex( index );
							PLAYER.DoHop( true );
							AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_EQUIP );
							SetSelectCursorEquip( index );
							UpdateActionPanel( ACTION_TYPE.UPGRADE, mEquipLevel );
						}
						else
						{
							AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_CANCEL );
						}
					}
					break;
				}

				case SELECT_TYPE.WEAPON_BOX:
				{
					// In box views a repeated tap does nothing, because stored items cannot be
					// equipped directly.
					if( mCurrentSelectIndex != index )
					{
						// Example: page 2, button 3 reads entry 2 * 5 + 3 = 13. A null result
						// plays cancel and leaves the previous selection in place.
						BoxData data = mBoxManager.GetData( true, mBoxPageIndex * BOX_PAGE_NUM + index );
						if( data != null )
						{
							mCurrentSelectIndex = index;
							SetSelectCursorArrow( index );
							UpdateWeaponDetailPanel( data.mWeaponId, data.mLevel, data.mEigenvalue );
							UpdateActionPanel( ACTION_TYPE.BOX_OUT, data.mLevel );
							BS_DETAIL_PANEL.SetActive( false );
							BS_DETAIL_PANEL.SetActive( true );
							AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BUTTON );
						}
						else
						{
							AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_CANCEL );
						}
					}
					break;
				}

				case SELECT_TYPE.ARMOR_BOX:
				{
					if( mCurrentSelectIndex != index )
					{
						BoxData data = mBoxManager.GetData( false, mBoxPageIndex * BOX_PAGE_NUM + index );
						if( data != null )
						{
							mCurrentSelectIndex = index;
							SetSelectCursorArrow( index );
							UpdateArmorDetailPanel( data.mArmorId, data.mLevel, data.mEigenvalue, PLAYER.GetData().mWeaponParam.mWeaponType );
							UpdateActionPanel( ACTION_TYPE.BOX_OUT, data.mLevel );
							BS_DETAIL_PANEL.SetActive( false );
							BS_DETAIL_PANEL.SetActive( true );
							AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BUTTON );
						}
						else
						{
							AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_CANCEL );
						}
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// セットボタン処理
	/// </summary>
	public void BtnEquip()
	{
		// 倉庫アイテムに対するボタンとして機能させる
		switch( mSelectType )
		{
			// In a list, repeating the current tap takes the equip branch of BtnSelectList.
			case SELECT_TYPE.WEAPON_LIST:
			case SELECT_TYPE.ARMOR_LIST:
				BtnSelectList( mCurrentSelectIndex );
				break;

			case SELECT_TYPE.WEAPON_BOX:
			case SELECT_TYPE.ARMOR_BOX:
				// In a box, BtnAction2 with BOX_OUT moves the item into slot mBoxTargetIndex and
				// reopens the list with that slot selected. The following call then repeats that
				// same index, so the item is taken out and equipped in one press.
				BtnAction2();
				BtnSelectList( mCurrentSelectIndex );
				break;
		}
	}

	/// <summary>
	/// 売るボタン処理
	/// </summary>
	public void BtnSell()
	{
		// The sale price shown and paid is mEquipLevel. For example, a level 4 item is offered for
		// ４Ｇ.
		bool isEnglish = Global.Instance.IsEnglish();

		// SE再生
		AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BUTTON );

		// 売る確認パネルの表示
		BS_SELL_CONFIRM_PANEL.gameObject.SetActive( false );
		// {0} is the item name and {1} the price.
		string format = isEnglish ? "ＳＥＬＬ　{0}　？　{1}Ｇ" : "{0}を{1}Ｇでうりますか？";
		TXT_BS_SELL_CONFIRM_LABEL.text = string.Format( format, mEquipName, StringConverter.Num2FullwidthStr( mEquipLevel ) );
		BS_SELL_CONFIRM_PANEL.gameObject.SetActive( true );
	}

	/// <summary>
	/// 売る確認ボタン処理
	/// </summary>
	public void BtnSellYes()
	{
		// SE再生
		AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_COIN );

		// 確認パネルを閉じる
		BS_SELL_CONFIRM_PANEL.SetActive( false );

		// 売ったのちにセット状態が変わるかどうか
		int nextSetEquipIndex = 0;
			
		// 売る
		switch( mSelectType )
		{
			case SELECT_TYPE.WEAPON_LIST:
				// List sales erase the carry slot by its index. Box sales below add the page
				// offset, the same as the box lookup.
				Global.Instance.GetPlayerSD().EraseCarryWeapon( mCurrentSelectIndex );
				nextSetEquipIndex = Global.Instance.GetPlayerSD().mCurrentWeaponIndex;
				break;

			case SELECT_TYPE.ARMOR_LIST:
				Global.Instance.GetPlayerSD().EraseCarryArmor( mCurrentSelectIndex );
				nextSetEquipIndex = Global.Instance.GetPlayerSD().mCurrentArmorIndex;
				break;

			case SELECT_TYPE.WEAPON_BOX:
				// Uses the same page * BOX_PAGE_NUM + button index as the lookup that displayed
				// the item.
				mBoxManager.RemoveData( true, mBoxPageIndex * BOX_PAGE_NUM + mCurrentSelectIndex );
				break;

			case SELECT_TYPE.ARMOR_BOX:
				mBoxManager.RemoveData( false, mBoxPageIndex * BOX_PAGE_NUM + mCurrentSelectIndex );
				break;
		}
		
		// 装備項目を売ると、レベルに基づいて金額おもらえるシステム。
		Global.Instance.GetPlayerSD().AddMoney( mEquipLevel );

		// 選択されているレベルは設定し直さないとな
		mEquipLevel = 0;

		// 詳細パネルを閉じる
		BS_DETAIL_PANEL.SetActive( false );

		// パネルを更新する
		UpdateSelectPanel( mSelectType, false );
	}

	/// <summary>
	/// 売る確認ボタン処理
	/// </summary>
	public void BtnSellNo()
	{
		// SE再生
		AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BUTTON );

		// 確認パネルを閉じる
		BS_SELL_CONFIRM_PANEL.SetActive( false );
	}

	/// <summary>
	/// アクション2ボタン処理
	/// </summary>
	public void BtnAction2()
	{
		// mAction2Type was set by UpdateActionPanel from the last selection, so this button does
		// whatever that selection offered.
		switch( mAction2Type )
		{
			case ACTION_TYPE.NONE:
				// なにしない
				break;

			case ACTION_TYPE.UPGRADE:
			{
				if( mSelectType == SELECT_TYPE.WEAPON_LIST )
				{
					// The price equals the current level. For example, level 3 needs 3 G, and the
					// check fails only when money is below that price.
					int price = CalcUpgradePrice( mEquipLevel );
					if( price > Global.Instance.GetPlayerSD().mMoney )
					{
						ChangeOwnerSerif( SERIF_TYPE.NO_MONEY );
						AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_NG );
					}
					else
					{
						// The save data decides whether the item can still be upgraded. Money is
						// deducted only after it returns true; false shows the limit message.
						if( Global.Instance.GetPlayerSD().UpgradeEquipWeapon() )
						{
							// Keeps mEquipLevel in step with the new level. The reselection below
							// rereads the level from the save data anyway.
							mEquipLevel += 1;
							Global.Instance.GetPlayerSD().AddMoney( -1 * price );
							AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_UPGRADE );
							mCurrentSelectIndex = -1;		// 現在選択を破棄しないとノーイベントになるわ
							// Reselecting refreshes the detail panel and the upgrade label with
							// the next price.
							BtnSelectList( Global.Instance.GetPlayerSD().mCurrentWeaponIndex );
							UpdateMoneyLabel();
							ChangeOwnerSerif( SERIF_TYPE.SUCCESS_UPGRADE );
						}
						else
						{
							ChangeOwnerSerif( SERIF_TYPE.CANT_UPGRADE );
							AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_NG );
						}
					}
				}
				else if( mSelectType == SELECT_TYPE.ARMOR_LIST )
				{
					int price = CalcUpgradePrice( mEquipLevel );
					if( price > Global.Instance.GetPlayerSD().mMoney )
					{
						ChangeOwnerSerif( SERIF_TYPE.NO_MONEY );
						AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_NG );
					}
					else
					{
						if( Global.Instance.GetPlayerSD().UpgradeEquipArmor() )
						{
							mEquipLevel += 1;
							Global.Instance.GetPlayerSD().AddMoney( -1 * price );
							AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_UPGRADE );
							mCurrentSelectIndex = -1;		// 現在選択を破棄しないとノーイベントになるわ
							BtnSelectList( Global.Instance.GetPlayerSD().mCurrentArmorIndex );
							UpdateMoneyLabel();
							ChangeOwnerSerif( SERIF_TYPE.SUCCESS_UPGRADE );
						}
						else
						{
							ChangeOwnerSerif( SERIF_TYPE.CANT_UPGRADE );
							AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_NG );
						}
					}
				}
				break;
			}

			case ACTION_TYPE.BOX_OPEN:
			{
				// 倉庫を開く
				mBoxTargetIndex = mCurrentSelectIndex;
				ChangeBoxPageIndex( 0 );
				if( mSelectType == SELECT_TYPE.WEAPON_LIST )
				{
					// UpdateSelectPanel reads mBoxPageIndex, so ChangeBoxPageIndex must run before
					// it.
					UpdateSelectPanel( SELECT_TYPE.WEAPON_BOX, true );
				}
				else if( mSelectType == SELECT_TYPE.ARMOR_LIST )
				{
					UpdateSelectPanel( SELECT_TYPE.ARMOR_BOX, true );
				}
				AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BUTTON );
				break;
			}

			case ACTION_TYPE.BOX_IN:
			{
				// 倉庫に入れる
				if( mSelectType == SELECT_TYPE.WEAPON_LIST )
				{
					WeaponId.ID id; int level; int eigen;
					bool doAction = false;
					// The item leaves the carry slot only after AddWeaponData accepts it. If the
					// box refuses, nothing changes and the cancel sound plays.
					if( Global.Instance.GetPlayerSD().GetCarryWeapon( mCurrentSelectIndex, out id, out level, out eigen ) )
					{
						if( id != WeaponId.ID.ZERO )
						{
							if( mBoxManager.AddWeaponData( id, level, eigen ) )
							{
								Global.Instance.GetPlayerSD().EraseCarryWeapon( mCurrentSelectIndex );
								BS_SELL_CONFIRM_PANEL.SetActive( false );
								doAction = true;
							}
						}
					}
					if( doAction )
					{
						// open is false, so the list is refreshed in place. The selection is
						// cleared, which hides the action panels.
						UpdateSelectPanel( SELECT_TYPE.WEAPON_LIST, false );
						BS_DETAIL_PANEL.SetActive( false );
						AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_EQUIP );
					}
					else
					{
						AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_CANCEL );
					}
				}
				else if( mSelectType == SELECT_TYPE.ARMOR_LIST )
				{
					ArmorId.ID id; int level; int eigen;
					bool doAction = false;
					if( Global.Instance.GetPlayerSD().GetCarryArmor( mCurrentSelectIndex, out id, out level, out eigen ) )
					{
						if( id != ArmorId.ID.ZERO )
						{
							if( mBoxManager.AddArmorData( id, level, eigen ) )
							{
								Global.Instance.GetPlayerSD().EraseCarryArmor( mCurrentSelectIndex );
								BS_SELL_CONFIRM_PANEL.SetActive( false );
								doAction = true;
							}
						}
					}
					if( doAction )
					{
						UpdateSelectPanel( SELECT_TYPE.ARMOR_LIST, false );
						BS_DETAIL_PANEL.SetActive( false );
						AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_EQUIP );
					}
					else
					{
						AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_CANCEL );
					}
				}
				break;
			}

			case ACTION_TYPE.BOX_OUT:
			{
				// 倉庫から出す
				if( mSelectType == SELECT_TYPE.WEAPON_BOX )
				{
					// Copies the entry into slot mBoxTargetIndex, then removes it from the box.
					// That slot was empty when the box was opened, because BOX_OPEN is offered
					// only for empty slots. The list is reopened and the slot reselected even when
					// no entry was found.
					BoxData data = mBoxManager.GetData( true, mBoxPageIndex * BOX_PAGE_NUM + mCurrentSelectIndex );
					if( data != null )
					{
						Global.Instance.GetPlayerSD().SetCarryWeapon( mBoxTargetIndex, data.mWeaponId, data.mLevel, data.mEigenvalue );
						mBoxManager.RemoveData( true, mBoxPageIndex * BOX_PAGE_NUM + mCurrentSelectIndex );
					}
					UpdateSelectPanel( SELECT_TYPE.WEAPON_LIST, true );
					BtnSelectList( mBoxTargetIndex );
				}
				else if( mSelectType == SELECT_TYPE.ARMOR_BOX )
				{
					BoxData data = mBoxManager.GetData( false, mBoxPageIndex * BOX_PAGE_NUM + mCurrentSelectIndex );
					if( data != null )
					{
						Global.Instance.GetPlayerSD().SetCarryArmor( mBoxTargetIndex, data.mArmorId, data.mLevel, data.mEigenvalue );
						mBoxManager.RemoveData( false, mBoxPageIndex * BOX_PAGE_NUM + mCurrentSelectIndex );
					}
					UpdateSelectPanel( SELECT_TYPE.ARMOR_LIST, true );
					BtnSelectList( mBoxTargetIndex );
				}
				break;
			}
		}
	}

	/// <summary>
	/// 前ページボタン処理
	/// </summary>
	public void BtnPrev()
	{
		// Paging only acts in box views. On page 0, BtnPrev plays the cancel sound.
		switch( mSelectType )
		{
			case SELECT_TYPE.WEAPON_BOX:
			case SELECT_TYPE.ARMOR_BOX:
			{
				if( mBoxPageIndex > 0 )
				{
					ChangeBoxPageIndex( mBoxPageIndex - 1 );
					UpdateSelectPanel( mSelectType, false );
					BS_DETAIL_PANEL.SetActive( false );
					AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BUTTON );
				}
				else
				{
					AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_CANCEL );
				}
				break;
			}
		}
	}

	/// <summary>
	/// 次ページボタン処理
	/// </summary>
	public void BtnNext()
	{
		switch( mSelectType )
		{
			case SELECT_TYPE.WEAPON_BOX:
			case SELECT_TYPE.ARMOR_BOX:
			{
				// Advancing is allowed while page < count / BOX_PAGE_NUM. For example, with 12
				// items 12 / 5 = 2, so pages 0 and 1 can advance and page 2, holding items 10 to
				// 14, cannot.
				if( mBoxPageIndex < (mBoxManager.CountDataNum( mSelectType == SELECT_TYPE.WEAPON_BOX ) / BOX_PAGE_NUM) )
				{
					ChangeBoxPageIndex( mBoxPageIndex + 1 );
					UpdateSelectPanel( mSelectType, false );
					BS_DETAIL_PANEL.SetActive( false );
					AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BUTTON );
				}
				else
				{
					AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_CANCEL );
				}
				break;
			}
		}
	}


	/// <summary>
	/// 選択パネルを更新する
	/// </summary>
	private void UpdateSelectPanel( SELECT_TYPE type, bool open )
	{
		bool isEnglish = Global.Instance.IsEnglish();

		// mSelectType is stored first because every later switch and visibility rule here reads
		// it.
		mSelectType = type;
		bool useBox = false;
		switch( mSelectType )
		{
			case SELECT_TYPE.NONE:
				// メニュー自体表示されないので何もしなくてよい
				break;
 
			case SELECT_TYPE.WEAPON_LIST:
			{
				TXT_BS_SELECT_PANEL_LABEL.text = isEnglish ? "ＷＥＡＰＯＮＳ" : "ぶきリスト";
				WeaponId.ID id; int level; int eigen;
				// The carry list always has six slots, 0 to 5. A slot where GetCarryWeapon returns
				// false is shown as a dash.
				for( int i = 0; i < 6; i++ )
				{
					if( Global.Instance.GetPlayerSD().GetCarryWeapon( i, out id, out level, out eigen ) )
					{
						WeaponParamData weaponParam = WeaponParamMaster.GetParam( id );
						SetSelectLabel( i, isEnglish ? weaponParam.mNameEng : weaponParam.mNameJpn );
					}
					else
					{
						SetSelectLabel( i, "ーーー" );
					}
				}
				// Places the equipped marker beside the equipped slot.
				SetSelectCursorEquip( Global.Instance.GetPlayerSD().mCurrentWeaponIndex );
				break;
			}

			case SELECT_TYPE.ARMOR_LIST:
			{
				TXT_BS_SELECT_PANEL_LABEL.text = isEnglish ? "ＡＲＭＯＲＳ" : "ぼうぐリスト";
				ArmorId.ID id; int level; int eigen;
				for( int i = 0; i < 6; i++ )
				{
					if( Global.Instance.GetPlayerSD().GetCarryArmor( i, out id, out level, out eigen ) )
					{
						ArmorParamData armorParam = ArmorParamMaster.GetParam( id );
						SetSelectLabel( i, isEnglish ? armorParam.mNameEng : armorParam.mNameJpn );
					}
					else
					{
						SetSelectLabel( i, "ーーー" );
					}
				}
				SetSelectCursorEquip( Global.Instance.GetPlayerSD().mCurrentArmorIndex );
				break;
			}

			case SELECT_TYPE.WEAPON_BOX:
			{
				useBox = true;
				TXT_BS_SELECT_PANEL_LABEL.text = isEnglish ? "ＢＯＸ" : "ぶきそうこ";
				// Only the first BOX_PAGE_NUM buttons are filled; button 5 is hidden below.
				for( int i = 0; i < BOX_PAGE_NUM; i++ )
				{
					int index = mBoxPageIndex * BOX_PAGE_NUM + i;
					BoxData data = mBoxManager.GetData( true, index );
					if( data != null )
					{
						WeaponParamData weaponParam = WeaponParamMaster.GetParam( data.mWeaponId );
						SetSelectLabel( i, isEnglish ? weaponParam.mNameEng : weaponParam.mNameJpn );
					}
					else
					{
						SetSelectLabel( i, "ーーー" );
					}
				}
				// -1 hides the equipped marker, since stored items are never equipped.
				SetSelectCursorEquip( -1 );
				break;
			}

			case SELECT_TYPE.ARMOR_BOX:
			{
				useBox = true;
				TXT_BS_SELECT_PANEL_LABEL.text = isEnglish ? "ＢＯＸ" : "ぼうぐそうこ";
				for( int i = 0; i < BOX_PAGE_NUM; i++ )
				{
					int index = mBoxPageIndex * BOX_PAGE_NUM + i;
					BoxData data = mBoxManager.GetData( false, index );
					if( data != null )
					{
						ArmorParamData armorParam = ArmorParamMaster.GetParam( data.mArmorId );
						SetSelectLabel( i, isEnglish ? armorParam.mNameEng : armorParam.mNameJpn );
					}
					else
					{
						SetSelectLabel( i, "ーーー" );
					}
				}
				SetSelectCursorEquip( -1 );
				break;
			}
		}
		// Clears the highlight and mCurrentSelectIndex, and hides both action panels until a new
		// pick.
		SetSelectCursorArrow( -1 );
		BS_ACTION_PANEL.SetActive( false );
		BS_ACTION2_PANEL.SetActive( false );
		// The sixth slot button is hidden in box views because a page holds five entries.
		this.SELECT_BUTTON_LIST[ 5 ].gameObject.SetActive( !useBox );
		this.BTN_PREV.gameObject.SetActive( useBox && (mBoxPageIndex > 0) );
		// NEXT is shown only in a box view where the page is below 200 / 5 - 1 = 39 and below
		// count / BOX_PAGE_NUM. PREV is shown on any page after 0.
		this.BTN_NEXT.gameObject.SetActive(
			useBox &&
			mBoxPageIndex < (200 / BOX_PAGE_NUM - 1) &&
			mBoxPageIndex < (mBoxManager.CountDataNum(mSelectType == SELECT_TYPE.WEAPON_BOX) / BOX_PAGE_NUM));
		this.TXT_BOX_PAGE_INDEX.gameObject.SetActive( useBox );
		this.MENU_BACK.SetActive( useBox );
		// The go-to-field button is visible only on the top menu.
		this.BTN_GO_FIELD.SetActive( mSelectType == SELECT_TYPE.NONE );

		if( type == SELECT_TYPE.NONE )
		{
			// With open true, the menu panel is switched off and on, so Unity sends OnDisable and
			// OnEnable again. With open false, the panels are only set to their final state.
			if( open )
			{
				BS_MENU_PANEL.SetActive( false );
			}
			BS_MENU_PANEL.SetActive( true );
			BS_SELECT_PANEL.SetActive( false );
			BS_DETAIL_PANEL.SetActive( false );
			BS_SELL_CONFIRM_PANEL.SetActive( false );
			BS_MONEY_PANEL.SetActive( false );
		}
		else
		{
			BS_MENU_PANEL.SetActive( false );
			if( open )
			{
				BS_DETAIL_PANEL.SetActive( false );
				BS_SELECT_PANEL.SetActive( false );
			}
			BS_SELECT_PANEL.SetActive( true );
			// The money label is refreshed whenever a list or box view is shown.
			UpdateMoneyLabel();
			BS_MONEY_PANEL.SetActive( true );
		}
	}
	
	/// <summary>
	/// 選択パネルのラベルを設定する
	/// </summary>
	private void SetSelectLabel( int index, string str )
	{
		// Out-of-range indexes are ignored, so the BACK label appears only if the list holds a
		// seventh button.
		if( (index < 0) || (SELECT_BUTTON_LIST.Count <= index) )
		{
			return;
		}

		Text target = SELECT_BUTTON_LIST[ index ].GetComponentInChildren<Text>();
		if( target != null )
		{
			target.text = str;
		}
	}

	/// <summary>
	/// 選択パネルの選択状態を設定する
	/// </summary>
	private void SetSelectCursorArrow( int index )
	{
		// Also stores the selection. Callers rely on this to set or clear mCurrentSelectIndex.
		mCurrentSelectIndex = index;
		for( int i = 0; i < SELECT_BUTTON_LIST.Count; i++ )
		{
			// 選択中以外のラベルを半透明にする
			Text targetLabel = SELECT_BUTTON_LIST[ i ].GetComponentInChildren<Text>();
			if( targetLabel != null )
			{
				Color targetColor = targetLabel.color;
				// The picked label gets full alpha and the others 0.5. An index of -1 dims all of
				// them.
				targetColor.a = (i == index) ? 1.0f : 0.5f;
				targetLabel.color = targetColor;
			}
		}
	}

	/// <summary>
	/// 選択パネルの装備中カーソル状態を設定する
	/// </summary>
	private void SetSelectCursorEquip( int index )
	{
		// A negative or out-of-range index hides the marker; box views pass -1.
		if( (index < 0) || (SELECT_BUTTON_LIST.Count <= index) )
		{
			TXT_CURSOR_EQUIP.gameObject.SetActive( false );
			return;
		}

		// 装備中アイコン（アンカーボタンのy - 1.5　の位置に現在選択を置く）
		Vector3 localPosition = TXT_CURSOR_EQUIP.transform.localPosition;
		// Only y is changed, so x and z keep their inspector values.
		localPosition.y = SELECT_BUTTON_LIST[ index ].transform.localPosition.y - 1.5f;
		TXT_CURSOR_EQUIP.transform.localPosition = localPosition;
		TXT_CURSOR_EQUIP.gameObject.SetActive( true );
	}

	/// <summary>
	/// 選択パネルの詳細パネル武器情報を更新する
	/// </summary>
	private void UpdateWeaponDetailPanel( WeaponId.ID id, int level, int eigenvalue )
	{
		bool isEnglish = Global.Instance.IsEnglish();

		WeaponParamData		paramData	= WeaponParamMaster.GetParam( id );
		// Power comes from the base parameters and level, and bonus from the eigenvalue, each
		// computed once for physical (false) and once for magic (true).
		int					physicPower	= GameCalcUtil.CalcWeaponPowerValue( paramData, level, false );
		int					physicBonus	= GameCalcUtil.GetWeaponBonusValue( eigenvalue, false );
		int					magicPower	= GameCalcUtil.CalcWeaponPowerValue( paramData, level, true );
		int					magicBonus	= GameCalcUtil.GetWeaponBonusValue( eigenvalue, true );
		// The eigenvalue also picks the attack set, from which the normal and charge attack ids
		// are derived.
		int					attackset	= GameCalcUtil.GetWeaponAttacksetNo( eigenvalue );
		AttackId.ID			normalId	= GameCalcUtil.GetWeaponNormalAttack( paramData.GetAttacksetId( attackset, false ), eigenvalue );
		AttackParamData		normalData	= AttackParamMaster.GetParam( normalId );
		AttackId.ID			chargeId	= GameCalcUtil.GetWeaponChargeAttack( paramData.GetAttacksetId( attackset, true ), eigenvalue );
		AttackParamData		chargeData	= AttackParamMaster.GetParam( chargeId );
		TXT_BS_DETAIL_NAME.text		= isEnglish ? paramData.mNameEng : paramData.mNameJpn;
		TXT_BS_DETAIL_LEVEL.text	= "Ｌｖ" + StringConverter.Num2FullwidthStr( level );
		TXT_BS_DETAIL_LINE1_A.text	= (isEnglish ? "ＰＨＹＳＩＣ："	: "物理攻撃力：") + StringConverter.Num2FullwidthStr( physicPower );
		// The bonus is in hundredths: /100 gives the whole part and %100 the fraction. For
		// example, 125 becomes x１.２５; width 2 with ０ fill is requested for the fraction.
		TXT_BS_DETAIL_LINE1_B.text	= string.Format( (isEnglish ? "　ＢＯＮＵＳ：x{0}.{1}"	: "　ボーナス：x{0}.{1}"), StringConverter.Num2FullwidthStr( physicBonus / 100 ), StringConverter.Num2FullwidthStr( physicBonus % 100, false, 2, "０" ) );
		TXT_BS_DETAIL_LINE2_A.text	= (isEnglish ? "　ＭＡＳＩＣ："		: "魔法攻撃力：") + StringConverter.Num2FullwidthStr( magicPower );
		TXT_BS_DETAIL_LINE2_B.text	= string.Format( (isEnglish ? "　ＢＯＮＵＳ：x{0}.{1}" 	: "　ボーナス：x{0}.{1}"), StringConverter.Num2FullwidthStr( magicBonus / 100 ), StringConverter.Num2FullwidthStr( magicBonus % 100, false, 2, "０" ) );
		TXT_BS_DETAIL_LINE3_A.text	= isEnglish ? "ＡＴＫ１：" + normalData.mNameEng + (normalData.mMagicFlg ? "(M)" : "(P)") : "通常攻撃：" + normalData.mNameJpn + (normalData.mMagicFlg ? "(魔)" : "(物)");
		TXT_BS_DETAIL_LINE3_B.text	= isEnglish ? "ＡＴＫ２："	+ chargeData.mNameEng + (chargeData.mMagicFlg ? "(M)" : "(P)") : "タメ攻撃："	+ chargeData.mNameJpn + (chargeData.mMagicFlg ? "(魔)" : "(物)");

		// アイコン画像の取得
		switch( paramData.mWeaponType )
		{
			// Weapon types not listed leave the previous sprite in place.
			case WeaponTypeId.ID.SWORD:		IMG_WEAPON_TYPE_ICON.sprite = SPRITE_WEAPON_ICON_LIST[ 0 ];		break;
			case WeaponTypeId.ID.KNIFE:		IMG_WEAPON_TYPE_ICON.sprite = SPRITE_WEAPON_ICON_LIST[ 1 ];		break;
			case WeaponTypeId.ID.HAMMER:	IMG_WEAPON_TYPE_ICON.sprite = SPRITE_WEAPON_ICON_LIST[ 2 ];		break;
			case WeaponTypeId.ID.SPEAR:		IMG_WEAPON_TYPE_ICON.sprite = SPRITE_WEAPON_ICON_LIST[ 3 ];		break;
			case WeaponTypeId.ID.BOW:		IMG_WEAPON_TYPE_ICON.sprite = SPRITE_WEAPON_ICON_LIST[ 4 ];		break;
			case WeaponTypeId.ID.WAND:		IMG_WEAPON_TYPE_ICON.sprite = SPRITE_WEAPON_ICON_LIST[ 5 ];		break;
			case WeaponTypeId.ID.DICE:		IMG_WEAPON_TYPE_ICON.sprite = SPRITE_WEAPON_ICON_LIST[ 6 ];		break;
		}

		// 武器種アイコンを表示し、倍率パネルを隠す
		IMG_WEAPON_TYPE_ICON.gameObject.SetActive( true );
		// The icon and the ratio panel are exclusive: weapons show the icon, armour shows the
		// ratio panel, and the box summary hides both.
		WEAPON_RATIO_PANEL.gameObject.SetActive( false );

		// 妥当な装備情報を設定（ボックスの場合は呼ばない）
		mEquipName	= isEnglish ? paramData.mNameEng : paramData.mNameJpn;
		mEquipLevel	= level;
	}
	
	/// <summary>
	/// 選択パネルの詳細パネル防具情報を更新する
	/// </summary>
	private void UpdateArmorDetailPanel( ArmorId.ID id, int level, int eigenvalue, WeaponTypeId.ID equipWeaponType )
	{
		bool isEnglish = Global.Instance.IsEnglish();

		ArmorParamData		paramData	= ArmorParamMaster.GetParam( id );
		int					physicGuard	= GameCalcUtil.CalcArmorGuardValue( paramData, level, false );
		int					physicBonus	= GameCalcUtil.GetArmorBonusValue( eigenvalue, false );
		int					magicGuard	= GameCalcUtil.CalcArmorGuardValue( paramData, level, true );
		int					magicBonus	= GameCalcUtil.GetArmorBonusValue( eigenvalue, true );
		TXT_BS_DETAIL_NAME.text		= isEnglish ? paramData.mNameEng : paramData.mNameJpn;
		TXT_BS_DETAIL_LEVEL.text	= "Ｌｖ" + StringConverter.Num2FullwidthStr( level );
		TXT_BS_DETAIL_LINE1_A.text	= (isEnglish ? "ＰＨＹＳＩＣ："		: "物理防御力：") + StringConverter.Num2FullwidthStr( physicGuard );
		TXT_BS_DETAIL_LINE1_B.text	= string.Format( (isEnglish ? "　ＢＯＮＵＳ：x{0}.{1}"	: "　ボーナス：x{0}.{1}"), StringConverter.Num2FullwidthStr( physicBonus / 100 ), StringConverter.Num2FullwidthStr( physicBonus % 100, false, 2, "０" ) );
		TXT_BS_DETAIL_LINE2_A.text	= (isEnglish ? "　ＭＡＳＩＣ："			: "魔法防御力：") + StringConverter.Num2FullwidthStr( magicGuard );
		TXT_BS_DETAIL_LINE2_B.text	= string.Format( (isEnglish ? "　ＢＯＮＵＳ：x{0}.{1}"	: "　ボーナス：x{0}.{1}"), StringConverter.Num2FullwidthStr( magicBonus / 100 ), StringConverter.Num2FullwidthStr( magicBonus % 100, false, 2, "０" ) );
		// Armour has no attacks, so the third line is blank.
		TXT_BS_DETAIL_LINE3_A.text	= "";
		TXT_BS_DETAIL_LINE3_B.text	= "";

		// 武器種アイコンを隠し、武器種別の倍率を表示する
		IMG_WEAPON_TYPE_ICON.gameObject.SetActive( false );
		WEAPON_RATIO_PANEL.gameObject.SetActive( true );
		// Covers type ids 0 to 6 inclusive, one multiplier per weapon type, taken from the armour
		// parameters and eigenvalue.
		for( int i = 0; i <= 6; i++ )
		{
			WeaponTypeId.ID targetId = (WeaponTypeId.ID)i;
			int amp = GameCalcUtil.GetArmorWeaponAmplifier( targetId, paramData, eigenvalue );
			WEAPON_RATIO_PANEL.SetWeaponRatio( targetId, amp );
		}
		// Highlights the type of the weapon the player holds.
		WEAPON_RATIO_PANEL.SetCurrentWeapon( equipWeaponType );

		// 妥当な装備情報を設定（ボックスの場合は呼ばない）
		mEquipName	= isEnglish ? paramData.mNameEng : paramData.mNameJpn;
		mEquipLevel	= level;
	}

	/// <summary>
	/// 選択パネルの詳細パネル箱情報を更新する
	/// </summary>
	private void UpdateBoxDetailPanel( bool weapon )
	{
		bool isEnglish = Global.Instance.IsEnglish();

		// Shows the stored count out of 200, for example １２／２００. mEquipName and mEquipLevel are
		// left as they were.
		TXT_BS_DETAIL_LEVEL.text	= isEnglish ? "ＢＯＸ" : "預かり倉庫";
		TXT_BS_DETAIL_NAME.text		= string.Format( "{0}／{1}", StringConverter.Num2FullwidthStr( mBoxManager.CountDataNum( weapon ) ), StringConverter.Num2FullwidthStr( 200 ) );
		TXT_BS_DETAIL_LINE1_A.text	= "";
		TXT_BS_DETAIL_LINE1_B.text	= "";
		TXT_BS_DETAIL_LINE2_A.text	= "";
		TXT_BS_DETAIL_LINE2_B.text	= "";
		TXT_BS_DETAIL_LINE3_A.text	= "";
		TXT_BS_DETAIL_LINE3_B.text	= "";

		// 装備情報は非表示に設定
		IMG_WEAPON_TYPE_ICON.gameObject.SetActive( false );
		WEAPON_RATIO_PANEL.gameObject.SetActive( false );
	}

	/// <summary>
	/// Ｇラベルを更新する
	/// </summary>
	private void UpdateMoneyLabel()
	{
		string format = Global.Instance.IsEnglish() ? ("{0}Ｇ") : ("所持金{0}Ｇ");
		// The amount is passed a width of 6 with fullwidth space fill, so the label length stays
		// steady.
		TXT_MONEY_LABEL.text = string.Format( format, StringConverter.Num2FullwidthStr( Global.Instance.GetPlayerSD().mMoney, false, 6, "　" ) );
	}

	/// <summary>
	/// アクションパネルを更新する
	/// </summary>
	private void UpdateActionPanel( ACTION_TYPE type, int level )
	{
		// Stored before drawing so BtnAction2 performs the action that matches the label.
		mAction2Type = type;

		bool isEnglish = Global.Instance.IsEnglish();
		
		// 一旦全不可視にするよ
		BS_ACTION_PANEL.SetActive( false );
		BS_ACTION2_PANEL.SetActive( false );
		
		// BS_ACTION_PANEL is shown only for BOX_IN and BOX_OUT; UPGRADE and BOX_OPEN show only the
		// second action panel.
		switch( type )
		{
			case ACTION_TYPE.NONE:
				// 何もしない
				break;

			case ACTION_TYPE.UPGRADE:
			{
				BS_ACTION2_PANEL.SetActive( true );
				string format  = isEnglish ? "　　　{0}Ｇ" : "強化　{0}Ｇ";
				// Shows the price for the level passed in, for example level 7 shows 7 G.
				TXT_ACTION2_LABEL.text = string.Format( format, StringConverter.Num2FullwidthStr( CalcUpgradePrice( level ), false, 6, "　" ) );
				// SPRITE_LIST needs at least two sprites: index 0 for upgrade and index 1 for the
				// box actions.
				IMG_ACTION2_ICON.sprite = SPRITE_LIST[ 0 ];
				break;
			}

			case ACTION_TYPE.BOX_OPEN:
			{
				BS_ACTION2_PANEL.SetActive( true );
				TXT_ACTION2_LABEL.text = isEnglish ? "ＯＰＥＮ ＢＯＸ" : "倉庫を開く";
				IMG_ACTION2_ICON.sprite = SPRITE_LIST[ 1 ];
				break;
			}

			case ACTION_TYPE.BOX_IN:
			{
				BS_ACTION_PANEL.SetActive( true );
				BS_ACTION2_PANEL.SetActive( true );
				TXT_ACTION2_LABEL.text = isEnglish ? "ＰＵＴ" : "預ける";
				IMG_ACTION2_ICON.sprite = SPRITE_LIST[ 1 ];
				break;
			}

			case ACTION_TYPE.BOX_OUT:
			{
				BS_ACTION_PANEL.SetActive( true );
				BS_ACTION2_PANEL.SetActive( true );
				TXT_ACTION2_LABEL.text = isEnglish ? "ＴＡＫＥ" : "取り出す";
				IMG_ACTION2_ICON.sprite = SPRITE_LIST[ 1 ];
				break;
			}
		}
	}

	/// <summary>
	/// 次強化金額を計算する
	/// </summary>
	private int CalcUpgradePrice( int level )
	{
		// The price equals the current level: level 1 costs 1 G, level 10 costs 10 G. Both the
		// label and the charge in BtnAction2 go through here.
		return level;
	}
	
	/// <summary>
	/// 箱ページ番号を変更する
	/// </summary>
	private void ChangeBoxPageIndex( int index )
	{
		mBoxPageIndex = index;
		// Shows one-based page numbers. For example, index 0 shows page １, prev "０ ←" and next "→
		// ２".
		TXT_BOX_PAGE_INDEX.text							= StringConverter.Num2FullwidthStr( index + 1 );
		BTN_PREV.GetComponentInChildren<Text>().text	= StringConverter.Num2FullwidthStr( index ) + " ←";
		BTN_NEXT.GetComponentInChildren<Text>().text	= "→ " + StringConverter.Num2FullwidthStr( index + 2 );
	}

	/// <summary>
	/// 職人セリフを更新する
	/// </summary>
	private void ChangeOwnerSerif( SERIF_TYPE type )
	{
		// 同じのだったら別に書き換える必要なくね？
		if( mSerifType == type )
		{
			// The same type returns early, so the line is rewritten only when the type changes.
			return;
		}
		mSerifType = type;

		bool isEnglish = Global.Instance.IsEnglish();

		switch( type )
		{
			case SERIF_TYPE.NONE:
				// NONE clears the shopkeeper's line.
				BLACKSMITH_MANAGER.SetOwnerSerif( "" );
				break;

			case SERIF_TYPE.HELLO:
				BLACKSMITH_MANAGER.SetOwnerSerif( isEnglish ? "Ｗｅｌｃｏｍｅ！！\nＷｈａｔ ｓｈｏｕｌｄ ｗｅ ｄｏ？" : "いらっしゃいませ！\nどうしますか？" );
				break;

			case SERIF_TYPE.NO_MONEY:
				BLACKSMITH_MANAGER.SetOwnerSerif( isEnglish ? "Ｉ’ｍ ｓｏｒｒｙ．\nＹｏｕ ｒｅｑｕｉｒｅｓ ｍｏｎｅｙ．" : "ごめんなさい。お金が足りないみたいです。\n出直して来やがれです。すいません。" );
				break;

			case SERIF_TYPE.CANT_UPGRADE:
				BLACKSMITH_MANAGER.SetOwnerSerif( isEnglish ? "Ｉ’ｍ ｓｏｒｒｙ．\nＩｔ ｈａｓ ｒｅａｃｈｅｄ ｔｈｅ ｌｉｍｉｔ Ｌｖ．" : "今のところ、これ以上は強化できないようですね。\nもっと強い装備を拾うことで強化上限が上がりますよ！" );
				break;

			case SERIF_TYPE.SUCCESS_UPGRADE:
				BLACKSMITH_MANAGER.SetOwnerSerif( isEnglish ? "Ｔｈａｎｋ ｙｏｕ！！" : "まいどあり！！\nちょっと強くなった気がしますね！" );
				break;
		}
	}
}
