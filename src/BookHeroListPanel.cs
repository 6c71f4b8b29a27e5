/*
 * Builds the list of heroes of one troop type for the book screen and lays them out in a grid.
 * Each OnEnable rebuilds the model from config and the player's data, then the view from that
 * model, so the list reflects ownership at the moment the panel is enabled. Owned heroes come
 * first and unowned ones after, each group ordered by ascending quality. The grid is then filled
 * five entries per row by a coroutine.
 */
using System.Collections.Generic;
using System.Linq;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using UnityEngine;



public class BookHeroListPanel : PanelUnit
{

    public com.lorlatra.battlemodule.BingZhongType bingZhongType;

    public BookModel model;

    public override void OnEnable()
    {
        InitModel();
        InitView();
    }

    public void InitModel()
    {
        model = new BookModel();
        var fromToList = new List<BookSoulModel>();
        // bingZhongType must be set before the panel is enabled; its int value selects which
        // config entries are listed.
        var realCfgEntity = Singleton<StaticDataPool>.Instance.configHeroPool.getListByType((int) bingZhongType);
        realCfgEntity.ForEach(t =>
        {
            var temp = new BookSoulModel();
            temp.soulId = t.id;
            temp.cfgVo = t;
            // HasHero gives the owned record or null, so a null dbSoul marks a hero the player
            // lacks.
            var dbSoul = GameMain.Instance.dataPool.HasHero(t.id);
            temp.isHas = dbSoul != null;
            temp.dbSoul = dbSoul;
            fromToList.Add(temp);
        });

        model.souls = new List<BookSoulModel>();
        // Grouping by isHas and keeping key true yields at most one group, the owned heroes, which
        // are added first.
        foreach (var temp in fromToList.GroupBy(t => t.isHas).Where(t => t.Key == true))
        {
            var formto =
                temp.OrderBy(t => t.cfgVo.quality)
                    .ToList();
            foreach (var t1 in formto)
            {
                model.souls.Add(t1);
            }
        }

        // Unowned heroes are appended after the owned ones, with the same quality ordering.
        foreach (var temp in fromToList.GroupBy(t => t.isHas).Where(t => t.Key == false))
        {
            var formto =
               temp.OrderBy(t => t.cfgVo.quality)
                   .ToList();
            foreach (var t1 in formto)
            {
                model.souls.Add(t1);
            }
        }
    }

    public void InitView()
    {
        BookSoulModel[][] arrays = com.lorlatra.battlemodule.Util.SpliteToArrays_CertainCols<BookSoulModel>(model.souls.ToArray(), 5);

        var grid = mRoot.transform.Find("Scroll View/Grid").GetComponent<UIGrid>();

        System.Collections.ArrayList[] arrayLists = new System.Collections.ArrayList[arrays.Length];
        for (int i = 0; i < arrayLists.Length; i++)
        {
            arrayLists[i] = new System.Collections.ArrayList();
            for (int j = 0; j < arrays[i].Length; j++)
            {
                arrayLists[i].Add(new object[] { this, arrays[i][j] });
            }
        }
        string childPath = UI.DragItem.prePath + "/" + UI.DragItem.bookItem_row;
        string itemPath = UI.DragItem.prePath + "/" + UI.DragItem.bookItem;

        GameMain.Instance.StartCoroutine(NGUITools.SpawnDrag2dArrayItems(grid,
            childPath,
            arrayLists,
            itemPath
            ));
    }
}
