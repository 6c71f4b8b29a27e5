/*
 * Keeps one saved battle formation per identity string: a grid of Slot cells plus the chosen
 * mothership, cached in a static dictionary and stored as a binary .dat file under
 * Application.persistentDataPath. getPersistInstance returns the cached model, or builds one;
 * which way depends on ReadyFightModel.isDriverByLocal. Formation edits go through SetMatrixUnit,
 * ResetMarixUnit and RemoveHero, which fire the optional callbacks so views can follow. SaveItSelf
 * clears friendly cells before writing the file. Every grid walk reads columns outer and rows from
 * last to first, so the comma string, the lists and the positions all share one cell order.
 */
using System; 
using System.Collections.Generic; 
using System.Linq; 
using System.Text; 
using System.Xml.Linq; 
using UnityEngine; 
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using JNDebugger;
using com.torlebex.xxjn.proto;


namespace com.lorlatra.battlemodule
{
	[System.Serializable]
   public class PersistentModel
    {
		/// <summary>
		/// Key of the static cache and part of the save file name; see GetIdentity for how it is
		/// built.
		/// </summary>
		public string identiy;//当前这个持久化对象的ID::
		/// <summary>
		/// The four callbacks are NonSerialized, so they are not written to the file and come back
		/// null after Load.
		/// </summary>
		[NonSerialized]
		public Callback<int, int, long> setMatrixUnitSignal;//设置阵型单元信号
		[NonSerialized]
		public Callback<int, int> reSetMatrixUnitSignal;//重置阵型单元信号
		/// <summary>
		/// long.MinValue means no mothership is selected.
		/// </summary>
		public long _curSelectMotherShip;//当前选择的母舰
		[NonSerialized]
		public Callback<long> setCurSelectMotherShipSignal;//设置当前母舰信号
		[NonSerialized]
		public Callback<long> resetCurSelectMotherShipSignal;//设置重置信号
		/// <summary>
		/// Indexed [row][column], sized GRID_ROW_NUM by GRID_SIDE_COLUMN_NUM; an empty cell has
		/// dbId long.MinValue, soulId int.MinValue and isFriend false.
		/// </summary>
		public Slot[][] _curSaveMatrix;//当前保存的阵型
		/// <summary>
		/// 当前魂占有ID
		/// </summary>
		public long curSoulDbId;
		/// <summary>
		/// Shared by every identity; Init swaps in a fresh dictionary, which drops all cached
		/// models.
		/// </summary>
		private static Dictionary<string, PersistentModel> instances=new Dictionary<string, PersistentModel>();
	    /// <summary>
		/// 标识一个阵型单元::
		/// </summary>
		[System.Serializable]
		public class Slot
		{
           public long dbId;
		   public int soulId;
		   public bool isFriend=false;
		}	
		/// <summary>
		/// 持久化对象的大类型
		/// </summary>
		public enum Kind
		{
			_ectype = 0,
			_arena = 1,
			_event = 2,
			_tower = 3,
			_boss = 4,
			_military = 5,
		}
		/// <summary>
		/// 只允许存档中出现阵型相关的类型
		/// </summary>
		private sealed class SaveDataBinder : SerializationBinder
		{
			/// <summary>
			/// Load uses this binder, so a file naming any type other than PersistentModel, Slot,
			/// Slot[] or Slot[][] throws here; Load catches that and returns null.
			/// </summary>
			public override System.Type BindToType(string assemblyName, string typeName)
			{
				if (typeName == typeof(PersistentModel).FullName) { return typeof(PersistentModel); }
				if (typeName == typeof(Slot).FullName) { return typeof(Slot); }
				if (typeName == typeof(Slot[]).FullName) { return typeof(Slot[]); }
				if (typeName == typeof(Slot[][]).FullName) { return typeof(Slot[][]); }
				throw new SerializationException("Unexpected type in save data: " + typeName);
			}
		}
		/// <summary>
		/// 传入大的类型 和 自己定义
		/// </summary>
		/// <param name="curKind"></param>
		/// <returns></returns>
		public static string GetIdentity(Kind curKind,params object[] args)
		{
			// Only _event adds an id. For _event with args[0] = 3 the result is "_event3"; args[0]
			// must be a boxed int or the unboxing cast throws. Any other kind gives its enum name,
			// such as "_arena".
			switch (curKind)
			{
			    case (Kind._event):
			        {
						return Kind._event.ToString()+(int) args[0];
			        }
			}
			return curKind.ToString();
		}

