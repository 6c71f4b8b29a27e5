/*
 * Shows one of the player's heroes paired with a locked enemy hero, with icons and quality frames
 * for both. InitModel stores the two grids, wires clicks on the enemy icon and on lockInfo, and
 * draws the view. Clicking the enemy icon opens lockInfo and the mask.
 */
using UnityEngine;
using com.lorlatra.battlemodule;

public class LockEnemy : MonoBehaviour
{

    public ReadyFightScene_DragHeroGrid selfData;

    public ReadyFightScene_DragHeroGrid enemyData;

    public UI2DSprite selfIcon;
    public UI2DSprite tipSelfIcon;
    public UI2DSprite tipSelfKuang;

    public UI2DSprite enemyIcon;
    public UI2DSprite tipEnemyIcon;
    public UI2DSprite tipEnemyKuang;


    public GameObject lockInfo;

    public GameObject mask;
    public void InitModel(ReadyFightScene_DragHeroGrid self, ReadyFightScene_DragHeroGrid enemy)
    {

        selfData = self;
        enemyData = enemy;

        UIEventListener.Get(enemyIcon.gameObject).onClick += Click;
        UIEventListener.Get(lockInfo).onClick += Click;
        InitView();
    }

    public void InitView()
    {
        GameTools.ShowSoulQIcon(selfIcon, selfData.heroInfo.heroId);
        GameTools.ShowSoulQIcon(tipSelfIcon, selfData.heroInfo.heroId);

        GameTools.ShowSoulQIcon(enemyIcon, enemyData.heroInfo.heroId);
        GameTools.ShowSoulQIcon(tipEnemyIcon, enemyData.heroInfo.heroId);

        // A friend's frame comes from the hero's own quality, while other heroes look their frame
        // up by dbId; the enemy frame uses its hero id.
        if (selfData.isFriend)
        {
            GameTools.ShowQualityIcon(tipSelfKuang, selfData.heroInfo.quality);
        }
        else
        {
            NGUITools.ShowSoulQQualityIcon(tipSelfKuang, selfData.dbId);
        }
        NGUITools.ShowSoulQQualityIcon(tipEnemyKuang, enemyData.heroInfo.heroId);
    }

    public void Hide()
    {
        // Destroys the whole object rather than deactivating it.
        Destroy(gameObject);
    }

    public void Click(GameObject obj)
    {
        switch (obj.name)
        {
            case "enemyIcon":
                lockInfo.SetActive(true);
                mask.SetActive(true);
                break;
            // Clicks on lockInfo land here and do nothing.
            default: break;
        }
    }




}
