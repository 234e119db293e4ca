/*
 * Holds hand-drawn layouts for fixed rooms and returns one of four code strings per room by index.
 * A static constructor fills a read-only dictionary keyed by room ID once, before first use. The
 * strings use the same characters that RoomData decodes (B, P, X, W, w, space, and the markers S,
 * G, E, R). The colosseum strings, for example, are 81 characters long, a 9×9 quadrant each.
 * Lookups for IDs without an entry get the colosseum layout.
 */
using UnityEngine;
using System.Collections.Generic;

public class FixRoomId
{
	//固定部屋のリスト
	public enum ID{
		ZERO,
		ENTRANCE,	//入口
		COLOSSEUM,	//コロシアム(9*4*4)
		RING,		//指輪
		MOLER_ROOM,	//モグラの部屋(3*4*4)
		LUCIFER_ROOM,	//ルチフェルの部屋
		NUM
	}

	//マップ配置データ
	public static string GetFixRoomData(ID id, int index){
		//存在しないデータの場合はコロシアム
		if(DATA_MAP.ContainsKey(id)){
			// index is not range-checked, so values outside 0 to 3 throw IndexOutOfRangeException.
			return DATA_MAP[id][index];
		}else{
			// ZERO, NUM and any other ID without an entry land here.
			return DATA_MAP[ID.COLOSSEUM][index];
		}
	}

    //マップデータ
    private static readonly Dictionary<ID, string[]> DATA_MAP;

    /// <summary>
    /// Runs once before DATA_MAP is first accessed, so GetFixRoomData always finds it assigned.
    /// </summary>
    static FixRoomId()
    {
        var dataMap = new Dictionary<ID, string[]>()
        {
            //プレイヤー入口
            { ID.ENTRANCE,
                new []{
					"BBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBwwwwwBBBBwBBBBBBBBwBSBB",
					"BBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBwwwBBBBBBwBBBBBBBBwBBBBBBBBwBBBBBBBBwBB",
					"BBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBwwwwBBBBBwBBBBBBBBwBBB",
					"BBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBwwwBBBBBBwBBBBBBBBwBGBBBBBBwBB",
                }
            },
			//コロシアム(9*4*4)
            { ID.COLOSSEUM,
                new []{
					"                                                  BBBB     BBBB     BBBB     BBBB",
					"                                GBR       W       BBBB     BEBB     BBBB     BBBB",
					"                                                  BBBB     BBBB     BBBB     BBBB",
					"                                                  BBBB     SBBB     BBBB     BBBB",
                }
            },
			//秘宝の間(9*4*4)
            { ID.RING,
                new []{
					"                                                            SBB      BWW      BWR",
					"                                                            BBB      BWW      BWB",
					"                                                            BBB      BWW      BWG",
					"                                                            EBB      BWW      BWB",
                }
            },
			//もぐらの部屋(3*4*4)
            { ID.MOLER_ROOM,
                new []{
					"                                                  BXBB     BBXB     XBBB     BBXB",
					"                                GBR       W       BBBB     BXEX     BBBB     BXBX",
					"                                                  XBBX     BBBB     BXBB     BBXB",
					"                                                  BBBX     SXBB     BBXB     BXBB",
                }
            },
			//ルチフェルの部屋(5*4*4)
            { ID.LUCIFER_ROOM,
                new []{
					"                                        PPBBB    PPBPP    BBBBB    BPBBB    BPBBP",
					"                       GBR       W      PPBBB    PPBPP    BBBBB    BPBEB    BPBBP",
					"                                        PPBBB    PPBPP    BBBBB    BPBBB    BPBBP",
					"                                        PPBBB    PPBPP    BBSBB    BPBBB    BPBBP",
                }
            },
        };
        // The field is assigned only after the whole dictionary has been built.
        DATA_MAP = dataMap;
    }
}