		//追加一个构造函数::
		public PersistentModel(long defaultMotherShip,string identiy)
		{
			_curSelectMotherShip = defaultMotherShip;
			this.identiy = identiy;
			// Builds a fully empty grid, so later code can read every cell without a null check.
			_curSaveMatrix = new Slot[GlobalFightConfig.MapConfig.GRID_ROW_NUM][];
			for(int i=0;i<GlobalFightConfig.MapConfig.GRID_ROW_NUM;i++)
			{
				_curSaveMatrix[i] = new Slot[GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM];
				for(int j=0;j<GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM;j++)
				{
					_curSaveMatrix[i][j] = new Slot(){dbId=long.MinValue,soulId=int.MinValue};
				}
			}
		}
		//初始化从服务器端获取的内容::
		public PersistentModel(long defaultMotherShip,string identiy,string curMatrix)
		{
			_curSelectMotherShip = defaultMotherShip;
			this.identiy = identiy;
			//初始化模型::
			_curSaveMatrix = new Slot[GlobalFightConfig.MapConfig.GRID_ROW_NUM][];
			for(int i=0;i<GlobalFightConfig.MapConfig.GRID_ROW_NUM;i++)
			{
				_curSaveMatrix[i] = new Slot[GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM];
			}
			//以"," 分割开来::
			string[] cur_split = curMatrix.Split(","[0]);
			int index = 0;
			//然后将cur_split 赋值给 _curSaveMatrix 也需要一一对应好哦  !
			for(int j=0;j<GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM;j++)
			{
				// Rows go from last to first inside each column. With 3 rows and 2 columns,
				// "5,0,7,0,0,9" puts 5 at [2][0], 7 at [0][0] and 9 at [0][1]; every other cell is
				// empty.
				for(int i=GlobalFightConfig.MapConfig.GRID_ROW_NUM-1;i>=0;i--)
				{
					if(cur_split[index]!="0")
					{
						// A non-"0" id must exist in DataPool.herosDic, which supplies its soulId;
						// otherwise the dictionary lookup throws.
						_curSaveMatrix[i][j]  = new Slot(){dbId=long.Parse(cur_split[index]),soulId=Singleton<DataPool>.Instance.herosDic[long.Parse(cur_split[index])].soulId};
					}else
					{
						_curSaveMatrix[i][j]  = new Slot(){dbId=long.MinValue,soulId=int.MinValue};
					}
					index++;
				}
			}
		}
		public static void Init()
		{
			instances = new Dictionary<string, PersistentModel>();
		}
		/// <summary>
		/// 阵型中是否有友军::
		/// </summary>
		public bool hasFriendSoul
		{
			get
			{
				// True as soon as one cell has isFriend set.
				for (int j = 0; j < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; j++)
				{
					for (int i = GlobalFightConfig.MapConfig.GRID_ROW_NUM - 1; i >= 0; i--)
					{
						if (_curSaveMatrix[i][j].isFriend)
						{
							return true;
						}
					}
				}
				return false;
			}
		}
		/// <summary>
		/// 阵型转换为以","分隔的字符串,空位为0::
		/// </summary>
		public string matrix
		{
			get
			{
				// Writes each cell as its dbId, with 0 for an empty cell, in column-major order
				// with rows reversed. A 3×2 grid holding only 5 at [2][0] gives "5,0,0,0,0,0".
				List<long> ids = new List<long>();
				for (int j = 0; j < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; j++)
				{
					for (int i = GlobalFightConfig.MapConfig.GRID_ROW_NUM - 1; i >= 0; i--)
					{
						long soulDbId = _curSaveMatrix[i][j].dbId;
						long value = 0L;
						if (soulDbId != long.MinValue)
						{
							value = soulDbId;
						}
						ids.Add(value);
					}
				}
				StringBuilder result = new StringBuilder();
				for (int k = 0; k < ids.Count; k++)
				{
					if (k == ids.Count - 1)
					{
						result.Append(ids[k].ToString());
					}
					else
					{
						result.Append(ids[k] + ",");
					}
				}
				return result.ToString();
			}
		}
		/// <summary>
		/// 获取本地还是本服务器的持久化数据::
		/// </summary>
		/// <param name="localDrive"></param>
		/// <param name="identiy"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		public static PersistentModel getPersistInstance(bool localDrive,string identiy,params object[] args)
		{
			// Returns the cached model if there is one. Otherwise, a locally driven fight gets a
			// blank model that is cached but never saved, and a server fight gets the model loaded
			// from disk.
			if(!instances.ContainsKey(identiy))
			{
				if(GameMain.Instance.dataPool.shareFightData.readyFightModel.isDriverByLocal)
				{
			        instances.Add(identiy,new PersistentModel(long.MinValue,identiy));
				}else
				{
					//返回服务器上的保存数据::
					long playerId = GameMain.Instance.dataPool.loginVo.player.playerId;
					long roleId = GameMain.Instance.dataPool.roleId;
					
					JNDebugger.Debugger.Log(" 当前账号 id 是 "+ playerId);
					
						// File key: playerId, roleId, identity and "PersistentModel". For example
						// 12, 3, "_arena" gives "12_3__arena_PersistentModel.dat".
						PersistentModel pm = Load(playerId, roleId, identiy, "PersistentModel");
						if(pm==null)
						{
							//如果是空的，我们就新建一个
							JNDebugger.Debugger.Log(" 当前账号 没有持久化数据 ");
							long defaultMotherShip = long.MinValue;
							// A missing file leads to a new model that uses the first ready
							// mothership. With no motherships it returns null and caches nothing,
							// so the next call tries again.
							if(GameMain.Instance.dataPool.shareFightData.readyFightModel._curSelectMotherShipList.Count>0)
							{
								defaultMotherShip = GameMain.Instance.dataPool.shareFightData.readyFightModel._curSelectMotherShipList[0];
							}else
							{
								JNDebugger.Debugger.LogError("当前准备开打的时候 你竟然一艘母舰都没有 ! ***********************");
								return null;
							}
					    	pm = new PersistentModel(defaultMotherShip,identiy);
							// The new model is saved at once, so the next session loads it and
							// does not rebuild it.
							Save(pm, playerId, roleId, identiy, "PersistentModel");
						}
						instances.Add(identiy,pm);
				}
			}	
			return instances[identiy];
		}
		/// <summary>
		/// 只是收割AR的数据::
		/// </summary>
		/// <param name="identiy"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		public static PersistentModel getPersistInstanceFightingOutside(string identiy,params object[] args)
		{
			if(!instances.ContainsKey(identiy))
			{
				long playerId = GameMain.Instance.dataPool.loginVo.player.playerId;
				long roleId = GameMain.Instance.dataPool.roleId;
				JNDebugger.Debugger.Log(" 当前账号 id 是 "+ playerId);
				// Unlike getPersistInstance this never creates a model; when no file exists, null
				// is returned and nothing is cached.
				PersistentModel pm = Load(playerId, roleId, identiy, "PersistentModel");
				if(pm==null)
				{
					return null;
				}
				instances.Add(identiy,pm);
			}	
			return instances[identiy];
		}
		/// <summary>
		/// 保存自己::
		/// </summary>
        public void SaveItSelf()
        {
			// Writes nothing when readyFightModel is null or the fight is locally driven.
			if(GameMain.Instance.dataPool.shareFightData.readyFightModel!=null)
			{
				if(!GameMain.Instance.dataPool.shareFightData.readyFightModel.isDriverByLocal)
				{
					//先修改好保存在本地,一次性性能比较高::
					for(int j=0;j<GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM;j++)
					{
						for(int i=GlobalFightConfig.MapConfig.GRID_ROW_NUM-1;i>=0;i--)
						{
							// Friendly cells are cleared straight on the fields, so
							// reSetMatrixUnitSignal does not fire. The cached instance loses those
							// friends as well, not only the file.
							if(_curSaveMatrix[i][j].isFriend)//将友方魂=-1 2 将友方阵法占有为false ok
							{
								// dbId, soulId and the friend flag are all reset.
								_curSaveMatrix[i][j].dbId = long.MinValue;
								_curSaveMatrix[i][j].soulId = int.MinValue;
								_curSaveMatrix[i][j].isFriend = false;
							}
						}
					}
					//修改后阵型存储下来将，能够在开始界面上的时候重新将阵型恢复上!   ok
					Save(this,GameMain.Instance.dataPool.loginVo.player.playerId, GameMain.Instance.dataPool.roleId,identiy, "PersistentModel");
				}
			}
        }
		/// <summary>
		/// 重置掉::
		/// </summary>
		/// <param name="identity"></param>
		/// <param name="extend"></param>
		/// <returns></returns>
		public static bool Reset(long playerId, long roleId,string identity, string extend)//重置
		{
			// The cache entry goes first, so the next getPersistInstance rebuilds it even when no
			// file exists. Returns true only when a file was deleted.
			instances.Remove(identity);
			string path = Application.persistentDataPath + "/"+ playerId + "_" + roleId +"_" + identity + "_" + extend + ".dat";
			JNDebugger.Debugger.Log(path+"  :Reset");
			if (File.Exists(path))
			{
				//从文件中删除
				File.Delete(path);
                return true;
            }
            else 
            {
                JNDebugger.Debugger.Log(" reset " + identity + "error");
                return false;
            }
        }
       /// <summary>
       /// 加载::
       /// </summary>
       /// <param name="playerId"></param>
       /// <param name="roleId"></param>
       /// <param name="identity"></param>
       /// <param name="extend"></param>
       /// <returns></returns>
		public static PersistentModel Load(long playerId, long roleId,string identity, string extend)//加载
        {
            string path = Application.persistentDataPath + "/" + playerId + "_" + roleId + "_" + identity + "_" + extend + ".dat";
            JNDebugger.Debugger.Log(path+"  :Load");
            PersistentModel pm = null;
            // A missing file, or any read or binder failure, ends with null; errors are only
            // logged.
            if (File.Exists(path))
            {
                try
                {
                    using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        bf.Binder = new SaveDataBinder();
                        // Deserialization runs no constructor, so the NonSerialized callbacks stay
                        // null on the loaded object.
                        pm = (PersistentModel)bf.Deserialize(file);
                    }
                }
                catch (Exception e)
                {
                    
                    JNDebugger.Debugger.Log("Load occurs an error:" + e);
                }
            }
            return pm;
        }
        /// <summary>
		/// 按照:: 账号ID + roleId + "_" + identity + "_" + extend 二进制存储:
        /// </summary>
        /// <param name="playerId"></param>
        /// <param name="roleId"></param>
        /// <param name="identity"></param>
        /// <param name="extend"></param>
		public static void Save(PersistentModel fomationConfig,long playerId, long roleId,string identity, string extend)
        {
			string path = Application.persistentDataPath + "/"+ playerId + "_" + roleId +"_" + identity + "_" + extend + ".dat";
			JNDebugger.Debugger.Log(path+"  :Save");
			try
			{
				// FileMode.Create replaces any existing file. Exceptions are logged and not
				// rethrown, so callers get no failure signal.
				using (FileStream file = new FileStream(path, FileMode.Create,FileAccess.Write))
				{
					BinaryFormatter bf = new BinaryFormatter();
					bf.Serialize(file, fomationConfig);
					JNDebugger.Debugger.Log("Serialize Save");
				}
			}
			catch (Exception e)
			{    
				JNDebugger.Debugger.Log("Save occurs an error:" + e);
			}
        }
		/// <summary>
		/// 占有多少魂了::
		/// </summary>
		/// <value>The cur stand soul.</value>
		public int curStandSoulNum
		{
			get
			{
				// Counts every occupied cell, friendly cells included.
				int num = 0;
				for (int j = 0; j < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; j++)
				{
					for (int i = GlobalFightConfig.MapConfig.GRID_ROW_NUM - 1; i >= 0; i--)
					{
						long soulDbId = _curSaveMatrix[i][j].dbId;
						if (soulDbId != long.MinValue)
						{
							num++;
						}
					}
				}
				return num;
			}
		}

		
		public List<long> curMartixSoulDbIdNums
		{
			get 
			{
				// Holds the dbIds of occupied cells in the shared cell order, friends included.
				List<long> result = new List<long>();
				for (int j = 0; j < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; j++)
				{
					for (int i = GlobalFightConfig.MapConfig.GRID_ROW_NUM - 1; i >= 0; i--)
					{
						long soulDbId = _curSaveMatrix[i][j].dbId;
						if (soulDbId != long.MinValue)
						{
							result.Add(soulDbId);
						}
					}
				}
				return result;
			}
		}
		//返回当前选择魂的阵型::
		public List<int> GetCurSoulDbIdMartixPosition(long dbId)
		{
			// Gives a flat list of [row, col] pairs. The break leaves only the inner loop, so each
			// column adds at most one pair. A match at [2][0] gives [2, 0]; no match gives an
			// empty list.
			List<int> result = new List<int>();
			for (int j = 0; j < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; j++)
			{
				for (int i = GlobalFightConfig.MapConfig.GRID_ROW_NUM - 1; i >= 0; i--)
				{
					if(_curSaveMatrix[i][j].dbId == dbId)
					{
						result.Add(i);
						result.Add(j);
						break;
					}
				}
			}
			return result;
		}
		/// <summary>
		/// 是否已经满格了::
		/// </summary>
		/// <returns><c>true</c>, if reach limit was ised, <c>false</c> otherwise.</returns>
		public bool isReachLimit()
		{
			//开发模式::
			if(AppConst.FightDebugMode)
			{
				return false;
			}
			// The limit is passed only when the count is strictly greater than the level-based
			// limit; FightDebugMode turns the check off.
			return this.curStandSoulNum > Formula.GetCurSoulNumLimit(GameMain.Instance.dataPool.roleInfo.level, Formula.CurSoulNumLimitType.getNumFromLevel);
		}
		/// <summary>
		/// 检测当前这个英雄是否已经在战场上了，如果在战场上，我们不允许两次放1!
		/// </summary>
		/// <param name="heroDbId">Hero db identifier.</param>
		/// <returns><c>true</c>, if reach limit was ised, <c>false</c> otherwise.</returns>
		public bool isInBattle(long heroDbId)
		{
			for (int j = 0; j < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; j++)
			{
				for (int i = GlobalFightConfig.MapConfig.GRID_ROW_NUM - 1; i >= 0; i--)
				{
					// Empty cells are skipped, so a heroDbId of long.MinValue never matches.
					long soulDbId = _curSaveMatrix[i][j].dbId;
					if (soulDbId != long.MinValue)
					{
						if(soulDbId == heroDbId)
						{
							return true;
						}
					}
				}
			}
			return false;
		}
		/// <summary>
		/// 放置魂,最重要的维护数据，其他的数据统一维护到 HeroInfo 身上去
		/// </summary>
		/// <param name="grid_row">Grid row.</param>
		/// <param name="grid_col">Grid col.</param>
		/// <param name="dbId">Db identifier.</param>
		/// <param name="isFriend">是否是友军，如果是我们只做上阵不做其他事情!.</param>
		public void SetMatrixUnit(int grid_row,int grid_col,long dbId,int soulId,bool isFriend = false)
		{
			// Overwrites the cell with no occupancy or duplicate check; isInBattle and
			// HasSameSoulId provide those lookups. Afterwards setMatrixUnitSignal gets the row,
			// column and dbId.
			JNDebugger.Debugger.Log(GameTools.GetArrStringToString(new string[] { " SetMatrixUnit => ", grid_row.ToString(), " : ", grid_col.ToString(), " => ", dbId.ToString(), " => ", soulId.ToString(), " => ", isFriend.ToString() }));
			_curSaveMatrix[grid_row][grid_col].dbId = dbId;
			_curSaveMatrix[grid_row][grid_col].soulId = soulId;
			_curSaveMatrix[grid_row][grid_col].isFriend = isFriend;
			if(setMatrixUnitSignal!=null){setMatrixUnitSignal(grid_row,grid_col,dbId);}
		}
		/// <summary>
		/// 是否已经有相同魂了::
		/// </summary>
		/// <returns>The same soul identifier.</returns>
		/// <param name="soulId">Soul identifier.</param>
		public int[] HasSameSoulId(int soulId)
		{
			int[] result = null;
			for (int j = 0; j < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; j++)
			{
				for (int i = GlobalFightConfig.MapConfig.GRID_ROW_NUM - 1; i >= 0; i--)
				{
                    // Returns the first matching cell as {row, col}, or null. Passing int.MinValue
                    // matches the first empty cell.
                    int curSoulId = _curSaveMatrix[i][j].soulId;
					if (curSoulId ==soulId )
					{
						result = new int[] { i, j };
						return result;
					}
				}
			}
			return result;
		}
		/// <summary>
		/// 设置转换阵型中切换阵型信号!
		/// </summary>
		/// <param name="grid_row">Grid row.</param>
		/// <param name="grid_col">Grid col.</param>
		public void ResetMarixUnit(int grid_row,int grid_col)
		{
			// Puts the cell back to the empty values, then tells listeners through
			// reSetMatrixUnitSignal.
			_curSaveMatrix[grid_row][grid_col].dbId = long.MinValue;
			_curSaveMatrix[grid_row][grid_col].soulId = int.MinValue;
			_curSaveMatrix[grid_row][grid_col].isFriend = false;
			if(reSetMatrixUnitSignal!=null){reSetMatrixUnitSignal(grid_row,grid_col);}
		}
		public void ResetAllMarixUnit()
		{
			// New row arrays and Slot objects replace the old ones, and no signal fires, so
			// references to the old Slots are detached.
			for (int i = 0; i < GlobalFightConfig.MapConfig.GRID_ROW_NUM; i++)
			{
				_curSaveMatrix[i] = new Slot[GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM];
				for (int j = 0; j < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; j++)
				{
					_curSaveMatrix[i][j] = new Slot() { dbId = long.MinValue, soulId = int.MinValue };
				}
			}
		}
		/// <summary>
		/// 销毁某一个DBId
		/// </summary>
		/// <param name="heroDbId">Hero db identifier.</param>
		public void RemoveHero(long heroDbId)
		{
			for (int j = 0; j < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; j++)
			{
				for (int i = GlobalFightConfig.MapConfig.GRID_ROW_NUM - 1; i >= 0; i--)
				{
					long soulDbId = _curSaveMatrix[i][j].dbId;
					// Clears every cell holding this dbId, through ResetMarixUnit, so the reset
					// signal fires once per cleared cell.
					if (soulDbId!=long.MinValue && soulDbId == heroDbId)
					{
						ResetMarixUnit(i,j);
					}
				}
			}
		}
		public void SetCurMotherShip(long curSelectMotherShipId)
		{
			_curSelectMotherShip = curSelectMotherShipId;
			//启动信号告诉UnityHelper!
			if(this.setCurSelectMotherShipSignal!=null){this.setCurSelectMotherShipSignal(_curSelectMotherShip);}
		}
		/// <summary>
		/// 重置当前母舰::
		/// </summary>
		public void ResetCurMotherShip()
		{
			_curSelectMotherShip = long.MinValue;
			//启动信号告诉UnityHelper!
			if(this.resetCurSelectMotherShipSignal !=null){this.resetCurSelectMotherShipSignal(_curSelectMotherShip);}
		}
		public int powerNum()
		{
			int power = 0; 
			for (int j = 0; j < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; j++)
			{
				for (int i = GlobalFightConfig.MapConfig.GRID_ROW_NUM - 1; i >= 0; i--)
				{
					long soulDbId = _curSaveMatrix[i][j].dbId;
					//不是友方!
					if(!_curSaveMatrix[i][j].isFriend && soulDbId!=long.MinValue)
					{
						// Adds up the power of non-friendly occupied cells, then scales it by the
						// mothership's factor. A sum of 1000 with a factor of 1.5 gives 1500; the
						// result is cast back to int.
						power += Formula.GetSoulBattlePower(soulDbId);
					}
				}
			}
			return (int)(power*Formula.GetShipBattlePower(_curSelectMotherShip));
		}
		public List<ConfigHeroVo> getListSoul()
		{
			List<ConfigHeroVo> result = new List<ConfigHeroVo>();
			for (int j = 0; j < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; j++)
			{
				for (int i = GlobalFightConfig.MapConfig.GRID_ROW_NUM - 1; i >= 0; i--)
				{
					long soulDbId = _curSaveMatrix[i][j].dbId;
					//不是友方!
					if(!_curSaveMatrix[i][j].isFriend && soulDbId!=long.MinValue)
					{
						// The dbId must be in herosDic; the Dictionary indexer throws
						// KeyNotFoundException otherwise.
						CacheSoul soul = GameMain.Instance.dataPool.herosDic[soulDbId];
						ConfigHeroVo hero = GameMain.Instance.staticDataPool.configHeroPool.GetConfigHeroVo(soul.soulId);
						result.Add(hero);
					}
				}
			}
			return result;
		}

