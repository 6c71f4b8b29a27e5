/*
 * Fills a tooltip for an item, a mother-ship skill or a piece of ship equipment. Create writes the
 * name and description, then uses tipsType to pick the icon loader and which title object is
 * shown. Each optional row appears only when its text is non-empty. The type, usage-requirement
 * and job rows keep their text in a child named Label, while the extra text goes straight into
 * fujiaLab and toggles the fuJia object. colseTip and DeletPanel both destroy the tooltip.
 */
using System;
using UnityEngine;
using com.torlebex.xxjn.proto;

public class itemTipPanel : MonoBehaviour
{
    public UILabel levelLab;
    public UILabel nameLab;
    public UILabel usingLevelLab;
    public UILabel jobLab;
    public UILabel typeLab;
    public UILabel miaoShuLab;
    public UILabel fujiaLab;
    public UI2DSprite icon;
    public UI2DSprite uiQuality;
    public GameObject itemTitle;
    public GameObject skillTitle;
    public GameObject fuJia;

    // Use this for initialization
    void Start()
    {
        // levelLab is hidden at start, and Create never shows it again.
        levelLab.gameObject.SetActive(false);
    }

    public void colseTip()
    {
        NGUITools.Destroy(this.gameObject);
    }

    public void DeletPanel()
    {
        NGUITools.Destroy(this.gameObject);
    }

	/// <summary>
	/// tip面板
	/// </summary>
	/// <param name="nameLab1">物品名</param>
	/// <param name="typeLab1">类型文字</param>
	/// <param name="miaoShuLab1">描述文字</param>
	/// <param name="fujiaLab1">附加文本</param>
	/// <param name="id">id</param>
	/// <param name="quality">品质</param>
	/// <param name="tipsType">tips类型</param>
    /// <param name="usingLevelLab1">使用要求1</param>
    /// <param name="jobLab1">使用战殖及职业</param>
    public void Create(string nameLab1, string typeLab1, string miaoShuLab1, string fujiaLab1, int id, int quality, TipsType tipsType, string usingLevelLab1 = "", string jobLab1 = "")
    {
        this.nameLab.text = nameLab1;
        this.miaoShuLab.text = miaoShuLab1;
        // Turns literal backslash-n sequences from text tables into real line breaks.
        this.miaoShuLab.text = miaoShuLab1.Replace("\\n", "\n");
        // -1 means no quality frame, and uiQuality is then left as it was.
        if (quality != -1)
            GameTools.ShowQualityIcon(uiQuality, quality);
        // Any other TipsType leaves both titles and the icon as they were.
        switch (tipsType)
        {
            case TipsType.item:
                skillTitle.SetActive(false);
                itemTitle.SetActive(true);
                GameTools.ShowItemIcon(icon, id);
                break;
            case TipsType.skill:
                skillTitle.SetActive(true);
                itemTitle.SetActive(false);
                GameTools.ShowMotherSkillPicIcon(icon, id);
                break;
            case TipsType.ship_equip:
                skillTitle.SetActive(false);
                itemTitle.SetActive(true);
                GameTools.ShowShipEquipIcon(icon, id);
                break;
        }
        // Either null or an empty string hides the row; a string of only whitespace still shows
        // it.
        if (typeLab1 == string.Empty || typeLab1 == null)
        {
            typeLab.gameObject.SetActive(false);
        }
        else
        {
            typeLab.gameObject.SetActive(true);
            // Relies on each optional row having a child named exactly "Label".
            typeLab.transform.Find("Label").GetComponent<UILabel>().text = typeLab1;
        }

        if (usingLevelLab1 == string.Empty || usingLevelLab1 == null)
        {
            usingLevelLab.gameObject.SetActive(false);
        }
        else
        {
            usingLevelLab.gameObject.SetActive(true);
            usingLevelLab.transform.Find("Label").GetComponent<UILabel>().text = usingLevelLab1;
        }
        if (jobLab1 == string.Empty || jobLab1 == null)
        {
            jobLab.gameObject.SetActive(false);
        }
        else
        {
            jobLab.gameObject.SetActive(true);
            jobLab.transform.Find("Label").GetComponent<UILabel>().text = jobLab1;
        }

        // Unlike the rows above, the text goes into fujiaLab itself, and the separate fuJia object
        // is what gets toggled.
        if (fujiaLab1 != string.Empty && fujiaLab1 != null)
        {
            this.fujiaLab.text = fujiaLab1;
            this.fuJia.SetActive(true);
        }
        else
        {
            fuJia.SetActive(false);
        }
    }
}
