/*
 * Holds one StartExpeditionRequest per expedition id (a ship id and six soul ids) and writes each
 * one to PlayerPrefs under keys built from the current role id and the expedition id. Init reads
 * the stored values back for every static expedition; SetDicStartExpedition writes through to
 * storage; RemoveDicStartExpedition sets every id to -1, and GetDicStartExpedition treats a ship
 * id of -1 as no entry. The static expedition pool and acountInfo.rolerId must be loaded before
 * Init runs.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;

/// <summary>
/// 出征准备数据模块
/// 作用：1.用来存储出征字典 2.通过playerpref存储 退出当前出征页签游戏数据不丢失
/// </summary>
public class ExpeditionReadyModel : UnitySingleton<ExpeditionReadyModel>
{
    /// <summary>
    /// Values 1 to 6 match the soulIndex numbers used in the soul storage keys.
    /// </summary>
    public enum SoulIndex
    {
        Soul1 = 1,
        Soul2 = 2,
        Soul3 = 3,
        Soul4 = 4,
        Soul5 = 5,
        Soul6 = 6,
    }
    /// <summary>
    /// Entries are added or replaced but never removed; a cleared entry keeps its key with ids set
    /// to -1.
    /// </summary>
    private Dictionary<int, StartExpeditionRequest> _dicStartExpedition = new Dictionary<int, StartExpeditionRequest>();
    /// <summary>
    /// Example: role 1001, expedition 5 and soul index 3 give
    /// "Key_Expedition_RoleId_1001_ExpeditionId_5_SoulIndex_3" from the soul key; the ship key has
    /// no index.
    /// </summary>
    private string keyExpeditionShipDbId = "Key_Expedition_RoleId_{0}_ExpeditionId_{1}_ShipDbId";
    private string keyExpeditionSoulDbId = "Key_Expedition_RoleId_{0}_ExpeditionId_{1}_SoulIndex_{2}";  
    
    public ExpeditionReadyModel()
    {

    }
    public void Init()
    {
        LoadingExpeditionReadyData();
    }
    public void Release()
    {

    }

    /// <summary>
    /// 根据  expeditionId 读取本地出征信息
    /// </summary>
    public void LoadingExpeditionReadyData()
    {
        List<StaticExpeditionVo> lsExpedition = GameMain.Instance.staticDataPool.staticExpeditionPool._datapool;

        for (int i = 0; i < lsExpedition.Count; i++)
        {
            long shipDbId = GetShipDbId(lsExpedition[i].id);

            // A missing key reads as the default "-1", so only expeditions with a stored ship id
            // are restored; soul ids may still be -1.
            if (shipDbId != -1)
            {
                long soulDbId1 = GetSoulDbId(lsExpedition[i].id, 1);
                long soulDbId2 = GetSoulDbId(lsExpedition[i].id, 2);
                long soulDbId3 = GetSoulDbId(lsExpedition[i].id, 3);
                long soulDbId4 = GetSoulDbId(lsExpedition[i].id, 4);
                long soulDbId5 = GetSoulDbId(lsExpedition[i].id, 5);
                long soulDbId6 = GetSoulDbId(lsExpedition[i].id, 6);
                StartExpeditionRequest request = new StartExpeditionRequest();
                request.expeditionId = lsExpedition[i].id;
                request.shipDbId = shipDbId;
                request.soulDbId1 = soulDbId1;
                request.soulDbId2 = soulDbId2;
                request.soulDbId3 = soulDbId3;
                request.soulDbId4 = soulDbId4;
                request.soulDbId5 = soulDbId5;
                request.soulDbId6 = soulDbId6;
                // Setting the entry also saves it, writing the values just read back to
                // PlayerPrefs.
                SetDicStartExpedition(lsExpedition[i].id, request);
            }
        }
    }

    /// <summary>
    /// 存储本地出征数据 expeditionId
    /// </summary>
    public void SaveExpeditionReadyData(int expeditionId)
    {
        StartExpeditionRequest request;
        // When there is no entry, TryGetValue leaves request null and nothing is written.
        _dicStartExpedition.TryGetValue(expeditionId, out request);
        // A cleared entry is written with -1, so it is not restored on the next load.
        if (request != null)
        {
            SaveShipDbId(request.expeditionId, request.shipDbId);
            SaveSoulBdId(request.expeditionId, 1, request.soulDbId1);
            SaveSoulBdId(request.expeditionId, 2, request.soulDbId2);
            SaveSoulBdId(request.expeditionId, 3, request.soulDbId3);
            SaveSoulBdId(request.expeditionId, 4, request.soulDbId4);
            SaveSoulBdId(request.expeditionId, 5, request.soulDbId5);
            SaveSoulBdId(request.expeditionId, 6, request.soulDbId6);
        }
    }
    #region 基础函数

    public StartExpeditionRequest GetDicStartExpedition(int expeditionId)
    {
        // Never set and cleared look the same to callers: both return null.
        if (!_dicStartExpedition.ContainsKey(expeditionId))
        {
            return null;
        }
        else
        {
            if (_dicStartExpedition[expeditionId].shipDbId == -1)
            {
                return null;
            }
            else
            {
                return _dicStartExpedition[expeditionId];
            }
        }
    }

    public void SetDicStartExpedition(int expeditionId, StartExpeditionRequest startExpedtion)
    {
        if (!_dicStartExpedition.ContainsKey(expeditionId))
        {
            _dicStartExpedition.Add(expeditionId, startExpedtion);
        }
        else
        {
            _dicStartExpedition[expeditionId] = startExpedtion;
        }
        // Every add or replace is saved at once, so storage follows the dictionary.
        SaveExpeditionReadyData(expeditionId);
    }
    public void RemoveDicStartExpedition(int expeditionId)
    {
        if (GetDicStartExpedition(expeditionId) == null)
        {
            return;
        }
        else
        {
            // The returned object is the one in the dictionary, so it is changed in place and then
            // set again to save the -1 values.
            StartExpeditionRequest request = GetDicStartExpedition(expeditionId);
            request.shipDbId = -1;
            request.soulDbId1 = -1;
            request.soulDbId2 = -1;
            request.soulDbId3 = -1;
            request.soulDbId4 = -1;
            request.soulDbId5 = -1;
            request.soulDbId6 = -1;
            SetDicStartExpedition(expeditionId, request);
        }
    }
    #endregion

    #region 本地存储函数

    private long GetShipDbId(int expeditionId)
    {
        // The role id is read on each call, so keys follow the current account; long.Parse throws
        // FormatException if the stored string is not a number.
        long shipDbId = long.Parse(PlayerPrefs.GetString(string.Format(keyExpeditionShipDbId, GameMain.Instance.dataPool.acountInfo.rolerId, expeditionId), "-1"));
        return shipDbId;
    }
    private long GetSoulDbId(int expeditionId, int soulIndex)
    {
        long soulDbId = long.Parse(PlayerPrefs.GetString(string.Format(keyExpeditionSoulDbId, GameMain.Instance.dataPool.acountInfo.rolerId, expeditionId, soulIndex), "-1"));
        return soulDbId;
    }
    private void SaveShipDbId(int expeditionId, long shipBdId)
    {
        // Ids are stored as strings and read back with long.Parse.
        PlayerPrefs.SetString(string.Format(keyExpeditionShipDbId, GameMain.Instance.dataPool.acountInfo.rolerId, expeditionId), shipBdId.ToString());
    }
    private void SaveSoulBdId(int expeditionId, int soulIndex, long soulBdId)
    {
        PlayerPrefs.SetString(string.Format(keyExpeditionSoulDbId, GameMain.Instance.dataPool.acountInfo.rolerId, expeditionId, soulIndex), soulBdId.ToString());
    }
    #endregion
}