		public List<CacheSoul> getListCacheSoul()
		{
			List<CacheSoul> result = new List<CacheSoul>();
			for (int j = 0; j < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; j++)
			{
				for (int i = GlobalFightConfig.MapConfig.GRID_ROW_NUM - 1; i >= 0; i--)
				{
					long soulDbId = _curSaveMatrix[i][j].dbId;
					//不是友方!
					if(!_curSaveMatrix[i][j].isFriend && soulDbId!=long.MinValue)
					{
						CacheSoul soul = GameMain.Instance.dataPool.herosDic[soulDbId];
						result.Add(soul);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// 查看阵型是否为null,以判断开始按钮是否能按
		/// </summary>
		/// <returns><c>true</c>, if matrix zero, <c>false</c> otherwise.</returns>
		public bool isMatrixZero()
		{
			// The break leaves only the inner loop, but result stays false; true means every cell
			// is empty, friendly cells counting as occupied.
			bool result = true;
			for (int j = 0; j < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; j++)
			{
				for (int i = GlobalFightConfig.MapConfig.GRID_ROW_NUM - 1; i >= 0; i--)
				{
					long soulDbId = _curSaveMatrix[i][j].dbId;
					if(soulDbId!=long.MinValue)
					{
						result = false;
						break;
					}
				}
			}
			return result;
		}
		/// <summary>
		/// 判断玩家是否是友军;
		/// </summary>
		/// <param name="soulDbId">Soul identifier.</param>
		/// <returns><c>true</c>, if corss was ised, <c>false</c> otherwise.</returns>
		public bool IsFriendSoul(long soulDbId)
		{
			for (int j = 0; j < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; j++)
			{
				for (int i = GlobalFightConfig.MapConfig.GRID_ROW_NUM - 1; i >= 0; i--)
				{
					long curSoulDbId = _curSaveMatrix[i][j].dbId;
					// True only when the dbId sits in a cell marked as friendly.
					if (curSoulDbId ==soulDbId && _curSaveMatrix[i][j].isFriend)
					{
						return true;
					}
				}
			}
			return false;
		}
    }
}
